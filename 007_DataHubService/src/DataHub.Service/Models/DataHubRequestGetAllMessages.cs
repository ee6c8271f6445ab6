/*
 * Property bag for a message query: sender token, message type, optional start time, tokens and a
 * flag; it carries data only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestGetAllMessages
    {
        public string AuthToken { get; set; }

        public string FromIdentityToken { get; set; }

        public string MessageType { get; set; }

        /// <summary>
        /// Null when omitted, whereas the non-nullable DateTime fields in other requests read
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? MessageFrom { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Null means the caller gave no value.
        /// </summary>
        public bool? LatestOnly { get; set; }

        public bool? IsAuthTokenJWT { get; set; }
    }
}
