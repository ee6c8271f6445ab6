using System;

namespace DataHub.WebApp.Models
{
    public class DataHubDetailsModel
    {
        public Guid Id { get; set; }

        public string IdentityToken { get; set; }

        public string Type { get; set; }

        public string Data { get; set; }

        public DateTimeOffset Sended { get; set; }

        public string MandantToken { get; set; }

        public string Tag { get; set; }

        public DateTimeOffset? DataTimeStamp { get; set; }

        public DataHubServiceModel DataHubServiceModel { get; set; }
    }
}
