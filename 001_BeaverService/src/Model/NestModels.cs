using System;

namespace Beaver.Model.Nest
{
    /// <summary>
    /// 排料订单
    /// </summary>
    public class NestOrderViewDto
    {
    }

    /// <summary>
    /// 排料参数设置
    /// </summary>
    public class NestSettingViewDto
    {
    }

    /// <summary>
    /// 排料参数
    /// </summary>
    public class NestParameterDto
    {
    }

    /// <summary>
    /// 排料单
    /// </summary>
    public class NestOrderDto
    {
    }

    /// <summary>
    /// 创建排料单
    /// </summary>
    public class NestOrderCreateDto
    {
    }

    /// <summary>
    /// 排料费用
    /// </summary>
    public class NestOrderMoneyDto
    {
    }

    /// <summary>
    /// 下单
    /// </summary>
    public class NestOrderPurchaseDto
    {
    }

    /// <summary>
    /// 排料订单分页查询
    /// </summary>
    public class GetNestOrderInput
    {
        /// <summary>
        /// 跳过条数
        /// </summary>
        public int SkipCount { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int MaxResultCount { get; set; }

        /// <summary>
        /// 过滤
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int? OrderState { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string Sorting { get; set; }
    }

    /// <summary>
    /// 更新订单状态
    /// </summary>
    public class NestOrderUpdateDto
    {
    }

    /// <summary>
    /// 排料订单统计
    /// </summary>
    public class NestTotalViewDto
    {
    }

    /// <summary>
    /// 更新订单利用率
    /// </summary>
    public class NestOrderUseRateUpdateDto
    {
    }

    /// <summary>
    /// 排版采购单
    /// </summary>
    public class NestResultViewDto
    {
    }

    /// <summary>
    /// 排料价格日志
    /// </summary>
    public class NestCostLogViewDto
    {
    }

    /// <summary>
    /// 排料价格日志分页查询
    /// </summary>
    public class GetNestCostLogInput
    {
        /// <summary>
        /// 跳过条数
        /// </summary>
        public int SkipCount { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int MaxResultCount { get; set; }

        /// <summary>
        /// 过滤
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string Sorting { get; set; }
    }

    /// <summary>
    /// 排版结果
    /// </summary>
    public class NestResult
    {
    }

    /// <summary>
    /// 排版结果操作
    /// </summary>
    public class CadNestResultUpdateDto
    {
    }

    /// <summary>
    /// 排料结果用料统计
    /// </summary>
    public class NestResultMaterialDto
    {
    }

    /// <summary>
    /// 排料结果用料查询
    /// </summary>
    public class GetNestResultMaterialInput
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// 排料订单ID
        /// </summary>
        public Guid? NestOrderId { get; set; }
    }

    /// <summary>
    /// 排图订单详情
    /// </summary>
    public class NestOrderDetail
    {
    }

    /// <summary>
    /// 排版结果状态
    /// </summary>
    public enum ResultState
    {
    }
}
