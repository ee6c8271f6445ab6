/*
 * Holds a sender token, event type, MandantToken, connection id and a list of payload entries.
 */
using System.Collections.Generic;

namespace DataHub.Service.Models
{
    public class DataHubV2RequestSendEvents
    {
        public string FromIdentityToken { get; set; }

        public string EventType { get; set; }

        /// <summary>
        /// Each entry carries its own Tag and optional timestamp; the list is null when omitted.
        /// </summary>
        public List<DataHubSendEventsDataModel> EventData { get; set; }

        public string MandantToken { get; set; }

        public string NotificationHubConnectionId { get; set; }
    }
}
