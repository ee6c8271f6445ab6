/*
 * Fetches a service description for a token from the identity management service. The static
 * constructor reads the connection URL from the app settings once, logging and throwing when it is
 * missing. Each GetService call builds a client on that URL with a named HttpClient from the
 * injected factory and returns that client's result.
 */
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using System.Configuration;
using System.Net.Http;
using ZK.Service.BusinessLayer.Interfaces;

namespace ZK.Service.BusinessLayer.Services
{
    public class IdentityManagementUrlResolverClientService : IIdentityManagementUrlResolverClientService
    {
        /// <summary>
        /// Läuft im Property Setter aus dem Konstruktor!
        /// </summary>
        public static Uri IdentityManagementServiceConnection { get; private set; }

        private static ILog _Log;

        private readonly IHttpClientFactory _HttpClientFactory;

        static IdentityManagementUrlResolverClientService()
        {
            _Log = LogManager.GetLogger(typeof(IdentityManagementUrlResolverClientService));

            var _IdentityManagementServiceConnectionUrl = ConfigurationManager.AppSettings["IdentityManagementServiceConnectionUrl"];
            // A missing or whitespace-only setting makes type initialization fail, so every later
            // use of the class throws a TypeInitializationException.
            if (string.IsNullOrWhiteSpace(_IdentityManagementServiceConnectionUrl))
            {
                _Log.Error(@"Config.AppSettings: IdentityManagementServiceConnectionUrl nicht gefunden.");
                throw new ArgumentNullException(@"IdentityManagementServiceConnectionUrl");
            }

            // A value that is not an absolute URI makes the Uri constructor throw here.
            IdentityManagementServiceConnection = new Uri(_IdentityManagementServiceConnectionUrl.Trim());
        }
       
        public IdentityManagementUrlResolverClientService(IHttpClientFactory httpClientFactory)
        {
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        public IdmServiceModel GetService(string serviceToken)
        {
            // A new client is created for each call.
            var idmClient = new IdentityManagementClient(IdentityManagementServiceConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName));

            return idmClient.GetService(serviceToken);
        }
    }
}
