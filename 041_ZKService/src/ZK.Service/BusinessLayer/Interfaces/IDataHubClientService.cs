/*
 * Declares a DataHub client. It sends typed messages addressed to an identity token, and fetches
 * messages, a single stored item or events. Each call goes to the service Uri the caller passes
 * in.
 */
using System;
using System.Collections.Generic;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using DataHub.Service.NSwag;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IDataHubClientService
    {
        void SendMessages(Uri dataHubConnection, string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, AuthPrincipalModel apModel);

        DataModel[] GetMessages(AuthPrincipalModel apModel, Uri dataHubConnection, string fromIdentityToken, string messageType, DateTime? messageFrom = null, bool latestOnly = false);

        DataModel GetMessage(AuthPrincipalModel apModel, Uri dataHubConnection, Guid refIdDataStore);

        /// <summary>
        /// This overload authenticates with a raw JWT string instead of a principal, and it can
        /// limit the events it returns by count and by tags.
        /// </summary>
        DataModel[] GetEvents(string jwtToken, Uri dataHubConnection, string eventType, DateTime? eventFrom = null, int? numberOfEvents = null, List<string> tags = null);

        /// <summary>
        /// Principal-based overload. Here latestOnly is a nullable bool, unlike the plain bool in
        /// GetMessages.
        /// </summary>
        DataModel[] GetEvents(AuthPrincipalModel apModel, Uri dataHubConnection, string eventType, DateTime? eventFrom = null, bool? latestOnly = false, string identityToken = null);
    }
}
