namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    /// <summary>
    /// 根据应用的配置获取缓存的授权信息
    /// </summary>
    public interface IApplicationAuthenticationGetCachedJwtHandler
    {
        /// <summary>
        /// 返回jwt
        /// </summary>
        /// <returns></returns>
        string GetCachedJwt();
    }
}
