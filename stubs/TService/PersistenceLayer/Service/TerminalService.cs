// Stands in for the TService host's terminal service over its database (tables Terminals, TerminalStateDataHubs; absent): terminals and their DataHub checkpoints held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.TService.BusinessLayer.Interface;
using TService;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class TerminalService : ITerminalService
    {
        private readonly List<TerminalModel> _Terminals;
        private readonly Dictionary<string, DateTimeOffset> _TELastMaxSendedDataHub = new Dictionary<string, DateTimeOffset>();
        private readonly Dictionary<string, DateTimeOffset> _LastSendMessageDataHub = new Dictionary<string, DateTimeOffset>();
        private readonly object _Lock = new object();

        public TerminalService(IEnumerable<TerminalModel> terminals)
        {
            _Terminals = (terminals ?? throw new ArgumentNullException(nameof(terminals))).ToList();
        }

        public TerminalModel Get(int deviceId)
        {
            return _Terminals.FirstOrDefault(t => t.DeviceId == deviceId);
        }

        public TerminalModel[] GetAllByDeviceType(TSDeviceTypes deviceType)
        {
            return _Terminals.Where(t => t.DeviceType == deviceType).ToArray();
        }

        public DateTimeOffset GetTerminalStateTELastMaxSendedDataHub(int deviceId, Uri dataHubUri)
        {
            lock (_Lock)
            {
                return _TELastMaxSendedDataHub.TryGetValue(Key(deviceId, dataHubUri), out var value) ? value : DateTimeOffset.MinValue;
            }
        }

        public void UpdateTerminalStateTELastMaxSendedDataHub(int deviceId, DateTimeOffset lastMaxSended, Uri dataHubUri)
        {
            lock (_Lock)
            {
                _TELastMaxSendedDataHub[Key(deviceId, dataHubUri)] = lastMaxSended;
            }
        }

        public void UpdateTerminalStateLastSendMessageDataHub(int deviceId, DateTimeOffset lastSendMessage, Uri dataHubUri)
        {
            lock (_Lock)
            {
                _LastSendMessageDataHub[Key(deviceId, dataHubUri)] = lastSendMessage;
            }
        }

        private static string Key(int deviceId, Uri dataHubUri)
        {
            return $"{deviceId}|{dataHubUri}";
        }
    }
}
