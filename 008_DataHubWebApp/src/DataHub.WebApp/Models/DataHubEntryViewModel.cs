using System;

namespace DataHub.WebApp.Models
{
    public class DataHubEntryViewModel
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string IdentityToken { get; set; }

        public string Data { get; set; }

        public DateTimeOffset Sended { get; set; }

        public string SendedFormattedString { get; set; }

        public int DataSize { get; set; }

        public DataHubServiceModel DataHubServiceModel { get; set; }
    }
}
