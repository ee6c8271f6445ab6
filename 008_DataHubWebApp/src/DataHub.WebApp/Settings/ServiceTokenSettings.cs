namespace DataHub.WebApp.Settings
{
    public class ServiceTokenSettings
    {
        /// <summary>
        /// ServiceToken des Authentication-Service in der IdentityManagement
        /// </summary>
        public string AuthenticationServiceServiceToken { get; set; }
    }
}
