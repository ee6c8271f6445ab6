/*
 * Holds one message to send: tokens, a message type, a payload string and an optional flag.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;

namespace DataHub.Service.Models
{
    public class DataHubRequestSendMessage
    {
        public string AuthToken { get; set; }

        public string ToIdentityToken { get; set; }

        public string MessageType { get; set; }

        /// <summary>
        /// A single string payload; no format is enforced here.
        /// </summary>
        public string MessageData { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Null when omitted.
        /// </summary>
        public bool? IsAuthTokenJWT { get; set; }
    }
}
