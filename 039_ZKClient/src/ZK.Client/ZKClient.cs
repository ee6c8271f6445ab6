/*
 * Exposes a facade over ZKApiClient in which each method makes one API call and adapts the reply:
 * it copies sequences into arrays or decodes the Base64 export into bytes. Methods that take
 * tokens first check the ones they require. Two constructors set up the single API client: one
 * from an HttpClient passed through the CustomizeHttpClient extension, and an obsolete one from an
 * explicit URL, token and JWT flag. Many operations come in pairs, an obsolete variant and a V2 or
 * renamed one, and each calls its own API client method.
 */
#pragma warning disable CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113

using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class ZKClient
    {
        private readonly ZKApiClient _Client;

        /// <summary>
        /// This attribute makes ActivatorUtilities choose this constructor over the obsolete one
        /// when the class is created from a service provider.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public ZKClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // BaseAddress is read only after this call, so it must be set by then; if it is null,
            // the ToString below throws NullReferenceException. This path sets no authentication
            // token or JWT flag on the API client.
            serviceProvider.CustomizeHttpClient<ZKClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new ZKApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public ZKClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException(nameof(connectionZKService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new ZKApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Exportiert das Berechtigungsprofil für einen bestimmten Mandantentoken.
        /// Er gibt das gezippte Exportfile zurück.
        /// </summary>
        /// <param name="schemaVersion">Zk.IoT Schemaversion</param>
        /// <param name="tuercontrollerToken">Türcontrollertoken</param>
        /// <param name="mandantToken">Mandantentoken</param>
        /// <param name="useEncryption">Bestimmt ob die Dateien der JSON encrypted werden</param>
        [Obsolete("This method is obsolete. Call ExportBerechtigungProfilV2 instead.", false)]
        public byte[] ExportBerechtigungProfil(string schemaVersion, string tuercontrollerToken, string mandantToken, bool useEncryption)
        {
            // The service returns the export as Base64 text, which is decoded below.
            var export = _Client.ExportBerechtigungProfil(schemaVersion, tuercontrollerToken, mandantToken, useEncryption);

            // A null reply gives an empty array, and so does an empty string. Text that is not
            // valid Base64 throws FormatException. For example, "AQID" decodes to the bytes 1, 2,
            // 3.
            return export != null ? Convert.FromBase64String(export) : new byte[0];
        }

        /// <summary>
        /// Exportiert das Berechtigungsprofil für einen bestimmten Mandantentoken.
        /// Er gibt das gezippte Exportfile zurück.
        /// </summary>
        /// <param name="schemaVersion">Zk.IoT Schemaversion</param>
        /// <param name="tuercontrollerToken">Türcontrollertoken</param>
        /// <param name="mandantToken">Mandantentoken</param>
        /// <param name="useEncryption">Bestimmt ob die Dateien der JSON encrypted werden</param>
        [Obsolete("This method is obsolete. Call ExportBerechtigungProfilV2Async instead.", false)]
        public async Task<byte[]> ExportBerechtigungProfilAsync(string schemaVersion, string tuercontrollerToken, string mandantToken, bool useEncryption)
        {
            var export = await _Client.ExportBerechtigungProfilAsync(schemaVersion, tuercontrollerToken, mandantToken, useEncryption);

            // This uses the same null and Base64 handling as the synchronous export, applied after
            // the API call is awaited.
            return export != null ? Convert.FromBase64String(export) : new byte[0];
        }

        [Obsolete("verwendet authToken")]
        public ZkmTuercontrollerModel[] GetAllTuercontroller()
        {
            // The reply is copied into an array; a null reply throws instead of giving an empty
            // array.
            return _Client.GetAllTuercontroller().ToArray();
        }
        public ZkmTuercontrollerModel[] GetAllTuercontrollerV2()
        {
            // Same array copy as GetAllTuercontroller, but through the V2 API method.
            return _Client.GetAllTuercontrollerV2().ToArray();
        }

        [Obsolete("verwendet authToken")]
        public ZkmTuercontrollerModel GetTuercontroller(string tuercontrollerToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            return _Client.GetTuercontroller(tuercontrollerToken);
        }
        public ZkmTuercontrollerModel GetTuercontrollerV2(string tuercontrollerToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            return _Client.GetTuercontrollerV2(tuercontrollerToken);
        }

        [Obsolete("verwendet authToken")]
        public string AddMATForTuercontroller(string tuercontrollerToken, string mandantAccessToken, string externalToken)
        {
            // Only the controller token is required. mandantAccessToken and externalToken may be
            // null or blank and are forwarded as they are.
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            return _Client.AddMATForTuercontroller(tuercontrollerToken, mandantAccessToken, externalToken);
        }

        [Obsolete("Use AddExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
        public string AddMATForTuercontrollerV2(string tuercontrollerToken, string mandantAccessToken, string externalToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            return _Client.AddMATForTuercontrollerV2(tuercontrollerToken, mandantAccessToken, externalToken);
        }

        public string AddExternalTokenForTuercontroller(string tuercontrollerToken, string externalToken)
        {
            // Unlike the MAT variants, this method also requires a non-blank external token and
            // sends no mandant access token.
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));
            if (string.IsNullOrWhiteSpace(externalToken)) throw new ArgumentNullException(nameof(externalToken));

            return _Client.AddExternalTokenForTuercontroller(tuercontrollerToken, externalToken);
        }

        [Obsolete("verwendet authToken")]
        public void DeleteMATForTuercontroller(string tuercontrollerToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            _Client.DeleteMATForTuercontroller(tuercontrollerToken);
        }

        [Obsolete("Use DeleteExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
        public void DeleteMATForTuercontrollerV2(string tuercontrollerToken)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            _Client.DeleteMATForTuercontrollerV2(tuercontrollerToken);
        }

        public void DeleteExternalTokenForTuercontroller(string tuercontrollerToken)
        {
            // Takes only the controller token and returns nothing; there is no mandant access
            // token to pass, unlike the older MAT methods.
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            _Client.DeleteExternalTokenForTuercontroller(tuercontrollerToken);
        }

        [Obsolete("Use AddOrUpdateTuercontrollerStateV2")]
        public void AddOrUpdateTuercontrollerState(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion)
        {
            // Only the controller token is checked. Host address, firmware version and schema
            // version are forwarded as given, even when null.
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            _Client.AddOrUpdateTuercontrollerState(tuercontrollerToken, hostAdress, firmwareVersion, schemaVersion);
        }

        [Obsolete("Compatibility Heartbeat DCF-Firmware < 3.21.0")]
        public void AddOrUpdateTuercontrollerStateV2(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion, string externalToken)
        {
            // Same as the first state method, plus an external token that is also forwarded
            // without a check.
            if (string.IsNullOrWhiteSpace(tuercontrollerToken)) throw new ArgumentNullException(nameof(tuercontrollerToken));

            _Client.AddOrUpdateTuercontrollerStateV2(tuercontrollerToken, hostAdress, firmwareVersion, schemaVersion, externalToken);
        }

        public bool IsMandantActive(string mandantToken)
        {
            // A blank token is rejected before any call. The service's boolean is returned
            // directly.
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            return _Client.IsMandantActive(mandantToken);
        }

        public ICollection<EreignisModel> GetEreignisse(DateTime insertedSince)
        {
            // insertedSince is wrapped in a request object. The service's collection is returned
            // as it is, not copied into an array like the other list methods.
            var request = new ZkRequestGetEreignisse
            {
                InsertedSince = insertedSince,
            };
            return _Client.GetEreignisse(request);
        }

        public string GetRsaPublicKey()
        {
            // Takes no arguments and returns the key text exactly as the API client returns it.
            return _Client.GetRsaPublicKey();
        }
    }
}

#pragma warning restore CS1591, CS3016, CS8128, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625, CS9113
