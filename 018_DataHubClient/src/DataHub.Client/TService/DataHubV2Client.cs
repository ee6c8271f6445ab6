using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DataHub.Service.TService.NSwag;
using System.Net.Http;

namespace DataHub.Client.TService
{
    /// <summary>
    /// Ein Client zum Aufruf eines DataHubService.
    /// </summary>
    public class DataHubV2Client
    {
        /// <summary>
        /// All calls go through this generated API client. It holds the token, the JWT flag and the
        /// base URL that were set once in the constructor.
        /// </summary>
        private readonly DataHubV2ApiClient _Client;

        /// <summary>
        /// Initialisiert einen DataHubService-Client.
        /// </summary>
        /// <param name="connectionDataHubService">Die URL auf den DataHub.Service.</param>
        /// <param name="httpClient">Der HTTP-Client der für Requests genutzt werden soll.</param>
        /// <param name="authenticationToken">Das Authentication-Token für den Zugriff auf den DataHub.Service.</param>
        public DataHubV2Client(Uri connectionDataHubService, HttpClient httpClient, string authenticationToken, bool isJWT = true)
        {
            // A null URL or a blank token fails here, so every request made through _Client
            // carries a non-empty token.
            if (connectionDataHubService == null) { throw new ArgumentNullException("connectionDataHubService"); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException("authenticationToken"); }

            // The Uri is handed over in its string form as the base URL. isJWT is passed through
            // unchanged as IsJwt.
            _Client = new DataHubV2ApiClient(httpClient) { AuthenticationToken = authenticationToken, IsJwt = isJWT, BaseUrl = connectionDataHubService.ToString() };
        }

        /// <summary>
        /// Ruft die Messages anhand der angegebenen Parameter ab.
        /// </summary>
        /// <param name="fromIdentityToken">IdentityToken des Senders, wer die Nachricht geschickt hat.</param>
        /// <param name="messageType">Type der Message, welche angefragt werden soll.</param>
        /// <param name="messageFrom">Filter nach dieser bestimmten Uhrzeit, wann die Messages geschickt worden.</param>
        /// <param name="mandantToken">Optionaler Filter auf einen bestimmten Mandanten.</param>
        /// <param name="latestOnly">Filter der sich bezieht, ob alle Nachrichten, oder nur die zuletzt geschickte Nachricht zurueckgegeben werden soll.</param>
        /// <param name="zeitspanneVon">Filter der sich bezieht, von welchem Zeitpunkt die Messages geholt werden sollen.</param>
        /// <param name="zeitspanneBis">Filter der sich bezieht, bis zu welchem Zeitpunkt die Messages geholt werden sollen.</param>
        public List<DataModel> GetMessages(string fromIdentityToken, string messageType, DateTime? messageFrom = null, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null)
        {
            // Both values are required. Null, empty or whitespace throws before any request is
            // built.
            if (String.IsNullOrWhiteSpace(fromIdentityToken)) { throw new ArgumentNullException("fromIdentityToken"); }
            if (String.IsNullOrWhiteSpace(messageType)) { throw new ArgumentNullException("messageType"); }

            // Filter times are sent as UTC. ToUniversalTime treats Local and Unspecified kinds as
            // local time and leaves Utc values unchanged. For example, 10:00 local at UTC+2
            // becomes 08:00 UTC.
            if (messageFrom != null)
                messageFrom = messageFrom.Value.ToUniversalTime();

            if (zeitspanneVon != null)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();

            if (zeitspanneBis != null)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            var request = new DataHubV2RequestGetMessages { FromIdentityToken = fromIdentityToken, MessageType = messageType, MessageFrom = messageFrom, MandantToken = mandantToken, LatestOnly = latestOnly, ZeitspanneVon = zeitspanneVon, ZeitspanneBis = zeitspanneBis };
            // ToList copies the result into a new list that the caller owns.
            return _Client.GetMessages(request).ToList();
        }

        /// <summary>
        /// Ruft die Messages anhand der angegebenen Parameter ab asynchron.
        /// </summary>
        /// <param name="fromIdentityToken">IdentityToken des Senders, wer die Nachricht geschickt hat.</param>
        /// <param name="messageType">Type der Message, welche angefragt werden soll.</param>
        /// <param name="messageFrom">Filter nach dieser bestimmten Uhrzeit, wann die Messages geschickt worden.</param>
        /// <param name="mandantToken">Optionaler Filter auf einen bestimmten Mandanten.</param>
        /// <param name="latestOnly">Filter der sich bezieht, ob alle Nachrichten, oder nur die zuletzt geschickte Nachricht zurueckgegeben werden soll.</param>
        /// <param name="zeitspanneVon">Filter der sich bezieht, von welchem Zeitpunkt die Messages geholt werden sollen.</param>
        /// <param name="zeitspanneBis">Filter der sich bezieht, bis zu welchem Zeitpunkt die Messages geholt werden sollen.</param>
        public async Task<List<DataModel>> GetMessagesAsync(string fromIdentityToken, string messageType, DateTime? messageFrom = null, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null)
        {
            // These are the same checks and UTC conversions as in GetMessages. Keep both methods
            // in step.
            if (String.IsNullOrWhiteSpace(fromIdentityToken)) { throw new ArgumentNullException("fromIdentityToken"); }
            if (String.IsNullOrWhiteSpace(messageType)) { throw new ArgumentNullException("messageType"); }

            if (messageFrom != null)
                messageFrom = messageFrom.Value.ToUniversalTime();

            if (zeitspanneVon != null)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();

            if (zeitspanneBis != null)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            var request = new DataHubV2RequestGetMessages { FromIdentityToken = fromIdentityToken, MessageType = messageType, MessageFrom = messageFrom, MandantToken = mandantToken, LatestOnly = latestOnly, ZeitspanneVon = zeitspanneVon, ZeitspanneBis = zeitspanneBis };
            return (await _Client.GetMessagesAsync(request)).ToList();
        }

        /// <summary>
        /// Sendet Messages an einen oder mehreren Leser.
        /// </summary>
        public void SendMessages(string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, string mandantToken)
        {
            // Target, type and mandant are required. messageData is passed on as given.
            if (String.IsNullOrWhiteSpace(toIdentityToken)) { throw new ArgumentNullException("toIdentityToken"); }
            if (String.IsNullOrWhiteSpace(messageType)) { throw new ArgumentNullException("messageType"); }
            if (String.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException("mandantToken"); }

            var request = new DataHubV2RequestSendMessages { ToIdentityToken = toIdentityToken, MessageType = messageType, MessageData = messageData, MandantToken = mandantToken };
            _Client.SendMessages(request);
        }

        /// <summary>
        /// Ruft die Events anhand der angegebenen Parameter ab.
        /// </summary>
        /// <param name="eventType">Event interne Typ, welcher abgefragt werden soll.</param>
        /// <param name="eventFrom">Filter nach dieser bestimmten Uhrzeit, wann die Events geschickt worden.</param>
        /// <param name="mandantToken">Optionaler Filter auf einen bestimmten Mandanten.</param>
        /// <param name="latestOnly">Filter der sich bezieht, ob alle Events, oder nur den zuletzt geschickten Event zurueckgegeben werden soll.</param>
        /// <param name="identityToken">Optinaler Filter um nur nach gesendeten Events dieses Identitytoken zu suchen.</param>
        /// <param name="tags">Optinaler Filter um nur nach gesendeten Events dieser Tags zu suchen.</param>
        /// <param name="zeitspanneVon">Optionaler Filter, zeitspanne ab diesem Zeitpunkt (beinhaltend).</param>
        /// <param name="zeitspanneBis">Optionaler Filter, zeitspanne bis dahin (beinhaltend).</param>
        /// <param name="numberOfEvents">Optionaler Filter, Anzahl der Events die abgefragt werden sollen.</param>
        public DataModel[] GetEvents(string eventType, DateTime? eventFrom = null, string mandantToken = null, bool? latestOnly =  false, string identityToken = null, List<string> tags = null, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null, int? numberOfEvents = null)
        {
            // Only eventType is required. Every other filter is optional and is passed on as
            // given.
            if (string.IsNullOrWhiteSpace(eventType)) { throw new ArgumentNullException(nameof(eventType)); }

            // Same UTC rule as in GetMessages. A value whose Kind is Unspecified is treated as
            // local time.
            if (eventFrom != null)
                eventFrom = eventFrom.Value.ToUniversalTime();

            if (zeitspanneVon != null)
                zeitspanneVon = zeitspanneVon.Value.ToUniversalTime();

            if (zeitspanneBis != null)
                zeitspanneBis = zeitspanneBis.Value.ToUniversalTime();

            // tags and numberOfEvents are forwarded unchanged. A null value leaves that filter
            // unset in the request.
            var request = new DataHubV2RequestGetEvents { EventFrom = eventFrom, NumberOfEvents = numberOfEvents ,EventType = eventType, MandantToken = mandantToken, LatestOnly = latestOnly, IdentityToken = identityToken, Tags = tags, ZeitspanneVon=zeitspanneVon, ZeitspanneBis=zeitspanneBis };
            return _Client.GetEvents(request).ToArray();
        }
        /// <summary>
        /// Sendet Events an einen oder mehreren Leser.
        /// </summary>
        /// <param name="mandantToken">immer gesetzt </param>
        public void SendEvents(string fromIdentityToken, string eventType, List<DataHubSendEventsDataModel> eventData, string mandantToken,
            string notificationHubClientId = null)
        {
            // All four values are required. eventData must not be null, but an empty list passes
            // the check.
            if (String.IsNullOrWhiteSpace(fromIdentityToken)) { throw new ArgumentNullException("fromIdentityToken"); }
            if (String.IsNullOrWhiteSpace(eventType)) { throw new ArgumentNullException("eventType"); }
            if (String.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException("mandantToken"); }
            if (eventData == null) { throw new ArgumentNullException("eventData"); }

            // notificationHubClientId is mapped to NotificationHubConnectionId and stays null when
            // it is not given.
            var request = new DataHubV2RequestSendEvents { FromIdentityToken = fromIdentityToken, EventType = eventType, EventData = eventData, MandantToken = mandantToken, NotificationHubConnectionId = notificationHubClientId };
            _Client.SendEvents(request);
        }

        /// <summary>
        /// Sendet Events an einen oder mehreren Leser asynchron.
        /// </summary>
        public async Task SendEventsAsync(string fromIdentityToken, string eventType, List<DataHubSendEventsDataModel> eventData, string mandantToken,
            string notificationHubClientId = null)
        {
            // These are the same checks as in SendEvents. An empty eventData list is accepted.
            if (String.IsNullOrWhiteSpace(fromIdentityToken)) { throw new ArgumentNullException("fromIdentityToken"); }
            if (String.IsNullOrWhiteSpace(eventType)) { throw new ArgumentNullException("eventType"); }
            if (String.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException("mandantToken"); }
            if (eventData == null) { throw new ArgumentNullException("eventData"); }

            var request = new DataHubV2RequestSendEvents { FromIdentityToken = fromIdentityToken, EventType = eventType, EventData = eventData, MandantToken = mandantToken, NotificationHubConnectionId = notificationHubClientId };
            await _Client.SendEventsAsync(request);
        }

        /// <summary>
        /// Die Statistik wird ueber Events abgebildet (positiv sowie negativ gesendet = 2 Events!)
        /// Hinweis: Uhrzeit muss angegeben werden, wird bspw. als 00:00:00 Uhr angenommen, wird die gleichnamige Eigenschaft im Objekt genauso gesetzt.
        /// </summary>
        /// <param name="earliestSended">Uhrzeit die ab dieser Zeit die Zeitspanne gesetzt werden soll</param>
        /// <param name="latestSended">Uhrzeit die bis zu dieser Zeit die Zeitspanne gesetzt werden soll</param>
        public List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended,
            DateTimeOffset latestSended)
        {
            // DateTimeOffset values carry their own offset, so unlike the DateTime filters above
            // they are passed on without a UTC conversion.
            var request = new DataHubV2RequestGetStatistik { MandantToken = mandantToken, SendedEarliest = earliestSended, SendedLatest = latestSended };
            return _Client.GetStatistik(request).ToList();
        }

        /// <summary>
        /// Liefert Statistik Details.
        /// Die Statistik wird ueber Events abgebildet (positiv sowie negativ gesendet = 2 Events!)
        /// Hinweis: Uhrzeit muss angegeben werden, wird bspw. als 00:00:00 Uhr angenommen, wird die gleichnamige Eigenschaft im Objekt genauso gesetzt.
        /// </summary>
        /// <param name="identityToken"> Wenn eine ua IdentityToken eine Person gesetzt, um die Ergebnisse zu filtern.</param>
        /// <param name="earliestSended">Uhrzeit die ab dieser Zeit die Zeitspanne gesetzt werden soll</param>
        /// <param name="latestSended">Uhrzeit die bis zu dieser Zeit die Zeitspanne gesetzt werden soll</param>
        public List<DataModel> GetStatistikDetails(string mandantToken, string type, string identityToken,
            DateTimeOffset earliestSended,
            DateTimeOffset latestSended)
        {
            // As in GetStatistik, the time bounds are passed on with their own offsets. type and
            // identityToken are forwarded as given.
            var request = new DataHubV2RequestGetStatistikDetails { MandantToken = mandantToken, Type = type, IdentityToken = identityToken, SendedEarliest = earliestSended, SendedLatest = latestSended };
            return _Client.GetStatistikDetails(request).ToList();
        }

        /// <summary>
        /// Return einen Event zurück
        /// </summary>
        /// <param name="id">gesuchte Id</param>
        public DataModel GetEventById(Guid id)
        {
            var request = new DataHubV2RequestGetEventById { Id = id };
            return _Client.GetEventById(request);
        }

        /// <summary>
        /// Return eine Message anhand des Ids zurück
        /// </summary>
        /// <param name="id">gesuchte Id</param>
        /// <param name="mandantToken">Token des Mandants.</param>
        public DataModel GetMessage(Guid id, string mandantToken)
        {
            // Unlike GetEventById, this lookup requires a mandant token.
            if (String.IsNullOrWhiteSpace(mandantToken)) { throw new ArgumentNullException("mandantToken"); }

            var request = new DataHubV2RequestGetMessage { Id = id, MandantToken = mandantToken };
            return _Client.GetMessage(request);

        }

        /// <summary>
        /// Ruft die CleanUp-Methode des Datehubs.Service auf.
        /// </summary>
        public void CleanUp()
        {
            _Client.CleanUp();
        }

    }
}
