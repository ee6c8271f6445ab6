using System;
using System.Collections.Generic;

namespace DataHub.WebApp.Models
{
    public class DataHubDetailViewModel
    {
        public DateTimeOffset EarliestSendedRequest { get; set; }

        public DateTimeOffset LatestSendedRequest { get; set; }

        public List<DataHubEntryViewModel> DataHubEntries { get; set; }

        public string DataHubEntriesJSON { get; set; }

        public string Type { get; set; }

        public string IdentityToken { get; set; }

        public DateTimeOffset EarliestSended { get; set; }

        public DateTimeOffset LatestSended { get; set; }

        public bool HasMoreThanThousandEntries { get; set; }
    }
}
