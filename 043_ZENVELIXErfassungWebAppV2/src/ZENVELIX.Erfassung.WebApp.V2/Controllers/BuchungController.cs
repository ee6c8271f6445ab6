/*
 * Handles booking requests from the client: sending events and reading booking history, with each
 * call made for the authenticated user. Every action first turns the current principal into an
 * AuthUserModel and returns 401 when that gives null. The work is then handed to IBuchungService.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Extensions;
using ZENVELIX.Erfassung.WebApp.V2.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class BuchungController : ControllerBase
    {
        #region Constructor

        public BuchungController(IBuchungService buchungService)
        {
            _BuchungService = buchungService ?? throw new ArgumentNullException(nameof(buchungService));
        }

        #endregion Constructor

        #region Public methods

        [HttpPost]
        public ActionResult<bool> SendEvents(SendEventsRequestModel request)
        {
            // Only this action passes the request's UserIdentity into the model; the history
            // actions leave it null.
            AuthUserModel claimsPrincipal = User.GetAuthUserModel(request.UserIdentity);
            if(claimsPrincipal == null)
            {
                return Unauthorized();
            }

            try
            {
                // The bool is wrapped as ActionResult<bool>. A false result from the service still
                // returns 200 with false in the body.
                return _BuchungService.SendEvents(claimsPrincipal, request.DataHubServiceUrl, request.BuchungModels, request.NotificationHubClientId);
            }
            catch (UnauthorizedAccessException)
            {
                return Unauthorized();
            }
        }

        [HttpGet]
        public async Task<ActionResult<BookingHistoryModel[]>> GetBookingHistoryAsync(string personToken)
        {
            AuthUserModel claimsPrincipal = User.GetAuthUserModel();
            if (claimsPrincipal == null)
            {
                return Unauthorized();
            }

            // Here there is no catch, so an argument exception from the service for a blank
            // personToken is not turned into a 401.
            BookingHistoryModel[] result = await _BuchungService.GetBookingHistory(claimsPrincipal, personToken).ConfigureAwait(false);
            return (result);
        }

        [HttpGet]
        public async Task<ActionResult<BookingHistoryModel[]>> GetLastBookingsAsync(TimeSpan searchLastBooking, [FromQuery] string[] personToken)
        {
            AuthUserModel claimsPrincipal = User.GetAuthUserModel();
            if (claimsPrincipal == null)
            {
                return Unauthorized();
            }

            BookingHistoryModel[] result = await _BuchungService.GetLastBookings(claimsPrincipal, searchLastBooking, personToken).ConfigureAwait(false);
            return (result);
        }

        #endregion Public methods

        #region Member variables

        public readonly IBuchungService _BuchungService;

        #endregion Member variables
    }
}
