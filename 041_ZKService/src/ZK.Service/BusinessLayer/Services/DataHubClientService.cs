/*
 * Wraps DataHubV2Client calls for sending messages and for reading messages and events from a
 * DataHub endpoint. Each public method first checks its arguments and throws ArgumentNullException
 * when one is missing. It then builds a new DataHubV2Client from the given Uri, a named HttpClient
 * from the injected factory and a JWT token, and forwards the call. No client is kept between
 * calls, so the IHttpClientFactory is the only shared state. Most methods take both the JWT and
 * the mandant token from an AuthPrincipalModel, while one GetEvents overload takes a bare JWT and
 * sends no mandant token.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using DataHub.Client;
using DataHub.Service.NSwag;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZK.Service.BusinessLayer.Interfaces;

namespace ZK.Service.BusinessLayer.Services
{
    public class DataHubClientService : IDataHubClientService
    {
        private readonly IHttpClientFactory _HttpClientFactory;
        public DataHubClientService(IHttpClientFactory httpClientFactory)
        {
            // A missing factory fails here, when the service is constructed, instead of at the
            // first DataHub call.
            this._HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        public void SendMessages(Uri dataHubConnection, string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, AuthPrincipalModel apModel)
        {
            if (null == apModel)
            {
                throw new ArgumentNullException(nameof(apModel));
            }
            if (null == dataHubConnection)
            {
                throw new ArgumentNullException(nameof(dataHubConnection));
            }
            if (string.IsNullOrWhiteSpace(toIdentityToken))
            {
                throw new ArgumentNullException(nameof(toIdentityToken));
            }
            if (string.IsNullOrWhiteSpace(messageType))
            {
                throw new ArgumentNullException(nameof(messageType));
            }
            // An empty list is rejected the same way as null, so at least one message must be
            // supplied: a list with Count 0 throws before any HTTP client is created.
            if (null == messageData || messageData.Count <= 0)
            {
                throw new ArgumentNullException(nameof(messageData));
            }

            // The HttpClient comes from the factory under the name
            // UnityConfig.RenbetixHttpClientName, so it uses the settings registered for that
            // name. The mandant token from apModel is passed along with the send.
            var dataHubClientService = new DataHubV2Client(dataHubConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName), apModel.JWTToken, true);
            dataHubClientService.SendMessages(toIdentityToken, messageType, messageData, apModel.MandantToken);
        }

        public DataModel[] GetMessages(AuthPrincipalModel apModel, Uri dataHubConnection, string fromIdentityToken, string messageType, DateTime? messageFrom = null, bool latestOnly = false)
        {
            if (null == apModel)
            {
                throw new ArgumentNullException(nameof(apModel));
            }
            if (null == dataHubConnection)
            {
                throw new ArgumentNullException(nameof(dataHubConnection));
            }
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
            {
                throw new ArgumentNullException(nameof(fromIdentityToken));
            }
            if (string.IsNullOrWhiteSpace(messageType))
            {
                throw new ArgumentNullException(nameof(messageType));
            }

            var dataHubClientService = new DataHubV2Client(dataHubConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName), apModel.JWTToken, true);
            // messageFrom and latestOnly are optional filters and are forwarded as given. The
            // returned sequence is copied into an array before it is returned.
            return dataHubClientService.GetMessages(fromIdentityToken, messageType, messageFrom, apModel.MandantToken, latestOnly).ToArray();
        }

        /// <summary>
        /// Gibt eine Nachricht anhand der Global Unique Id zurück
        /// </summary>
        /// <param name="apModel"></param>
        /// <param name="dataHubConnection"></param>
        /// <param name="refIdDataStore"></param>
        /// <returns></returns>
        public DataModel GetMessage(AuthPrincipalModel apModel, Uri dataHubConnection, Guid refIdDataStore)
        {
            if (null == apModel)
            {
                throw new ArgumentNullException(nameof(apModel));
            }
            if (null == dataHubConnection)
            {
                throw new ArgumentNullException(nameof(dataHubConnection));
            }

            var dataHubClientService = new DataHubV2Client(dataHubConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName), apModel.JWTToken, true);
            // refIdDataStore is not checked, so Guid.Empty is forwarded to the client like any
            // other id.
            return dataHubClientService.GetMessage(refIdDataStore, apModel.MandantToken);
        }

        /// <summary>
        /// Holt die Events vom Datahub
        /// </summary>
        /// <param name="jwtToken">Authorisierungstoken</param>
        /// <param name="dataHubConnection">Url Datahub</param>
        /// <param name="eventType">Event Type</param>
        /// <param name="eventFrom">Ab diesem Datum</param>
        /// <param name="numberOfEvents">Anzahl Events</param>
        /// <param name="tags">Tags nach denene gefiltert werden soll</param>
        public DataModel[] GetEvents(string jwtToken, Uri dataHubConnection, string eventType, DateTime? eventFrom = null, int? numberOfEvents = null, List<string> tags = null)
        {
            // Only the token and the event type are checked here; dataHubConnection is handed to
            // the client as given.
            if (string.IsNullOrWhiteSpace(jwtToken))
            {
                throw new ArgumentNullException(nameof(jwtToken));
            }
            if (string.IsNullOrWhiteSpace(eventType))
            {
                throw new ArgumentNullException(nameof(eventType));
            }

            var dataHubClientService = new DataHubV2Client(dataHubConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName), jwtToken, true);
            // latestOnly is fixed to false and no mandant token is sent. tags and numberOfEvents
            // are forwarded as given and are null when the caller omits them.
            return dataHubClientService.GetEvents(eventType: eventType, eventFrom: eventFrom, latestOnly: false, tags: tags, numberOfEvents: numberOfEvents);
        }

        /// <summary>
        /// This overload takes both the JWT and the mandant token from apModel. latestOnly is
        /// nullable and defaults to false, and identityToken defaults to null.
        /// </summary>
        public DataModel[] GetEvents(AuthPrincipalModel apModel, Uri dataHubConnection, string eventType, DateTime? eventFrom = null, bool? latestOnly = false, string identityToken = null)
        {
            if (null == apModel)
            {
                throw new ArgumentNullException(nameof(apModel));
            }
            if (null == dataHubConnection)
            {
                throw new ArgumentNullException(nameof(dataHubConnection));
            }
            if (string.IsNullOrWhiteSpace(eventType))
            {
                throw new ArgumentNullException(nameof(eventType));
            }

            var dataHubClientService = new DataHubV2Client(dataHubConnection, _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName), apModel.JWTToken, true);
            // numberOfEvents and tags are not passed here, unlike in the jwtToken overload, so
            // this call cannot limit the count or filter by tag.
            return dataHubClientService.GetEvents(eventType: eventType, eventFrom: eventFrom, mandantToken: apModel.MandantToken, latestOnly: latestOnly, identityToken: identityToken);
        }
    }
}
