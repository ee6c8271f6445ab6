/*
 * Manages operating modes (BetriebsmodusModel) through one BetriebsmodusApiClient. It supports
 * get, list, add, edit and delete. The dependency-injected constructor customizes the injected
 * HttpClient and then reads its BaseAddress as the base URL. The obsolete constructor sets the
 * address, token and JWT flag from its arguments. Every operation checks for a null model or an
 * empty Guid first and then forwards to the inner client.
 */
using System;
using System.Linq;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class BetriebsmodusClient
    {
        private readonly BetriebsmodusApiClient _Client;

        /// <summary>
        /// Marked for ActivatorUtilities so dependency injection uses this overload.
        /// CustomizeHttpClient runs before BaseAddress is read, which is why the base URL reflects
        /// the customized client. The HttpClient must carry a BaseAddress at that point.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public BetriebsmodusClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<BetriebsmodusClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new BetriebsmodusApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Validates the Uri and token, then configures the inner client with them and the JWT
        /// flag. This path has no customization step.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public BetriebsmodusClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new BetriebsmodusApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// An empty Guid throws ArgumentNullException, so no request is sent for it.
        /// </summary>
        public BetriebsmodusModel Get(Guid betriebsmodusId)
        {
            if (Guid.Empty == betriebsmodusId) throw new ArgumentNullException("betriebsmodusId");

            return _Client.Get(betriebsmodusId);
        }

        /// <summary>
        /// Each call returns a newly built array copied from the inner client's result.
        /// </summary>
        public BetriebsmodusModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public BetriebsmodusModel Add(BetriebsmodusModel betriebsmodusModel)
        {
            if (betriebsmodusModel == null) throw new ArgumentNullException("betriebsmodusModel");

            return _Client.Add(betriebsmodusModel);
        }

        /// <summary>
        /// A null model throws before the request. The returned model is whatever the service sends
        /// back.
        /// </summary>
        public BetriebsmodusModel Edit(BetriebsmodusModel betriebsmodusModel)
        {
            if (betriebsmodusModel == null) throw new ArgumentNullException("eingangModel");

            return _Client.Edit(betriebsmodusModel);
        }

        /// <summary>
        /// Empty ids throw locally. Otherwise the delete is forwarded and nothing is returned.
        /// </summary>
        public void Delete(Guid betriebsmodusId)
        {
            if (Guid.Empty == betriebsmodusId) throw new ArgumentNullException("eingangId");

            _Client.Delete(betriebsmodusId);
        }
    }
}
