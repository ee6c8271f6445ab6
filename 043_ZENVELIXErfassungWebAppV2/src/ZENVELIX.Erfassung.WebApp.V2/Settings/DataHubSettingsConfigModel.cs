using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.Settings
{
    public class DataHubSettingsConfigModel
    {
        public DataHubConfigurationEnum DataHubConfiguration { get; set; }

        public string AuthToken { get; set; }

        public string MandantToken { get; set; }

        public string DataHubServiceUrl { get; set; }
    }
}
