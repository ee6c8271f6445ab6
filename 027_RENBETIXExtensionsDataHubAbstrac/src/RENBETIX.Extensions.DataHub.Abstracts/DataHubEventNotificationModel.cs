/*
 * Holds a list of string tags, which stays null until assigned.
 */
namespace RENBETIX.Extensions.DataHub.Abstracts {
    using System.Collections.Generic;

    public class DataHubEventNotificationModel {

        public List<string> Tags { get; set; }
    }
}
