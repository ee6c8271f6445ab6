using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DataHub.Client.TService
{
    /// <summary>
    /// Thin wrapper over the generated DataHubApiClient. Every request carries the auth token and
    /// the IsAuthTokenJWT flag fixed at construction, so one instance always talks as one caller.
    /// </summary>
    public class DataHubClient
    {
        /// <summary>
        /// The DataHubClient
        /// </summary>
        private readonly DataHub.Service.TService.NSwag.DataHubApiClient _Client;

        /// <summary>
        /// The authentication token
        /// </summary>
        private readonly string _AuthenticationToken;

        /// <summary>
        /// Is the <see cref="_AuthenticationToken"/> a jwt token?
        /// </summary>
        private readonly bool _IsJWT;

        #region Constructors

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="connectionDataHubService">The DataHub.Service connection url</param>
        /// <param name="httpClient">The http client</param>
        /// <param name="authenticationToken">The authentication token used in the http request</param>
        /// <param name="isJWT">Is the authenticationToken a Jwt token</param>
        /// <exception cref="ArgumentNullException">When <paramref name="connectionDataHubService"/> is null</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="authenticationToken"/> is null or empty</exception>
        public DataHubClient(Uri connectionDataHubService, HttpClient httpClient, string authenticationToken, bool isJWT = false)
        {
            // httpClient is not checked here; it is handed to the generated client as given.
            if (connectionDataHubService == null)
                throw new ArgumentNullException(nameof(connectionDataHubService));
            // A whitespace-only token is rejected as well, although the exception type is
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            this._AuthenticationToken = authenticationToken;
            this._IsJWT = isJWT;
            // BaseUrl is taken from Uri.ToString(), so the string form of the Uri is what prefixes
            // every request.
            this._Client = new Service.TService.NSwag.DataHubApiClient(httpClient)
            {
                BaseUrl = connectionDataHubService.ToString(),
            };
        }

        #endregion //Constructors

        #region EventMessageSaga

        /// <summary>
        /// Sends an event to the DataHub.Service
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="fromIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="eventType"/> is null or empty</exception>
        public void SendEventV2(string fromIdentityToken, string eventType, string eventData, string mandantToken = null, string tag = null)
        {
            // Only the identity and event type are required. eventData may be null and is sent as
            // is.
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));

            // Unlike SendEventV2Async, this overload also forwards tag. The async variant leaves
            // Tag unset.
            var data = new Service.TService.NSwag.DataHubRequestSendEvent
            {
                AuthToken = this._AuthenticationToken,
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                IsAuthTokenJWT = this._IsJWT,
                Tag = tag
            };
            this._Client.SendEventV2(data);
        }

        /// <summary>
        /// Sends an event to the DataHub.Service
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="fromIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="eventType"/> is null or empty</exception>
        public async Task SendEventV2Async(string fromIdentityToken, string eventType, string eventData, string mandantToken = null)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));

            var data = new Service.TService.NSwag.DataHubRequestSendEvent
            {
                AuthToken = this._AuthenticationToken,
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                IsAuthTokenJWT = this._IsJWT
            };
            await this._Client.SendEventV2Async(data);
        }

        /// <summary>
        /// Sends multiple events in one http request
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="fromIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="eventType"/> is null or empty</exception>
        public async Task SendEventsAsync(string fromIdentityToken, string eventType, List<string> eventData, string mandantToken)
        {
            // Only the identity and event type are checked. A null or empty eventData list and a
            // null mandantToken are forwarded unchanged.
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));

            var data = new Service.TService.NSwag.DataHubRequestSendEvents
            {
                AuthToken = this._AuthenticationToken,
                FromIdentityToken = fromIdentityToken,
                EventType = eventType,
                EventData = eventData,
                MandantToken = mandantToken,
                IsAuthTokenJWT = this._IsJWT
            };
            await this._Client.SendEventsAsync(data);
        }

        /// <summary>
        /// Provides newer events from the specified event type
        /// </summary>
        public Service.TService.NSwag.DataModel[] GetEventsV4(string eventType, int numberOfEvents, DateTime eventFrom, bool? latestOnly = false, string identityToken = null)
        {
            // No argument checks happen here. eventFrom is forwarded with its Kind untouched,
            // since no UTC conversion is done in this method.
            var data = new Service.TService.NSwag.DataHubRequestGetEventsV2()
            {
                EventType = eventType,
                AuthToken = this._AuthenticationToken,
                EventFrom = eventFrom,
                NumberOfEvents = numberOfEvents,
                LatestOnly = latestOnly,
                IdentityToken = identityToken,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetEventsV4(data).ToArray();
        }

        /// <summary>
        /// Get all events for a given event type - optional you can provide an event from timestamp.
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="eventType"/> is null or empty</exception>
        public Service.TService.NSwag.DataModel[] GetAllEventsV5(string eventType, DateTime? eventFrom = default, string mandantToken = null, bool? latestOnly = false, string identityToken = null)
        {
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));
            // ToUniversalTime converts Local and Unspecified values as local time and leaves Utc
            // values as they are. For example, 10:00 local at UTC+2 is sent as 08:00. A null
            // eventFrom stays null and is sent as null.
            if (eventFrom.HasValue)
                eventFrom = eventFrom.Value.ToUniversalTime();

            Service.TService.NSwag.DataHubRequestGetAllEvents data = new Service.TService.NSwag.DataHubRequestGetAllEvents()
            {
                AuthToken = this._AuthenticationToken,
                EventFrom = eventFrom,
                EventType = eventType,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                IdentityToken = identityToken,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetAllEventsV5(data).ToArray();
        }

        /// <summary>
        /// Holt alle Events der Übergebenen Typs (eventType) vom Übergebenen Zeitstempel (eventFrom)
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="eventType"/> is null or empty</exception>
        public Service.TService.NSwag.DataModel[] GetAllEventsAsStringV5(string eventType, DateTime eventFrom, string mandantToken = null, bool? latestOnly = false, string identityToken = null)
        {
            if (string.IsNullOrWhiteSpace(eventType))
                throw new ArgumentNullException(nameof(eventType));

            var data = new Service.TService.NSwag.DataHubRequestGetAllEventsAsString()
            {
                AuthToken = this._AuthenticationToken,
                EventFrom = eventFrom.ToUniversalTime().ToString("yyyyMMddHH:mm:ss.fffffff"),
                EventType = eventType,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                IdentityToken = identityToken,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetAllEventsAsStringV5(data).ToArray();
        }

        #endregion //EventMessageSaga

        #region EventMessageDataView

        /// <summary>
        /// Sends a message to the DataHub.Service
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="toIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="messageType"/> is null or empty</exception>
        public void SendMessageV2(string toIdentityToken, string messageType, string messageData, string mandantToken = null)
        {
            // messageData is not checked and may be null.
            if (string.IsNullOrWhiteSpace(toIdentityToken))
                throw new ArgumentNullException(nameof(toIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));

            var data = new Service.TService.NSwag.DataHubRequestSendMessage
            {
                AuthToken = this._AuthenticationToken,
                ToIdentityToken = toIdentityToken,
                MessageType = messageType,
                MessageData = messageData,
                MandantToken = mandantToken,
                IsAuthTokenJWT = this._IsJWT
            };
            this._Client.SendMessageV2(data);
        }

        /// <summary>
        /// Get all messages for a given sender
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="fromIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="messageType"/> is null or empty</exception>
        public Service.TService.NSwag.DataModel[] GetAllMessagesV3(string fromIdentityToken, string messageType, DateTime? messageFrom = default, string mandantToken = null, bool? latestOnly = false)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));
            // Same UTC rule as GetAllEventsV5: local and unspecified times are shifted to UTC, and
            // null is sent as null.
            if (messageFrom.HasValue)
                messageFrom = messageFrom.Value.ToUniversalTime();

            var data = new Service.TService.NSwag.DataHubRequestGetAllMessages
            {
                AuthToken = this._AuthenticationToken,
                FromIdentityToken = fromIdentityToken,
                MessageType = messageType,
                MessageFrom = messageFrom,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetAllMessagesV3(data).ToArray();
        }

        /// <summary>
        /// Get all messages for a given sender
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="fromIdentityToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="messageType"/> is null or empty</exception>
        public async Task<List<Service.TService.NSwag.DataModel>> GetAllMessagesV3Async(string fromIdentityToken, string messageType, DateTime? messageFrom = default, string mandantToken = null, bool? latestOnly = false)
        {
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
                throw new ArgumentNullException(nameof(fromIdentityToken));
            if (string.IsNullOrWhiteSpace(messageType))
                throw new ArgumentNullException(nameof(messageType));
            if (messageFrom.HasValue)
                messageFrom = messageFrom.Value.ToUniversalTime();

            var data = new Service.TService.NSwag.DataHubRequestGetAllMessages
            {
                AuthToken = this._AuthenticationToken,
                FromIdentityToken = fromIdentityToken,
                MessageType = messageType,
                MessageFrom = messageFrom,
                MandantToken = mandantToken,
                LatestOnly = latestOnly,
                IsAuthTokenJWT = this._IsJWT
            };

            // The generated result is copied into a new List, so callers can change it without
            // touching the client's data.
            return (await this._Client.GetAllMessagesV3Async(data)).ToList();
        }

        /// <summary>
        /// Soft-Löscht Events für einen Mandanten
        /// </summary>
        /// <param name="eventType">Der zu löschende EventType oder null für alle</param>
        /// <param name="mandantToken">Der Mandanten Token</param>
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        public void DeleteEventsForMandant(string mandantToken, string eventType = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            // eventType is forwarded unchanged, so an empty string is sent as an empty string and
            // not as null.
            var data = new Service.TService.NSwag.DataHubRequestDeleteEventsForMandant
            {
                EventType = eventType,
                MandantToken = mandantToken,
                AuthToken = this._AuthenticationToken,
                IsAuthTokenJWT = this._IsJWT
            };
            this._Client.DeleteEventsForMandant(data);
        }

        /// <summary>
        /// Soft-Löscht Nachrichten für einen Mandanten
        /// </summary>
        /// <param name="messageType">Der zu löschende MessageType oder null für alle</param>
        /// <param name="mandantToken">Der Mandanten Token</param>
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        public void DeleteMessagesForMandant(string mandantToken, string messageType = null)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            // messageType is forwarded unchanged, so an empty string is sent as an empty string
            // and not as null.
            var data = new Service.TService.NSwag.DataHubRequestDeleteMessagesForMandant
            {
                MessageType = messageType,
                MandantToken = mandantToken,
                AuthToken = this._AuthenticationToken,
                IsAuthTokenJWT = this._IsJWT
            };
            this._Client.DeleteMessagesForMandant(data);
        }

        /// <summary>
        /// Holt eine bestimmte Nachricht anhand ihres Identifizierers
        /// </summary>
        /// <exception cref="ArgumentNullException">When <paramref name="messageToken"/> is null or empty</exception>
        /// <exception cref="ArgumentNullException">When <paramref name="mandantToken"/> is null or empty</exception>
        public Service.TService.NSwag.DataModel GetMessage(string messageToken, string mandantToken = null)
        {
            // Despite its null default, mandantToken is required. Calling without it always
            // throws.
            if (string.IsNullOrWhiteSpace(messageToken))
                throw new ArgumentNullException(nameof(messageToken));
            if (string.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            var data = new Service.TService.NSwag.DataHubRequestGetMessage
            {
                AuthToken = this._AuthenticationToken,
                MessageToken = messageToken,
                MandantToken = mandantToken,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetMessage(data);
        }

        #endregion //EventMessageDataView

        #region Statistik

        /// <summary>
        /// Holt die Event/Message-Statisktik
        /// </summary>
        public List<Service.TService.NSwag.DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            // No argument checks happen here. DateTimeOffset carries its own offset, so no UTC
            // conversion is applied.
            var data = new Service.TService.NSwag.DataHubRequestGetStatistik
            {
                AuthToken = this._AuthenticationToken,
                MandantToken = mandantToken,
                SendedEarliest = earliestSended,
                SendedLatest = latestSended,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetStatistik(data).ToList();
        }

        /// <summary>
        /// Holt die Event/Message-Statisktik-Details
        /// </summary>
        public List<Service.TService.NSwag.DataModel> GetStatistikDetails(string mandantToken, string type, string identityToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            var data = new Service.TService.NSwag.DataHubRequestGetStatistikDetails
            {
                AuthToken = this._AuthenticationToken,
                MandantToken = mandantToken,
                Type = type,
                IdentityToken = identityToken,
                SendedEarliest = earliestSended,
                SendedLatest = latestSended,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetStatistikDetails(data).ToList();
        }
        #endregion //Statistik

        /// <summary>
        /// Holt einen bestimmten Event anhand seines Identifizierers
        /// </summary>
        public Service.TService.NSwag.DataModel GetEventById(Guid id)
        {
            // Guid.Empty is not rejected and is sent like any other id.
            var data = new Service.TService.NSwag.DataHubRequestGetEventById
            {
                AuthToken = this._AuthenticationToken,
                Id = id,
                IsAuthTokenJWT = this._IsJWT
            };

            return this._Client.GetEventById(data);
        }
    }
}
