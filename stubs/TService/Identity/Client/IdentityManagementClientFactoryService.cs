// Stands in for RENBETIX.TService.Identity.Client's IdentityManagementClientFactoryService of the TService host (absent): makes the DataHub V2 clients.
using System;
using System.Net.Http;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.ComponentDataHub.Services;

namespace RENBETIX.TService.Identity.Client
{
    public class IdentityManagementClientFactoryService : IIdentityManagementClientFactoryService
    {
        private static readonly HttpClient _HttpClient = new HttpClient();

        public IDataHubClientServiceV2 CreateDataHubV2Client(string dataHubServiceUrl, string authToken, bool isJwt)
        {
            return new DataHubClientServiceV2(new Uri(dataHubServiceUrl), _HttpClient, authToken, isJwt);
        }
    }
}
