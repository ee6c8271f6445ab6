// Stands in for the TService host's terminal event service over its database (tables TE, TEExtended; absent): terminal events held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.TService.BusinessLayer.Interface;
using TService;

namespace RENBETIX.TService.PersistenceLayer.Service
{
    public class TerminalEventService : ITerminalEventService
    {
        private readonly List<TerminalEventModel> _TerminalEvents = new List<TerminalEventModel>();
        private readonly object _Lock = new object();
        private int _LastTEventId;

        public TerminalEventModel[] GetAll()
        {
            lock (_Lock)
            {
                return _TerminalEvents.ToArray();
            }
        }

        public TerminalEventModel Add(TerminalEventModel terminalEventModel, PresenceSourceType presenceSourceType)
        {
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException(nameof(terminalEventModel));
            }

            lock (_Lock)
            {
                terminalEventModel.TEventId = ++_LastTEventId;
                _TerminalEvents.Add(terminalEventModel);
                return terminalEventModel;
            }
        }

        public TerminalEventModel Edit(TerminalEventModel terminalEventModel, PresenceSourceType presenceSourceType)
        {
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException(nameof(terminalEventModel));
            }

            lock (_Lock)
            {
                var index = _TerminalEvents.FindIndex(e => e.TEventId == terminalEventModel.TEventId);
                if (index < 0)
                {
                    return null;
                }

                if (terminalEventModel.ExternalToken == null)
                {
                    terminalEventModel.ExternalToken = _TerminalEvents[index].ExternalToken;
                }
                _TerminalEvents[index] = terminalEventModel;
                return terminalEventModel;
            }
        }

        public bool ExistsTEWithExternalToken(string externalToken)
        {
            lock (_Lock)
            {
                return !string.IsNullOrWhiteSpace(externalToken) && _TerminalEvents.Any(e => e.ExternalToken == externalToken);
            }
        }

        public TerminalEventModel[] GetUnparsedTE(int deviceId, DateTimeOffset fromCreation)
        {
            lock (_Lock)
            {
                return _TerminalEvents.Where(e => e.RefDeviceId == deviceId
                                                  && e.TEStorageState == TEStorageStates.Unparsed
                                                  && e.TEGetTime >= fromCreation.LocalDateTime)
                                      .ToArray();
            }
        }

        public void AddNoLicenceEventModel(int deviceId)
        {
            Add(new TerminalEventModel
            {
                RefDeviceId = deviceId,
                CardCode = string.Empty,
                TEventType = TEventTypes.Info,
                TESubType = TESubTypes.None,
                TEventTime = DateTimeOffset.Now,
                TEGetTime = DateTime.Now,
                TEStorageState = TEStorageStates.Complete,
                ExtendedValues = new List<TerminalEventExtendedModel>
                {
                    new TerminalEventExtendedModel { FieldName = "Infotext", FieldValue = "Keine gueltige Terminallizenz" }
                }
            }, PresenceSourceType.Undefined);
        }
    }
}
