/*
 * Holds tokens, a time range and an optional flag.
 */
using System;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetStatistik
    {
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
        /// <summary>
        /// Both bounds default to DateTimeOffset.MinValue, so an unset bound can only be detected
        /// by comparing against that value.
        /// </summary>
        public DateTimeOffset SendedEarliest { get; set; } = DateTimeOffset.MinValue;
        public DateTimeOffset SendedLatest { get; set; } = DateTimeOffset.MinValue;
        public bool? IsAuthTokenJWT { get; set; }
    }
}
