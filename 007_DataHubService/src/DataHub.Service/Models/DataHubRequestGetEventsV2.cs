/*
 * Holds an event type, token strings, a count, a start time and two optional flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetEventsV2
    {
        public string EventType { get; set; }

        public string AuthToken { get; set; }

        /// <summary>
        /// Reads 0 when not supplied; nothing here enforces a positive count.
        /// </summary>
        public int NumberOfEvents { get; set; }

        public DateTime EventFrom { get; set; }

        /// <summary>
        /// Nullable, so omission reads null rather than false.
        /// </summary>
        public bool? LatestOnly { get; set; }

        public string IdentityToken { get; set; }

        public bool? IsAuthTokenJWT { get; set; }
    }
}
