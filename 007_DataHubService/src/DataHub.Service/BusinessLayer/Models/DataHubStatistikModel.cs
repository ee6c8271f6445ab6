using System;

namespace DataHub.Service.BusinessLayer.Models
{
    public class DataHubStatistikModel
    {
        public string Type { get; set; }

        public string IdentityToken { get; set; }

        public DateTime SendedEarliest { get; set; }

        public DateTime SendedLatest { get; set; }

        public int SendedNumberinInterval { get; set; }
    }
}
