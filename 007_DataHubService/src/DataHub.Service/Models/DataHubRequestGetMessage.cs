/*
 * Holds token strings for a lookup of one message, plus an optional flag.
 */
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetMessage
    {
        public string AuthToken { get; set; }

        public string MessageToken { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Null when the caller leaves it out, which is distinct from an explicit false.
        /// </summary>
        public bool? IsAuthTokenJWT { get; set; }
    }
}
