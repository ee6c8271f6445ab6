/*
 * Wraps the generated KreuzschliessplanApiClient and exposes two reads. Each checks its Guid
 * arguments before forwarding, and the constructors follow the same two patterns as the other
 * clients here.
 */
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class KreuzschliessplanClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and set once by whichever constructor
        /// runs.
        /// </summary>
        private readonly KreuzschliessplanApiClient _Client;

        /// <summary>
        /// Dependency injection prefers this overload because of ActivatorUtilitiesConstructor.
        /// httpClient.BaseAddress must be set, since its string form becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public KreuzschliessplanClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<KreuzschliessplanClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new KreuzschliessplanApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public KreuzschliessplanClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new KreuzschliessplanApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public KreuzschliessplanDataModel GetData(Guid refIdVerwaltungsbereich, bool isOhneVerwaltungsbereich = false)
        {

            // Guid.Empty is accepted only when isOhneVerwaltungsbereich is true. The pair (Empty,
            // false) throws, while (Empty, true) and any non-empty id with either flag go through.
            // The flag is forwarded too, so the inner call sees the same choice.
            if (!isOhneVerwaltungsbereich && refIdVerwaltungsbereich == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdVerwaltungsbereich));
            }

            return _Client.GetData(refIdVerwaltungsbereich, isOhneVerwaltungsbereich);
        }

        public ZeitlinieModel[] GetBerechtigungDetails(Guid refIdEntryEntity, Guid refIdPerson, bool isEinganggruppe)
        {

            // Both ids must be non-empty and are checked in this order, so when both are
            // Guid.Empty the exception names refIdEntryEntity. isEinganggruppe is forwarded
            // without a check.
            if (refIdEntryEntity == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdEntryEntity));
            }

            if (refIdPerson == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdPerson));
            }

            // The ZeitlinieModel entries are copied into a new array in the order the inner client
            // yields them.
            return _Client.GetBerechtigungDetails(refIdEntryEntity, refIdPerson, isEinganggruppe).ToArray();
        }
    }
}
