namespace DataHub.WebApp.Settings
{
    public class DataHubSettings
    {
        /// <summary>
        /// Secret des DataHub.Service (Header authToken); zugleich Login-Secret der WebApp im AuthToken-Betrieb
        /// </summary>
        public string AuthToken { get; set; }

        /// <summary>
        /// Mandant der WebApp im AuthToken-Betrieb
        /// </summary>
        public string MandantToken { get; set; }

        /// <summary>
        /// Url des DataHub.Service im AuthToken-Betrieb
        /// </summary>
        public string DataHubServiceUrl { get; set; }
    }
}
