using RENBETIX.Extensions.ClientCore.Extensions;
using RENBETIX.Extensions.DataHub.Abstracts;
using DataHub.Client.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DataHub.Client
{
    /// <summary>
    /// Calls the DataHub.WebApp over raw HTTP. With the DI constructor no token is stored, so
    /// CreateHttpRequestMessage adds no auth header and requests carry only what the HttpClient
    /// itself sends.
    /// </summary>
    public class DataHubWebAppV2Client
    {
        /// <summary>
        /// The HTTP Client
        /// </summary>
        private readonly HttpClient _HttpClient;

        /// <summary>
        /// The DataHubWebApp Url
        /// </summary>
        private readonly string _DataHubWebAppUrl;

        /// <summary>
        /// The authentication token
        /// </summary>
        private readonly string _AuthenticationToken;

        /// <summary>
        /// Is the <see cref="_AuthenticationToken"/> a jwt token?
        /// </summary>
        private readonly bool _IsJwt;

        #region Constructors

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="httpClient">The HttpClient</param>
        /// <param name="serviceProvider">The IServiceProvider</param>
        /// <exception cref="ArgumentNullException">When <paramref name="httpClient"/> is null</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="serviceProvider"/> is null</exception>
        [Microsoft.Extensions.DependencyInjection.ActivatorUtilitiesConstructorAttribute]
        public DataHubWebAppV2Client(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
                throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));

            // This runs before BaseAddress is read below, so a BaseAddress set during
            // customization is the one used.
            serviceProvider.CustomizeHttpClient<DataHubWebAppV2Client, IDataHubWebAppHttpClientBuilder>(httpClient);

            this._HttpClient = httpClient;
            // BaseAddress must be non-null by this point, or ToString throws. _AuthenticationToken
            // stays null and _IsJwt stays false for this constructor.
            this._DataHubWebAppUrl = httpClient.BaseAddress.ToString();
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="dataHubWebAppUrl">The DataHub.WebApp connection url</param>
        /// <param name="httpClient">The http client</param>
        /// <param name="authenticationToken">The authentication token used in the http request</param>
        /// <param name="isJWT">Is the <paramref name="authenticationToken"/> a Jwt token</param>
        /// <exception cref="ArgumentNullException">When <paramref name="dataHubWebAppUrl"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="httpClient"/> is null</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="authenticationToken"/> is null or empty</exception>
        [Obsolete("Use Constructor with HttpClient instead")]
        public DataHubWebAppV2Client(string dataHubWebAppUrl, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // IsNullOrEmpty lets a whitespace-only URL through. GetLastBookingsV2Async checks for
            // that case again before use.
            if (string.IsNullOrEmpty(dataHubWebAppUrl))
                throw new ArgumentNullException(nameof(dataHubWebAppUrl));
            if (httpClient == null)
                throw new ArgumentNullException(nameof(httpClient));
            // The token check is stricter than the URL check: whitespace-only tokens are rejected.
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            this._DataHubWebAppUrl = dataHubWebAppUrl;
            this._HttpClient = httpClient;
            this._AuthenticationToken = authenticationToken;
            this._IsJwt = isJWT;
        }

        #endregion //Constructors

        /// <summary>
        /// Provides Last Booking History
        /// </summary>
        /// <param name="mandantToken">The mandant token</param>
        /// <param name="zeitraumVon">The search interval start</param>
        /// <param name="zeitraumBis">The search interval end</param>
        /// <param name="personToken">The person token</param>
        /// <param name="identityToken">The identity token (optional)</param>
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        /// <exception cref="DataHubApiException">When Http Request to DataHub.WebApp fails with StatusCode other than OK</exception>
        /// <returns>Last Booking History</returns>
        public async Task<BookingHistoryModel[]> GetBookingHistoryModelsAsync(string mandantToken, DateTime zeitraumVon, DateTime? zeitraumBis = default, string personToken = null, string identityToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var method = "api/BookingHistory/SearchBookingHistory";
            // Values go into the query without URL encoding, so tokens must already be URL-safe.
            // The "s" format drops fractions and any offset; a time of 14:07:09.5 is sent as
            // T14:07:09, with no Kind conversion.
            var requestUrl = $"{TrimEndUrl(this._DataHubWebAppUrl)}/{method}?mandantToken={mandantToken}&zeitspanneVon={zeitraumVon.ToString("s")}";
            if (zeitraumBis.HasValue)
                requestUrl += $"&zeitspanneBis={zeitraumBis.Value.ToString("s")}";
            // Only null omits the parameter. An empty string still adds "&personToken=" with no
            // value.
            if (personToken != null)
                requestUrl += $"&personToken={personToken}";
            if (identityToken != null)
                requestUrl += $"&identityToken={identityToken}";

            using (var httpRequest = this.CreateHttpRequestMessage(HttpMethod.Get, requestUrl))
            using (var response = await this._HttpClient.SendAsync(httpRequest).ConfigureAwait(false))
            {
                // Only 200 counts as success. Any other status, including other 2xx codes, throws
                // DataHubApiException carrying that status.
                if (response.StatusCode == HttpStatusCode.OK)
                    return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
                else
                    throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
            }
        }

        /// <summary>
        /// Provides Last Booking History For Person List.
        /// </summary>
        /// <param name="mandantToken">The mandant token <see cref="String"/>.</param>
        /// <param name="searchLastBooking">The search Interval End <see cref="TimeSpan"/>.</param>
        /// <param name="personToken">The person token</param> <see cref="List"/>.
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        /// <exception cref="DataHubApiException">When Http Request to DataHub.WebApp fails with StatusCode other than OK</exception>
        /// <returns>Last <see cref="BookingHistoryModel"/> For Person.</returns>
        public async Task<BookingHistoryModel[]> GetLastBookingsAsync(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var method = "api/BookingHistory/GetLastBookings";
            // TimeSpan formats with the invariant "c" pattern regardless of culture. For example,
            // 90 minutes becomes "01:30:00" and 1 day 2 hours becomes "1.02:00:00".
            var requestUrl = $"{TrimEndUrl(this._DataHubWebAppUrl)}/{method}?mandantToken={mandantToken}" + string.Format("&searchLastBooking={0}", searchLastBooking);

            // Each token becomes a repeated key, so ["a","b"] gives
            // "&personToken=a&personToken=b". An empty list adds nothing, the same as null.
            if (personToken != null && personToken.Count > 0)
                requestUrl += $"&personToken=" + string.Join("&personToken=", personToken);

            using (var httpRequest = this.CreateHttpRequestMessage(HttpMethod.Get, requestUrl))
            using (var response = await this._HttpClient.SendAsync(httpRequest).ConfigureAwait(false))
            {
                if (response.StatusCode == HttpStatusCode.OK)
                    return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
                else
                    throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
            }
        }

        /// <summary>
        /// Provides Last Booking History For Persons With POST.
        /// </summary>
        /// <param name="mandantToken">The mandant token <see cref="String"/>.</param>
        /// <param name="searchLastBooking">The search Interval End <see cref="TimeSpan"/>.</param>
        /// <param name="personToken">The person token</param> <see cref="List"/>.
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        /// <exception cref="DataHubApiException">When Http Request to DataHub.WebApp fails with StatusCode other than OK</exception>
        /// <returns>Last <see cref="BookingHistoryModel"/> For Person.</returns>
        public async Task<BookingHistoryModel[]> GetLastBookingsV2Async(string mandantToken, TimeSpan searchLastBooking, List<string> personToken = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }
            // This catches the whitespace-only URL that the obsolete constructor accepts, before
            // it is used to build the request.
            if (string.IsNullOrWhiteSpace(this._DataHubWebAppUrl))
            {
                throw new ArgumentNullException(nameof(this._DataHubWebAppUrl));
            }

            var method = "api/BookingHistory/GetLastBookingsV2";
            var requestUrl = $"{TrimEndUrl(this._DataHubWebAppUrl)}/{method}";

            // A null personToken list stays null in the JSON body rather than becoming an empty
            // array.
            var data = new LastBookingsRequestModel
            {
                MandantToken = mandantToken,
                SearchLastBooking = searchLastBooking,
                PersonToken = personToken?.ToArray()
            };

            // The content is owned by the request once assigned, and disposing the request also
            // disposes it, so it needs no using of its own.
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

            using var httpRequest = this.CreateHttpRequestMessage(HttpMethod.Post, requestUrl);
            httpRequest.Content = content;

            // Both using declarations dispose at method exit, after the body has been read or the
            // exception built.
            using var response = await this._HttpClient.SendAsync(httpRequest).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return await response.Content.ReadAsAsync<BookingHistoryModel[]>().ConfigureAwait(false);
            }
            else
            {
                throw new DataHubApiException($"Http Request to DataHub.WebApp {requestUrl} failed. StatusCode: {response.StatusCode}", response.StatusCode);
            }
        }

        /// <summary>
        /// Creates the http request message for the given <paramref name="httpMethod"/> and <paramref name="requestUrl"/>
        /// </summary>
        /// <param name="httpMethod">The http method</param>
        /// <param name="requestUrl">The request url</param>
        /// <returns>new instance of <see cref="HttpRequestMessage"/></returns>
        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod httpMethod, string requestUrl)
        {
            var httpRequest = new HttpRequestMessage(httpMethod, requestUrl);
            // With no token, no auth header is added at all. Otherwise exactly one header is sent,
            // "jwt" or "authToken", chosen by _IsJwt.
            if (this._AuthenticationToken != null)
            {
                if (this._IsJwt)
                    httpRequest.Headers.Add("jwt", this._AuthenticationToken);
                else
                    httpRequest.Headers.Add("authToken", this._AuthenticationToken);
            }
            return httpRequest;
        }

        /// <summary>
        /// Removes the last "/" from url
        /// </summary>
        /// <param name="url">The url</param>
        /// <returns>new url without last "/"</returns>
        private string TrimEndUrl(string url)
        {
            // Null and whitespace pass through unchanged. TrimEnd removes every trailing slash, so
            // "base//" becomes "base", and the callers then add exactly one "/".
            if (string.IsNullOrWhiteSpace(url))
                return url;

            return url.TrimEnd('/');
        }
    }
}
