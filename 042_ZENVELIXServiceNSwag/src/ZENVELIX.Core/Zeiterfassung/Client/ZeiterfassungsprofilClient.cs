using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZW_UZEITERFASSUNGSGERAETS_ZEITPROFIL Entity via HTTP.
    /// </summary>
    public class ZeiterfassungsprofilClient
    {
        /// <summary>
        /// Firmware version lists are returned as new string arrays, built by ToArray from the API
        /// client's results.
        /// </summary>
        private readonly ZeiterfassungsprofilApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeiterfassungsprofilClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeiterfassungsprofilClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // A null address, or a null, empty or whitespace token, fails here before the API
            // client is created.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeiterfassungsprofilApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get all ready to publish firmware versions
        /// </summary>
        public string[] GetAllFirmwareVersionen()
        {
            // There are no arguments, so there are no checks, and the whole list is fetched on
            // every call.
            return this._Client.GetAllFirmwareVersionen().ToArray();
        }

        /// <summary>
        ///     Get all firmware version that can be selected for a specified firmware version
        /// </summary>
        /// <param name="firmwareVersion">Version for that the current supported versions are requested</param>
        public string[] GetAllSelectableFirwareVersionen(string firmwareVersion)
        {
            // A blank firmwareVersion, including a whitespace-only one, is rejected before the
            // request.
            if (string.IsNullOrWhiteSpace(firmwareVersion))
            {
                throw new ArgumentNullException(nameof(firmwareVersion));
            }

            // Version strings are passed and returned as text. No parsing or comparison happens
            // here.
            return this._Client.GetAllSelectableFirwareVersionen(firmwareVersion).ToArray();
        }
    }
}
