/*
 * Fetches a BusinessLogUebersichtModel from BusinessLogApiClient for a date range and three
 * Erlaubt flags. The address, token and JWT flag are fixed in the constructor.
 */
using System;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class BusinessLogClient
    {
        private readonly BusinessLogApiClient _Client;

        public BusinessLogClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new BusinessLogApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// GetAll
        /// </summary>
        public BusinessLogUebersichtModel GetAll(bool persoenlicheErlaubt, bool waehlbareErlaubt, bool alleErlaubt, DateTime dateVon, DateTime dateBis)
        {
			// The flags and dates are forwarded in their declared order without checks, so a
			// dateVon after dateBis reaches the inner client unchanged.
			return _Client.GetAll(persoenlicheErlaubt, waehlbareErlaubt, alleErlaubt, dateVon, dateBis);
        }
    }
}
