/*
 * Wraps the identity management client in calls that validate their inputs. Each method creates a
 * new client against one IDM URL, which is read from the app settings and parsed once in the
 * constructor, using the named HttpClient. Methods that take a JWT pass it to the client with the
 * flag true, while the service-token lookup builds the client without credentials. A blank string
 * argument is rejected with ArgumentNullException before any request is made.
 */
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.Settings;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class IdentityManagementClientService : IIdentityManagementClientService
    {
        private readonly ILogger<IdentityManagementClientService> _Logger;
        private readonly IHttpClientFactory _HttpClientFactory;
        /// <summary>
        /// Fixed at construction; a missing or malformed setting makes the constructor throw, so
        /// the service cannot be created.
        /// </summary>
        private readonly Uri _IdmServiceUrl;
        /// <summary>
        /// Used only by HasWebAppService, to identify this application when checking a mandant's
        /// services.
        /// </summary>
        private readonly string _AppToken;

        public IdentityManagementClientService(IOptions<AppSettingsConfigModel> appSettings, ILogger<IdentityManagementClientService> logger, IHttpClientFactory httpClientFactory)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            _IdmServiceUrl = GetIdmServiceUrl(appSettings.Value);
            _AppToken = appSettings.Value.AppToken;
        }

        public IdmServiceModel[] GetServicesByCategoryForMandantV2(string jwt, string serviceCategory, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));
            if (string.IsNullOrWhiteSpace(serviceCategory)) throw new ArgumentNullException(nameof(serviceCategory));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdmServiceUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), jwt, true);
            return identityManagementClient.GetServicesByCategoryForMandantV2(serviceCategory, mandantToken, false);
        }

        public IdmUserIdentityModel GetUserIdentityV2(string jwt, string authTokenForUserIdentity)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));
            if (string.IsNullOrWhiteSpace(authTokenForUserIdentity)) throw new ArgumentNullException(nameof(authTokenForUserIdentity));

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdmServiceUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), jwt, true);
            return identityManagementClient.GetUserIdentityV2(authTokenForUserIdentity);
        }

        /// <summary>
        /// Either returns the service's ConnectionUrl or throws; a blank ConnectionUrl is still
        /// returned, which is why callers check the result for blank.
        /// </summary>
        public string GetServiceUrlByToken(string serviceToken)
        {
            if (string.IsNullOrWhiteSpace(serviceToken)) throw new ArgumentNullException(nameof(serviceToken));

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdmServiceUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName));
            IdmServiceModel idmServiceModel = identityManagementClient.GetService(serviceToken);
            // A null service model is logged with its token and turned into ArgumentNullException
            // instead of being returned as null.
            if (idmServiceModel == null)
            {
                _Logger.LogError("Cant get IdmServiceModel by ServiceToken " + serviceToken + ".");
                throw new ArgumentNullException(nameof(idmServiceModel));
            }
            return idmServiceModel.ConnectionUrl;
        }

        /// <summary>
        /// Treats any non-null service model for this app and mandant as access to the web app.
        /// Client errors are not caught here and reach the caller.
        /// </summary>
        public bool HasWebAppService(string jwt, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdmServiceUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), jwt, true);
            var identityManagementServiceForMandant = identityManagementClient.GetServiceForMandantV2(_AppToken, mandantToken);
            if (identityManagementServiceForMandant == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trims surrounding whitespace before parsing. A blank setting is logged and throws
        /// ArgumentNullException, while a non-blank but malformed value makes the Uri constructor
        /// throw UriFormatException.
        /// </summary>
        private Uri GetIdmServiceUrl(AppSettingsConfigModel appSettingsConfigModel)
        {
            string idmServiceConnectionUrl = appSettingsConfigModel.IdentityManagementServiceConnectionUrl;
            if (string.IsNullOrWhiteSpace(idmServiceConnectionUrl))
            {
                _Logger.LogError("appsettings: IdentityManagementServiceConnectionUrl not found.");
                throw new ArgumentNullException("idmServiceUrl");
            }

            Uri idmServiceUrl = new Uri(idmServiceConnectionUrl.Trim());
            return idmServiceUrl;
        }
    }
}
