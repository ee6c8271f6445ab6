// Stands in for the TService host's DataHub V2 client service (absent): the calls of DataHub.Client's DataHubV2Client that the terminal adapters use.
using System;
using System.Collections.Generic;
using System.Net.Http;
using DataHub.Client;
using DataHub.Service.NSwag;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;

namespace RENBETIX.TService.ComponentDataHub.Services
{
    public class DataHubClientServiceV2 : IDataHubClientServiceV2
    {
        private readonly DataHubV2Client _Client;

        public DataHubClientServiceV2(Uri dataHubServiceUrl, HttpClient httpClient, string authToken, bool isJwt)
        {
            _Client = new DataHubV2Client(dataHubServiceUrl, httpClient, authToken, isJwt);
        }

        public DataModel[] GetEvents(string eventType, DateTime? eventFrom = null, string mandantToken = null, bool? latestOnly = false, string identityToken = null)
        {
            return _Client.GetEvents(eventType, eventFrom, mandantToken, latestOnly, identityToken);
        }

        public List<DataModel> GetMessages(string fromIdentityToken, string messageType, DateTime? messageFrom = null, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null)
        {
            return _Client.GetMessages(fromIdentityToken, messageType, messageFrom, mandantToken, latestOnly, zeitspanneVon, zeitspanneBis);
        }

        public void SendMessages(string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, string mandantToken)
        {
            _Client.SendMessages(toIdentityToken, messageType, messageData, mandantToken);
        }
    }
}
