// Stands in for RENBETIX.TService.ComponentDataHub's DataHubConnectionService of the TService host (absent): one DataHub connection per terminal,
// with the DataHub.Service URL, mandant and device secret the host is given (instead of the registration at the IdentityManagement service).
using System;
using System.Collections.Concurrent;
using IdentityManagement.Service.NSwag;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.Models;

namespace RENBETIX.TService.ComponentDataHub.Services
{
    public class DataHubConnectionService : IDataHubConnectionService
    {
        private readonly ConcurrentDictionary<int, DataHubConnectionModel> _Connections = new ConcurrentDictionary<int, DataHubConnectionModel>();
        private readonly string _DataHubServiceUrl;
        private readonly string _MandantToken;
        private readonly string _DeviceAuthSecret;

        public DataHubConnectionService(string dataHubServiceUrl, string mandantToken, string deviceAuthSecret)
        {
            _DataHubServiceUrl = dataHubServiceUrl ?? throw new ArgumentNullException(nameof(dataHubServiceUrl));
            _MandantToken = mandantToken ?? throw new ArgumentNullException(nameof(mandantToken));
            _DeviceAuthSecret = deviceAuthSecret;
        }

        public DataHubConnectionModel GetOrCreateConnection(TerminalModel terminalModel)
        {
            if (terminalModel == null)
            {
                throw new ArgumentNullException(nameof(terminalModel));
            }

            return _Connections.GetOrAdd(terminalModel.DeviceId, deviceId =>
            {
                var connection = new DataHubConnectionModel
                {
                    MandantToken = _MandantToken,
                    DeviceAuthSecret = _DeviceAuthSecret,
                    DataHubServices = new[] { new IdmServiceModel { Name = "DataHub.Service", ConnectionUrl = _DataHubServiceUrl } }
                };
                connection.OverrideSerialNumber(terminalModel.SerialNumber);
                return connection;
            });
        }
    }
}
