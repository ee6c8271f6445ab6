/*
 * Holds a token, a count, a start time and an optional flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetEvents
    {
        public string AuthToken { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted count reads 0 and an omitted EventFrom reads
        /// DateTime.MinValue.
        /// </summary>
        public int NumberOfEvents { get; set; }

        public DateTime EventFrom { get; set; }

        public bool? IsAuthTokenJWT { get; set; }
    }
}
