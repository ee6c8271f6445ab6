/*
 * Manages entrance groups (EinganggruppeModel) through a single EinganggruppeApiClient. It
 * supports get, list, add, edit and delete. With dependency injection, the HttpClient is
 * customized first and its BaseAddress then supplies the base URL. The obsolete constructor takes
 * the address, token and JWT flag directly. Each operation validates locally, rejecting a null
 * model or an empty Guid, and forwards valid input unchanged.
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
    public class EinganggruppeClient
    {
        private readonly EinganggruppeApiClient _Client;

        /// <summary>
        /// ActivatorUtilities selects this overload. Because customization precedes reading
        /// BaseAddress, the base URL comes from the HttpClient as customized, and it must have one
        /// by then.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public EinganggruppeClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<EinganggruppeClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new EinganggruppeApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Throws ArgumentNullException for a null Uri or a null, empty or whitespace token.
        /// Otherwise it configures the inner client from these arguments.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public EinganggruppeClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new EinganggruppeApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Get(Guid.Empty) throws ArgumentNullException named einganggruppeId and makes no request.
        /// </summary>
        public EinganggruppeModel Get(Guid einganggruppeId)
        {
            if (Guid.Empty == einganggruppeId) throw new ArgumentNullException("einganggruppeId");

            return _Client.Get(einganggruppeId);
        }

        /// <summary>
        /// Returns a fresh array copied from the inner client's sequence on every call.
        /// </summary>
        public EinganggruppeModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// A null model throws. The service's returned model is handed back to the caller.
        /// </summary>
        public EinganggruppeModel Add(EinganggruppeModel einganggruppeModel)
        {
            if (einganggruppeModel == null) throw new ArgumentNullException("einganggruppeModel");

            return _Client.Add(einganggruppeModel);
        }

        /// <summary>
        /// The same null rule as Add applies. The edited model comes back from the service.
        /// </summary>
        public EinganggruppeModel Edit(EinganggruppeModel einganggruppeModel)
        {
            if (einganggruppeModel == null) throw new ArgumentNullException("einganggruppeModel");

            return _Client.Edit(einganggruppeModel);
        }

        /// <summary>
        /// Empty ids are rejected before the request, and the method returns nothing.
        /// </summary>
        public void Delete(Guid einganggruppeId)
        {
            if (Guid.Empty == einganggruppeId) throw new ArgumentNullException("einganggruppeId");

            _Client.Delete(einganggruppeId);
        }
    }
}
