/*
 * Holds a MandantToken and a time range.
 */
using System;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestGetStatistik
    {

        public string MandantToken { get; set; }
        /// <summary>
        /// Unset bounds read DateTimeOffset.MinValue, not null.
        /// </summary>
        public DateTimeOffset SendedEarliest { get; set; } = DateTimeOffset.MinValue;
        public DateTimeOffset SendedLatest { get; set; } = DateTimeOffset.MinValue;
    }
}
