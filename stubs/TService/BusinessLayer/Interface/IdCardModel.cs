// Stands in for RENBETIX.TService.BusinessLayer.Interface.IdCardModel and IdCardStateModel of the TService host (absent): an ID card (table IDCards) and its send state per terminal (table IDCardSetStates).
using System;
using TService;

namespace RENBETIX.TService.BusinessLayer.Interface
{
    public class IdCardModel
    {
        public string CardCode { get; set; }

        public string Pin { get; set; }

        public string PersonToken { get; set; }

        public string PersonName { get; set; }

        public long TGroup { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? ValidUntil { get; set; }

        public DateTime? LastTSUpdate { get; set; }
    }

    public class IdCardStateModel
    {
        public int DeviceId { get; set; }

        public string CardCode { get; set; }

        public DateTime? LastSendTime { get; set; }

        public bool ToSendNow { get; set; }

        public TSUpdateEffectModes UpdateEffectMode { get; set; }

        public bool ValidityInLastSetting { get; set; }

        public DateTime LastTSUpdateInLastSetting { get; set; }

        public string LastSendData { get; set; }
    }
}
