namespace ZENVELIX.Erfassung.WebApp.V2.Settings
{
    public class AppSettingsConfigModel
    {
        public string IdentityManagementServiceConnectionUrl { get; set; }

        public string AuthenticationServiceConnectionUrl { get; set; }

        public string AppToken { get; set; }

        public string DataHubWebAppServiceToken { get; set; }

        public string ZWManagementWebAppServiceToken { get; set; }
    }
}
