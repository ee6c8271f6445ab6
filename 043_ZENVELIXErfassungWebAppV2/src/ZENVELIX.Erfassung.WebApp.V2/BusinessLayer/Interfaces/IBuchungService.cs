using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IBuchungService
    {
        bool SendEvents(AuthUserModel authUserModel, string dataHubServiceUrl, BookingModel[] bookingModels, string notificationHubClientId = null);

        Task<BookingHistoryModel[]> GetBookingHistory(AuthUserModel authUserModel, string personToken);

        Task<BookingHistoryModel[]> GetLastBookings(AuthUserModel authUserModel, TimeSpan searchLastBooking, string[] personToken);
    }
}
