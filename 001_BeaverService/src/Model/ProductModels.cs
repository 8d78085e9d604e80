using System;
using System.Collections.Generic;

namespace Beaver.Model.Nest
{
    /// <summary>
    /// 排料零件详情
    /// </summary>
    public class ProductDetailViewDto
    {
    }

    /// <summary>
    /// 排料零件
    /// </summary>
    public class ProductViewDto
    {
    }

    /// <summary>
    /// 创建零件
    /// </summary>
    public class ProductCreateDto
    {
    }

    /// <summary>
    /// 批量更新零件工艺类型
    /// </summary>
    public class ProductProcessTypeUpdateDto
    {
    }

    /// <summary>
    /// 批量创建零件
    /// </summary>
    public class ProductBatchCreateDto
    {
    }

    /// <summary>
    /// 按编码批量创建零件
    /// </summary>
    public class ProductCodeCreateDto
    {
    }

    /// <summary>
    /// 删除排料零件
    /// </summary>
    public class ProductDeleteDto
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// 零件ID
        /// </summary>
        public List<Guid> Ids { get; set; }
    }

    /// <summary>
    /// 方案零件查询
    /// </summary>
    public class GetNestProductInput
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// 零件状态
        /// </summary>
        public ProductStatus? ProductStatus { get; set; }

        /// <summary>
        /// 过滤
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 排料数量
        /// </summary>
        public int NestCount { get; set; }
    }

    /// <summary>
    /// 从Excel批量更新零件
    /// </summary>
    public class ProductBatchUpdateFromExcelDto
    {
    }

    /// <summary>
    /// 更新零件图纸
    /// </summary>
    public class ProductUpdateDrawingDto
    {
    }

    /// <summary>
    /// 上传零件原始文件
    /// </summary>
    public class OriginalFileCreateDto
    {
    }

    /// <summary>
    /// 供应商零件
    /// </summary>
    public class ProductSkuDto
    {
    }

    /// <summary>
    /// 供应商零件匹配参数
    /// </summary>
    public class ParaProductSkuDto
    {
    }

    /// <summary>
    /// 零件状态
    /// </summary>
    public enum ProductStatus
    {
    }
}
