/*
 * Exposes the DataHub's events and messages over HTTP, one route per action under
 * api/DataHub/{action}. Each action first hands the caller's token to IAuthenticationClientService
 * and returns 401 when it reports false. Only then does it map query parameters or the request
 * body onto one IDataHubService call, and it returns that call's data or 204 No Content. The
 * numbered variants of an action differ in HTTP verb, in which extra arguments they forward
 * (MandantToken, LatestOnly, IdentityToken, Tags), and in whether the start time arrives as a
 * DateTime or as a fixed-format string.
 */
using DataHub.Database;
using DataHub.Service.BusinessLayer.Interfaces;
using DataHub.Service.BusinessLayer.Models;
using DataHub.Service.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace DataHub.Service.Controllers
{
    /// <summary>
    /// ApiController binds complex parameters such as the request models from the body and simple
    /// ones such as authToken from the query string, and it answers 400 for an invalid model before
    /// an action runs. AllowAnonymous turns off framework authorization for this controller, so
    /// access depends on the CheckAuthenticationTokenValid call inside each action.
    /// </summary>
    [ApiController]
    [AllowAnonymous]
    [Route("api/[controller]/[action]")]
    public class DataHubController : ControllerBase
    {
        private readonly ILogger<DataHubController> _logger;
        private readonly IDataHubService _dataHubService;
        private readonly IAuthenticationClientService _authClientService;
        private readonly IIdentityManagementClientService _idmClientService;

        public DataHubController(IDataHubService dataHubService, IAuthenticationClientService authClientService, IIdentityManagementClientService idmClientService, ILogger<DataHubController> logger)
        {
            // A null dependency throws ArgumentNullException when the controller is built, before
            // any action runs.
            _authClientService = authClientService ?? throw new ArgumentNullException(nameof(authClientService));
            _dataHubService = dataHubService ?? throw new ArgumentNullException(nameof(dataHubService));
            _idmClientService = idmClientService ?? throw new ArgumentNullException(nameof(idmClientService));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        // Events
        /// <summary>
        /// Sendet Event an DataHub
        /// </summary>
        /// <param name="authToken">Token für die Authetication (Authentication-Anwendung)</param>
        /// <param name="isAuthTokenJWT">Wenn TRUE, so ist der AuthToken bereits ein JWT. D.h. es wird auf einen Authentication-Server verzichtet.</param>
        /// <param name="fromIdentityToken">IdentityToke -> Absender der Nachricht</param>
        /// <param name="eventType">EventType des Events</param>
        /// <param name="eventData">Mandant des Events</param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public async Task<IActionResult> SendEvent(string authToken, string fromIdentityToken, string eventType, string eventData, bool isAuthTokenJWT = false)
        {
            // Logged before authentication, so rejected requests are recorded too.
            _logger.LogDebug($"SendEvent IdentityToken '{fromIdentityToken}'");
            // Runs before any service call. If the authentication service throws, as it does for a
            // token that does not match a non-empty AuthSecret, the exception propagates instead
            // of a 401.
            if (!_authClientService.CheckAuthenticationTokenValid(authToken, isAuthTokenJWT))
            {
                // Unauthorized() yields a 401 with no body, and nothing has reached the data hub
                // service.
                return Unauthorized();
            }

            // SendEvents takes a list, so the single payload becomes a one-element list. This
            // query-string form sets no Tag.
            var eventDataModelList = new List<DataHubSendEventsDataModel>()
            {
                new DataHubSendEventsDataModel()
                {
                    Data = eventData
                }
            };

            // Awaited, so a failure in the service surfaces as an error instead of the 204 below.
            await _dataHubService.SendEvents(fromIdentityToken, eventType, eventDataModelList);

            return NoContent();
        }

        /// <summary>
        /// Sendet Event an DataHub
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public async Task<IActionResult> SendEventV2(DataHubRequestSendEvent request)
        {
            _logger.LogDebug($"SendEventV2 MandantToken '{request?.MandantToken}' IdentityToken '{request?.FromIdentityToken}'");
            // IsAuthTokenJWT is nullable in this model. GetValueOrDefault maps null to false,
            // which selects the authentication-client check.
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            var eventDataModelList = new List<DataHubSendEventsDataModel>()
            {
                new DataHubSendEventsDataModel()
                {
                    // Tag is set on the item here, whereas SendEvent leaves it unset.
                    Data = request.EventData,
                    Tag = request.Tag
                }
            };

            // MandantToken is forwarded as the fourth argument, which SendEvent omits.
            await _dataHubService.SendEvents(request.FromIdentityToken, request.EventType, eventDataModelList, request.MandantToken);

            return NoContent();
        }

        /// <summary>
        /// Sendet eine Anzahl wiederholter Events an DataHub
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public async Task<IActionResult> SendEvents(DataHubRequestSendEvents request)
        {
            _logger.LogDebug($"SendEvents MandantToken '{request?.MandantToken}' IdentityToken '{request?.FromIdentityToken}'");
            // IsAuthTokenJWT is passed directly here, unlike the nullable flag of the other
            // request models.
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT))
            {
                return Unauthorized();
            }

            // Unlike the single-event routes, the list length follows the request's EventData
            // count.
            var eventDataModelList = new List<DataHubSendEventsDataModel>();

            // One model per EventData string, in order, with no Tag. An EventData of three strings
            // gives three items in one call, and an empty EventData still reaches the service as
            // an empty list.
            foreach (var eventData in request.EventData)
            {
                eventDataModelList.Add(
                    new DataHubSendEventsDataModel()
                    {
                        Data = eventData
                    }
                );
            }

            // FromIdentityToken, EventType and MandantToken are passed once for the whole list.
            await _dataHubService.SendEvents(request.FromIdentityToken, request.EventType, eventDataModelList, request.MandantToken);

            return NoContent();
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="authToken">Token für die Authetication (Authentication-Anwendung)</param>
        /// <param name="isAuthTokenJWT">Wenn TRUE, so ist der AuthToken bereits ein JWT. D.h. es wird auf einen Authentication-Server verzichtet.</param>
        /// <param name="eventType">EventType des Events</param>
        /// <param name="eventFrom">Zeigt Event geleich wie angeforderte Liste der zurückgelieferten Events. NULL ist gesamtliste</param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPut]
        public ActionResult<DataModel[]> GetAllEvents(string authToken, string eventType, DateTime? eventFrom = null, bool isAuthTokenJWT = false)
        {
            // All arguments come from the query string. eventFrom and isAuthTokenJWT may be
            // omitted and then default to null and false.
            if (!_authClientService.CheckAuthenticationTokenValid(authToken, isAuthTokenJWT))
            {
                return Unauthorized();
            }

            // eventFrom is reassigned in place. Without a value, no conversion happens and null is
            // forwarded.
            if (eventFrom.HasValue)
            {
                // ToLocalTime turns a UTC value into server local time, leaves a Local value
                // unchanged, and treats an Unspecified value as UTC. For example, 10:00 UTC
                // becomes 11:00 on a server at UTC+1.
                eventFrom = eventFrom.Value.ToLocalTime();
            }

            // Passes null for the count argument, as every GetAllEvents route does. This
            // query-string form forwards no MandantToken.
            return _dataHubService.GetEventsV2(eventType, null, eventFrom);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPut]
        public ActionResult<DataModel[]> GetAllEventsV2(DataHubRequestGetAllEvents request)
        {
            _logger.LogDebug($"GetAllEventsV2 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // A separate local keeps request.EventFrom untouched while applying the same
            // ToLocalTime rules as GetAllEvents.
            DateTime? eventFrom = null;
            if (request.EventFrom.HasValue)
            {
                eventFrom = request.EventFrom.Value.ToLocalTime();
            }
            // Adds MandantToken. LatestOnly is forwarded from V4 on, and IdentityToken and Tags
            // only in V5.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsV3(DataHubRequestGetAllEvents request)
        {
            // Identical to GetAllEventsV2 apart from being a POST route.
            _logger.LogDebug($"GetAllEventsV3 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (request.EventFrom.HasValue)
            {
                eventFrom = request.EventFrom.Value.ToLocalTime();
            }
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsV4(DataHubRequestGetAllEvents request)
        {
            // Each version logs its own name, which tells the otherwise identical routes apart in
            // debug output.
            _logger.LogDebug($"GetAllEventsV4 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (request.EventFrom.HasValue)
            {
                eventFrom = request.EventFrom.Value.ToLocalTime();
            }
            // Differs from V3 only by forwarding LatestOnly.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken, request.LatestOnly);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsV5(DataHubRequestGetAllEvents request)
        {
            _logger.LogDebug($"GetAllEventsV5 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (request.EventFrom.HasValue)
            {
                eventFrom = request.EventFrom.Value.ToLocalTime();
            }
            // The fullest GetAllEvents form, which also forwards IdentityToken and Tags. Earlier
            // versions log IdentityToken but do not pass it to the service.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken, request.LatestOnly, request.IdentityToken, request.Tags);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetEvents(DataHubRequestGetEvents request)
        {
            // Calls the count-based service GetEvents with only NumberOfEvents and EventFrom: no
            // event type and no MandantToken.
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // EventFrom is forwarded as received, without the ToLocalTime conversion the
            // GetAllEvents routes apply. The same holds for GetEventsV2 to V4.
            return _dataHubService.GetEvents(request.NumberOfEvents, request.EventFrom);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetEventsV2(DataHubRequestGetEventsV2 request)
        {
            // The count-based routes log nothing before the token check.
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Forwards EventType and NumberOfEvents but no MandantToken. LatestOnly and
            // IdentityToken from the same request model are first forwarded by V3 and V4.
            return _dataHubService.GetEventsV2(request.EventType, request.NumberOfEvents, request.EventFrom);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetEventsV3(DataHubRequestGetEventsV2 request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // The null sits in the MandantToken position, so LatestOnly lands in the fifth
            // argument slot and no MandantToken is sent.
            return _dataHubService.GetEventsV2(request.EventType, request.NumberOfEvents, request.EventFrom, null, request.LatestOnly);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetEventsV4(DataHubRequestGetEventsV2 request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Extends V3 with IdentityToken, again with null in the MandantToken position.
            return _dataHubService.GetEventsV2(request.EventType, request.NumberOfEvents, request.EventFrom, null, request.LatestOnly, request.IdentityToken);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPut]
        public ActionResult<DataModel[]> GetAllEventsAsStringV2(DataHubRequestGetAllEventsAsString request)
        {
            // Same as GetAllEventsV2 except that EventFrom arrives as a string.
            _logger.LogDebug($"GetAllEventsAsStringV2 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            // A null, empty or whitespace-only EventFrom means null is forwarded as the start
            // time.
            if (!string.IsNullOrWhiteSpace(request.EventFrom))
            {
                // The string must match yyyyMMddHH:mm:ss.fffffff exactly: 24 characters, with date
                // and hour run together, then colon-separated minutes and seconds and seven
                // fractional digits. Any other shape throws FormatException out of the action.
                // ParseExact without styles yields Kind Unspecified, so ToLocalTime treats the
                // value as UTC.
                eventFrom = DateTime.ParseExact(request.EventFrom, "yyyyMMddHH:mm:ss.fffffff", CultureInfo.InvariantCulture).ToLocalTime();
            }

            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsAsStringV3(DataHubRequestGetAllEventsAsString request)
        {
            _logger.LogDebug($"GetAllEventsAsStringV3 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (!string.IsNullOrWhiteSpace(request.EventFrom))
            {
                eventFrom = DateTime.ParseExact(request.EventFrom, "yyyyMMddHH:mm:ss.fffffff", CultureInfo.InvariantCulture).ToLocalTime();
            }

            // Identical to GetAllEventsAsStringV2 apart from being a POST route.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsAsStringV4(DataHubRequestGetAllEventsAsString request)
        {
            _logger.LogDebug($"GetAllEventsAsStringV4 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (!string.IsNullOrWhiteSpace(request.EventFrom))
            {
                eventFrom = DateTime.ParseExact(request.EventFrom, "yyyyMMddHH:mm:ss.fffffff", CultureInfo.InvariantCulture).ToLocalTime();
            }

            // Adds LatestOnly, matching GetAllEventsV4.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken, request.LatestOnly);
        }

        /// <summary>
        /// Ruft Events vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel[]> GetAllEventsAsStringV5(DataHubRequestGetAllEventsAsString request)
        {
            _logger.LogDebug($"GetAllEventsAsStringV5 MandantToken '{request?.MandantToken}' IdentityToken '{request?.IdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? eventFrom = null;
            if (!string.IsNullOrWhiteSpace(request.EventFrom))
            {
                eventFrom = DateTime.ParseExact(request.EventFrom, "yyyyMMddHH:mm:ss.fffffff", CultureInfo.InvariantCulture).ToLocalTime();
            }

            // Adds IdentityToken but, unlike GetAllEventsV5, no Tags.
            return _dataHubService.GetEventsV2(request.EventType, null, eventFrom, request.MandantToken, request.LatestOnly, request.IdentityToken);
        }

        // Messages
        /// <summary>
        /// Sendet Message an DataHub
        /// </summary>
        /// <param name="authToken">Token für die Authetication (Authentication-Anwendung)</param>
        /// <param name="isAuthTokenJWT">Wenn TRUE, so ist der AuthToken bereits ein JWT. D.h. es wird auf einen Authentication-Server verzichtet.</param>
        /// <param name="toIdentityToken">IdentityToke -> Empfänger der Nachricht</param>
        /// <param name="messageType">MessageType der Message</param>
        /// <param name="messageData">Mandant der Message</param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public async Task<IActionResult> SendMessage(string authToken, string toIdentityToken, string messageType, string messageData, bool isAuthTokenJWT = false)
        {
            // toIdentityToken is logged before authentication.
            _logger.LogDebug($"SendMessage IdentityToken '{toIdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(authToken, isAuthTokenJWT))
            {
                return Unauthorized();
            }

            // The single payload is wrapped into a one-element list. This query-string form
            // forwards no MandantToken.
            var messageDataModelList = new List<DataHubSendMessagesDataModel>()
            {
                new DataHubSendMessagesDataModel()
                {
                    Data = messageData
                }
            };

            // Awaited, so a service failure replaces the 204.
            await _dataHubService.SendMessages(toIdentityToken, messageType, messageDataModelList);

            return NoContent();
        }

        /// <summary>
        /// Sendet Message an DataHub
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public async Task<IActionResult> SendMessageV2(DataHubRequestSendMessage request)
        {
            _logger.LogDebug($"SendMessageV2 MandantToken '{request?.MandantToken}' IdentityToken '{request?.ToIdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Same wrapping as SendMessage, with no Tag. The request's MandantToken is forwarded
            // below.
            var messageDataModelList = new List<DataHubSendMessagesDataModel>()
            {
                new DataHubSendMessagesDataModel()
                {
                    Data = request.MessageData
                }
            };

            // ToIdentityToken leads the arguments and MandantToken is fourth, mirroring
            // SendEventV2.
            await _dataHubService.SendMessages(request.ToIdentityToken, request.MessageType, messageDataModelList, request.MandantToken);

            return NoContent();
        }

        /// <summary>
        /// Ruft Message vom DataHub ab
        /// </summary>
        /// <param name="authToken">Token für die Authetication (Authentication-Anwendung)</param>
        /// <param name="isAuthTokenJWT">Wenn TRUE, so ist der AuthToken bereits ein JWT. D.h. es wird auf einen Authentication-Server verzichtet.</param>
        /// <param name="messageFrom">Zeigt Message geleich wie angeforderte Liste der zurückgelieferten Message. NULL ist gesamtliste</param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPut]
        public ActionResult<DataModel[]> GetAllMessages(string authToken, string fromIdentityToken, string messageType, DateTime? messageFrom = null, bool isAuthTokenJWT = false)
        {
            // Message reads pass the identity token as the first service argument, where event
            // reads pass the event type.
            _logger.LogDebug($"GetAllMessages IdentityToken '{fromIdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(authToken, isAuthTokenJWT))
            {
                return Unauthorized();
            }

            if (messageFrom.HasValue)
            {
                // Same ToLocalTime rules as for event start times, so an Unspecified value is
                // treated as UTC.
                messageFrom = messageFrom.Value.ToLocalTime();
            }
            // Passes no MandantToken; GetAllMessagesV2 and V3 add it.
            return _dataHubService.GetMessages(fromIdentityToken, messageType, messageFrom);
        }

        /// <summary>
        /// Ruft Message vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPut]
        public ActionResult<DataModel[]> GetAllMessagesV2(DataHubRequestGetAllMessages request)
        {
            _logger.LogDebug($"GetAllMessagesV2 MandantToken '{request?.MandantToken}' IdentityToken '{request?.FromIdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? messageFrom = null;
            if (request.MessageFrom.HasValue)
            {
                messageFrom = request.MessageFrom.Value.ToLocalTime();
            }
            // Adds MandantToken; LatestOnly follows in V3.
            return _dataHubService.GetMessages(request.FromIdentityToken, request.MessageType, messageFrom, request.MandantToken);
        }

        /// <summary>
        /// Ruft Message vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response>
        [HttpPost]
        public ActionResult<DataModel[]> GetAllMessagesV3(DataHubRequestGetAllMessages request)
        {
            _logger.LogDebug($"GetAllMessagesV3 MandantToken '{request?.MandantToken}' IdentityToken '{request?.FromIdentityToken}'");
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            DateTime? messageFrom = null;
            if (request.MessageFrom.HasValue)
            {
                messageFrom = request.MessageFrom.Value.ToLocalTime();
            }
            // The only message read in this controller that forwards LatestOnly.
            return _dataHubService.GetMessages(request.FromIdentityToken, request.MessageType, messageFrom, request.MandantToken, request.LatestOnly);
        }

        /// <summary>
        /// Löscht alle Events für Mandanten
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public IActionResult DeleteEventsForMandant(DataHubRequestDeleteEventsForMandant request)
        {
            // Same token gate. The service is then called with MandantToken and EventType, and 204
            // follows once it returns.
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            _dataHubService.DeleteEventsForMandant(request.MandantToken, request.EventType);

            return NoContent();
        }

        /// <summary>
        /// Löscht alle Nachrichten für Mandanten
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        [ProducesResponseType(204)]
        public IActionResult DeleteMessagesForMandant(DataHubRequestDeleteMessagesForMandant request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Same pattern as DeleteEventsForMandant, with MessageType.
            _dataHubService.DeleteMessagesForMandant(request.MandantToken, request.MessageType);

            return NoContent();
        }

        /// <summary>
        /// Ruft Message vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel> GetMessage(DataHubRequestGetMessage request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            Guid messageGuid;
            // MessageToken must be a GUID in a form Guid.TryParse accepts, such as 32 hex digits
            // with or without hyphens. Anything else, including null, throws FormatException
            // rather than producing a 400 result.
            if (!Guid.TryParse(request.MessageToken, out messageGuid))
            {
                throw new FormatException($"Cant parse messageToken '{request.MessageToken}' to guid.");
            }
            // The parsed GUID and MandantToken go to the service, and the returned model becomes
            // the response body.
            return _dataHubService.GetMessage(messageGuid, request.MandantToken);
        }

        /// <summary>
        /// Ruft Statistik vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<List<DataHubStatistikModel>> GetStatistik(DataHubRequestGetStatistik request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // SendedEarliest and SendedLatest are forwarded as received, without local-time
            // conversion.
            return _dataHubService.GetStatistik(request.MandantToken, request.SendedEarliest, request.SendedLatest);
        }

        /// <summary>
        /// Ruft StatistikDetails vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<List<DataModel>> GetStatistikDetails(DataHubRequestGetStatistikDetails request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Forwards Type and IdentityToken in addition to MandantToken and the
            // SendedEarliest/SendedLatest bounds.
            return _dataHubService.GetStatistikDetails(request.MandantToken, request.Type,
                request.IdentityToken,
                request.SendedEarliest, request.SendedLatest);
        }

        /// <summary>
        /// Ruft Event vom DataHub ab
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Code 200 - Erfolgreich</returns>
        /// <response code="401">Unauthorized</response> 
        [HttpPost]
        public ActionResult<DataModel> GetEventById(DataHubRequestGetEventById request)
        {
            if (!_authClientService.CheckAuthenticationTokenValid(request.AuthToken, request.IsAuthTokenJWT.GetValueOrDefault()))
            {
                return Unauthorized();
            }

            // Passes Id as the model carries it, with no MandantToken and, unlike GetMessage, no
            // GUID parsing.
            return _dataHubService.GetEventById(request.Id);
        }
    }
}
