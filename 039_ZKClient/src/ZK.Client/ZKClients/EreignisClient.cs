/*
 * Reads and deletes events (EreignisModel) and exposes raw status and import operations through
 * one EreignisApiClient. The two construction paths match the other clients: a customized,
 * dependency-injected HttpClient whose BaseAddress becomes the base URL, or an explicit address
 * with token and JWT flag. Paged listing goes through a request model and returns a response model
 * rather than an array, so this file needs no LINQ.
 */
using System;
using System.Net.Http;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class EreignisClient
    {
        private readonly EreignisApiClient _Client;

        /// <summary>
        /// ActivatorUtilities uses this constructor. Customization runs before BaseAddress is read,
        /// so the customized client must carry a base address.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public EreignisClient(
            HttpClient httpClient,
            IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<EreignisClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new EreignisApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString(),
            };
        }

        /// <summary>
        /// Validates the Uri and token, then writes them and the JWT flag onto the inner client.
        /// </summary>
        [Obsolete("Use Constructor with Http Client instead")]
        public EreignisClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new EreignisApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// An empty Guid throws ArgumentNullException locally. Other ids are forwarded.
        /// </summary>
        public EreignisModel Get(Guid ereignisId)
        {
            if (Guid.Empty == ereignisId) throw new ArgumentNullException("ereignisId");

            return _Client.Get(ereignisId);
        }

        /// <summary>
        /// A null request throws. A non-null one is forwarded to the inner client's GetAllV2, and
        /// the response model is returned as is.
        /// </summary>
        public EreignisGetAllResponseModel GetAll(EreignisGetAllRequestApiModel requestApiModel)
        {
            if (requestApiModel == null) throw new ArgumentNullException(nameof(requestApiModel));
            return _Client.GetAllV2(requestApiModel);
        }

        /// <summary>
        /// The service token string is forwarded without a local check, and the status model is
        /// returned unchanged.
        /// </summary>
        public EreignisRawStatusModel GetEreignisRawStatus(string serviceToken)
        {
            return _Client.GetEreignisRawStatus(serviceToken);
        }

        /// <summary>
        /// Passes the token and the data array to ImportEventFromDataHub as given. The int result
        /// comes back untouched.
        /// </summary>
        public int ImportEventsFromDataHub(string serviceToken, DataModel[] data)
        {
            return _Client.ImportEventFromDataHub(serviceToken, data);
        }


        /// <summary>
        /// The date is forwarded unchanged as the cutoff argument, and nothing is returned.
        /// </summary>
        public void Delete(DateTime ereignisseAlterAls)
        {
            _Client.Delete(ereignisseAlterAls);
        }
    }
}
