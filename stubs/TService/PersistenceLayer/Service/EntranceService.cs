// Stands in for the TService host's entrance service over its database (tables Entrances, Hardware; absent): the entrances of the terminals held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.TService.BusinessLayer.Interface;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class EntranceService : IEntranceService
    {
        private readonly List<EntranceModel> _Entrances;

        public EntranceService(IEnumerable<EntranceModel> entrances)
        {
            _Entrances = (entrances ?? throw new ArgumentNullException(nameof(entrances))).ToList();
        }

        public EntranceModel[] GetAllByTerminalId(int deviceId)
        {
            return _Entrances.Where(e => e.DeviceId == deviceId).ToArray();
        }
    }
}
