// Stands in for TS.TerminalAdapters.Interfaces.Models.TerminalAdapter of the TService host (absent): the base of every terminal adapter,
// holding the terminal, its state and the host's services. The state lives in the adapter; SaveTerminalState writes it to the host's log.
using System;
using Newtonsoft.Json;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.Licence;
using TService;

namespace TS.TerminalAdapters.Interfaces.Models
{
    public abstract class TerminalAdapter
    {
        #region protected fields
        protected readonly TerminalModel _Device;
        protected readonly TerminalStateModel _State;
        protected readonly IIdCardService _IdCardService;
        protected readonly ITerminalService _TerminalService;
        protected readonly ITerminalEventService _TerminalEventService;
        protected readonly object _LockStateObject = new object();
        protected int _TryParseEventDays = 30;
        #endregion

        #region Constructors

        protected TerminalAdapter(IIdCardService idCardService,
                                  ITerminalService terminalService,
                                  ITerminalEventService terminalEventService,
                                  TerminalModel terminalModel)
        {
            _IdCardService = idCardService ?? throw new ArgumentNullException(nameof(idCardService));
            _TerminalService = terminalService ?? throw new ArgumentNullException(nameof(terminalService));
            _TerminalEventService = terminalEventService ?? throw new ArgumentNullException(nameof(terminalEventService));
            _Device = terminalModel ?? throw new ArgumentNullException(nameof(terminalModel));
            _State = new TerminalStateModel { DeviceId = terminalModel.DeviceId, SerialNumber = terminalModel.SerialNumber };
        }

        #endregion

        #region Properties

        public TerminalStateModel State
        {
            get
            {
                lock (_LockStateObject)
                {
                    return _State;
                }
            }
        }

        #endregion

        #region Abstract Members

        public abstract TSGetTEResult ReceiveTerminalEvents(bool forceAll = false);

        public abstract void TerminalEventsParse();

        public abstract TSSetToDeviceResult SendBaseData(TSSetHardwareDefToDeviceActions toDeviceActions);

        public abstract TSSubSet[] CreateSubSetsGetTEFromDevice(TSGetTEFromDeviceActions fromDeviceActions, int priority);

        public abstract TSSubSet[] CreateSubSetsParseTE(int priority);

        public abstract TSSubSet[] CreateSubSetsSetHardwareDefToDevice(TSSetHardwareDefToDeviceActions toDeviceActions, int priority);

        public abstract TSSubSet[] CreateSubSetsSetIdCardsToDevice(TSSetIDCardToDeviceModes toDeviceActions, int priority);

        public abstract TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions, int priority);

        public abstract bool ReceiveTerminalInfo();

        public abstract int ReceiveTerminalEventCount();

        public abstract string ReceiveSerialNumber();

        public abstract string ReceiveFirmwareVersion();

        public abstract string ReceiveControllerType();

        public abstract string ReceiveHost();

        #endregion

        #region Virtual Members

        public virtual void Init()
        {
        }

        /// <summary>
        /// Licensed while the terminal group has at most the default number of valid ID cards, or more where the licence names the terminal's serial number.
        /// </summary>
        public virtual bool CheckTerminalLicence(TSLicence licence)
        {
            const int defaultLicenceMaxIdCards = 5;

            var idCards = _IdCardService.GetAllValidForTerminalGroup(_Device.TGroup);
            var idCardCount = idCards?.Length ?? 0;
            var maxIdCards = defaultLicenceMaxIdCards;

            if (idCardCount > maxIdCards && licence != null && !string.IsNullOrWhiteSpace(_Device.SerialNumber))
            {
                foreach (var serialNumberLicence in licence.SerialNumberLicences)
                {
                    if (serialNumberLicence.SerialNumber.Equals(_Device.SerialNumber.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        maxIdCards = serialNumberLicence.MaxCountIdCard;
                    }
                }
            }

            var isLicensed = idCardCount <= maxIdCards;
            lock (_LockStateObject)
            {
                _State.IsLicensed = isLicensed;
            }

            TSEnvironment.DbLogger.LogEvent(isLicensed ? TSLogCategories.Info | TSLogCategories.Licence : TSLogCategories.Error | TSLogCategories.Licence,
                                            TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                            $"Lizenz {(isLicensed ? "gueltig" : "ungueltig")}. Maximale Anzahl IdCards={maxIdCards}. Aktuell={idCardCount}",
                                            _Device.DeviceId,
                                            _Device.Protocol);
            return isLicensed;
        }

        protected virtual TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
        {
            return null;
        }

        #endregion

        #region Terminal State

        protected void UpdateTerminalState(TSGetTEResult result, string message)
        {
            UpdateTerminalState(result != TSGetTEResult.Unsuccessful, message);
        }

        protected void UpdateTerminalState(TSSetToDeviceResult result, string message)
        {
            UpdateTerminalState(result != TSSetToDeviceResult.Unsuccessful, message);
        }

        protected void SaveTerminalState()
        {
            TerminalStateModel state;
            lock (_LockStateObject)
            {
                state = _State;
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                                            TSEnvironment.ResMgr.GetString("sDebug"),
                                            $"TerminalState: {JsonConvert.SerializeObject(state)}",
                                            _Device.DeviceId,
                                            _Device.Protocol);
        }

        protected void SetTerminalStateHWDefLastCompleteOk(DateTime value)
        {
            lock (_LockStateObject) { _State.HWDefLastCompleteOk = value; }
        }

        protected void SetTerminalStateTEGetLastCompleteOk(DateTime value)
        {
            lock (_LockStateObject) { _State.TEGetLastCompleteOk = value; }
        }

        protected void SetTerminalStateSerialNumber(string value)
        {
            lock (_LockStateObject) { _State.SerialNumber = value; }
        }

        protected void SetTerminalStateFirmwareVersion(string value)
        {
            lock (_LockStateObject) { _State.FirmwareVersion = value; }
        }

        protected void SetTerminalStateControllerType(string value)
        {
            lock (_LockStateObject) { _State.ControllerType = value; }
        }

        protected void SetTerminalStateHost(string value)
        {
            lock (_LockStateObject) { _State.Host = value; }
        }

        protected void SetTerminalStateTerminalEventCount(int value)
        {
            lock (_LockStateObject) { _State.TerminalEventCount = value; }
        }

        protected void SetTerminalStateLastGetOpModeOk(DateTimeOffset value)
        {
            lock (_LockStateObject) { _State.LastGetOpModeOk = value.LocalDateTime; }
        }

        private void UpdateTerminalState(bool isOk, string message)
        {
            lock (_LockStateObject)
            {
                _State.ConnTests = (_State.ConnTests ?? 0) + 1;
                if (isOk)
                {
                    _State.ConnStates = (_State.ConnStates ?? 0) + 1;
                    _State.ConnLastOk = DateTime.Now;
                }
                else
                {
                    _State.ConnStates = _State.ConnStates ?? 0;
                    _State.ConnLastErr = DateTime.Now;
                    _State.LastErrorMessage = message;
                }
                _State.ConnQoSPercent = (int)(100 * _State.ConnStates.Value / _State.ConnTests.Value);
            }

            SaveTerminalState();
        }

        #endregion

        #region Adapter Events

        public static string SerializeAdapterEventToJson(object adapterEvent)
        {
            return JsonConvert.SerializeObject(adapterEvent);
        }

        public static T DeSerializeJsonToAdapterEvent<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        #endregion
    }
}
