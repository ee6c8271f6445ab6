using DataHub.Service.NSwag;
using DataHub.WebApp.Models;
using System;
using System.Collections.Generic;

namespace DataHub.WebApp.BusinessLayer.Interfaces
{
    public interface IDataHubClientService
    {
        DataHubServiceModel[] GetDataHubServices();

        List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended);

        List<DataHubDetailsModel> GetStatistikDetails(string mandantToken, string type, DateTimeOffset earliestSended, DateTimeOffset latestSended, string identityToken = null);

        DataModel GetEventById(string dataHubConnectionUrl, Guid id);

        DataModel[] GetEvents(string authenticationToken, bool isJWT, string mandantToken, string eventType, DateTime zeitspanneVon, DateTime? zeitspanneBis = null, List<string> tags = null);
    }
}
