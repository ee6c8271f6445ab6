/*
 * Resolves the identity-management authentication service through a base URL read once from app
 * settings. The static constructor loads and checks the URL before the type can be used. If the
 * setting is missing or blank, type initialization fails, and every use of the type fails after
 * that. Each call to GetAuthenticationService reads a service token from config, builds a fresh
 * client over a named HttpClient, and asks it for the service model.
 */
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using System.Configuration;
using System.Net.Http;
using TS.Management.Lib.App_Start;
using TS.Management.Lib.BusinessLayer.Interfaces;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class IdentityManagementUrlResolverClientService : IIdentityManagementUrlResolverClientService
    {
        private static readonly ILog _logger;

        private static readonly Uri _IdmServiceConnectionUri;

        // Wird für Rest Call des 'Authentication' ID Managements benötigt
        private readonly IHttpClientFactory _HttpClientFactory;
        /// <summary>
        /// Runs once per application domain. An exception thrown here surfaces as
        /// TypeInitializationException on first use of the class.
        /// </summary>
        static IdentityManagementUrlResolverClientService()
        {
            _logger = LogManager.GetLogger("IdentityManagementUrlResolverClientService");

            string defaultIdmServiceUrl = ConfigurationManager.AppSettings["DefaultIdmServiceUrl"];
            if (string.IsNullOrWhiteSpace(defaultIdmServiceUrl))
            {
                _logger.Error("Config.AppSettings: DefaultIdmServiceUrl nicht gefunden.");
                // The parameter name given here is "idmServiceUrl", not the name of the app
                // setting.
                throw new ArgumentNullException("idmServiceUrl");
            }

            // The value is trimmed first, so surrounding spaces in config are tolerated. A
            // malformed URL throws UriFormatException during type initialization.
            _IdmServiceConnectionUri = new Uri(defaultIdmServiceUrl.Trim());
        }

        public IdentityManagementUrlResolverClientService(IHttpClientFactory httpClientFactory)
        {
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        public IdmServiceModel GetAuthenticationService()
        {
            // Read on every call rather than cached, so a changed setting is picked up without
            // recreating the service.
            string authenticationServToken = ConfigurationManager.AppSettings["AuthenticationServiceToken"];
            if (string.IsNullOrWhiteSpace(authenticationServToken))
                throw new ArgumentNullException("authServiceToken");

            // A named HttpClient comes from the factory, and a new IdentityManagementClient is
            // built on every call against the fixed base URI.
            HttpClient httpClient = _HttpClientFactory.CreateClient(UnityLibConfig.RenbetixHttpClientName);
            IdentityManagementClient url2IDMClient = new IdentityManagementClient(_IdmServiceConnectionUri, httpClient);

            return url2IDMClient.GetService(authenticationServToken);
        }
    }
}
