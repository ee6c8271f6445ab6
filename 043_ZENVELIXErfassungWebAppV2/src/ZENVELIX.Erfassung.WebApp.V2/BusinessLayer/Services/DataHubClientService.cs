/*
 * Reads and writes DataHub data on behalf of an authenticated user, while subclasses decide which
 * DataHub and web app URLs to use through the two abstract hooks. Each public method first rejects
 * a null user, then builds a new client from the named HttpClient and the user's token.
 * GetLatestZEProfil queries every resolved hub, skips and logs hubs that fail, and returns the
 * newest profile message. SendEvents writes to one given hub and reports success as a bool. The
 * two booking methods call the web app service and map its results to the application's own model
 * with AutoMapper. A 401 ApiException becomes UnauthorizedAccessException in both DataHub paths.
 */
using AutoMapper;
using RENBETIX.Extensions.DataHub.Abstracts;
using DataHub.Client;
using DataHub.Service.NSwag;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public abstract class DataHubClientService : IDataHubClientService
    {
        /// <summary>
        /// Protected so subclasses share the logger and dependencies; DataHubJwtClientService logs
        /// through _Log.
        /// </summary>
        protected readonly ILogger<DataHubClientService> _Log;
        protected readonly IHttpClientFactory _HttpClientFactory;
        protected readonly IHttpContextAccessor _HttpContextAccessor;
        protected readonly IMapper _Mapper;

        public DataHubClientService(ILogger<DataHubClientService> logger, IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor, IMapper mapper)
        {
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            _HttpContextAccessor = httpContextAccessor ?? throw new ArgumentNullException(nameof(httpContextAccessor));
            _Log = logger ?? throw new ArgumentNullException(nameof(logger));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public string[] GetDataHubUrls(AuthUserModel authUserModel)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            return GetAllDataHubUrls(authUserModel);
        }

        /// <summary>
        /// A non-blank fromDataHubUrl can let the subclass limit the query to that hub; otherwise
        /// every hub for the user is asked. Returns null when no hub yields a message or every hub
        /// fails, because FirstOrDefault runs on an empty list.
        /// </summary>
        public DataModel GetLatestZEProfil(AuthUserModel authUserModel, DateTime? latestSended, string userIdentity, string fromDataHubUrl = null)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            if (userIdentity == null) throw new ArgumentNullException(nameof(userIdentity));
            string[] dataHubUrls = GetAllDataHubUrls(authUserModel, fromDataHubUrl);

            // Guards against a subclass that returns null or an empty list; this is reported as
            // ArgumentNullException.
            if (dataHubUrls == null || dataHubUrls.Length == 0) throw new ArgumentNullException(nameof(dataHubUrls));

            List<DataModel> dataModels = new List<DataModel>();
            foreach (string dataHubServiceUrl in dataHubUrls)
            {
                try
                {
                    DataHubV2Client dataHubV2Userzettel = new DataHubV2Client(new Uri(dataHubServiceUrl), _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authUserModel.AuthToken, authUserModel.IsJwt);
                    // Only messages of type "ZeiterfassungsprofilModel" are requested, and
                    // latestSended is passed through to the hub as is.
                    List<DataModel> dataModelsFromHub = dataHubV2Userzettel.GetMessages(userIdentity, "ZeiterfassungsprofilModel", latestSended, authUserModel.MandantToken, true);
                    dataModels.AddRange(dataModelsFromHub);
                }
                catch (Exception e)
                {
                    // A 401 ends the whole loop, so the remaining hubs are not queried; any other
                    // error is logged and the next hub is tried.
                    if (e is ApiException apiException && apiException.StatusCode == 401)
                        throw new UnauthorizedAccessException("User unauthorized", apiException);
                    _Log.LogError("Cant get messages from DataHub '" + dataHubServiceUrl + "'", e);
                }
            }

            // Example: hub A returns a message sent at 10:00 and hub B one sent at 11:00, so B's
            // message is returned. Because OrderByDescending is stable, on a tie the message found
            // first in hub order wins.
            return dataModels.OrderByDescending(d => d.Sended).FirstOrDefault();
        }

        /// <summary>
        /// Returns true only when the client call finished without an exception, and false after a
        /// logged non-401 error. The events are filed as "BuchungModel" under the user's own
        /// UserIdentity, not under a caller-supplied identity.
        /// </summary>
        public bool SendEvents(AuthUserModel authUserModel, string dataHubServiceUrl, List<DataHubSendEventsDataModel> eventData, string notificationHubClientId = null)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));
            if (eventData == null) throw new ArgumentNullException(nameof(eventData));
            if (string.IsNullOrWhiteSpace(dataHubServiceUrl)) throw new ArgumentNullException(nameof(dataHubServiceUrl));

            bool sended = false;
            try
            {
                DataHubV2Client dataHubV2Userzettel = new DataHubV2Client(new Uri(dataHubServiceUrl), _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authUserModel.AuthToken, authUserModel.IsJwt);
                dataHubV2Userzettel.SendEvents(authUserModel.UserIdentity, "BuchungModel", eventData, authUserModel.MandantToken, notificationHubClientId);
                sended = true;
            }
            catch (Exception e)
            {
                if (e is ApiException apiException && apiException.StatusCode == 401)
                    throw new UnauthorizedAccessException("User unauthorized", apiException);
                _Log.LogError("Error send events to DataHub '" + dataHubServiceUrl + "'", e);
            }

            return sended;
        }

        /// <summary>
        /// Has no try/catch, so client errors reach the caller unchanged. The two
        /// BookingHistoryModel types are kept apart only by their full namespaces: the library type
        /// comes in and the application type goes out.
        /// </summary>
        public async Task<Interfaces.Models.BookingHistoryModel[]> GetBookingHistoryModelsAsync(AuthUserModel authUserModel, DateTime zeitraumVon, string personToken = null)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));

            string dataHubWebAppUrl = GetDataHubWebAppUrl();

            DataHubWebAppClient dataHubV2 = new DataHubWebAppClient(dataHubWebAppUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authUserModel.AuthToken, authUserModel.IsJwt);
            RENBETIX.Extensions.DataHub.Abstracts.BookingHistoryModel[] bookingHistoryModels = await dataHubV2.GetBookingHistoryModelsAsync(authUserModel.MandantToken, zeitraumVon, personToken: personToken).ConfigureAwait(false);
            Interfaces.Models.BookingHistoryModel[] models = _Mapper.Map<Interfaces.Models.BookingHistoryModel[]>(bookingHistoryModels);
            return models;
        }

        public async Task<Interfaces.Models.BookingHistoryModel[]> GetLastBookingsAsync(AuthUserModel authUserModel, TimeSpan searchLastBooking, string[] personToken)
        {
            if (authUserModel == null) throw new ArgumentNullException(nameof(authUserModel));

            string dataHubWebAppUrl = GetDataHubWebAppUrl();

            DataHubWebAppClient dataHubV2 = new DataHubWebAppClient(dataHubWebAppUrl, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authUserModel.AuthToken, authUserModel.IsJwt);
            // personToken.ToList() throws ArgumentNullException when the array is null.
            RENBETIX.Extensions.DataHub.Abstracts.BookingHistoryModel[] bookingHistoryModels = await dataHubV2.GetLastBookingsV2Async(authUserModel.MandantToken, searchLastBooking, personToken.ToList()).ConfigureAwait(false);
            Interfaces.Models.BookingHistoryModel[] models = _Mapper.Map<Interfaces.Models.BookingHistoryModel[]>(bookingHistoryModels);
            return models;
        }

        /// <summary>
        /// Subclass hook: returns the DataHub base URLs to query. fromDataHubUrl is passed through
        /// from GetLatestZEProfil.
        /// </summary>
        protected abstract string[] GetAllDataHubUrls(AuthUserModel authUserModel, string fromDataHubUrl = null);

        /// <summary>
        /// Subclass hook: returns the base URL of the web app service that both booking history
        /// calls use.
        /// </summary>
        protected abstract string GetDataHubWebAppUrl();
    }
}
