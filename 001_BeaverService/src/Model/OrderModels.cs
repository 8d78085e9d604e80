namespace Beaver.Model.Nest
{
    /// <summary>
    /// 充值价格配置
    /// </summary>
    public class PriceGroup
    {
    }

    /// <summary>
    /// 互联网端配置的价格
    /// </summary>
    public class PriceItem
    {
    }

    /// <summary>
    /// 充值订单
    /// </summary>
    public class UserOrder
    {
    }

    /// <summary>
    /// 创建充值订单
    /// </summary>
    public class UserOrderCreate
    {
    }

    /// <summary>
    /// 充值
    /// </summary>
    public class RechargeCreate
    {
    }

    /// <summary>
    /// 充值结果
    /// </summary>
    public class RechargeResult
    {
    }
}
