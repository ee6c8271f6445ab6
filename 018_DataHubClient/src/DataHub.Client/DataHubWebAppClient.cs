/*
 * Calls booking history endpoints of a web app through a plain HttpClient, building request URLs
 * by hand and reading back JSON arrays of BookingHistoryModel. Either constructor sets
 * `_HttpClient` and `_DataHubWebAppUrl`, and every method combines these with a relative API path.
 * The obsolete constructor also adds an authentication header to the HttpClient's defaults. Two
 * methods send their filters as a query string with GET, while GetLastBookingsV2Async posts them
 * as a JSON body. Each method accepts only status 200 and otherwise throws the API exception
 * carrying the URL and status.
 */
using RENBETIX.Extensions.ClientCore.Extensions;
using RENBETIX.Extensions.DataHub.Abstracts;

using DataHub.Client.Interfaces;

using Microsoft.Extensions.DependencyInjection;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DataHub.Client
{
    [Obsolete("Use DataHubWebAppV2Client")]
    public class DataHubWebAppClient
    {
        #region Fields

        private readonly HttpClient _HttpClient;
        /// <summary>
        /// Base URL that every request path is appended to after a single slash.
        /// </summary>
        private readonly string _DataHubWebAppUrl;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// DataHubWebAppClient
        /// </summary>
        /// <param name="httpClient">zu benutze <see cref="HttpClient"/></param>
        /// <param name="serviceProvider">ein <see cref="IServiceProvider"/></param>
        [ActivatorUtilitiesConstructor]
        public DataHubWebAppClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
                throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.CustomizeHttpClient<DataHubWebAppClient, IDataHubWebAppHttpClientBuilder>(httpClient);

            _HttpClient = httpClient;
            // TrimEnd strips every trailing slash, so a base address ending in "//" loses both,
            // and each joined path gets exactly one separator.
            _DataHubWebAppUrl = httpClient.BaseAddress.ToString().TrimEnd('/');
        }

        /// <summary>
        /// DataHubWebAppClient
        /// </summary>
        [Obsolete("Use Constructor with HttpClient instead")]
        public DataHubWebAppClient(string dataHubWebAppUrl, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (string.IsNullOrEmpty(dataHubWebAppUrl))
                throw new ArgumentNullException(nameof(dataHubWebAppUrl));
            if (httpClient == null)
                throw new ArgumentNullException(nameof(httpClient));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            // Stored as given, without the trailing-slash trimming that the other constructor
            // applies.
            _DataHubWebAppUrl = dataHubWebAppUrl;
            _HttpClient = httpClient;
            // The header name is chosen by isJWT, either "jwt" or "authToken". Because the header
            // goes into DefaultRequestHeaders, it travels with every later request sent through
            // this HttpClient, and building a second client on the same instance adds the value
            // again.
            if (isJWT)
            {
                _HttpClient.DefaultRequestHeaders.Add("jwt", authenticationToken);
            }
            else
            {
                _HttpClient.DefaultRequestHeaders.Add("authToken", authenticationToken);
            }
        }

        #endregion Constructors

        #region Methods

        public async Task<BookingHistoryModel[]> GetBookingHistoryModelsAsync(string mandantToken, DateTime zeitraumVon, DateTime? zeitraumBis = null, string personToken = null, string identityToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var sSearchBookingHistory = "api/BookingHistory/SearchBookingHistory";
            // Format "s" yields the pattern yyyy-MM-ddTHH:mm:ss with no offset, and the DateTime
            // is not converted to UTC. The time is therefore sent exactly as its clock value
            // reads, unlike the V2 client.
            string requestUrl = $"{_DataHubWebAppUrl}/{sSearchBookingHistory}?mandantToken={mandantToken}&zeitspanneVon={zeitraumVon.ToString("s")}";
            if (zeitraumBis.HasValue)
                requestUrl += $"&zeitspanneBis={zeitraumBis.Value.ToString("s")}";
            // Only null skips a parameter; an empty string is still appended as an empty value.
            if (personToken != null)
                requestUrl += $"&personToken={personToken}";
            if (identityToken != null)
                requestUrl += $"&identityToken={identityToken}";

            using var response = await _HttpClient.GetAsync(requestUrl).ConfigureAwait(false);

            // Only exactly 200 counts as success, so other 2xx codes such as 204 also lead to the
            // exception below.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
            }

            throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
        }

        public async Task<BookingHistoryModel[]> GetLastBookingsAsync(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            // TimeSpan is interpolated in its default format, so 90 minutes becomes 01:30:00 and
            // one day two hours becomes 1.02:00:00.
            var requestUrl = $"{_DataHubWebAppUrl}/api/BookingHistory/GetLastBookings?mandantToken={mandantToken}&searchLastBooking={searchLastBooking}";
            // Join repeats the key for each token, so ["a","b"] gives
            // &personToken=a&personToken=b. A null or empty list adds nothing.
            if (personToken != null && personToken.Count > 0)
                requestUrl += $"&personToken={string.Join("&personToken=", personToken)}";

            using var response = await _HttpClient.GetAsync(requestUrl).ConfigureAwait(false);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
            }

            throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
        }

        /// <summary>
        /// Sends the same filters as GetLastBookingsAsync, but as a JSON POST body instead of a
        /// query string. personToken is copied to an array, and null stays null.
        /// </summary>
        public async Task<BookingHistoryModel[]> GetLastBookingsV2Async(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var requestUrl = $"{_DataHubWebAppUrl}/api/BookingHistory/GetLastBookingsV2";

            var body = new LastBookingsRequestModel()
            {
                MandantToken = mandantToken,
                SearchLastBooking = searchLastBooking,
                PersonToken = personToken?.ToArray()
            };

            // Newtonsoft serializes the body, which is sent as UTF-8 with the application/json
            // content type.
            var stringContent = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using var response = await _HttpClient.PostAsync(requestUrl, stringContent).ConfigureAwait(false);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
            }

            throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
        }

        #endregion Methods
    }
}
