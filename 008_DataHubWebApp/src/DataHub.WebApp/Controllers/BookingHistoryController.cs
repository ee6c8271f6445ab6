using AutoMapper;
using DataHub.Service.NSwag;
using DataHub.WebApp.BusinessLayer.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RENBETIX.Extensions.DataHub.Abstracts;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataHub.WebApp.Controllers
{
    /// <summary>
    /// Buchungshistorie aus den BuchungModel-Events der DataHub.Services
    /// </summary>
    [ApiController]
    [Route("api/[controller]/[action]")]
    [Authorize(AuthenticationSchemes = Startup.ApiJwtAuthenticationScheme + "," + Startup.ApiAuthTokenAuthenticationScheme)]
    public class BookingHistoryController : ControllerBase
    {
        #region Private Felder

        private const string BuchungModelEventType = "BuchungModel";

        private readonly ILogger<BookingHistoryController> _Logger;
        private readonly IDataHubClientService _DataHubClientService;
        private readonly IMapper _Mapper;

        #endregion Private Felder

        #region Public Konstruktoren

        public BookingHistoryController(ILogger<BookingHistoryController> logger, IDataHubClientService dataHubClientService, IMapper mapper)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion Public Konstruktoren

        #region Public Methoden

        /// <summary>
        /// Buchungen eines Mandanten im Zeitraum, neueste zuerst (optional nur einer Person bzw. einer Identity)
        /// </summary>
        [HttpGet]
        public ActionResult<BookingHistoryModel[]> SearchBookingHistory(string mandantToken, DateTime zeitspanneVon, DateTime? zeitspanneBis = null, string personToken = null, string identityToken = null)
        {
            List<string> tags = personToken != null ? new List<string> { personToken } : null;

            IEnumerable<DataModel> dataModels = GetBuchungEvents(mandantToken, zeitspanneVon, zeitspanneBis, tags);
            if (identityToken != null)
            {
                dataModels = dataModels.Where(d => d.IdentityToken == identityToken);
            }

            return dataModels.Select(ToBookingHistoryModel).ToArray();
        }

        /// <summary>
        /// Die letzte Buchung je Person innerhalb der Zeitspanne <paramref name="searchLastBooking"/> bis jetzt
        /// </summary>
        [HttpGet]
        public ActionResult<BookingHistoryModel[]> GetLastBookings(string mandantToken, TimeSpan searchLastBooking, [FromQuery] string[] personToken)
        {
            return GetLastBookingsInternal(mandantToken, searchLastBooking, personToken);
        }

        /// <summary>
        /// Die letzte Buchung je Person (wie <see cref="GetLastBookings"/>, Personen im Body)
        /// </summary>
        [HttpPost]
        public ActionResult<BookingHistoryModel[]> GetLastBookingsV2(LastBookingsRequestModel request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            return GetLastBookingsInternal(request.MandantToken, request.SearchLastBooking, request.PersonToken);
        }

        #endregion Public Methoden

        #region Private Methoden

        private BookingHistoryModel[] GetLastBookingsInternal(string mandantToken, TimeSpan searchLastBooking, string[] personToken)
        {
            List<string> tags = personToken != null && personToken.Length > 0 ? personToken.ToList() : null;

            return GetBuchungEvents(mandantToken, DateTime.Now - searchLastBooking, null, tags)
                .Select(ToBookingHistoryModel)
                .GroupBy(b => b.PersonToken)
                .Select(g => g.First())
                .ToArray();
        }

        private IEnumerable<DataModel> GetBuchungEvents(string mandantToken, DateTime zeitspanneVon, DateTime? zeitspanneBis, List<string> tags)
        {
            var isJwt = User.Identity.AuthenticationType == "Jwt";
            var authToken = isJwt ? User.FindFirst("JWTToken")?.Value : User.FindFirst("AuthToken")?.Value;

            _Logger.LogDebug($"{BuchungModelEventType} events of mandant {mandantToken} from {zeitspanneVon:s}");

            return _DataHubClientService.GetEvents(authToken, isJwt, mandantToken, BuchungModelEventType, zeitspanneVon, zeitspanneBis, tags)
                .OrderByDescending(d => d.DataTimeStamp ?? d.Sended);
        }

        private BookingHistoryModel ToBookingHistoryModel(DataModel dataModel)
        {
            var buchungModel = JsonConvert.DeserializeObject<BuchungModel>(dataModel.Data);
            return _Mapper.Map<BookingHistoryModel>(buchungModel);
        }

        #endregion Private Methoden
    }
}
