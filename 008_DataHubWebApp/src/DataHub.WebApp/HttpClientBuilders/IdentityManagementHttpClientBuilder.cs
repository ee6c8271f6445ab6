using DataHub.WebApp.BusinessLayer.Interfaces;
using IdentityManagement.Client.Interfaces;
using RENBETIX.Extensions.ClientCore.HttpClientBuilder;
using RENBETIX.Extensions.HttpContext.Abstract.Interfaces;
using System;
using System.Net.Http.Headers;

namespace DataHub.WebApp.HttpClientBuilders
{
    /// <summary>
    /// Sets the IdentityManagement url and the jwt of the current user on the HttpClient of the IdentityManagement clients
    /// </summary>
    internal class IdentityManagementHttpClientBuilder : BaseHttpClientBuilder, IIdentityManagementHttpClientBuilder
    {
        public IdentityManagementHttpClientBuilder(IIdentityManagementUrlResolverClientService idmUrlResolverService, IHttpContextGetJwtHandler httpContextGetJwtHandler)
        {
            if (idmUrlResolverService == null) throw new ArgumentNullException(nameof(idmUrlResolverService));
            if (httpContextGetJwtHandler == null) throw new ArgumentNullException(nameof(httpContextGetJwtHandler));

            OnCustomizeFunc = (serviceProvider, httpClient, baseConfiguration) =>
            {
                baseConfiguration.BaseAddress = idmUrlResolverService.GetIdmServiceConnection();

                var jwt = httpContextGetJwtHandler.GetJwt();
                if (!string.IsNullOrWhiteSpace(jwt))
                {
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", jwt);
                }

                return baseConfiguration;
            };
        }
    }
}
