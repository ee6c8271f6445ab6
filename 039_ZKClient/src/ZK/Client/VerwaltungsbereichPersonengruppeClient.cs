/*
 * Reads, assigns and removes links between a Verwaltungsbereich and Personengruppen through an
 * inner API client. Unlike the plain wrappers, each method packs its arguments into a dedicated
 * request model before the call, and the list query unpacks the collection from the response
 * model. Arguments are checked only for null or Guid.Empty, so empty arrays are still sent.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;

namespace ZK.Client
{
    public class VerwaltungsbereichPersonengruppeClient
    {
        private readonly ZK.Service.NSwag.VerwaltungsbereichPersonengruppeApiClient _Client;

        [ActivatorUtilitiesConstructor()]
        public VerwaltungsbereichPersonengruppeClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider
        )
        {
            if (httpClient == null) throw new ArgumentNullException("httpClient");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // Runs on the HttpClient before the inner client exists, so the BaseAddress read next
            // is the one left after customization.
            serviceProvider.CustomizeHttpClient<VerwaltungsbereichPersonengruppeClient, Interfaces.IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZK.Service.NSwag.VerwaltungsbereichPersonengruppeApiClient(httpClient);
            _Client.BaseUrl = httpClient.BaseAddress.ToString();
        }
        /// <summary>
        /// Obsolete constructor: address and token come from the caller, and the token must contain
        /// non-whitespace text.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public VerwaltungsbereichPersonengruppeClient(
            Uri connectionZKService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT
        )
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new ZK.Service.NSwag.VerwaltungsbereichPersonengruppeApiClient(httpClient);
            _Client.BaseUrl = connectionZKService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            _Client.IsJwt = isJWT;
        }

        public ZK.Service.NSwag.VerwaltungsbereichPersonengruppeModel[] GetAllForVerwaltungsbereich(Guid verwaltungsbereichId)
        {
            // Guid.Empty is treated as missing and stops the call before any request model is
            // built.
            if (verwaltungsbereichId == Guid.Empty) throw new ArgumentNullException("verwaltungsbereichId");

            // The id travels inside a request model rather than as a direct argument of the inner
            // call.
            var requestModel = new ZK.Service.NSwag.VerwaltungsbereichPersonengruppeGetAllForVerwaltungsbereichRequestApiModel()
            {
                RefIdVerwaltungbereich = verwaltungsbereichId,
            };
            var response = _Client.GetAllForVerwaltungsbereich(requestModel);

            var result = response.VerwaltungsbereichPersonengruppen;
            // A missing collection in the response yields null, not an empty array, so callers
            // must check for null; an empty collection yields an empty array.
            if (result == null) return null;

            return result.ToArray();
        }

        public void Assign(ZK.Service.NSwag.VerwaltungsbereichPersonengruppeModel[] verwaltungsbereichPersonengruppeModels)
        {
            // Only a null array is refused; an empty array or null elements inside it are sent as
            // given.
            if (verwaltungsbereichPersonengruppeModels == null) throw new ArgumentNullException("verwaltungsbereichPersonengruppeModels");

            // The caller's array is placed on the request model, so the whole batch goes out in
            // one call.
            var requestModel = new ZK.Service.NSwag.VerwaltungsbereichPersonengruppeAssignRequestApiModel()
            {
                VerwaltungsbereichPersonengruppen = verwaltungsbereichPersonengruppeModels
            };

            _Client.Assign(requestModel);
        }

        public void Remove(Guid[] verwaltungsbereichPersonengruppeIds)
        {
            // Same rule as Assign: null is refused, while an empty id array passes and produces a
            // request with no ids.
            if (verwaltungsbereichPersonengruppeIds == null) throw new ArgumentNullException("verwaltungsbereichPersonengruppeIds");

            var requestModel = new ZK.Service.NSwag.VerwaltungsbereichPersonengruppeRemoveRequestApiModel()
            {
                Ids = verwaltungsbereichPersonengruppeIds
            };

            _Client.Remove(requestModel);
        }
    }
}
