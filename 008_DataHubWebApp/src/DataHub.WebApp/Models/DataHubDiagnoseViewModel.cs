using DataHub.WebApp.BusinessLayer.Enums;
using System;
using System.Collections.Generic;

namespace DataHub.WebApp.Models
{
    public class DataHubDiagnoseViewModel
    {
        public List<DataHubStatistikViewModel> DataHubStatistik { get; set; }

        public SendedOption SendedInterval { get; set; }

        public DateTimeOffset EarliestSended { get; set; }

        public DateTimeOffset LatestSended { get; set; }
    }
}
