using System;

namespace DataHub.WebApp.Models
{
    public class DataHubStatistikViewModel
    {
        public string Type { get; set; }

        public string IdentityToken { get; set; }

        public DateTimeOffset SendedEarliest { get; set; }

        public DateTimeOffset SendedLatest { get; set; }

        public int SendedNumberinInterval { get; set; }
    }
}
