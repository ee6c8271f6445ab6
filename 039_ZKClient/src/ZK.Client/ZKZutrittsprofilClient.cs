/*
 * Wraps ZutrittsprofilApiClient with get, list, add, edit and delete calls, checking ids and
 * models before forwarding each call to the API client. Guid.Empty counts as a missing id, null
 * models are rejected, and list results are copied into arrays. Construction matches the sibling
 * clients, with an HttpClient-based constructor and an obsolete URL-and-token one.
 */
#pragma warning disable CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113

using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class ZutrittsprofilClient
    {
        private readonly ZutrittsprofilApiClient _Client;

        [ActivatorUtilitiesConstructor]
        public ZutrittsprofilClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // BaseAddress is read only after this call; if it is still null then, the ToString
            // below throws NullReferenceException.
            serviceProvider.CustomizeHttpClient<ZutrittsprofilClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZutrittsprofilApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public ZutrittsprofilClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new ZutrittsprofilApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public ZutrittsprofilModel Get(Guid zutrittsprofilId)
        {
            // A Guid can never be null, so Guid.Empty is treated as the missing id and rejected
            // with ArgumentNullException.
            if (Guid.Empty == zutrittsprofilId) throw new ArgumentNullException(nameof(zutrittsprofilId));

            return _Client.Get(zutrittsprofilId);
        }

        public ZutrittsprofilModel[] GetAll()
        {
            // No arguments are needed. The reply is copied into an array, and a null reply throws
            // instead of giving an empty array.
            return _Client.GetAll().ToArray();
        }

        public ZutrittsprofilModel Add(ZutrittsprofilModel zutrittsprofilModel)
        {
            if (zutrittsprofilModel == null) throw new ArgumentNullException(nameof(zutrittsprofilModel));

            // Returns the model as the service sends it back, not the instance passed in.
            return _Client.Add(zutrittsprofilModel);
        }

        public ZutrittsprofilModel Edit(ZutrittsprofilModel zutrittsprofilModel)
        {
            if (zutrittsprofilModel == null) throw new ArgumentNullException(nameof(zutrittsprofilModel));

            // Same null check and pass-through as Add, but through the API client's Edit call.
            return _Client.Edit(zutrittsprofilModel);
        }

        public void Delete(Guid zutrittsprofilId)
        {
            // Uses the same Guid.Empty rule as Get; nothing is returned.
            if (Guid.Empty == zutrittsprofilId) throw new ArgumentNullException(nameof(zutrittsprofilId));

            _Client.Delete(zutrittsprofilId);
        }

        public ZutrittsprofilAnzahlUsedModel[] GetAllAnzahlUsed()
        {
            // Returns usage-count models rather than profiles, copied into an array.
            return _Client.GetAllAnzahlUsed().ToArray();
        }

        public ZutrittsprofilModel[] GetAllForBerechtigeVerwaltungsbereiche()
        {
            // Takes no filter argument; any narrowing of the results happens in the API call
            // itself.
            return _Client.GetAllForBerechtigeVerwaltungsbereiche().ToArray();
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113
