/*
 * Holds tokens, an event type and a list of payload strings for sending several events at once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestSendEvents
    {
        public string AuthToken { get; set; }

        public string FromIdentityToken { get; set; }

        public string EventType { get; set; }

        /// <summary>
        /// Each element is one payload; the list itself is null when not supplied.
        /// </summary>
        public List<string> EventData { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Unlike the other request types, this flag is a plain bool, so omission reads false,
        /// never null.
        /// </summary>
        public bool IsAuthTokenJWT { get; set; }
    }
}
