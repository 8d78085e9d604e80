namespace Beaver.Service
{
    /// <summary>
    /// 平台接口服务；目前没有代码经由接口调用，故不声明成员
    /// </summary>
    public interface INestService
    {
    }
}
