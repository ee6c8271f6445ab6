/*
 * Second HTTP surface over the same data hub service, routed under api/DataHubV2/{action}. Unlike
 * DataHubController, its request models carry no auth token, nothing here calls the authentication
 * service, and the class has no AllowAnonymous attribute; only CleanUp names an authorization
 * policy. Each action that takes a body throws ArgumentNullException for a null request and
 * otherwise passes the request's fields straight to one service call. Message and event reads add
 * ZeitspanneVon and ZeitspanneBis, and event sends add NotificationHubConnectionId.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DataHub.Service.BusinessLayer.Interfaces;
using DataHub.Service.BusinessLayer.Models;
using DataHub.Service.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace DataHub.Service.Controllers
{
    [ApiController]
    [Route("api/[controller]/[action]")]
    public class DataHubV2Controller : ControllerBase
    {
        private readonly IDataHubService _dataHubService;

        public DataHubV2Controller(IDataHubService dataHubService)
        {
            _dataHubService = dataHubService ?? throw new ArgumentNullException(nameof(dataHubService));
        }

        [HttpPost]
        public ActionResult<DataModel[]> GetMessages(DataHubV2RequestGetMessages request)
        {
            // The exception propagates out of the action rather than becoming a 400 or 401 result.
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            DateTime? MessageFrom = null;
            // Only MessageFrom is converted with ToLocalTime here; GetEvents below passes
            // EventFrom unchanged.
            if(request.MessageFrom.HasValue)
                {
                MessageFrom = request.MessageFrom.Value.ToLocalTime();
            }
            // Forwards ZeitspanneVon and ZeitspanneBis, which no DataHubController message route
            // passes.
            return _dataHubService.GetMessages(request.FromIdentityToken, request.MessageType, MessageFrom, request.MandantToken, request.LatestOnly, request.ZeitspanneVon, request.ZeitspanneBis);
        }

        [HttpPost]
        public async Task<IActionResult> SendMessages(DataHubV2RequestSendMessages request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // MessageData goes to the service as received, without the per-item wrapping
            // DataHubController does.
            await _dataHubService.SendMessages(request.ToIdentityToken, request.MessageType, request.MessageData, request.MandantToken);

            // Answers 200 OK, where DataHubController answers 204 No Content.
            return Ok();
        }

        [HttpPost]
        public ActionResult<DataModel[]> GetEvents(DataHubV2RequestGetEvents request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            return _dataHubService.GetEventsV2(request.EventType, request.NumberOfEvents, request.EventFrom, request.MandantToken, request.LatestOnly, request.IdentityToken, request.Tags, request.ZeitspanneVon, request.ZeitspanneBis);
        }

        [HttpPost]
        public async Task<IActionResult> SendEvents(DataHubV2RequestSendEvents request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Also forwards NotificationHubConnectionId, which no DataHubController action passes.
            await _dataHubService.SendEvents(request.FromIdentityToken, request.EventType, request.EventData, request.MandantToken, request.NotificationHubConnectionId);

            return Ok();
        }

        [HttpPost]
        public ActionResult<List<DataHubStatistikModel>> GetStatistik(DataHubV2RequestGetStatistik request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            return _dataHubService.GetStatistik(request.MandantToken, request.SendedEarliest, request.SendedLatest);
        }

        [HttpPost]
        public ActionResult<List<DataModel>> GetStatistikDetails(DataHubV2RequestGetStatistikDetails request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            return _dataHubService.GetStatistikDetails(request.MandantToken, request.Type, request.IdentityToken, request.SendedEarliest, request.SendedLatest);
        }

        [HttpPost]
        public ActionResult<DataModel> GetEventById(DataHubV2RequestGetEventById request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            return _dataHubService.GetEventById(request.Id);
        }

        [HttpPost]
        public ActionResult<DataModel> GetMessage(DataHubV2RequestGetMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            return _dataHubService.GetMessage(request.Id, request.MandantToken);
        }

        /// <summary>
        /// The only action here with a named policy, IsScriptMATSystem. It takes no body and leaves
        /// what CleanUp does entirely to the service.
        /// </summary>
        [HttpPost]
        [Authorize(Policy = "IsScriptMATSystem")]
        public IActionResult CleanUp()
        {
            _dataHubService.CleanUp();
            return Ok();
        }
    }
}
