/*
 * Wraps a generated API client for the version 2 message, event and statistics calls. Each method
 * first checks its required arguments and converts any DateTime filters to UTC. It then packs its
 * parameters into a request object and returns the generated client's result, copying returned
 * sequences into a List or an array. Either constructor creates the single `_Client` that every
 * method shares. The recommended constructor takes the base URL from the injected HttpClient after
 * `CustomizeHttpClient` has run on it, while the obsolete one sets the base URL and token on the
 * generated client directly. The V2 send methods return the service response, and their obsolete
 * counterparts return nothing.
 */
using RENBETIX.Extensions.ClientCore.Extensions;

using DataHub.Client.Interfaces;
using DataHub.Service.NSwag;

using Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DataHub.Client
{
    /// <summary>
    /// API-Client für eine DataHubController V2
    /// </summary>
    public class DataHubV2Client
    {
        #region Fields

        /// <summary>
        /// Set once in a constructor and never replaced, so the base URL and any credentials it was
        /// given hold for this instance's whole lifetime.
        /// </summary>
        private readonly DataHubV2ApiClient _Client;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// DataHubClient
        /// </summary>
        /// <param name="httpClient">zu benutze <see cref="HttpClient"/></param>
        /// <param name="serviceProvider">ein <see cref="IServiceProvider"/></param>
        [ActivatorUtilitiesConstructor]
        public DataHubV2Client(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
                throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));

            // Runs on the passed HttpClient before BaseAddress is read on the next statement, so
            // the base URL reflects whatever state the customization leaves behind. The type
            // arguments select the builder interface for this client type.
            serviceProvider.CustomizeHttpClient<DataHubV2Client, IDataHubServiceHttpClientBuilder>(httpClient);

            // BaseAddress is copied as a string without trimming, so a trailing slash is kept. No
            // token is set here, unlike the obsolete constructor, so authentication depends on the
            // HttpClient itself.
            _Client = new DataHubV2ApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        /// <summary>
        /// DataHubClient
        /// </summary>
        [Obsolete("Use Constructor with HttpClient instead")]
        public DataHubV2Client(Uri connectionDataHubService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionDataHubService == null)
                throw new ArgumentNullException(nameof(connectionDataHubService));
            // A token made only of whitespace is rejected like null, with ArgumentNullException
            // rather than ArgumentException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            // Token and token kind go onto the generated client rather than into HttpClient
            // headers, and isJWT decides whether the token is flagged as a JWT.
            _Client = new DataHubV2ApiClient(httpClient)
            {
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
                BaseUrl = connectionDataHubService.ToString()
            };
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Synchronous message query in which only fromIdentityToken and messageType are required.
        /// Every other filter goes into the request as given, null when omitted, except latestOnly,
        /// which defaults to false rather than null.
        /// </summary>
        public List<DataModel> GetMessages(string fromIdentityToken,
                                                    string messageType,
                                                    DateTime? messageFrom = null,
                                                    string mandantToken = default,
                                                    bool? latestOnly = false,
                                                    DateTime? zeitspanneVon = default,
                                                    DateTime? zeitspanneBis = default)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));

            // ToUniversalTime treats Local and Unspecified kinds as local time, so on a machine at
            // UTC+2 a filter of 10:00 becomes 08:00, while a Utc value stays unchanged. Testing
            // HasValue first keeps omitted filters null.
            if (messageFrom.HasValue)
                messageFrom = messageFrom.Value.ToUniversalTime();
            if (zeitspanneVon.HasValue)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();
            if (zeitspanneBis.HasValue)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            var request = new DataHubV2RequestGetMessages()
            {
                FromIdentityToken = fromIdentityToken,
                MessageType = messageType,
                MessageFrom = messageFrom,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                ZeitspanneVon = zeitspanneVon,
                ZeitspanneBis = zeitspanneBis
            };

            // ToList copies the generated result into a new List, so callers can modify it freely.
            return _Client.GetMessages(request).ToList();
        }

        /// <summary>
        /// Async twin of GetMessages with identical checks and UTC conversion, so both must change
        /// together when a filter is added.
        /// </summary>
        public async Task<List<DataModel>> GetMessagesAsync(string fromIdentityToken,
                                                            string messageType,
                                                            DateTime? messageFrom = null,
                                                            string mandantToken = default,
                                                            bool? latestOnly = false,
                                                            DateTime? zeitspanneVon = default,
                                                            DateTime? zeitspanneBis = default)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));

            if (messageFrom.HasValue)
                messageFrom = messageFrom.Value.ToUniversalTime();
            if (zeitspanneVon.HasValue)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();
            if (zeitspanneBis.HasValue)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            var request = new DataHubV2RequestGetMessages()
            {
                FromIdentityToken = fromIdentityToken,
                MessageType = messageType,
                MessageFrom = messageFrom,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                ZeitspanneVon = zeitspanneVon,
                ZeitspanneBis = zeitspanneBis
            };

            // The parentheses make ToList apply to the awaited result rather than to the Task.
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return (await _Client.GetMessagesAsync(request).ConfigureAwait(false)).ToList();
        }

        /// <summary>
        /// Only the three strings are validated; messageData goes into the request as given, null
        /// included, and the service's reply is discarded.
        /// </summary>
        [Obsolete("Use SendMessagesV2")]
        public void SendMessages(string toIdentityToken,
                                 string messageType,
                                 List<DataHubSendMessagesDataModel> messageData,
                                 string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(toIdentityToken))
                throw new ArgumentNullException(nameof(toIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var request = new DataHubV2RequestSendMessages()
            {
                ToIdentityToken = toIdentityToken,
                MessageType = messageType,
                MessageData = messageData,
                MandantToken = mandantToken
            };

            _Client.SendMessages(request);
        }

        /// <summary>
        /// Builds the same request as SendMessages with the same checks, but hands back the service
        /// response so the caller can inspect the outcome of the send.
        /// </summary>
        public DataHubV2ResponseSendMessages SendMessagesV2(string toIdentityToken,
                                                            string messageType,
                                                            List<DataHubSendMessagesDataModel> messageData,
                                                            string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(toIdentityToken))
                throw new ArgumentNullException(nameof(toIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var request = new DataHubV2RequestSendMessages()
            {
                ToIdentityToken = toIdentityToken,
                MessageType = messageType,
                MessageData = messageData,
                MandantToken = mandantToken
            };

            return _Client.SendMessagesV2(request);
        }

        /// <summary>
        /// Event query in which only eventType is required. Unlike the message queries it returns
        /// an array. It also adds optional identity, tag and count filters, which are passed
        /// through unchanged, with null leaving them unset.
        /// </summary>
        public DataModel[] GetEvents(string eventType, DateTime? eventFrom = null,
                                     string mandantToken = null,
                                     bool? latestOnly = false,
                                     string identityToken = null,
                                     List<string> tags = null,
                                     DateTime? zeitspanneVon = default,
                                     DateTime? zeitspanneBis = default, int? numberOfEvents = default)
        {
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));

            // Same UTC conversion as in GetMessages, here applied to eventFrom and both bounds of
            // the time span.
            if (eventFrom.HasValue)
                eventFrom = eventFrom.Value.ToUniversalTime();
            if (zeitspanneVon.HasValue)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();
            if (zeitspanneBis.HasValue)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            var request = new DataHubV2RequestGetEvents()
            {
                EventFrom = eventFrom,
                NumberOfEvents = numberOfEvents,
                EventType = eventType,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                IdentityToken = identityToken,
                Tags = tags,
                ZeitspanneVon = zeitspanneVon,
                ZeitspanneBis = zeitspanneBis
            };

            return _Client.GetEvents(request).ToArray();
        }

        /// <summary>
        /// Requires all three strings and a non-null eventData, though an empty list passes.
        /// notificationHubClientId is optional and is stored under the request's
        /// NotificationHubConnectionId name.
        /// </summary>
        [Obsolete("Use SendEventsV2")]
        public void SendEvents(string fromIdentityToken,
                               string eventType,
                               List<DataHubSendEventsDataModel> eventData,
                               string mandantToken,
                               string notificationHubClientId = null)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));
            if (eventData == null)
                throw new ArgumentNullException(nameof(eventData));

            var request = new DataHubV2RequestSendEvents()
            {
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                NotificationHubConnectionId = notificationHubClientId
            };

            _Client.SendEvents(request);
        }

        /// <summary>
        /// Same checks and request as SendEvents, but returns the service response instead of
        /// discarding it.
        /// </summary>
        public DataHubV2ResponseSendEvents SendEventsV2(string fromIdentityToken,
                                                        string eventType,
                                                        List<DataHubSendEventsDataModel> eventData,
                                                        string mandantToken,
                                                        string notificationHubClientId = null)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));
            if (eventData == null)
                throw new ArgumentNullException(nameof(eventData));

            var request = new DataHubV2RequestSendEvents()
            {
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                NotificationHubConnectionId = notificationHubClientId
            };

            return _Client.SendEventsV2(request);
        }

        /// <summary>
        /// Async form of SendEvents; the awaited call yields no result, so only exceptions reveal a
        /// failure.
        /// </summary>
        [Obsolete("Use SendEventsV2Async")]
        public async Task SendEventsAsync(string fromIdentityToken,
                                          string eventType,
                                          List<DataHubSendEventsDataModel> eventData,
                                          string mandantToken,
                                          string notificationHubClientId = null)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));
            if (eventData == null)
                throw new ArgumentNullException(nameof(eventData));

            var request = new DataHubV2RequestSendEvents()
            {
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                NotificationHubConnectionId = notificationHubClientId
            };

            await _Client.SendEventsAsync(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Async form of SendEventsV2; it returns the awaited response object unchanged.
        /// </summary>
        public async Task<DataHubV2ResponseSendEvents> SendEventsV2Async(string fromIdentityToken,
                                                                         string eventType,
                                                                         List<DataHubSendEventsDataModel> eventData,
                                                                         string mandantToken,
                                                                         string notificationHubClientId = null)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));
            if (eventData == null)
                throw new ArgumentNullException(nameof(eventData));

            var request = new DataHubV2RequestSendEvents()
            {
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                NotificationHubConnectionId = notificationHubClientId
            };

            return await _Client.SendEventsV2Async(request).ConfigureAwait(false);
        }

        /// <summary>
        /// No arguments are checked here, and no UTC conversion is done because DateTimeOffset
        /// already carries its offset. Both bounds are non-nullable, so a caller must always give a
        /// full range.
        /// </summary>
        public List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            var request = new DataHubV2RequestGetStatistik
            {
                MandantToken = mandantToken,
                SendedEarliest = earliestSended,
                SendedLatest = latestSended
            };

            return _Client.GetStatistik(request).ToList();
        }

        /// <summary>
        /// Same range handling as GetStatistik plus type and identity filters; all strings pass
        /// through unchecked, null included.
        /// </summary>
        public List<DataModel> GetStatistikDetails(string mandantToken, string type, string identityToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            var request = new DataHubV2RequestGetStatistikDetails
            {
                MandantToken = mandantToken,
                Type = type,
                IdentityToken = identityToken,
                SendedEarliest = earliestSended,
                SendedLatest = latestSended
            };

            return _Client.GetStatistikDetails(request).ToList();
        }

        /// <summary>
        /// Looks up a single event by id alone, with no mandant token, and returns the model
        /// without any conversion.
        /// </summary>
        public DataModel GetEventById(Guid id)
        {
            var request = new DataHubV2RequestGetEventById()
            {
                Id = id
            };

            return _Client.GetEventById(request);
        }

        /// <summary>
        /// Unlike GetEventById, a message lookup also requires a non-blank mandantToken alongside
        /// the id.
        /// </summary>
        public DataModel GetMessage(Guid id, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var request = new DataHubV2RequestGetMessage()
            {
                Id = id,
                MandantToken = mandantToken
            };

            return _Client.GetMessage(request);
        }

        /// <summary>
        /// Delegates straight to the generated client with no arguments and no checks.
        /// </summary>
        public void CleanUp() =>
            _Client.CleanUp();

        #endregion Methods
    }
}
