namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    /// <summary>
    /// 应用权限缓存处理器配置模型
    /// </summary>
    public class ApplicationAuthenticationCacheHandlerConfigurationModel
    {
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 应用密钥
        /// </summary>
        public string AppKey { get; set; }
    }
}
