/*
 * Holds a recipient token, a message type, a MandantToken and a list of payload entries.
 */
using System.Collections.Generic;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestSendMessages
    {
        public string ToIdentityToken { get; set; }

        public string MessageType { get; set; }

        public string MandantToken { get; set; }

        /// <summary>
        /// Null when omitted; each entry has its own optional Tag and timestamp.
        /// </summary>
        public List<DataHubSendMessagesDataModel> MessageData { get; set; }
    }
}
