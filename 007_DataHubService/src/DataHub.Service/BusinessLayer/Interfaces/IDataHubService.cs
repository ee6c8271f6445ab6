using DataHub.Service.BusinessLayer.Models;
using DataHub.Service.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DataHub.Service.BusinessLayer.Interfaces
{
    public interface IDataHubService
    {
        Task SendEvents(string fromIdentityToken, string eventType, List<DataHubSendEventsDataModel> eventData, string mandantToken = null, string notificationExcludeConnectionId = null);

        DataModel[] GetEventsV2(string eventType, int? numberOfEvents, DateTime? eventFrom, string mandantToken = null, bool? latestOnly = false, string identityToken = null, List<string> tags = null, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null);

        DataModel[] GetEvents(int numberOfEvents, DateTime eventFrom);

        DataModel GetEventById(Guid id);

        List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended);

        List<DataModel> GetStatistikDetails(string mandantToken, string type, string identityToken, DateTimeOffset earliestSended, DateTimeOffset latestSended);

        Task SendMessages(string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, string mandantToken = null);

        DataModel[] GetMessages(string fromIdentityToken, string messageType, DateTime? messageFrom, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null);

        void DeleteEventsForMandant(string mandantToken, string eventType = null);

        void DeleteMessagesForMandant(string mandantToken, string messageType = null);

        DataModel GetMessage(Guid refIdDataStore, string mandantToken);

        void CleanUp();
    }
}
