using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Models
{
    public class SendEventsRequestModel
    {
        public string UserIdentity { get; set; }

        public string DataHubServiceUrl { get; set; }

        public BookingModel[] BuchungModels { get; set; }

        public string NotificationHubClientId { get; set; }
    }
}
