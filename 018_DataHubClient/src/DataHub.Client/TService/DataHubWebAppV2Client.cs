using RENBETIX.Extensions.DataHub.Abstracts;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DataHub.Client.TService
{
    /// <summary>
    /// Unlike DataHubWebAppClient, this class leaves the HttpClient's default headers alone. The
    /// token goes only onto each request message, so a shared HttpClient is not changed.
    /// </summary>
    public class DataHubWebAppV2Client
    {
        private readonly HttpClient _HttpClient;
        private readonly string _DataHubWebAppUrl;
        private readonly string _AuthenticationToken;
        private readonly bool _IsJwt;

        public DataHubWebAppV2Client(string dataHubWebAppUrl, HttpClient httpClient, string authenticationToken, bool isJWT = true)
        {
            if (string.IsNullOrEmpty(dataHubWebAppUrl)) throw new ArgumentNullException(nameof(dataHubWebAppUrl));
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _DataHubWebAppUrl = dataHubWebAppUrl;
            _HttpClient = httpClient;
            // The token and the flag are stored here and applied on every call in
            // CreateHttpRequestMessage.
            _AuthenticationToken = authenticationToken;
            _IsJwt = isJWT;
        }

        /// <summary>
        /// Ruft Messages anhand des angegebenen Mandanten und des Zeitraums (und optional auch des Personen- und/oder Geraetetoken).
        /// Die Uhrzeiten in den Ergebnissen sind UTC
        /// </summary>
        /// <param name="mandantToken">Token des Mandanten.</param>
        /// <param name="zeitraumVon">Datum ab wann (Angabe Local)</param>
        /// <param name="zeitraumBis">Datum bis wann (Angabe Local)</param>
        /// <param name="personToken">Optional: Token der Person.</param>
        /// <param name="identityToken">Optional: Token des Geraetes.</param>
        public async Task<BookingHistoryModel[]> GetBookingHistoryModelsAsync(string mandantToken, DateTime zeitraumVon, DateTime? zeitraumBis = null, string personToken = null, string identityToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException(nameof(mandantToken)); }

            var apiEndPoint = "api/BookingHistory/SearchBookingHistory";
            // The URL rules are the same as in DataHubWebAppClient. Times are written in the "s"
            // format without conversion, and the tokens are inserted into the query string
            // unescaped.
            var requestUrl = $"{_DataHubWebAppUrl}/{apiEndPoint}?mandantToken={mandantToken}&zeitspanneVon={zeitraumVon.ToString("s")}";
            if (zeitraumBis.HasValue)
                requestUrl += $"&zeitspanneBis={zeitraumBis.Value.ToString("s")}";

            if (personToken != null) requestUrl += $"&personToken={personToken}";
            if (identityToken != null) requestUrl += $"&identityToken={identityToken}";

            // The request is disposed after the response. The body must be read inside the inner
            // using, before the response is disposed.
            using (var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                using (var response = await _HttpClient.SendAsync(httpRequest).ConfigureAwait(false))
                {
                    // Only 200 counts as success. Every other status throws DataHubApiException
                    // with the URL and the status code.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var result = await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
                        return result;
                    }

                    throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
                }
            }


        }

        /// <summary>
        /// Ruft Last-Buchungen anhand eines angegebenen Mandanten. <br />
        /// Die jeweils angegebene Person wird dahingehend untersucht, ob NOT NULL Buchungen im angegebenen Zeitraum vorliegen. <br />
        /// Die Uhrzeiten in den Ergebnissen sind Local
        /// </summary>
        /// <param name="mandantToken">Token des Mandanten.</param>
        /// <param name="searchLastBooking">Suchzeitraum um bis zu dieser period nach NOT NULL Buchungen zu suchen.</param>
        /// <param name="personToken">Token der Person.</param>
        public async Task<BookingHistoryModel[]> GetLastBookingsAsync(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException(nameof(mandantToken)); }

            var apiEndPoint = "api/BookingHistory/GetLastBookings";
            // TimeSpan uses its default format. For example, 26 hours is written as 1.02:00:00.
            var requestUrl = $"{_DataHubWebAppUrl}/{apiEndPoint}?mandantToken={mandantToken}&searchLastBooking={searchLastBooking}";

            // Each token becomes a repeated personToken parameter. A null or empty list adds
            // nothing.
            if (personToken != null && personToken.Count > 0) requestUrl += $"&personToken=" + String.Join("&personToken=", personToken);

            using (var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                using (var response = await _HttpClient.SendAsync(httpRequest).ConfigureAwait(false))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var result = await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
                        return result;
                    }

                    throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
                }
            }
        }

        /// <summary>
        /// Ruft Last-Buchungen anhand eines angegebenen Mandanten. <br />
        /// Wie <see cref="DataHubWebAppV2Client.GetLastBookingsAsync"/>, jedoch kann der Client message-limit beim DataHub-WebApp nicht mehr ueberschritten warden.
        /// </summary>
        /// <param name="mandantToken">Token des Mandanten.</param>
        /// <param name="searchLastBooking">Suchzeitraum um bis zu dieser period nach NOT NULL Buchungen zu suchen.</param>
        /// <param name="personToken">Token der Person.</param>
        public async Task<BookingHistoryModel[]> GetLastBookingsV2Async(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException(nameof(mandantToken)); }

            var requestUrl = $"{_DataHubWebAppUrl}/api/BookingHistory/GetLastBookingsV2";

            // The filters go into a JSON body, so the token list does not lengthen the URL. A null
            // personToken is serialized as null.
            var content = new StringContent(JsonConvert.SerializeObject(new LastBookingsRequestModel { MandantToken = mandantToken, SearchLastBooking = searchLastBooking, PersonToken = personToken?.ToArray() }), Encoding.UTF8, "application/json");

            using (var httpRequest = CreateHttpRequestMessage(HttpMethod.Post, requestUrl))
            {
                // The content belongs to the request message from here on. Disposing the request
                // also disposes this content.
                httpRequest.Content = content;

                using (var response = await _HttpClient.SendAsync(httpRequest).ConfigureAwait(false))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var result = await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
                        return result;
                    }

                    throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
                }
            }
        }

        /// <summary>
        /// Builds one message per call with the auth header attached. The header name is "jwt" or
        /// "authToken", chosen by _IsJwt.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod httpMethod, string requestUrl)
        {
            var httpRequest = new HttpRequestMessage(httpMethod, requestUrl);

            if (_AuthenticationToken != null)
            {
                if (_IsJwt)
                    httpRequest.Headers.Add("jwt", _AuthenticationToken);
                else
                    httpRequest.Headers.Add("authToken", _AuthenticationToken);
            }

            return httpRequest;
        }
    }
}
