namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    /// <summary>
    /// 应用权限 - 获取Jwt
    /// </summary>
    public interface IApplicationAuthenticationGetJwtHandler
    {
        /// <summary>
        /// 获取Jwt Token
        /// </summary>
        /// <param name="appJwtToken">应用Jwt凭据Token，用来核对应用权限的</param>
        /// <returns>业务API相关的Jwt Token</returns>
        string GetJwtToken(string appJwtToken);

        /// <summary>
        /// 获取Jwt Token
        /// </summary>
        /// <param name="appName">应用名称</param>
        /// <param name="appKey">应用密钥</param>
        /// <returns>业务API相关的Jwt Token</returns>
        string GetJwtToken(string appName , string appKey);
    }
}
