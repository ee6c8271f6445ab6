/*
 * Wraps MandantApiClient and forwards lookup, delete, sync and copy calls for mandants after
 * checking arguments. Replies are adapted into arrays, or, for the delete, into a boolean plus an
 * out array of messages. Like the sibling clients, it has two constructors: one takes an
 * HttpClient passed through CustomizeHttpClient and uses its base address, and an obsolete one
 * takes an explicit URL, token and JWT flag.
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
    public class ZkMandantClient
    {
        private readonly MandantApiClient _Client;

        /// <summary>
        /// This attribute makes ActivatorUtilities pick this constructor over the obsolete one.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public ZkMandantClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // BaseAddress is read after this call and must be non-null by then, or the ToString
            // below throws NullReferenceException.
            serviceProvider.CustomizeHttpClient<ZkMandantClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new MandantApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public ZkMandantClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            // A whitespace-only token is rejected the same as a null one; the Uri string becomes
            // BaseUrl.
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MandantApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Ermittelt die Mandant-Objekt-ID zu einem Token.
        /// </summary>
        public Guid GetIdByToken(string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(nameof(mandantToken))) throw new ArgumentNullException(nameof(mandantToken));

            return _Client.GetIdByToken(mandantToken);
        }

        /// <summary>
        /// Mandant am ZKService löschen.
        /// </summary>
        public bool DeleteByToken(string mandantToken, out string[] messages)
        {
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            // A null result gives false with null messages, the same outputs as a reply with
            // Success false and no messages.
            var result = _Client.DeleteByToken(mandantToken);

            if (result == null)
            {
                messages = null;
                return false;
            }

            // Messages are copied into an array when present. For example, a reply with Success
            // true and two messages gives true and a two-element array.
            messages = result.Messages == null ? null : result.Messages.ToArray();
            return result.Success;
        }

        /// <summary>
        /// Mandant Sync. 
        /// </summary>
        public string[] Sync(MandantModel[] idmMandantModels)
        {
            // Only a null array is rejected; an empty array is sent as it is. The strings the
            // service returns are copied into an array.
            if (idmMandantModels == null) throw new ArgumentNullException(nameof(idmMandantModels));

            return _Client.Sync(idmMandantModels).ToArray();
        }

        /// <summary>
        /// Mandant kopieren.
        /// </summary>
        /// <param name="mandantToken">Mandant Id</param>
        public string[] Copy(
            string mandantToken,
            string newMandantToken,
            string tokenOffset,
            string mandantName,
            string mandantKurzname,
            bool isActive,
            string personDisplayPattern)
        {
            // Checks run in this order, not in parameter order, so if both tokenOffset and
            // mandantName are blank the exception names mandantName. isActive is a bool and needs
            // no check.
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));
            if (string.IsNullOrWhiteSpace(newMandantToken)) throw new ArgumentNullException(nameof(newMandantToken));
            if (string.IsNullOrWhiteSpace(mandantName)) throw new ArgumentNullException(nameof(mandantName));
            if (string.IsNullOrWhiteSpace(mandantKurzname)) throw new ArgumentNullException(nameof(mandantKurzname));
            if (string.IsNullOrWhiteSpace(tokenOffset)) throw new ArgumentNullException(nameof(tokenOffset));
            if (string.IsNullOrWhiteSpace(personDisplayPattern)) throw new ArgumentNullException(nameof(personDisplayPattern));

            // All seven values go into one request object that is sent in a single Copy call. The
            // returned strings are copied into an array.
            var request = new ZKRequestCopyMandant
            {
                MandantToken = mandantToken,
                NewMandantToken = newMandantToken,
                TokenOffset = tokenOffset,
                MandantName = mandantName,
                MandantKurzname = mandantKurzname,
                IsActive = isActive,
                PersonDisplayPattern = personDisplayPattern
            };

            return _Client.Copy(request).ToArray();
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113
