using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get Zeitkonto Entity via HTTP.
    /// </summary>
    public class ZeitkontoClient
    {
        /// <summary>
        /// This client only reads Zeitkonto data. It never adds, edits or deletes.
        /// </summary>
        private readonly ZeitkontoApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeitkontoClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeitkontoClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // A null address, or a null, empty or whitespace token, throws ArgumentNullException.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeitkontoApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get all ZeitkontoModel.
        /// </summary>
        public List<ZeitkontoModel> GetAll()
        {
            // The list methods return different shapes: GetAll returns a new List, and
            // GetAllForFehlzeitArt returns a new array.
            return this._Client.GetAll().ToList();
        }

        /// <summary>
        ///     Get all ZeitkontoModel for FehlzeitArt.
        /// </summary>
        public ZeitkontoModel[] GetAllForFehlzeitArt()
        {
            return this._Client.GetAllForFehlzeitArt().ToArray();
        }

        /// <summary>
        ///     Get all ZeitkontoModel with rueckrechnen.
        /// </summary>
        public ICollection<ZeitkontoModel> GetAllWithRueckrechnen()
        {
            // No copy is made here, so the caller receives the collection object the API client
            // returned.
            return this._Client.GetAllWithRueckrechnen();
        }

        /// <summary>
        ///     Get Zeitkonto.
        /// </summary>
        /// <param name="id">Zeitkonto id.</param>
        public ZeitkontoModel Get(Guid id)
        {
            // id is forwarded without a Guid.Empty check.
            return this._Client.Get(id);
        }
    }
}
