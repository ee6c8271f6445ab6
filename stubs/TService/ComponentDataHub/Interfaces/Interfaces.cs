// Stands in for the interfaces of the TService host's DataHub component (RENBETIX.TService.ComponentDataHub.Interfaces*, absent), with the members the terminal adapters call.
using System;
using System.Collections.Generic;
using DataHub.Service.NSwag;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Interfaces.Models;

namespace RENBETIX.TService.ComponentDataHub.Interfaces
{
    public interface IDataHubConnectionService
    {
        DataHubConnectionModel GetOrCreateConnection(TerminalModel terminalModel);
    }

    public interface IDeviceAuthenticationV2Service
    {
        bool TryAuthenticate(DataHubConnectionModel dataHubConnectionModel);
    }
}

namespace RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices
{
    public interface IAuthenticationService
    {
    }

    public interface IIdentityManagementClientFactoryService
    {
        IDataHubClientServiceV2 CreateDataHubV2Client(string dataHubServiceUrl, string authToken, bool isJwt);
    }

    public interface IDataHubClientServiceV2
    {
        DataModel[] GetEvents(string eventType, DateTime? eventFrom = null, string mandantToken = null, bool? latestOnly = false, string identityToken = null);

        List<DataModel> GetMessages(string fromIdentityToken, string messageType, DateTime? messageFrom = null, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null);

        void SendMessages(string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, string mandantToken);
    }
}
