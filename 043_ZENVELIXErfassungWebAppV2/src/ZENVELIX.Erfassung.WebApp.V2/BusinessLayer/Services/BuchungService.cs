/*
 * Turns booking input into data hub events and reads booking history back through
 * IDataHubClientService. SendEvents maps each BookingModel to a BuchungModel with AutoMapper,
 * serializes it to JSON and wraps it in an event. The event is tagged with the person token and
 * stamped with the booking time, and the whole batch is sent in one call. The two history queries
 * only check their arguments, add a time window where needed, and pass the async call through.
 */
using AutoMapper;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using DataHub.Service.NSwag;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class BuchungService : IBuchungService
    {
        #region Constructor

        public BuchungService(ILogger<BuchungService> logger, IDataHubClientService dataHubClientService, IMapper mapper)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Returns false, not an exception, when the data hub call fails for any reason other than
        /// UnauthorizedAccessException. An empty bookingModels array is not rejected: an empty
        /// event list is still sent.
        /// </summary>
        public bool SendEvents(AuthUserModel authUserModel, string dataHubServiceUrl, BookingModel[] bookingModels, string notificationHubClientId = null)
        {
            if (bookingModels == null) throw new ArgumentNullException(nameof(bookingModels));
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            if (string.IsNullOrWhiteSpace(dataHubServiceUrl)) throw new ArgumentNullException(nameof(dataHubServiceUrl));
            
            List<DataHubSendEventsDataModel> dataHubSendEventsDataModels = new List<DataHubSendEventsDataModel>();

            foreach(BookingModel bookingModel in bookingModels)
            {
                // Each booking is mapped before it is serialized, so the JSON payload has the
                // BuchungModel shape, not the shape of the incoming BookingModel.
                BuchungModel dbBuchungModel = _Mapper.Map<BuchungModel>(bookingModel);

                string eventData = JsonConvert.SerializeObject(dbBuchungModel);
                DataHubSendEventsDataModel dataHubSendEventsDataModel = new DataHubSendEventsDataModel
                {
                    Data = eventData,
                    Tag = bookingModel.PersonToken,
                    TimeStamp = bookingModel.Zeitstempel
                };

                dataHubSendEventsDataModels.Add(dataHubSendEventsDataModel);
            }

            // The default of false stays in place whenever a non-authorization exception is caught
            // and logged.
            bool result = false;
            try
            {
                result = _DataHubClientService.SendEvents(authUserModel, dataHubServiceUrl, dataHubSendEventsDataModels, notificationHubClientId);
            }
            catch (UnauthorizedAccessException)
            {
                // Authorization failures are rethrown so that BuchungController can turn them into
                // a 401 response instead of a plain false.
                throw; 
            }
            catch (Exception ex)
            {
                _Logger.LogError(ex, "Error while sending events to datahub");
            }

            return (result);
        }

        public async Task<BookingHistoryModel[]> GetBookingHistory(AuthUserModel authUserModel, string personToken)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            if (string.IsNullOrWhiteSpace(personToken)) throw new ArgumentNullException(nameof(personToken));

            // The window starts seven days before the server's local current time, not UTC, and
            // the data hub is asked for bookings from that point on.
            DateTime fromDateTime = DateTime.Now.AddDays(-7);

            BookingHistoryModel[] result = await _DataHubClientService.GetBookingHistoryModelsAsync(authUserModel, fromDateTime, personToken).ConfigureAwait(false);
            return (result);
        }

        public async Task<BookingHistoryModel[]> GetLastBookings(AuthUserModel authUserModel, TimeSpan searchLastBooking, string[] personToken)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            // Only a null array is rejected. An empty array, or a zero or negative
            // searchLastBooking, is passed to the data hub as it is.
            if (personToken == null) throw new ArgumentNullException(nameof(personToken));

            BookingHistoryModel[] result = await _DataHubClientService.GetLastBookingsAsync(authUserModel, searchLastBooking, personToken).ConfigureAwait(false);
            return (result);
        }

        #endregion Public methods

        #region Member variables

        private readonly ILogger<BuchungService> _Logger;

        private readonly IDataHubClientService _DataHubClientService;

        private readonly IMapper _Mapper;
        #endregion Member variables
    }
}
