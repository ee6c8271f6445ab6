/*
 * One message payload entry; same shape as the event data model.
 */
using System;

namespace DataHub.Service.Models
{
    public class DataHubSendMessagesDataModel
    {
        public string Data { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// Null when the sender gave no time.
        /// </summary>
        public DateTimeOffset? TimeStamp { get; set; }
    }
}
