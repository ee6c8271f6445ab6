/*
 * Builds the client services the business layer uses to reach the authentication and identity
 * management back ends. The authentication client is resolved from the shared Unity container, so
 * its lifetime follows that container's registration. Each identity management client is created
 * fresh on every call from the DefaultIdmServiceUrl app setting, a named HttpClient from the
 * injected factory, and the caller's token.
 */
using System;
using System.Configuration;
using System.Net.Http;
using IdentityManagement.Client;
using log4net;
using Unity;
using TS.Management.Lib.App_Start;
using TS.Management.Lib.BusinessLayer.Interfaces;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class ClientFactoryService : IClientFactoryService
    {
        private readonly IHttpClientFactory _HttpClientFactory;
        private readonly ILog _logger = LogManager.GetLogger(typeof(ClientFactoryService));


        public ClientFactoryService(IHttpClientFactory httpClientFactory)
        {
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        public IAuthenticationClientService CreateAuthenticationClient()
        {
            _logger.Debug("CreateAuthenticationClient ...");
            // Resolving through the container means the returned instance and its dependencies
            // come from the registrations in UnityLibConfig, not from this factory.
            var result = UnityLibConfig.GetConfiguredContainer().Resolve<IAuthenticationClientService>();
            _logger.Debug("CreateAuthenticationClient created");
            return result;
        }

        public IIdentityManagementClientService CreateIdentityManagementClient(string authToken, bool isJwt)
        {
            if (string.IsNullOrWhiteSpace(authToken))
            {
                throw new ArgumentNullException(nameof(authToken));
            }
            // The URL is read on every call, so a changed config value is picked up by the next
            // client created.
            var idmServiceUrlStr = ConfigurationManager.AppSettings["DefaultIdmServiceUrl"];
            if (string.IsNullOrWhiteSpace(idmServiceUrlStr))
            {
                _logger.Error("Config.AppSettings: DefaultIdmServiceUrl nicht gefunden.");
                // A missing or blank setting is logged first and then raised as an
                // ArgumentNullException named idmServiceUrl.
                throw new ArgumentNullException("idmServiceUrl");
            }
            // Surrounding whitespace is trimmed first, because new Uri throws UriFormatException
            // for a string that is not a valid absolute URI.
            var idmServiceUrl = new Uri(idmServiceUrlStr.Trim());
            // The HttpClient comes from the factory under the shared named configuration; the
            // token and the isJwt flag are passed through unchanged.
            var idmClient = new IdentityManagementClient(idmServiceUrl, 
                _HttpClientFactory.CreateClient(UnityLibConfig.RenbetixHttpClientName), 
                authToken, 
                isJwt);
            _logger.Debug($"CreateIdentityManagementClient IDM-Service-Url: {idmServiceUrl}");
            return new IdentityManagementClientService(idmClient);
        }
    }
}
