// Stands in for the TService host's ID card service over its database (tables IDCards, IDCardSetStates; absent): ID cards and their send states held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.TService.BusinessLayer.Interface;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class IdCardService : IIdCardService
    {
        private readonly List<IdCardModel> _IdCards;
        private readonly List<IdCardStateModel> _IdCardStates = new List<IdCardStateModel>();
        private readonly object _Lock = new object();

        public IdCardService(IEnumerable<IdCardModel> idCards)
        {
            _IdCards = (idCards ?? throw new ArgumentNullException(nameof(idCards))).ToList();
        }

        public IdCardModel Get(string cardCode, bool noWarning)
        {
            return _IdCards.FirstOrDefault(c => string.Equals(c.CardCode, cardCode, StringComparison.OrdinalIgnoreCase));
        }

        public IdCardModel GetByPin(string pin, bool noWarning)
        {
            return string.IsNullOrWhiteSpace(pin) ? null : _IdCards.FirstOrDefault(c => c.Pin == pin);
        }

        public IdCardModel GetByIdentmedium(string identmedium, bool noWarning)
        {
            return Get(identmedium, noWarning);
        }

        public IdCardModel[] GetAllForPersonToken(string personToken)
        {
            return _IdCards.Where(c => string.Equals(c.PersonToken, personToken, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public IdCardModel[] GetAllValidForTerminalGroup(long tGroup)
        {
            var now = DateTime.Now;
            return _IdCards.Where(c => c.TGroup == tGroup
                                       && (!c.ValidFrom.HasValue || c.ValidFrom.Value <= now)
                                       && (!c.ValidUntil.HasValue || c.ValidUntil.Value >= now))
                           .ToArray();
        }

        public IdCardStateModel GetIdCardState(int deviceId, string cardCode)
        {
            lock (_Lock)
            {
                var state = _IdCardStates.FirstOrDefault(s => s.DeviceId == deviceId && s.CardCode == cardCode);
                return state == null
                    ? new IdCardStateModel { DeviceId = deviceId, CardCode = cardCode, ToSendNow = true }
                    : Copy(state);
            }
        }

        public IdCardStateModel EditIdCardState(IdCardStateModel idCardStateModel)
        {
            if (idCardStateModel == null)
            {
                throw new ArgumentNullException(nameof(idCardStateModel));
            }

            lock (_Lock)
            {
                _IdCardStates.RemoveAll(s => s.DeviceId == idCardStateModel.DeviceId && s.CardCode == idCardStateModel.CardCode);
                _IdCardStates.Add(Copy(idCardStateModel));
                return idCardStateModel;
            }
        }

        public void ResetAllIdCardStatesForTerminal(int deviceId)
        {
            lock (_Lock)
            {
                _IdCardStates.RemoveAll(s => s.DeviceId == deviceId);
            }
        }

        private static IdCardStateModel Copy(IdCardStateModel state)
        {
            return new IdCardStateModel
            {
                DeviceId = state.DeviceId,
                CardCode = state.CardCode,
                LastSendTime = state.LastSendTime,
                ToSendNow = state.ToSendNow,
                UpdateEffectMode = state.UpdateEffectMode,
                ValidityInLastSetting = state.ValidityInLastSetting,
                LastTSUpdateInLastSetting = state.LastTSUpdateInLastSetting,
                LastSendData = state.LastSendData
            };
        }
    }
}
