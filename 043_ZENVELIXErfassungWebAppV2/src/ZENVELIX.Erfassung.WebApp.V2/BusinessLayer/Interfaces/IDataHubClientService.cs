using DataHub.Service.NSwag;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IDataHubClientService
    {
        string[] GetDataHubUrls(AuthUserModel authUserModel);

        DataModel GetLatestZEProfil(AuthUserModel authUserModel, DateTime? latestSended, string userIdentity, string fromDataHubUrl = null);

        bool SendEvents(AuthUserModel authUserModel, string dataHubServiceUrl, List<DataHubSendEventsDataModel> eventData, string notificationHubClientId = null);

        Task<BookingHistoryModel[]> GetBookingHistoryModelsAsync(AuthUserModel authUserModel, DateTime zeitraumVon, string personToken = null);

        Task<BookingHistoryModel[]> GetLastBookingsAsync(AuthUserModel authUserModel, TimeSpan searchLastBooking, string[] personToken);
    }
}
