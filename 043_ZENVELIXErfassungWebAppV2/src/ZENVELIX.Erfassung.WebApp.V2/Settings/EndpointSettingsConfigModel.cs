namespace ZENVELIX.Erfassung.WebApp.V2.Settings
{
    public class EndpointSettingsConfigModel
    {
        public string ApiBaseUrl { get; set; }
    }
}
