/*
 * Holds one event to send: tokens, an event type, a single payload string, a Tag and an optional
 * flag.
 */
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestSendEvent
    {
        public string AuthToken { get; set; }

        public string FromIdentityToken { get; set; }

        public string EventType { get; set; }

        /// <summary>
        /// One opaque string; its format is not checked in this type.
        /// </summary>
        public string EventData { get; set; }

        public string MandantToken { get; set; }

        public string Tag { get; set; }

        /// <summary>
        /// Nullable, so omission reads null.
        /// </summary>
        public bool? IsAuthTokenJWT { get; set; }
    }
}
