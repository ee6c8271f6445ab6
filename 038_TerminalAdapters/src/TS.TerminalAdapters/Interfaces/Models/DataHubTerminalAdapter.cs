/*
 * Connects terminals that talk through one or more DataHub services to the generic terminal
 * adapter pipeline. It builds queued sub-commands for the scheduler, pulls typed events and
 * heartbeat messages from every configured hub, turns them into terminal event rows and pushes
 * base data back. Init must run first, because it resolves the shared _DataHubConnectionModel that
 * every DataHub call reads for authentication, hub URLs, serial number and tokens. Incoming events
 * flow from ReceiveTerminalEvents through GetAllEventsFromDataHub and SaveTerminalEvents into the
 * subclass's CreateTerminalEventModelFromDataHubEventModel, and each hub's checkpoint advances
 * only after a batch saves without errors. Each receive path ends in a Finally helper that turns
 * error text, counts and staleness checks into the result and the persisted terminal state.
 */
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Abstracts;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZEProfil.Services;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Services;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.ComponentDataHub.Interfaces.Models;
using RENBETIX.TService.ComponentDataHub.Services;
using RENBETIX.TService.PersistenceLayer.Service;
using RENBETIX.TService.TerminalLayer.Models;
using DataHub.Service.NSwag;
using IdentityManagement.Client.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;

using DeviceModel = RENBETIX.TService.BusinessLayer.Interface.TerminalModel;
using EventModel = RENBETIX.TService.BusinessLayer.Interface.TerminalEventModel;
using ExtendedValueModel = RENBETIX.TService.BusinessLayer.Interface.TerminalEventExtendedModel;


namespace TS.TerminalAdapters.Interfaces.Models
{
    /// <summary>
    /// Subclasses supply the DataHub message type T and the conversion of a typed payload into an
    /// EventModel. This base class handles authentication, iteration over hubs, checkpoints,
    /// raw-event fallback and the reporting of terminal state.
    /// </summary>
    public abstract class DataHubTerminalAdapter : TerminalAdapter
    {
        #region protected fields
        /// <summary>
        /// Filled by Init through the connection service. It holds the auth principal, the hub list
        /// and the serial number. Every DataHub method here throws or returns early while it is
        /// still null, so Init must come before any of them.
        /// </summary>
        protected RENBETIX.TService.ComponentDataHub.Interfaces.Models.DataHubConnectionModel _DataHubConnectionModel = null;
        /// <summary>
        /// Builds a DataHub client for a given hub URL and auth token. A new client is created for
        /// each hub on every call; clients are not cached in a field.
        /// </summary>
        protected IIdentityManagementClientFactoryService _IdentityManagementClientFactoryService = null;
        #endregion

        #region private fields
        /// <summary>
        /// Used for the device's fault-reason list in GetSelectListFehlgrund. It also supplies all
        /// select lists bound to the device when extended values are read from BuchungModel.Values.
        /// </summary>
        private readonly ISelectListService _SelectListService = null;
        /// <summary>
        /// Supplies the table that maps input keys to event columns. GetTEColumnMappingV2 reads it
        /// again for every extended value it resolves.
        /// </summary>
        private readonly IMappingTEExtendedService _MappingTEExtendedService = null;
        /// <summary>
        /// Called before each DataHub round trip. TryAuthenticate must return true before
        /// AuthPrincipalModel on the connection model is read.
        /// </summary>
        private readonly IDeviceAuthenticationV2Service _DeviceAuthenticationV2Service = null;

        /// <summary>
        /// Used only in Init, to obtain the connection model for the device.
        /// </summary>
        private readonly IDataHubConnectionService _DataHubConnectionService = null;
        #endregion


        #region Private Fields

        /// <summary>
        /// Shared by DeserializeEvent and DeserializeJsonData. Dates in the JSON are converted to
        /// local time, and JSON nulls leave the target property at its default instead of
        /// overwriting it.
        /// </summary>
        private readonly JsonSerializerSettings _JsonSerializerSetting = null;

        #endregion

        #region Abstract Members

        /// <summary>
        /// Each terminal model implements its own base-data push. SendBaseData uses the returned
        /// value only to decide whether to stamp the HWDef completion time. Overall success depends
        /// only on lastErrorMsg being blank.
        /// </summary>
        protected abstract EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg);

        /// <summary>
        /// Maps one typed DataHub payload to an event row. dataModelId is the DataHub message id
        /// when called from SaveTerminalEvents, and null when a stored raw row is re-parsed. A null
        /// return makes SaveTerminalEvents skip the message but count it as processed.
        /// IdCardNotFoundException makes SaveTerminalEvents store the message raw, and makes
        /// re-parsing leave the row unparsed.
        /// </summary>
        protected abstract EventModel CreateTerminalEventModelFromDataHubEventModel<T>(T ereignisModel, Guid? dataModelId);

        #endregion

        #region Constructors

        /// <summary>
        /// Every service argument is mandatory and checked here; the first four go to the base
        /// TerminalAdapter. The DataHub connection is not resolved yet; Init does that, so a
        /// freshly constructed adapter cannot talk to any hub.
        /// </summary>
        protected DataHubTerminalAdapter(IIdCardService idCardService,
                                     ITerminalService terminalService,
                                     ITerminalEventService terminalEventService,
                                     DeviceModel terminalModel,
                                     IIdentityManagementClientFactoryService identityManagementClientFactoryService,
									 IAuthenticationService authenticationTSService,
                                     ISelectListService selectListService,
                                     IMappingTEExtendedService mappingTEExtendedService,
                                     IDeviceAuthenticationV2Service deviceAuthenticationV2Service,
                                     IDataHubConnectionService dataHubConnectionService)
            : base(idCardService, terminalService, terminalEventService, terminalModel)
        {
            _IdentityManagementClientFactoryService = identityManagementClientFactoryService ?? throw new ArgumentNullException("identityManagementClientFactoryService");
            _SelectListService = selectListService ?? throw new ArgumentNullException("selectListService");
            _MappingTEExtendedService = mappingTEExtendedService ?? throw new ArgumentNullException("mappingTEExtendedService");
            _DeviceAuthenticationV2Service = deviceAuthenticationV2Service
                ?? throw new ArgumentNullException("deviceAuthenticationV2Service");

            _DataHubConnectionService = dataHubConnectionService
                 ?? throw new ArgumentNullException("dataHubConnectionService");

            _JsonSerializerSetting = new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        #endregion

        #region public TerminalAdapter implementation

        /// <summary>
        /// Validates the connection type and binds the DataHub connection. It throws if the device
        /// is neither DataHub nor OfflineTerminal2Hybrid, or if no connection model is returned.
        /// After such an exception the protected connection field is still null or stale, and the
        /// DataHub methods refuse to run.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // State is captured right after base.Init. This lets the debug line at the end record
            // the connection statistics as they stood at start-up.
            var tmpState = State;

            if (_Device.ConnectionType != Interfaces.Enums.EnumTerminalConnectionTypes.DataHub
                && _Device.ConnectionType != Interfaces.Enums.EnumTerminalConnectionTypes.OfflineTerminal2Hybrid)
            {
                throw new Exception("Nicht unterstützter TerminalConnectionType.");
            }

            // The model is stored in the protected field that every DataHub method and every
            // subclass reads. A null result aborts Init with an exception just below.
            _DataHubConnectionModel = _DataHubConnectionService.GetOrCreateConnection(_Device);

            if (_DataHubConnectionModel == null)
            {
                throw new Exception("_DataHubConnectionModel nicht initialisert. Terminalparameter prüfen");
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                                            TSEnvironment.ResMgr.GetString("sDebug"),
                                            $"DataHubTerminalAdapter.Init: ConnLastOk='{tmpState.ConnLastOk}' ConnLastErr='{tmpState.ConnLastErr}' ConnTests='{tmpState.ConnTests}' ConnStates='{tmpState.ConnStates}' ConnQosPercent='{tmpState.ConnQoSPercent}'",
                                            _Device.DeviceId);
        }

        #region SendBaseData

        /// <summary>
        /// Only SendInitData and SendIDCards are handled, and either flag runs the same full
        /// SendBaseDataToDataHub push. Success is decided only by lastErrorMsg being blank when the
        /// finally block runs. An exception, an unsupported flag set or an error text from the
        /// subclass all end as Unsuccessful, and are written to the terminal state together with
        /// the elapsed time.
        /// </summary>
        public override TSSetToDeviceResult SendBaseData(TSSetHardwareDefToDeviceActions toDeviceActions)
        {
            if (_Device == null)
            {
                throw new ArgumentNullException("_Device");
            }

            TSSetToDeviceResult result = TSSetToDeviceResult.Unsuccessful;
            string lastErrorMsg = string.Empty;

            // Measures the whole attempt. The elapsed milliseconds are written only with the error
            // log entry in the finally block.
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            try
            {
                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendInitData)
                    || toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendIDCards))
                {
                    TSEnvironment.DbLogger
                       .LogEvent(TSLogCategories.Debug,
                                         TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                         $"Basisdaten senden SetHardwareDefToDeviceActions = '{toDeviceActions}' ...",
                                         _Device.DeviceId,
                                         _Device.Protocol.ToString());

                    // The HWDef completion time is stamped only for an explicit Success. Any other
                    // enum value still ends as Successful below if the subclass left lastErrorMsg
                    // empty.
                    if (SendBaseDataToDataHub(out lastErrorMsg) == EnumSendMessageResultTypes.Success)
                    {
                        SetTerminalStateHWDefLastCompleteOk(DateTime.Now);
                    }
                }
                else
                {
                    // A flag set that contains neither handled flag becomes an error text. So an
                    // unsupported request ends as Unsuccessful instead of passing silently.
                    lastErrorMsg = $"SetHardwareDefToDeviceActions '{toDeviceActions}' nicht unterstützt.";
                }

            }
            catch (Exception ex_)
            {
                lastErrorMsg = ex_.Message;

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                                $"{ex_}");
            }
            finally
            {
                // A blank message means no step recorded a failure. This is the only place where
                // the result is set to Successful.
                if (string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    result = TSSetToDeviceResult.Successful;
                }

                stopwatch.Stop();

                if (result != TSSetToDeviceResult.Successful)
                {
                    // Only failures update the terminal state here. On success, the state changes
                    // come from SetTerminalStateHWDefLastCompleteOk in the try block.
                    UpdateTerminalState(result, lastErrorMsg);

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                                    $"Beim Senden der Basisdaten sind Fehler aufgetreten. SetHardwareDefToDeviceActions = '{toDeviceActions}' Fehler = '{lastErrorMsg}'",
                                                                    _Device.DeviceId,
                                                                    _Device.Protocol.ToString(),
                                                                    result.ToString(),
                                                                    stopwatch.ElapsedMilliseconds);
                }
            }

            return result;
        }
        #endregion

        #region public Subsets
        /// <summary>
        /// Turns each supported requested flag into one queued GetTEFromDevice sub-command, in the
        /// key=value; parameter format. Only SendTerminalInfo and StopDataRetrieval are recognised,
        /// and only SendTerminalInfo adds Force=1. Example: with both flags set, two subsets are
        /// returned, each carrying just its own flag value cast to int.
        /// </summary>
        public override TSSubSet[] CreateSubSetsGetTEFromDevice(TSGetTEFromDeviceActions fromDeviceActions,
                                                                               int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            if (fromDeviceActions.HasFlag(TSGetTEFromDeviceActions.SendTerminalInfo))
            {
                var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.GetTEFromDeviceActions}={(int)TSGetTEFromDeviceActions.SendTerminalInfo};{TSASParameters.Force}=1;";
                subSets.Add(new TSSubSet(TSAppReqCmds.GetTEFromDevice, subSetTECmdContent, priority));
            }

            if (fromDeviceActions.HasFlag(TSGetTEFromDeviceActions.StopDataRetrieval))
            {
                var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.GetTEFromDeviceActions}={(int)TSGetTEFromDeviceActions.StopDataRetrieval};";
                subSets.Add(new TSSubSet(TSAppReqCmds.GetTEFromDevice, subSetTECmdContent, priority));
            }

            if (subSets.Count == 0) // Parameter GetTEFromDeviceActions wird nicht von diesem Gerätemodell unterstützt.
            {
                TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sGetTE"),
                                            $"GetTEFromDeviceActions = '{fromDeviceActions}' vom Gerät nicht unterstützt.",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());

            }

            TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Debug,
                                        TSEnvironment.ResMgr.GetString("sGetTE"),
                                        $"{subSets.Count} Subsets erzeugt. AppReqCmd = '{TSAppReqCmds.GetTEFromDevice}' GetTEFromDeviceActions = '{fromDeviceActions}'",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        /// <summary>
        /// Always returns exactly one ParseTerminalEvents sub-command that carries only the device
        /// id. There is no flag filtering and no case of an unsupported request.
        /// </summary>
        public override TSSubSet[] CreateSubSetsParseTE(int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};";
            subSets.Add(new TSSubSet(TSAppReqCmds.ParseTerminalEvents, subSetTECmdContent, priority));

            TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Debug,
                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                        $"{subSets.Count} Subsets erzeugt. AppReqCmd = '{TSAppReqCmds.ParseTerminalEvents}'",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        /// <summary>
        /// When both SendInitData and SendIDCards are requested, one SetHWDefToDevice subset with
        /// SendInitData is queued. SendBaseData runs the same full push for either flag, so one
        /// subset covers both. With only SendIDCards, an ID-card subset is queued instead, using
        /// FlushAndAdd for all cards.
        /// </summary>
        public override TSSubSet[] CreateSubSetsSetHardwareDefToDevice(TSSetHardwareDefToDeviceActions toDeviceActions,
                                                                                        int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendInitData) && toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendIDCards)) //BaseData
            {
                var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.SetHWToDeviceAction}={(int)TSSetHardwareDefToDeviceActions.SendInitData};";
                subSets.Add(new TSSubSet(TSAppReqCmds.SetHWDefToDevice, subSetTECmdContent, priority));
            }
            else
            {
                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendInitData))
                {
                    var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.SetHWToDeviceAction}={(int)TSSetHardwareDefToDeviceActions.SendInitData};";
                    subSets.Add(new TSSubSet(TSAppReqCmds.SetHWDefToDevice, subSetTECmdContent, priority));
                }

                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.SendIDCards))
                {
                    var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.SetIDCardToDeviceModes}={(int)TSSetIDCardToDeviceModes.FlushAndAdd};{TSASParameters.IDCardsAll}={TSASParameters.BooleanYes};";
                    subSets.Add(new TSSubSet(TSAppReqCmds.SetIDCardsToDevice, subSetTECmdContent, priority));
                }
            }

            if (subSets.Count == 0) // Parameter SetHardwareDefToDeviceActions wird nicht von diesem Gerätemodell unterstützt.
            {
                TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                            $"SetHardwareDefToDeviceActions = '{toDeviceActions}' vom Gerät nicht unterstützt.",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());

            }

            TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Debug,
                                        TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                        $"{subSets.Count} Subsets erzeugt. AppReqCmd = '{TSAppReqCmds.SetHWDefToDevice}' DeviceAction = '{toDeviceActions}'",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        /// <summary>
        /// The requested mode is only written to the log. The queued command always uses
        /// FlushAndAdd together with the all-ID-cards parameter.
        /// </summary>
        public override TSSubSet[] CreateSubSetsSetIdCardsToDevice(TSSetIDCardToDeviceModes toDeviceActions,
                                                                                        int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            //Ausweise
            var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.SetIDCardToDeviceModes}={(int)TSSetIDCardToDeviceModes.FlushAndAdd};{TSASParameters.IDCardsAll}={TSASParameters.BooleanYes};";
            subSets.Add(new TSSubSet(TSAppReqCmds.SetIDCardsToDevice, subSetTECmdContent, priority));

            if (subSets.Count <= 0) // Parameter SetHardwareDefToDeviceActions wird nicht von diesem Gerätemodell unterstützt.
            {
                TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sSendIDCards"),
                                            $"SetIDCardToDeviceModes = '{toDeviceActions}' vom Gerät nicht unterstützt.",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());

            }

            TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Debug,
                                        TSEnvironment.ResMgr.GetString("sSendIDCards"),
                                        $"{subSets.Count} Subsets erzeugt. AppReqCmd = '{TSAppReqCmds.SetIDCardsToDevice}' SetIDCardToDeviceModes = '{toDeviceActions}'",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());
            return subSets.ToArray();
        }

        /// <summary>
        /// fromDeviceActions does not change the command. A HeartbeatHost request is always queued,
        /// and the argument appears only in the log text.
        /// </summary>
        public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions,
                                                                                        int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            var subSetTECmdContent = $@"{TSASParameters.DeviceId}={_Device.DeviceId};{TSASParameters.GetOpModeFromDeviceActions}={(int)TSGetOPModeFromDeviceActions.HeartbeatHost};";
            subSets.Add(new TSSubSet(TSAppReqCmds.GetOPModeFromDevice, subSetTECmdContent, priority));

            if (subSets.Count == 0) // Parameter fromDeviceActions wird nicht von diesem Gerätemodell unterstützt.
            {
                TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Debug,
                                                    TSEnvironment.ResMgr.GetString("sOpMode"),
                                                    $"GetOPModeFromDeviceActions = '{fromDeviceActions}' vom Gerät nicht unterstützt.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());

            }

            TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Info,
                                        TSEnvironment.ResMgr.GetString("sOpMode"),
                                        $"{subSets.Count} Subsets erzeugt. AppReqCmd = '{TSAppReqCmds.GetOPModeFromDevice}' GetOPModeFromDeviceActions = '{fromDeviceActions}'",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());

            return subSets.ToArray();
        }
        #endregion



        #endregion

        #region DataHub Processing

        #region Protected

        /// <summary>
        /// Overload that fetches the terminal's own events, using the serial number from the
        /// connection model as identity token. A missing serial number is logged and written to
        /// terminal state, and the call returns Unsuccessful without contacting any hub.
        /// </summary>
        protected TSGetTEResult ReceiveTerminalEvents<T>(bool forceAll = false)
        {
            if (_Device == null)
            {
                throw new ArgumentNullException("_Device");
            }
            if (_DataHubConnectionModel == null)
            {
                throw new ArgumentNullException("_DataHubConnectionModel");
            }

            if (string.IsNullOrWhiteSpace(_DataHubConnectionModel.SerialNumber))
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sGetTE"),
                                                "Terminalseriennummer fehlt",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());

                TSGetTEResult result = TSGetTEResult.Unsuccessful;
                string toasMsg = "Terminalseriennummer fehlt";

                UpdateTerminalState(result, toasMsg);
                return result;
            }

            // With two arguments, the call resolves to the main overload below, which does the hub
            // work.
            return ReceiveTerminalEvents<T>(forceAll, _DataHubConnectionModel.SerialNumber);
        }

        /// <summary>
        /// Alle "neuen" Ereignisse zum "Device" einlesen.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="forceAll">Wenn true, wird wiederholt abgeholt, bis keine Ereignisse mehr bereit stehen oder die maximale Anzahl Versuche erreicht ist.</param>
        /// <param name="fromIdentityToken">Identity, deren Ereignisse abgeholt werden.</param>
        /// <returns></returns>
        protected TSGetTEResult ReceiveTerminalEvents<T>(bool forceAll, string fromIdentityToken = null)
        {
            if (_Device == null)
            {
                throw new ArgumentNullException("_Device");
            }
            if (_DataHubConnectionModel == null)
            {
                throw new ArgumentNullException("_DataHubConnectionModel");
            }

            // Starts as Unsuccessful. SaveTerminalEvents overwrites it for each hub that returns
            // messages, and an empty pass sets NoEvents. The last value written is what
            // ReceiveTerminalEventsFinally receives.
            TSGetTEResult result = TSGetTEResult.Unsuccessful;
            string lastErrorMsg = string.Empty;
            // Assigned by each SaveTerminalEvents call through out, not summed. After several hubs
            // it holds the count from the last hub that delivered messages.
            int socketSuccessfulProcessedEvents = 0;
            // Highest checkpoint read from the store over all hubs, taken before fetching. When
            // nothing was saved, CheckLastReceivedEvent uses it to judge whether events are
            // overdue.
            DateTimeOffset lastSendedEventUtcOverall = DateTimeOffset.MinValue;

            try
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                                                TSEnvironment.ResMgr.GetString("sGetTE"),
                                                $"Empfangen der Terminalereignisse ...",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
                try
                {
                    int socketEventCount = 0;
                    // With forceAll, the check tryCount <= 3 runs after the increment, so at most
                    // four passes run. Passes with tryCount 1, 2 and 3 continue; the pass with
                    // tryCount 4 is the last. Without forceAll there is a single pass.
                    int maxGetSocketAllTries = 3;
                    int tryCount = 0;

                    // These early returns still run the outer finally. Because lastErrorMsg is
                    // set, ReceiveTerminalEventsFinally records and logs Unsuccessful, which
                    // matches the value the return already captured.
                    if (!_DeviceAuthenticationV2Service.TryAuthenticate(_DataHubConnectionModel))
                    {
                        lastErrorMsg = "Could not authenticate device";
                        return result;
                    }

                    var authPrincipalModel = _DataHubConnectionModel.AuthPrincipalModel;
                    if (authPrincipalModel == null)
                    {
                        lastErrorMsg = "Could not authenticate device. authPrincipalModel null";
                        return result;
                    }

                    var dataHubServices = _DataHubConnectionModel.DataHubServices;
                    if (dataHubServices == null || dataHubServices.Length == 0)
                    {
                        lastErrorMsg = "No DataHubs found";
                        return result;
                    }

                    TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Debug,
                                                    TSEnvironment.ResMgr.GetString("sGetTE"),
                                                    $"Suche nach Events in DataHubs for Identity '{fromIdentityToken}' ...",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());

                    // Each pass asks every hub again from its stored checkpoint. After a clean
                    // save, the next pass only picks up messages newer than those just stored.
                    do
                    {
                        tryCount++;

                        foreach (var idmService in dataHubServices)
                        {
                            // Each hub gets its own start time, equal to the checkpoint persisted
                            // for this device and hub address (or MinValue if none is later). Hubs
                            // therefore keep independent positions.
                            DateTimeOffset lastSendedEventUtc = DateTimeOffset.MinValue;
                            var dataHubAdress = new Uri(idmService.ConnectionUrl);

                            var dataHubV2Client = _IdentityManagementClientFactoryService
                                                    .CreateDataHubV2Client(idmService.ConnectionUrl,
                                                                             authPrincipalModel.AuthToken,
                                                                             authPrincipalModel.IsJWT);
                            // The checkpoint is keyed by device id and by the hub's Uri built from
                            // ConnectionUrl.
                            var checkpointUtc = _TerminalService
                                                     .GetTerminalStateTELastMaxSendedDataHub(_Device.DeviceId,
                                                                                             dataHubAdress);

                            if (lastSendedEventUtc.CompareTo(checkpointUtc) < 0)
                            {
                                lastSendedEventUtc = checkpointUtc;
                            }
                            if (lastSendedEventUtcOverall.CompareTo(checkpointUtc) < 0)
                            {
                                lastSendedEventUtcOverall = checkpointUtc;
                            }

                            TSEnvironment.DbLogger
                                        .LogEvent(TSLogCategories.Debug,
                                                            TSEnvironment.ResMgr.GetString("sGetTE"),
                                                            $"ReceiveTerminalEvents" +
                                                            $" GetAllEventsFromDataHub '{dataHubAdress}' from '{lastSendedEventUtc:yyyyMMdd HH:mm:ss.fffffff}' ...",
                                                            _Device.DeviceId,
                                                            _Device.Protocol.ToString());

                            // The class name of T is sent as the event-type filter, and the
                            // identity token limits the query to that identity's messages.
                            var dataHubDataModels = GetAllEventsFromDataHub<T>(dataHubV2Client,
                                                                               lastSendedEventUtc,
                                                                               authPrincipalModel.MandantToken,
                                                                               fromIdentityToken);

                            if (dataHubDataModels.Length > 0)
                            {
                                DateTimeOffset lastSendedEventUtcFromDatahub;
                                result = SaveTerminalEvents<T>(dataHubDataModels,
                                                               out lastSendedEventUtcFromDatahub,
                                                               out socketSuccessfulProcessedEvents);
                                // A parse or save error leaves this hub's checkpoint unchanged, so
                                // the same messages come back on the next fetch.
                                // SaveTerminalEvents then skips those already stored by matching
                                // the DataHub id against ExternalToken.
                                if (result == TSGetTEResult.Unsuccessful)
                                {
                                    lastErrorMsg = "Parsefehler.";
                                }

                                // Declared outside the do loop, this counts fetched messages, not
                                // saved ones, over all hubs and passes. Once any pass has fetched
                                // something, later empty passes no longer set NoEvents. A forceAll
                                // loop then runs until the try limit.
                                socketEventCount += dataHubDataModels.Length;

                                if (result != TSGetTEResult.Unsuccessful)
                                {
                                    // The checkpoint moves to the newest Sended value in the
                                    // batch, including messages skipped for type or identity.
                                    // Those skipped messages are therefore not fetched again.
                                    _TerminalService
                                        .UpdateTerminalStateTELastMaxSendedDataHub(_Device.DeviceId,
                                                                                   lastSendedEventUtcFromDatahub,
                                                                                   dataHubAdress);
                                }

                                TSEnvironment.DbLogger
                                            .LogEvent(TSLogCategories.Debug,
                                                                TSEnvironment.ResMgr.GetString("sGetTE"),
                                                                $"UpdateTerminalStateTELastMaxSendedDataHub" +
                                                                $" SaveResult '{result}'" +
                                                                $" LastSavedEvent-Sended '{lastSendedEventUtcFromDatahub:yyyyMMdd HH:mm:ss.fffffff}'" +
                                                                $" Before- LastSavedEvent-Sended {lastSendedEventUtc:yyyyMMdd HH:mm:ss.fffffff} Uri '{dataHubAdress}'",
                                                                _Device.DeviceId,
                                                                _Device.Protocol.ToString());


                                if (lastSendedEventUtc.CompareTo(lastSendedEventUtcFromDatahub) < 0)
                                {
                                    lastSendedEventUtc = lastSendedEventUtcFromDatahub;
                                }
                            }

                            TSEnvironment.DbLogger
                                        .LogEvent(TSLogCategories.Info,
                                                            TSEnvironment.ResMgr.GetString("sGetTE"),
                                                            $"{socketEventCount} Events from Url='{dataHubAdress}'",
                                                            _Device.DeviceId,
                                                            _Device.Protocol.ToString(),
                                                            TSSetToDeviceResult.Successful.ToString(),
                                                            0);
                        }

                        // A pass counts as an empty fetch only when no hub has returned anything
                        // so far. It then stamps the completion time and ends a forceAll loop.
                        if (socketEventCount <= 0)
                        {
                            result = TSGetTEResult.NoEvents;
                            SetTerminalStateTEGetLastCompleteOk(DateTime.Now);
                        }

                    } while (forceAll == true && result != TSGetTEResult.NoEvents && tryCount <= maxGetSocketAllTries);
                }
                catch (Exception ex_)
                {

                    // An exception from any hub ends the loop, so remaining hubs and passes are
                    // not tried. The stored message makes the final result Unsuccessful.
                    lastErrorMsg = ex_.Message;
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                    TSEnvironment.ResMgr.GetString("sGetTE"),
                                                    $"{ex_}",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString(),
                                                    result.ToString(),
                                                    0);
                }
            }
            finally
            {
                // Assigning in finally replaces the result on the normal path. After an exception,
                // the helper turns the recorded message into Unsuccessful.
                result = ReceiveTerminalEventsFinally(result,
                                      lastErrorMsg,
                                      socketSuccessfulProcessedEvents,
                                      lastSendedEventUtcOverall);
            }

            return result;
        }

        /// <summary>
        /// Decides the reported result in priority order: any error text first, then any saved
        /// events, otherwise the two staleness checks. Example: no error, nothing saved, last
        /// heartbeat 20 minutes ago and last event four days ago gives Successful, or NoEvents if
        /// the fetch reported that, because one fresh check is enough. Exceptions inside are only
        /// logged, and Unsuccessful is returned.
        /// </summary>
        private TSGetTEResult ReceiveTerminalEventsFinally(TSGetTEResult originalFromDeviceResult,
                                                           string lastErrorMsg,
                                                           int savedEventsCount,
                                                           DateTimeOffset lastSendedEventUtcOverall)
        {
            TSGetTEResult result = TSGetTEResult.Unsuccessful;

            try
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                    {
                        result = TSGetTEResult.Unsuccessful;
                        UpdateTerminalState(result, lastErrorMsg);
                        return result;
                    }
                    else if (savedEventsCount > 0)
                    {
                        result = TSGetTEResult.Successful;
                        UpdateTerminalState(result, lastErrorMsg);
                        return result;
                    }
                    else
                    {
                        string errEventMsg = CheckLastReceivedEvent(lastSendedEventUtcOverall);
                        string errHeartbeatMsg = CheckLastHeartbeat();

                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                                                        TSEnvironment.ResMgr.GetString("sGetTE"),
                                                        $"GetTEFromDevice. lastEventErrorMessage='{errEventMsg}' heartbeatErrorMessage='{errHeartbeatMsg}'",
                                                        _Device.DeviceId,
                                                        _Device.Protocol.ToString(),
                                                        result.ToString(),
                                                        0);

                        // Either check passing is enough. Only when the last event is older than
                        // three days and the last heartbeat is older than 90 minutes is the
                        // terminal reported as failing.
                        if (string.IsNullOrWhiteSpace(errEventMsg) || string.IsNullOrWhiteSpace(errHeartbeatMsg))
                        {
                            if (originalFromDeviceResult == TSGetTEResult.NoEvents)
                            {
                                result = originalFromDeviceResult;
                            }
                            else
                            {
                                result = TSGetTEResult.Successful;
                            }

                            // No result text is written on this path; the current state object is
                            // only persisted.
                            SaveTerminalState();
                        }
                        else
                        {
                            // In this branch both messages are non-empty, so the heartbeat message
                            // is the one stored and reported.
                            lastErrorMsg = (string.IsNullOrWhiteSpace(errHeartbeatMsg) ? errEventMsg : errHeartbeatMsg);

                            result = TSGetTEResult.Unsuccessful;
                            UpdateTerminalState(result, lastErrorMsg);
                        }
                    }
                }
                finally
                {
                    if (result == TSGetTEResult.Unsuccessful)
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sGetTE"),
                                            $"Beim Empfangen der Terminalereignisse sind Fehler aufgetreten. Fehler = '{lastErrorMsg}'",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString(),
                                            result.ToString(),
                                            0);
                    }
                    else
                    {
                        // Info is used only when events were saved, so routine empty polls log at
                        // Debug.
                        TSLogCategories logCatSummary = (savedEventsCount > 0)
                                                        ? TSLogCategories.Info
                                                        : TSLogCategories.Debug;
                        TSEnvironment.DbLogger
                                    .LogEvent(logCatSummary | TSLogCategories.OKMessage,
                                                    TSEnvironment.ResMgr.GetString("sGetTE"),
                                                    $"{savedEventsCount} Terminalereignisse erfolgreich verarbeitet.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString(),
                                                    result.ToString(),
                                                    0);
                    }
                }
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sGetTE"),
                                            $"ReceiveTerminalEventsFinally: {ex_}",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString(),
                                            null,
                                            0);
            }

            return result;
        }

        /// <summary>
        /// Re-parses this device's stored raw events created within the last _TryParseEventDays
        /// days. The licence flag is read once under the state lock, and without a licence no row
        /// is touched. Each event that parses is written back with Edit over its existing row. A
        /// failure on one event is logged, and the loop goes on with the next.
        /// </summary>
        public override void TerminalEventsParse()
        {
            if (_Device == null)
            {
                throw new ArgumentNullException("_Device nicht initialisiert.");
            }
            if (_TerminalEventService == null)
            {
                throw new ArgumentNullException("_TerminalEventService");
            }

            bool isLicensed = false;
            int parseErrorCount = 0;
            // The day count is negated to move the start into the past. For example, 3 gives a
            // lower creation bound of now minus three days.
            DateTimeOffset fromCreationDateTimeOffset = DateTimeOffset.Now.AddDays(-1 * _TryParseEventDays);

            var unparsedEvents = _TerminalEventService.GetUnparsedTE(_Device.DeviceId, fromCreationDateTimeOffset);

            // Reading under _LockStateObject matches the other reads of _State in this class.
            // Copying the flag into a local avoids holding the lock during the loop.
            lock (_LockStateObject)
            {
                isLicensed = _State.IsLicensed;
            }

            foreach (var unparsedEvent in unparsedEvents)
            {
                if (string.IsNullOrWhiteSpace(unparsedEvent.UnparsedTE))
                {
                    continue;
                }

                if (!isLicensed)
                {
                    continue;
                }
                else
                {
                    try
                    {
                        var parsedTE = TryParseUnparsedTerminalEventModel(unparsedEvent);
                        if (parsedTE != null)
                        {
                            // Edit is used instead of Add because the parsed model carries the
                            // original TEventId and TEGetTime. The raw row is therefore updated in
                            // place rather than duplicated.
                            _ = _TerminalEventService.Edit(parsedTE, PresenceSourceType.Undefined);
                        }
                    }
                    catch (Exception ex_)
                    {
                        TSEnvironment.DbLogger
                                    .LogEvent(TSLogCategories.Error,
                                              TSEnvironment.ResMgr.GetString("sParseTE"),
                                              $"Parserfehler. Terminalereignis TEventId={unparsedEvent.TEventId}. {ex_.ToString()}",
                                              _Device.DeviceId,
                                              _Device.Protocol.ToString());
                    }
                }
            }

            if (parseErrorCount > 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Warning | TSLogCategories.OKMessage,
                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                        $"{parseErrorCount} Terminalereignisse geparst.",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());
            }
        }

        /// <summary>
        /// Sends a batch to the first hub that accepts it, trying hubs in configured order. Missing
        /// arguments or a missing connection model throw. Hub failures do not throw; the method
        /// returns null on success and an error text otherwise. The send time is recorded against
        /// the hub that took the batch.
        /// </summary>
        protected string SendMessagesToDataHub(List<DataHubSendMessagesDataModel> dataModels, string messageType, string toIdentityToken)
        {
            if (_DataHubConnectionModel == null)
            {
                throw new ArgumentNullException("_DataHubConnectionModel");
            }
            if (dataModels == null)
            {
                throw new ArgumentNullException("dataModels");
            }
            if (string.IsNullOrWhiteSpace(messageType))
            {
                throw new ArgumentNullException("messageType");
            }
            if (string.IsNullOrWhiteSpace(toIdentityToken))
            {
                throw new ArgumentNullException("toIdentityToken");
            }

            // null, not an empty string, is the value callers receive on success.
            string lastErrorMsg = null;

            TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Debug,
                                            TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                            $"SendMessagesToDataHub ...",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());

            if (!_DeviceAuthenticationV2Service.TryAuthenticate(_DataHubConnectionModel))
            {
                lastErrorMsg = "Could not authenticate device";
                return lastErrorMsg;
            }

            var authPrincipalModel = _DataHubConnectionModel.AuthPrincipalModel;
            if (authPrincipalModel == null)
            {
                lastErrorMsg = "Could not authenticate device.authPrincipalModel null";
                return lastErrorMsg;
            }

            var dataHubServices = _DataHubConnectionModel.DataHubServices;
            if (dataHubServices == null || dataHubServices.Length == 0)
            {
                lastErrorMsg = "No DataHubs found";
                return lastErrorMsg;
            }

            TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Debug,
                                            TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                            $"SendMessageToDataHub for Identity '{toIdentityToken}' ...",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());
            bool succeed = false;
            // A failure on one hub is logged and the next hub is tried. The break after a success
            // ensures the batch goes to exactly one hub.
            foreach (var idmService in dataHubServices)
            {
                try
                {
                    var dataHubV2Client = _IdentityManagementClientFactoryService
                                            .CreateDataHubV2Client(idmService.ConnectionUrl,
                                                                     authPrincipalModel.AuthToken,
                                                                     authPrincipalModel.IsJWT);

                    dataHubV2Client.SendMessages(toIdentityToken,
                                                            messageType,
                                                            dataModels,
                                                            authPrincipalModel.MandantToken);
                    succeed = true;

                    TSEnvironment.DbLogger
                            .LogEvent(TSLogCategories.Info,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                $"DataHub '{idmService.ConnectionUrl}'",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                TSSetToDeviceResult.Successful.ToString(),
                                                0);

                    // The send time is stored per hub URL, so the terminal state shows which hub
                    // received the latest message.
                    _TerminalService.UpdateTerminalStateLastSendMessageDataHub(_Device.DeviceId,
                                                                               DateTimeOffset.UtcNow,
                                                                               new Uri(idmService.ConnectionUrl));
                    break;
                }
                catch (Exception ex_)
                {
                    _ = TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                            TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                            ex_.ToString(),
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString(), TSSetToDeviceResult.Unsuccessful.ToString(),
                                            0);
                }
            }

            if (succeed)
            {
                // A successful send stamps the base-data completion time here, in addition to any
                // stamping done in SendBaseData.
                SetTerminalStateHWDefLastCompleteOk(DateTime.Now);

            }
            else
            {
                lastErrorMsg = $"Error SendBaseData to DataHub. See logfile for details.";
            }

            return lastErrorMsg;
        }

        #region Access to DataHub
        /// <summary>
        /// Returns the newest message of type T addressed to identityToken across all hubs. Each
        /// hub contributes only the first entry of its result list, and the entry with the latest
        /// Sended wins. A failed authentication, no hubs or no messages all give null. Errors from
        /// a single hub are logged and that hub is skipped.
        /// </summary>
        protected DataModel GetLatestMessageFromDataHub<T>(string identityToken)
        {
            if (_DataHubConnectionModel == null)
            {
                throw new ArgumentNullException("_DataHubConnectionModel");
            }

            if (string.IsNullOrWhiteSpace(identityToken))
            {
                throw new ArgumentNullException("identityToken");
            }

            if (!_DeviceAuthenticationV2Service
                        .TryAuthenticate(_DataHubConnectionModel))
            {
                return null;
            }

            var authPrincipalModel = _DataHubConnectionModel.AuthPrincipalModel;
            if (authPrincipalModel == null)
            {
                return null;
            }

            var dataHubServices = _DataHubConnectionModel.DataHubServices;
            if (dataHubServices == null || dataHubServices.Length == 0)
            {
                return null;
            }

            List<DataModel> lastMessages = new List<DataModel>();

            // The class name is the DataHub message type. For the profile comparison further down
            // this is ZeiterfassungsprofilModel.
            string messageType = typeof(T).Name;

            foreach (var idmService in dataHubServices)
            {
                try
                {
                    var dataHubV2Client = _IdentityManagementClientFactoryService
                                           .CreateDataHubV2Client(idmService.ConnectionUrl,
                                                                    authPrincipalModel.AuthToken,
                                                                    authPrincipalModel.IsJWT);

                    var messageModels = dataHubV2Client.GetMessages(identityToken,
                                                                               messageType,
                                                                               null,
                                                                               authPrincipalModel.MandantToken,
                                                                               true,
                                                                               null,
                                                                               null);
                    var lastmessageModel = messageModels?.FirstOrDefault();
                    if (lastmessageModel != null)
                    {
                        lastMessages.Add(lastmessageModel);
                    }
                }
                catch (Exception ex_)
                {

                    TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Error,
                                          TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                          ex_.ToString(),
                                          _Device.DeviceId,
                                          _Device.Protocol.ToString(),
                                          TSSetToDeviceResult.Unsuccessful.ToString(),
                                          0);
                }
            }

            if (lastMessages.Count <= 0)
            {
                return null;
            }

            // Example: if two hubs' first entries have Sended 10:00 and 10:05, the 10:05 message
            // is returned.
            return lastMessages.OrderByDescending(l => l.Sended).FirstOrDefault();
        }
        #endregion

        #region Logging
        /// <summary>
        /// Overwrites the file that TSEnvironment chooses for this device and file type with the
        /// given bytes. Write errors only produce a warning log and never reach the caller.
        /// </summary>
        protected void WriteToLogFile(byte[] content,
                                      TSTerminal.EnumSendLogFilenameType logFileType)
        {
            try
            {
                File.WriteAllBytes(TSEnvironment.GetLogFilePath(_Device, logFileType),
                                          content);
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Exception | TSLogCategories.Warning,
                                            TSEnvironment.ResMgr.GetString("sLogError"),
                                            $"{ex_}",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());
            }
        }

        /// <summary>
        /// Appends one tab-separated line per event to an hourly file under
        /// LogDirPath/LOGTE/&lt;DeviceType&gt;. Device id 42 becomes 00042 through PadLeft(5, '0'),
        /// and the yyMMddHH suffix starts a new file each hour. Errors are logged and swallowed, so
        /// a logging failure never stops an event from being saved.
        /// </summary>
        protected void LogTerminalEventToFile(DataModel dataModel)
        {
            try
            {
                string logfileName = Path.Combine(TSEnvironment.LogDirPath,
                                                  @"LOGTE",
                                                  _Device.DeviceType.ToString(),
                                                  $"{_Device.DeviceType}{_Device.DeviceId.ToString().PadLeft(5, '0')}-{DateTime.Now.ToString("yyMMddHH")}.txt");

                // CreateDirectory does nothing when the folder already exists. Calling it on every
                // write also covers first use and a folder removed while running.
                Directory.CreateDirectory(Path.GetDirectoryName(logfileName));

                string logEntry = $"{dataModel.Id}\t{dataModel.Sended.ToString("yyyyMMdd HH:mm:ss.fffffff")}\t{dataModel.IdentityToken}\t{dataModel.Type}\t{dataModel.Data}";

                File.AppendAllText(logfileName, logEntry + Environment.NewLine);
            }
            catch (Exception ex_)
            {

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error | TSLogCategories.Warning,
                        TSEnvironment.ResMgr.GetString("sWriteTELog"),
                        $"Fehler beim TE in Datei schreiben. {ex_.ToString()}",
                        _Device.DeviceId,
                        _Device.Protocol.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Builds a placeholder row that stores the whole DataModel as JSON in UnparsedTE, with
        /// state Unparsed, an empty card code and a fixed placeholder event time. ExternalToken
        /// carries the DataHub id, so duplicate detection still works.
        /// TryParseUnparsedTerminalEventModel can later rebuild the typed event from UnparsedTE.
        /// </summary>
        protected EventModel CreateUnparsedTerminalEventModelFromDataModel(DataModel dataModel)
        {
            return new EventModel()
            {
                CardCode = string.Empty,
                RefDeviceId = _Device.DeviceId,
                TEventTime = new DateTime(2000, 1, 1),
                TEGetTime = DateTime.Now,
                TEventType = TEventTypes.DataHubTEUnparsed,
                TEStorageState = TEStorageStates.Unparsed,
                UnparsedTE = TerminalAdapter.SerializeAdapterEventToJson(dataModel),
                ExternalToken = dataModel.Id.ToString(),
            };
        }
        /// <summary>
        /// Fetches messages of type T newer than eventFrom from one hub. latestOnly and
        /// fromIdentityToken are passed through to the client unchanged. A null client or a blank
        /// mandant token throws before any request, and an ApiException from the client reaches the
        /// caller.
        /// </summary>
        protected DataModel[] GetAllEventsFromDataHub<T>(IDataHubClientServiceV2 dataHubClientService,
                                                         DateTimeOffset eventFrom,
                                                         string mandantToken,
                                                         string fromIdentityToken = null,
                                                         bool latestOnly = false)
        {
            if (dataHubClientService == null)
            {
                throw new ArgumentNullException("dataHubClientService");
            }

            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException("mandantToken");
            }

            // For example, with T as BuchungModel the type string sent is BuchungModel.
            var eventType = typeof(T).Name;

            DataModel[] dataModels;
            try
            {
                // eventFrom is passed as a UTC DateTime, so the hub receives the same instant
                // whatever offset the stored checkpoint had.
                dataModels = dataHubClientService.GetEvents(eventType,
                                                            eventFrom.UtcDateTime,
                                                            mandantToken,
                                                           latestOnly,
                                                           fromIdentityToken);
            }
            catch (ApiException ex_)
            {
                throw ex_;
            }

            _ = TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Info,
                                          TSEnvironment.ResMgr.GetString("sGetTE"),
                                          $"{dataModels.Length} Terminalereignisse aus DataHub." +
                                          $" TELastMaxSendedDataHub='{eventFrom.UtcDateTime} (UTC)' EventType='{eventType}'  MandantToken='{mandantToken}'",
                                          _Device.DeviceId);

            return dataModels;
        }
        /// <summary>
        /// Stores one hub batch and reports the newest Sended time seen and how many messages count
        /// as processed. Each message passes through, in order: type filter, identity-prefix
        /// filter, parse or raw fallback, duplicate check by ExternalToken, null skip, then Add.
        /// The result is Unsuccessful if any parse or save error occurred, which stops the caller
        /// from advancing the checkpoint.
        /// </summary>
        private TSGetTEResult SaveTerminalEvents<T>(DataModel[] dataHubDataModels,
                                                    out DateTimeOffset lastSendedEreignis,
                                                    out int successfulProcessedEvents)
        {
            TSGetTEResult result = TSGetTEResult.Unsuccessful;

            int parseErrorCount = 0;
            int saveErrorCount = 0;
            successfulProcessedEvents = 0;
            int ignoredEvents = 0;
            // Stays MinValue only for an empty batch; the caller calls this only when messages
            // were returned.
            lastSendedEreignis = DateTimeOffset.MinValue;

            bool isLicensed = false;
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            lock (_LockStateObject)
            {
                isLicensed = _State.IsLicensed;
            }

            foreach (var dataHubDataModel in dataHubDataModels)
            {
                // Tracked before any filter, so skipped messages also move the checkpoint forward.
                DateTimeOffset currentSendedTimeUtc = dataHubDataModel.Sended;
                if (currentSendedTimeUtc.CompareTo(lastSendedEreignis) > 0)
                {
                    lastSendedEreignis = currentSendedTimeUtc;
                }

                // Type names are compared ignoring case. A mismatch is counted as ignored but not
                // as processed, unlike the other skips below.
                if (!typeof(T).Name.Equals(dataHubDataModel.Type, StringComparison.OrdinalIgnoreCase))
                {
                    ignoredEvents++;

                    _ = TSEnvironment.DbLogger
                                     .LogEvent(TSLogCategories.Warning,
                                                TSEnvironment.ResMgr.GetString("sGetTE"),
                                                $"Ignoriere Terminalereignis. DataModel-Typ {dataHubDataModel.Type} nicht unterstützt.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                result.ToString(),
                                                stopwatch.ElapsedMilliseconds);
                    continue;
                }

                EventModel eventModel = null;

                try
                {
                    // A message whose identity token starts with the TService prefix is skipped
                    // and counted as both ignored and processed, so it never enters the event
                    // table.
                    if (dataHubDataModel.IdentityToken != null
                        && dataHubDataModel.IdentityToken
                                .StartsWith(DataHubSyncPresenceService.IdentityTokenFromTServicePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        ignoredEvents++;
                        successfulProcessedEvents++;

                        _ = TSEnvironment.DbLogger
                                        .LogEvent(TSLogCategories.Warning | TSLogCategories.OKMessage,
                                              TSEnvironment.ResMgr.GetString("sGetTE"),
                                              $"Ignoriere Terminalereignis wegen IdentityToken. DataModel-Typ '{dataHubDataModel.Type}' Sended '{dataHubDataModel.Sended}' IdentityToken '{dataHubDataModel.IdentityToken}' ",
                                              _Device.DeviceId);
                        continue;
                    }

                    // With a licence the payload is parsed into a typed event, and an unknown card
                    // falls back to a raw row kept for later re-parsing. Without a licence every
                    // message is stored raw.
                    if (isLicensed)
                    {
                        try
                        {
                            var dataHubTypedModel = DeserializeEvent<T>(dataHubDataModel.Data);
                            // The DataHub id is passed on so the built row can carry it as
                            // ExternalToken for later duplicate checks.
                            eventModel = CreateTerminalEventModelFromDataHubEventModel(dataHubTypedModel, dataHubDataModel.Id);
                        }
                        catch (IdCardNotFoundException)
                        {
                            eventModel = CreateUnparsedTerminalEventModelFromDataModel(dataHubDataModel);
                        }
                    }
                    else                // Unparsed
                    {
                        eventModel = CreateUnparsedTerminalEventModelFromDataModel(dataHubDataModel);
                    }

                    // The duplicate check runs after the model is built, so a duplicate still
                    // costs a parse. It compares the DataHub id with ExternalToken of stored rows,
                    // which raw rows and rows built by CreateTerminalEventModelFromBuchungModel
                    // both set.
                    if (_TerminalEventService.ExistsTEWithExternalToken(dataHubDataModel.Id.ToString()))
                    {
                        ignoredEvents++;
                        successfulProcessedEvents++;
                        _ = TSEnvironment.DbLogger
                                        .LogEvent(TSLogCategories.Warning | TSLogCategories.Debug | TSLogCategories.OKMessage,
                                              TSEnvironment.ResMgr.GetString("sGetTE"),
                                              $"Ignoriere Terminalereignis. DataModel-Id '{dataHubDataModel.Id}' already exists in Table TE",
                                              _Device.DeviceId);
                        continue;
                    }

                    // A null model means the subclass dropped the message, for example a
                    // BuchungModel whose ZEStandort parses as PresenceSourceType. It counts as
                    // processed and is not saved.
                    if (eventModel == null)
                    {
                        ignoredEvents++;
                        successfulProcessedEvents++;
                        continue;
                    }

                    // Only messages that are about to be saved reach the text log file.
                    LogTerminalEventToFile(dataHubDataModel);
                }
                catch (Exception ex_)
                {
                    // Any other exception during filtering or parsing counts as a parse error, but
                    // the message is still stored raw so nothing is lost. The error count alone
                    // makes the batch result Unsuccessful.
                    _ = TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Error,
                                  TSEnvironment.ResMgr.GetString("sGetTE"),
                                  $"Fehler beim parsen. DataHubereignis Id={dataHubDataModel.Id}. {ex_.ToString()}",
                                   _Device.DeviceId,
                                   _Device.Protocol.ToString(),
                                   TSGetTEResult.Unsuccessful.ToString(),
                                   stopwatch.ElapsedMilliseconds);
                    parseErrorCount++;

                    eventModel = CreateUnparsedTerminalEventModelFromDataModel(dataHubDataModel);
                }

                try
                {
                    // Add runs for every message not skipped above, including raw fallbacks. A
                    // failed save is counted and the loop continues with the next message.
                    _ = _TerminalEventService.Add(eventModel, PresenceSourceType.Undefined);
                    successfulProcessedEvents++;
                }
                catch (Exception ex_)
                {
                    saveErrorCount++;
                    _ = TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Error,
                                  TSEnvironment.ResMgr.GetString("sGetTE"),
                                  $"Fehler beim speichern. Terminalereignis DataHubereignis Id={dataHubDataModel.Id}. '{ex_}'",
                                   _Device.DeviceId,
                                   _Device.Protocol.ToString(),
                                   TSGetTEResult.Unsuccessful.ToString(),
                                   stopwatch.ElapsedMilliseconds);
                }

                // Runs even when the save failed, so an info event can update the HWDef state
                // without having been stored.
                CheckHWDefUpdateEvent(eventModel);
            }


            // Only one no-licence marker is added per batch, not one per message.
            if (!isLicensed)
            {
                _TerminalEventService.AddNoLicenceEventModel(_Device.DeviceId);
            }

            // Ignored messages do not affect the result; only parse and save errors do.
            if (parseErrorCount > 0 || saveErrorCount > 0)
            {
                result = TSGetTEResult.Unsuccessful;
            }
            else
            {
                result = TSGetTEResult.Successful;
            }

            _ = TSEnvironment.DbLogger
                    .LogEvent(TSLogCategories.Info,
                                  TSEnvironment.ResMgr.GetString("sGetTE"),
                                  $"Terminalereignisse verarbeitet. Gespeichert = {successfulProcessedEvents} Parsefehler = {parseErrorCount} Ignoriert = {ignoredEvents} Speichernfehler = {saveErrorCount}",
                                  _Device.DeviceId,
                                  _Device.Protocol.ToString(),
                                  result.ToString(),
                                  stopwatch.ElapsedMilliseconds);

            stopwatch.Stop();

            return result;
        }

        /// <summary>
        /// An Info event with subtype Infotext is treated as the terminal's confirmation of base
        /// data. Its event time becomes the HWDef completion time, and the state is marked
        /// successful. Errors are only logged, so the surrounding save loop continues.
        /// </summary>
        private void CheckHWDefUpdateEvent(EventModel terminalEventModel)
        {
            try
            {
                if (terminalEventModel != null
                    && terminalEventModel.TEventType == TService.TEventTypes.Info
                    && terminalEventModel.TESubType == TService.TESubTypes.Infotext)
                {
                    SetTerminalStateHWDefLastCompleteOk(terminalEventModel.TEventTime.DateTime);
                    UpdateTerminalState(TSSetToDeviceResult.Successful, string.Empty);
                }
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger
                            .LogEvent(TSLogCategories.Error,
                                        TSEnvironment.ResMgr.GetString("sGetTE"),
                                        $"CheckHWDefUpdateEvent: {ex_}",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString(),
                                        TSGetTEResult.Unsuccessful.ToString(),
                                        0);
            }
        }

        /// <summary>
        /// Each call triggers a full heartbeat fetch from all hubs. The Receive getters below each
        /// call it again, so reading the serial number and then the firmware version performs two
        /// fetches.
        /// </summary>
        public override bool ReceiveTerminalInfo()
        {
            return ReceiveHeartbeat() == TSSetToDeviceResult.Successful;
        }

        public override string ReceiveSerialNumber()
        {
            // The returned values come from State, which a heartbeat updates. Success can also
            // come from a recent earlier heartbeat, in which case the stored values are returned
            // unchanged.
            if (ReceiveTerminalInfo())
            {
                return State.SerialNumber;
            }
            return string.Empty;
        }
        public override string ReceiveFirmwareVersion()
        {
            if (ReceiveTerminalInfo())
            {
                return State.FirmwareVersion;
            }
            return string.Empty;
        }
        public override string ReceiveControllerType()
        {
            if (ReceiveTerminalInfo())
            {
                return State.ControllerType;
            }
            return string.Empty;
        }
        public override string ReceiveHost()
        {
            if (ReceiveTerminalInfo())
            {
                return State.Host;
            }
            return string.Empty;
        }

        public override int ReceiveTerminalEventCount()
        {
            if (ReceiveTerminalInfo())
            {
                return State.TerminalEventCount;
            }
            // -1 marks failure and keeps it distinct from a real count of 0.
            return -1;
        }

        /// <summary>
        /// Looks on every hub for a HeartbeatModel newer than the last accepted one, and copies its
        /// serial number, software version, type, host and event count into the terminal state. An
        /// exception on any hub leaves lastErrorMsg set. The final result is then Unsuccessful even
        /// if another hub delivered a heartbeat.
        /// </summary>
        private TSSetToDeviceResult ReceiveHeartbeat()
        {
            if (_Device == null)
            {
                throw new ArgumentNullException("_Device");
            }

            TSSetToDeviceResult result = TSSetToDeviceResult.Unsuccessful;
            string lastErrorMsg = string.Empty;

            bool heartbeatReceived = false;

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                                            TSEnvironment.ResMgr.GetString("sOpMode"),
                                            $"Empfangen der Terminalinfo ...",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());

            try
            {
                // These returns leave lastErrorMsg set, so the finally block reports Unsuccessful
                // through ReceiveHeartbeatFinally.
                if (!_DeviceAuthenticationV2Service.TryAuthenticate(_DataHubConnectionModel))
                {
                    lastErrorMsg = "Could not authenticate device";
                    return result;
                }

                var authPrincipalModel = _DataHubConnectionModel.AuthPrincipalModel;
                if (authPrincipalModel == null)
                {
                    lastErrorMsg = "Could not authenticate device.authPrincipalModel null";
                    return result;
                }

                var dataHubServices = _DataHubConnectionModel.DataHubServices;
                if (dataHubServices == null || dataHubServices.Length == 0)
                {
                    lastErrorMsg = "No DataHubs found";
                    return result;
                }

                var terminalSerialNumber = _DataHubConnectionModel.SerialNumber;
                // isLongTerm is passed as latestOnly, and the fixed lower bound makes the query
                // independent of stored state. Whether a heartbeat is new is decided by the
                // comparison in the loop below.
                bool isLongTerm = true;
                DateTimeOffset heartbeatTimestampMin = new DateTimeOffset(2021, 4, 1, 0, 0, 0, TimeSpan.Zero);

                TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Info,
                                                        TSEnvironment.ResMgr.GetString("sOpMode"),
                                                        $"Suche nach HeartbeatModel in DataHubs for Identity '{terminalSerialNumber}' ...",
                                                        _Device.DeviceId,
                                                        _Device.Protocol.ToString());

                foreach (var idmService in dataHubServices)
                {
                    try
                    {
                        var dataHubV2Client = _IdentityManagementClientFactoryService
                                                 .CreateDataHubV2Client(idmService.ConnectionUrl,
                                                                          authPrincipalModel.AuthToken,
                                                                          authPrincipalModel.IsJWT);

                        var dataHubDataModels = GetAllEventsFromDataHub<HeartbeatModel>(dataHubV2Client,
                                                                                     heartbeatTimestampMin,
                                                                                     authPrincipalModel.MandantToken,
                                                                                     terminalSerialNumber,
                                                                                     isLongTerm);

                        if (dataHubDataModels == null)
                        {
                            continue;
                        }

                        foreach (var dataHubDataModel in dataHubDataModels)
                        {
                            var compareValue = dataHubDataModel.Sended;
                            // LastGetOpModeOk is converted to UTC so it sits on the same clock as
                            // the Sended value it is compared with.
                            var saveValue = State.LastGetOpModeOk.ToUniversalTime();

                            // Each value is shifted by its own millisecond component and rebuilt
                            // from its Ticks with offset zero. For example, a Sended of
                            // 10:00:00.250 becomes 10:00:00.500 before the comparison.
                            var compareValueInTicks = new DateTimeOffset(compareValue.AddMilliseconds(compareValue.Millisecond).Ticks, TimeSpan.Zero);
                            var saveValueInTicks = new DateTimeOffset(saveValue.AddMilliseconds(saveValue.Millisecond).Ticks, TimeSpan.Zero);

                            // The first heartbeat in the returned order that is newer than the
                            // saved one is applied. State.LastGetOpModeOk then moves to it, so
                            // later hubs must deliver something newer still.
                            if (compareValueInTicks.CompareTo(saveValueInTicks) > 0)
                            {
                                HeartbeatModel model = JsonConvert.DeserializeObject<HeartbeatModel>(dataHubDataModel.Data);

                                SetTerminalStateSerialNumber(model.SerialNumber);
                                SetTerminalStateFirmwareVersion(model.SoftwareVersion);
                                SetTerminalStateControllerType(model.Type);
                                SetTerminalStateHost(model.Host);
                                // EventCount arrives as a string in Values. A missing or
                                // non-numeric entry leaves the stored count unchanged.
                                if (model.Values != null
                                        && model.Values.TryGetValue("EventCount", out string uploadEventCountStr)
                                        && Int32.TryParse(uploadEventCountStr, out int uploadEventCount))
                                    SetTerminalStateTerminalEventCount(uploadEventCount);

                                SetTerminalStateLastGetOpModeOk(compareValue);
                                heartbeatReceived = true;

                                // State is persisted as soon as one heartbeat has been applied,
                                // before the remaining hubs are queried.
                                SaveTerminalState();

                                TSEnvironment.DbLogger
                                                .LogEvent(TSLogCategories.Debug,
                                                                        TSEnvironment.ResMgr.GetString("sOpMode"),
                                                                        $"Neues HeartbeatModel von DataHub empfangen. DataModel '{compareValue:yyyyMMdd HH:mm:ss.fffffff}'",
                                                                        _Device.DeviceId,
                                                                        _Device.Protocol.ToString());
                                // Stops scanning this hub only; the outer loop still queries the
                                // remaining hubs.
                                break;
                            }
                        }
                    }
                    catch (Exception ex_)
                    {
                        lastErrorMsg = ex_.Message;

                        TSEnvironment.DbLogger
                                        .LogEvent(TSLogCategories.Error,
                                                                TSEnvironment.ResMgr.GetString("sOpMode"),
                                                                $"{ex_}",
                                                                _Device.DeviceId,
                                                                _Device.Protocol.ToString(),
                                                                result.ToString());
                    }
                }
            }
            catch (Exception ex_)
            {
                lastErrorMsg = ex_.Message;

                TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Error,
                                                        TSEnvironment.ResMgr.GetString("sOpMode"),
                                                        $"{ex_}",
                                                        _Device.DeviceId,
                                                        _Device.Protocol.ToString(),
                                                        result.ToString());
            }
            finally
            {
                // The helper, not the loop, decides the result. Successful can also mean no new
                // heartbeat arrived but the stored one is still recent.
                result = ReceiveHeartbeatFinally(lastErrorMsg, heartbeatReceived);

                if (result == TSSetToDeviceResult.Successful)
                {
                    TSLogCategories logCatSummary = (heartbeatReceived)
                                                        ? TSLogCategories.Info
                                                        : TSLogCategories.Debug;
                    TSEnvironment.DbLogger
                                .LogEvent(logCatSummary | TSLogCategories.OKMessage,
                                                TSEnvironment.ResMgr.GetString("sOpMode"),
                                                $"Terminalinfo empfangen.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                result.ToString(),
                                                0);

                }
                else
                {

                    TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sOpMode"),
                                                $"Beim Empfangen der Terminalinfo sind Fehler aufgetreten. Fehler = '{lastErrorMsg}'",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                result.ToString(),
                                                0);
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same priority as the event path: error text first, then a freshly applied
        /// heartbeat, then the 90-minute staleness check on the stored heartbeat. Example: no
        /// error, no new heartbeat and a last heartbeat 30 minutes ago gives Successful and only
        /// saves state. Exceptions here are logged, and Unsuccessful is returned.
        /// </summary>
        private TSSetToDeviceResult ReceiveHeartbeatFinally(string lastErrorMsg, bool heartbeatReceived)
        {
            TSSetToDeviceResult result = TSSetToDeviceResult.Unsuccessful;

            try
            {
                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    result = TSSetToDeviceResult.Unsuccessful;
                    UpdateTerminalState(result, lastErrorMsg);
                }
                else if (heartbeatReceived)
                {
                    result = TSSetToDeviceResult.Successful;
                    UpdateTerminalState(result, lastErrorMsg);
                }
                else
                {
                    string errHeartbeatMsg = CheckLastHeartbeat();

                    if (string.IsNullOrWhiteSpace(errHeartbeatMsg))
                    {
                        result = TSSetToDeviceResult.Successful;
                        SaveTerminalState();
                    }
                    else
                    {
                        lastErrorMsg = errHeartbeatMsg;

                        result = TSSetToDeviceResult.Unsuccessful;
                        UpdateTerminalState(result, lastErrorMsg);
                    }
                }
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Error,
                                                        TSEnvironment.ResMgr.GetString("sOpMode"),
                                                        $"ReceiveHeartbeatFinally: {ex_}",
                                                        _Device.DeviceId,
                                                        _Device.Protocol.ToString(),
                                                        null,
                                                        0);
            }
            return result;
        }
        #region Checks

        /// <summary>
        /// Returns an error text when the last accepted heartbeat is 90 minutes old or older, and
        /// null otherwise. At 12:00 the cut-off is 10:30, so a heartbeat at exactly 10:30 fails and
        /// one at 10:31 passes. Subclasses can override it.
        /// </summary>
        protected virtual string CheckLastHeartbeat()
        {
            int lastHeartbeatLimitMinutes = 90;
            var maxHeartbeatTime = DateTime.Now.AddMinutes(-lastHeartbeatLimitMinutes);

            if (maxHeartbeatTime.CompareTo(State.LastGetOpModeOk) >= 0)
            {
                return $"Letztes Heartbeat {State.LastGetOpModeOk}";
            }
            return null;
        }

        /// <summary>
        /// Fehlermeldung wenn seit dem Limit kein Event eingelesen wurde.
        /// </summary>
        /// <returns></returns>
        private string CheckLastReceivedEvent(DateTimeOffset lastSendedEventUtcOverall)
        {
            // 4320 minutes is 72 hours, so an event counts as overdue after three days.
            int lastReceivedEventLimitMinutes = 4320;
            var maxEventReceivedUtc = DateTimeOffset.UtcNow.AddMinutes(-lastReceivedEventLimitMinutes);

            if (maxEventReceivedUtc.CompareTo(lastSendedEventUtcOverall) >= 0)
            {
                // MinValue means no checkpoint was ever stored for any hub, which is reported as
                // no events rather than as a date.
                if (lastSendedEventUtcOverall.CompareTo(DateTimeOffset.MinValue) == 0)
                {
                    return $"Keine Events";
                }

                return string.Format("Letztes Event vom {0}",
                      lastSendedEventUtcOverall.ToLocalTime());
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Deserializes only when dataModel.Type equals the class name of T, ignoring case. A
        /// mismatch or a JSON error is logged and default(T) is returned, so callers get null for
        /// reference types instead of an exception.
        /// </summary>
        protected T DeserializeJsonData<T>(DataModel dataModel)
        {
            if (dataModel == null)
            {
                throw new ArgumentNullException("dataModel");
            }

            try
            {
                if (typeof(T).Name.Equals(dataModel.Type, StringComparison.OrdinalIgnoreCase))
                {
                    return JsonConvert.DeserializeObject<T>(dataModel.Data, _JsonSerializerSetting);
                }
                _ = TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                TSEnvironment.ResMgr.GetString("sError"),
                                $"JSON.Deserialize DataStoreId '{dataModel.Id}' DataModel.Type-Expected: '{typeof(T).Name}' Found: '{dataModel.Type}'",
                                _Device.DeviceId,
                                _Device.Protocol.ToString());
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger
                            .LogEvent(TSLogCategories.Exception,
                                        TSEnvironment.ResMgr.GetString("sException"),
                                        $"JSON.Deserialize DataStoreId '{dataModel.Id}': {ex_}",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());
            }
            return default;
        }

        /// <summary>
        /// Versucht die DataHub-Buchung zu deserialisieren und in eine EventModel umzuwandeln.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="unparsedEventModel"></param>
        /// <returns></returns>
        protected EventModel TryParseUnparsedTerminalEventModel<T>(EventModel unparsedEventModel)
        {
            // UnparsedTE holds the DataModel JSON written by
            // CreateUnparsedTerminalEventModelFromDataModel. Its Data field is then parsed as T.
            if (string.IsNullOrWhiteSpace(unparsedEventModel?.UnparsedTE))
            {
                return null;
            }

            DataModel unparsedDataModel = TerminalAdapter.DeSerializeJsonToAdapterEvent<DataModel>(unparsedEventModel.UnparsedTE);
            if (string.IsNullOrWhiteSpace(unparsedDataModel?.Data))
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                            TSEnvironment.ResMgr.GetString("sParseTE"),
                                                            $"Deserialisierung DataModel fehlgeschlagen. Terminalereignis TEventId={unparsedEventModel.TEventId}.",
                                                            _Device.DeviceId,
                                                            _Device.Protocol.ToString());
                return null;
            }


            T dataHubTypedEvent = DeserializeEvent<T>(unparsedDataModel.Data);
            if (dataHubTypedEvent != null)
            {
                try
                {
                    // null is passed as the DataHub id here. The row to be edited is identified by
                    // the TEventId copied just below.
                    var terminalEventModel = CreateTerminalEventModelFromDataHubEventModel(dataHubTypedEvent, null);
                    if (terminalEventModel != null)
                    {
                        terminalEventModel.TEventId = unparsedEventModel.TEventId; //für Edit
                        terminalEventModel.TEGetTime = unparsedEventModel.TEGetTime; //für Edit
                    }
                    return terminalEventModel;
                }
                catch (IdCardNotFoundException) { }
                return null;
            }
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                                TSEnvironment.ResMgr.GetString("sParseTE"),
                                                                $"Deserialisierung fehlgeschlagen. Terminalereignis TEventId={unparsedEventModel.TEventId}.",
                                                                _Device.DeviceId,
                                                                _Device.Protocol.ToString());
            return null;
        }

        /// <summary>
        /// Eight booking types map one to one onto event types; any other value gives Unknown.
        /// </summary>
        protected TEventTypes MapBuchungsTypeToTerminalEventType(BuchungsTypeEnum buchungsType)
        {
            TEventTypes result = TEventTypes.Unknown;

            switch (buchungsType)
            {
                case BuchungsTypeEnum.Kommen:
                    {
                        result = TEventTypes.Come;
                        break;
                    }
                case BuchungsTypeEnum.Gehen:
                    {
                        result = TEventTypes.Go;
                        break;
                    }
                case BuchungsTypeEnum.Fehlgrund:
                    {
                        result = TEventTypes.FaultReason;
                        break;
                    }
                case BuchungsTypeEnum.Pause:
                    {
                        result = TEventTypes.Pause;
                        break;
                    }
                case BuchungsTypeEnum.Pausenende:
                    {
                        result = TEventTypes.EndPause;
                        break;
                    }
                case BuchungsTypeEnum.ProjektStart:
                    {
                        result = TEventTypes.ProjectStart;
                        break;
                    }
                case BuchungsTypeEnum.ProjektWechsel:
                    {
                        result = TEventTypes.ProjectChange;
                        break;
                    }
                case BuchungsTypeEnum.ProjektStop:
                    {
                        result = TEventTypes.ProjectStop;
                        break;
                    }
                default:
                    break;
            }

            return result;
        }


        /// <summary>
        /// Legt den Fehlgrund in PAR_FG ab.
        /// </summary>
        /// <param name="buchungModel"></param>
        /// <param name="terminalEventModel"></param>
        protected void SetTerminalEventFehlgrundByBuchungsType(RENBETIX.Extensions.ZW.Abstracts.Models.BuchungModel buchungModel, EventModel terminalEventModel)
        {
            if (buchungModel == null)
            {
                throw new ArgumentNullException("buchungModel");
            }
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException("terminalEventModel");
            }

            // Pause and Pausenende with a fault reason become Go and Come events carrying that
            // reason. Without a reason they keep their pause event types. Kommen and Gehen always
            // get TEParFG assigned, which may be null, and other booking types are left untouched.
            switch (buchungModel.Typ)
            {
                case BuchungsTypeEnum.Pausenende:
                    string endPauseFehlgrund = GetFehlgrundValue(buchungModel, terminalEventModel);
                    if (endPauseFehlgrund != null)
                    {
                        terminalEventModel.TEParFG = endPauseFehlgrund;
                        terminalEventModel.TEventType = TEventTypes.Come;
                        break;
                    }
                    break;
                case BuchungsTypeEnum.Pause:
                    string pauseFehlgrund = GetFehlgrundValue(buchungModel, terminalEventModel);
                    if (pauseFehlgrund != null)
                    {
                        terminalEventModel.TEParFG = pauseFehlgrund;
                        terminalEventModel.TEventType = TEventTypes.Go;
                        break;
                    }
                    break;
                case BuchungsTypeEnum.Kommen:
                    terminalEventModel.TEParFG = GetFehlgrundValue(buchungModel, terminalEventModel);
                    break;
                case BuchungsTypeEnum.Gehen:
                    terminalEventModel.TEParFG = GetFehlgrundValue(buchungModel, terminalEventModel);
                    break;
            }

        }
        /// <summary>
        /// Liest den Fehlgrund aus den Eingabeschritten oder den BuchungValues der Buchung.
        /// Dazu muss für das Terminal eine Fehlgrund-Liste konfiguriert sein.
        /// </summary>
        /// <param name="buchungModel"></param>
        /// <returns></returns>
        private string GetFehlgrundValue(RENBETIX.Extensions.ZW.Abstracts.Models.BuchungModel buchungModel, RENBETIX.TService.BusinessLayer.Interface.TerminalEventModel terminalEventModel)
        {
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException("terminalEventModel");
            }
            if (buchungModel == null)
            {
                throw new ArgumentNullException("buchungModel");
            }

            // With neither source present no reason can exist, so the select list is not even
            // loaded.
            if (buchungModel.Eingabeschritte == null && buchungModel.Values == null)
            {
                _ = TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Warning,
                                            TSEnvironment.ResMgr.GetString("sParseTE"),
                                            $"GetFehlgrundValue. Keine BuchungValues/Eingabeschritte in Event. CardCode='{terminalEventModel.CardCode}'",
                                            _Device.DeviceId,
                                            _Device.Protocol.ToString());
                return null;
            }

            // The name of the device's fault-reason select list is the key looked up in the
            // booking. For example, a list named Fehlgruende is searched for under the key
            // Fehlgruende.
            var fehlgrundSelectList = GetSelectListFehlgrund(terminalEventModel);
            var fehlgrundSelectListName = fehlgrundSelectList?.Name;
            if (string.IsNullOrWhiteSpace(fehlgrundSelectListName))
            {
                TSEnvironment.DbLogger
                        .LogEvent(TSLogCategories.Warning,
                                    TSEnvironment.ResMgr.GetString("sParseTE"),
                                    $"GetFehlgrundValue. SelectListModel null or Name empty. CardCode='{terminalEventModel.CardCode}'",
                                    _Device.DeviceId,
                                    _Device.Protocol.ToString());
                return null;
            }

            // Eingabeschritte take precedence over Values. A step whose key equals the list name,
            // ignoring case, is used even if Values has the key too; Values is consulted only when
            // no such step exists.
            var eingabeschritt = buchungModel.Eingabeschritte?.FirstOrDefault(e => e.Key.Equals(fehlgrundSelectListName, StringComparison.OrdinalIgnoreCase));
            string keyValue;
            if (eingabeschritt != null)
            {
                keyValue = eingabeschritt.Value;
            }
            else if (buchungModel.Values == null || !buchungModel.Values.TryGetValue(fehlgrundSelectListName, out keyValue))
            {
                TSEnvironment.DbLogger
                            .LogEvent(TSLogCategories.Warning,
                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                        $"GetFehlgrundValue. Key '{fehlgrundSelectListName}' nicht in BuchungValues vorhanden. CardCode='{terminalEventModel.CardCode}'",
                                         _Device.DeviceId,
                                          _Device.Protocol.ToString());
                return null;
            }

            if (string.IsNullOrWhiteSpace(keyValue))
            {
                TSEnvironment.DbLogger
                             .LogEvent(TSLogCategories.Warning,
                                     TSEnvironment.ResMgr.GetString("sParseTE"),
                                     $"GetFehlgrundValue. FehlgrundValue leer in Event gefunden. CardCode='{terminalEventModel.CardCode}'",
                                     _Device.DeviceId,
                                     _Device.Protocol.ToString());
                return null;
            }

            TSEnvironment.DbLogger
                         .LogEvent(TSLogCategories.Warning,
                                     TSEnvironment.ResMgr.GetString("sParseTE"),
                                     $"GetFehlgrundValue. Fehlgrund-Value '{keyValue}' gefunden. CardCode='{terminalEventModel.CardCode}'",
                                     _Device.DeviceId,
                                     _Device.Protocol.ToString());

            return keyValue;

        }


        private RENBETIX.TService.BusinessLayer.Interface.SelectListModel GetSelectListFehlgrund(RENBETIX.TService.BusinessLayer.Interface.TerminalEventModel terminalEventModel)
        {
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException("terminalEventModel");
            }

            // RefIdFGSelectList is optional on the device. Without it no booking on this terminal
            // can yield a fault reason.
            if (!_Device.RefIdFGSelectList.HasValue)
            {
                TSEnvironment.DbLogger
                         .LogEvent(TSLogCategories.Warning,
                                     TSEnvironment.ResMgr.GetString("sParseTE"),
                                     $"GetSelectListFehlgrund. Keine Fehlgruende fuer Terminal definiert. CardCode='{terminalEventModel.CardCode}'",
                                     _Device.DeviceId,
                                     _Device.Protocol.ToString());
                return null;
            }

            var fehlgrundSelectList = _SelectListService.Get(_Device.RefIdFGSelectList.Value);
            if (fehlgrundSelectList == null)
            {
                TSEnvironment.DbLogger
                             .LogEvent(TSLogCategories.Warning,
                                         TSEnvironment.ResMgr.GetString("sParseTE"),
                                         $"GetSelectListFehlgrund. Fehlgrundliste '{_Device.RefIdFGSelectList.Value.ToString()}' nicht gefunden. CardCode='{terminalEventModel.CardCode}'",
                                         _Device.DeviceId,
                                         _Device.Protocol.ToString());
                return null;
            }

            return fehlgrundSelectList;
        }

        /// <summary>
        /// Versucht Ausweis mit PersonToken, mit IdentmediumToken, mit Pin aus ScanCode zu finden.
        /// </summary>
        protected RENBETIX.TService.BusinessLayer.Interface.IdCardModel FindIdCard(string personToken, string identmediumKey, bool noWarning, out bool wasIdentiedByPin)
        {
            RENBETIX.TService.BusinessLayer.Interface.IdCardModel idCard = null;
            wasIdentiedByPin = false;
            // Lookup order: all cards for the person token (first taken), then the person token as
            // a card code, then the identmedium key as a card code, and last the identmedium key
            // as a PIN. The first match ends the search, and blank inputs skip their steps. Only
            // the PIN step sets wasIdentiedByPin.
            if (!string.IsNullOrWhiteSpace(personToken))
            {
                idCard = _IdCardService.GetAllForPersonToken(personToken).FirstOrDefault();
                if (idCard == null)
                {
                    idCard = _IdCardService.Get(personToken, noWarning);
                }
            }
            if (idCard != null)
            {
                return idCard;
            }

            if (!string.IsNullOrWhiteSpace(identmediumKey))
            {
                idCard = _IdCardService.Get(identmediumKey, noWarning);
                if (idCard == null)
                {
                    idCard = _IdCardService.GetByPin(identmediumKey, true);
                    wasIdentiedByPin = idCard != null;
                }
            }

            return idCard;
        }

        protected EventModel CreateTerminalEventModelFromBuchungModel(RENBETIX.Extensions.ZW.Abstracts.Models.BuchungModel buchungModel, Guid? dataHubEventModelId)
        {
            // A ZEStandort that Enum.TryParse accepts, ignoring case, drops the booking by
            // returning null. Enum.TryParse also accepts numeric strings, so a value such as 1
            // drops it too.
            if (!string.IsNullOrWhiteSpace(buchungModel.ZEStandort))
            {
                PresenceSourceType tEStandort;
                if (Enum.TryParse(buchungModel.ZEStandort, true, out tEStandort))
                {
                    var exIdentMsg = dataHubEventModelId.HasValue
                                    ? $"DataModel-Id '{dataHubEventModelId.Value}'"
                                    : string.Empty;
                    _ = TSEnvironment.DbLogger
                                     .LogEvent(TSLogCategories.Warning,
                                                TSEnvironment.ResMgr.GetString("sParseTE"),
                                                $"Ignoriere Terminalereignis. {exIdentMsg} DataModel-Typ 'BuchungModel' PresenceSourceType = '{buchungModel.ZEStandort}'",
                                                 _Device.DeviceId,
                                                 _Device.Protocol.ToString());
                    return null;
                }
            }

            var idCard = FindIdCard(buchungModel.PersonToken,
                                    buchungModel.IdentmediumToken,
                                    true,
                                    out bool wasIdentiedByPin);
            // Without a matching card, the raw identmedium token is still used as the card code.
            // Only when that is blank as well is IdCardNotFoundException thrown, and callers turn
            // that into a raw event.
            var cardCode = (idCard == null) ? buchungModel.IdentmediumToken : idCard.CardCode;

            if (string.IsNullOrWhiteSpace(cardCode))
            {
                var exIdentMsg = dataHubEventModelId.HasValue
                                    ? $"DataModel-Id '{dataHubEventModelId.Value}'"
                                    : string.Empty;
                _ = TSEnvironment.DbLogger
                                 .LogEvent(TSLogCategories.Warning,
                                            TSEnvironment.ResMgr.GetString("sParseTE"),
                                            $"Ignoriere Terminalereignis. {exIdentMsg} DataModel-Typ 'BuchungModel' unbekannter PersonToken oder IdentmediumToken",
                                             _Device.DeviceId,
                                             _Device.Protocol.ToString());
                throw new IdCardNotFoundException();
            }

            // A latitude or longitude of exactly 0 is treated as not sent and stored as null.
            var result = new EventModel()
            {
                CardCode = cardCode,
                Pin = idCard?.Pin,

                TEventType = MapBuchungsTypeToTerminalEventType(buchungModel.Typ),
                TEventTime = ParseBuchungModelEventTime(buchungModel),
                TEGetTime = DateTime.Now,
                TEParseTime = DateTime.Now,
                TEStorageState = TEStorageStates.Complete,

                RefDeviceId = _Device.DeviceId,

                Latitude = (buchungModel.Latitude == 0) ? (double?)null : buchungModel.Latitude,
                Longitude = (buchungModel.Longitude == 0) ? (double?)null : buchungModel.Longitude,

                ExternalToken = (dataHubEventModelId.HasValue) ? dataHubEventModelId.Value.ToString() : null
            };
            // The fault reason is applied first because it may replace the TEventType set above.
            // Extended values are filled afterwards from the same booking.
            SetTerminalEventFehlgrundByBuchungsType(buchungModel, result);
            SetTerminalEventExtended(buchungModel, result);

            return result;
        }

        /// <summary>
        /// Ermittelt den Zeitstempel der Buchung. Die Millisekunden werden gekappt, wenn Sekunden für das Terminal nicht aktiviert sind.
        /// </summary>
        /// <param name="buchungModel"></param>
        /// <returns></returns>
        private DateTimeOffset ParseBuchungModelEventTime(RENBETIX.Extensions.ZW.Abstracts.Models.BuchungModel buchungModel)
        {
            if (buchungModel == null)
            {
                throw new ArgumentNullException("buchungModel");
            }

            // A device without the flag counts as having seconds disabled, so the parse is asked
            // to cut the time down.
            bool secondsEnabled = _Device.TerminalEventSecondsEnabled.GetValueOrDefault(false);
            return BuchungModelService.ParseZeitstempel(buchungModel, !secondsEnabled);
        }

        private string GetTEColumnMappingV2(string eingabeKeyName)
        {
            if (string.IsNullOrWhiteSpace(eingabeKeyName))
            {
                return null;
            }

            // The table is loaded on every call. When it is empty, four built-in keys map to
            // Extended1, Extended3, Extended4 and Extended5. Once any row is configured, these
            // built-in defaults are no longer used.
            var mappingTEExtendedModels = _MappingTEExtendedService.GetAll();
            if (mappingTEExtendedModels == null || mappingTEExtendedModels.Length == 0)
            {
                if (eingabeKeyName.Equals("Projekte", StringComparison.OrdinalIgnoreCase))
                {
                    return "Extended1";
                }

                if (eingabeKeyName.Equals("Auftragsnummern", StringComparison.OrdinalIgnoreCase))
                {
                    return "Extended3";
                }

                if (eingabeKeyName.Equals("Arbeitsgaenge", StringComparison.OrdinalIgnoreCase))
                {
                    return "Extended4";
                }

                if (eingabeKeyName.Equals("Kostenstellen", StringComparison.OrdinalIgnoreCase))
                {
                    return "Extended5";
                }

                return null;
            }

            // A row for this device wins, and rows with DeviceId 0 act as the fallback for all
            // devices. Example: device 7 with rows (7, Projekte) and (0, Projekte) uses the column
            // from the device 7 row.
            var mappingConfig = mappingTEExtendedModels
                                    .FirstOrDefault(m => m.DeviceId == _Device.DeviceId
                                                        && m.SourceKeyName.Equals(eingabeKeyName, StringComparison.OrdinalIgnoreCase));
            if (mappingConfig != null)
            {
                return mappingConfig.DestinationTEColumnName;
            }

            mappingConfig = mappingTEExtendedModels
                                .FirstOrDefault(m => m.DeviceId == 0
                                                        && m.SourceKeyName.Equals(eingabeKeyName, StringComparison.OrdinalIgnoreCase));
            if (mappingConfig != null)
            {
                return mappingConfig.DestinationTEColumnName;
            }

            return null;
        }

        /// <summary>
        /// Compares a profile with the newest profile message on the hubs for the given identity.
        /// It returns false when no message exists, when the message cannot be read, or on any
        /// exception, so a failed check looks the same as a difference.
        /// </summary>
        protected bool EqualsZeiterfassungsprofilprofilWithLastSended(ZeiterfassungsprofilModel zeiterfassungsprofilModel, string identityToken)
        {
            if (zeiterfassungsprofilModel == null)
            {
                throw new ArgumentNullException("zeiterfassungsprofilModel");
            }
            if (string.IsNullOrWhiteSpace(identityToken))
            {
                throw new ArgumentNullException("identityToken");
            }


            try
            {
                var dataHubDataModel = GetLatestMessageFromDataHub<ZeiterfassungsprofilModel>(identityToken);
                if (dataHubDataModel == null)
                {
                    return false;
                }

                var latestZeiterfassungsprofil = DeserializeJsonData<ZeiterfassungsprofilModel>(dataHubDataModel);
                return ProfilService.EqualsZeiterfassungsprofil(zeiterfassungsprofilModel, latestZeiterfassungsprofil);
            }
            catch (Exception ex_)
            {
                TSEnvironment.DbLogger
                             .LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sException"),
                                                $"EqualsZeiterfassungsprofilprofilWithLastSended: {ex_}",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
            }

            return false;
        }

        private void SetTerminalEventExtended(RENBETIX.Extensions.ZW.Abstracts.Models.BuchungModel buchungModel, EventModel terminalEventModel)
        {
            if (buchungModel == null)
            {
                throw new ArgumentNullException("buchungModel");
            }
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException("terminalEventModel");
            }

            // Non-empty Eingabeschritte are used on their own, and each step with a non-blank key
            // is mapped. Values is read only when there are no steps, and then only for keys named
            // like the device's select lists. A failure on one key is logged without stopping the
            // others.
            if (buchungModel.Eingabeschritte != null && buchungModel.Eingabeschritte.Count > 0)
            {
                foreach (var eingabeschritt in buchungModel.Eingabeschritte)
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(eingabeschritt.Key))
                        {
                            continue;
                        }

                        AddExtendedValueToTerminalEventModel(terminalEventModel, eingabeschritt.Key, eingabeschritt.Value);
                    }
                    catch (Exception ex_)
                    {
                        TSEnvironment.DbLogger
                             .LogEvent(TSLogCategories.Error,
                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                        $"SetTerminalEventExtended. Eingabeschritte parsen CardCode='{terminalEventModel.CardCode}' {ex_}",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());
                    }
                }
            }
            else if (buchungModel.Values != null)
            {
                // If GetAllForTerminal returns null, nothing is added from Values.
                var selectListsForDevice = _SelectListService.GetAllForTerminal(_Device.DeviceId);
                if (selectListsForDevice != null)
                {
                    foreach (var selectList in selectListsForDevice)
                    {
                        try
                        {

                            // A list with no entry in the booking is skipped with a warning, not
                            // stored as an empty value.
                            if (!buchungModel.Values.TryGetValue(selectList.Name, out string eingabeValue))
                            {
                                TSEnvironment.DbLogger
                                             .LogEvent(TSLogCategories.Warning,
                                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                                        $"SetTerminalEventExtended. Key '{selectList.Name}' nicht in BuchungValues vorhanden. CardCode='{terminalEventModel.CardCode}'",
                                                        _Device.DeviceId,
                                                        _Device.Protocol.ToString());
                                continue;
                            }

                            AddExtendedValueToTerminalEventModel(terminalEventModel, selectList.Name, eingabeValue);
                        }
                        catch (Exception ex_)
                        {
                            TSEnvironment.DbLogger
                             .LogEvent(TSLogCategories.Error,
                                        TSEnvironment.ResMgr.GetString("sParseTE"),
                                        $"SetTerminalEventExtended. SelectList '{selectList.Name}' CardCode='{terminalEventModel.CardCode}' {ex_}",
                                        _Device.DeviceId,
                                        _Device.Protocol.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A mapped key is written by reflection into the event property named by the mapping,
        /// matched as a public instance property ignoring case, and then nothing goes to
        /// ExtendedValues. Unmapped keys, or mappings whose property does not exist, are appended
        /// to ExtendedValues as name and value. SetValue passes a string, so a non-string target
        /// property throws into SetTerminalEventExtended's catch.
        /// </summary>
        private void AddExtendedValueToTerminalEventModel(EventModel terminalEventModel, string eingabeKeyName, string eingabeValue)
        {
            if (terminalEventModel == null)
            {
                throw new ArgumentNullException("terminalEventModel");
            }

            if (string.IsNullOrWhiteSpace(eingabeKeyName))
            {
                throw new ArgumentNullException("eingabeKeyName");
            }

            // Example: the key Projekte with an empty mapping table resolves to Extended1, so the
            // value lands in that property.
            var TEColumnMapping = GetTEColumnMappingV2(eingabeKeyName);
            if (!string.IsNullOrWhiteSpace(TEColumnMapping))
            {
                PropertyInfo property = terminalEventModel
                                              .GetType()
                                              .GetProperty(TEColumnMapping, BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Instance);
                if (property != null)
                {
                    property.SetValue(terminalEventModel, eingabeValue);
                    return;
                }
                else
                {
                    TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Error,
                                           TSEnvironment.ResMgr.GetString("sParseTE"),
                                           $"AddExtendedValueToTerminalEventModel. Mapping TEExtended-Column '{TEColumnMapping}' failed for Eingabe-Key '{eingabeKeyName}'. CardCode='{terminalEventModel.CardCode}'",
                                           _Device.DeviceId,
                                           _Device.Protocol.ToString());
                }
            }
            else
            {
                TSEnvironment.DbLogger
                                .LogEvent(TSLogCategories.Warning,
                                           TSEnvironment.ResMgr.GetString("sParseTE"),
                                           $"AddExtendedValueToTerminalEventModel. No Mapping TEExtended-Column found for Eingabe-Key '{eingabeKeyName}'. CardCode='{terminalEventModel.CardCode}'",
                                           _Device.DeviceId,
                                           _Device.Protocol.ToString());
            }

            // The list is created only when needed, so events without unmapped values keep
            // ExtendedValues null.
            if (terminalEventModel.ExtendedValues == null)
            {
                terminalEventModel.ExtendedValues = new List<ExtendedValueModel>();
            }
            ExtendedValueModel valueModel = new ExtendedValueModel()
            {
                FieldName = eingabeKeyName,
                FieldValue = eingabeValue
            };
            terminalEventModel.ExtendedValues.Add(valueModel);
        }

        /// <summary>
        /// A DivideByZeroException from the serializer is logged as a warning, and the same
        /// deserialization is tried once more. If the retry throws, that exception reaches the
        /// caller. Other exceptions are not caught here.
        /// </summary>
        protected T DeserializeEvent<T>(string data)
        {
            T result = default;
            try
            {
                result = JsonConvert.DeserializeObject<T>(data, _JsonSerializerSetting);
            }
            catch (DivideByZeroException ex_)
            {
                _ = TSEnvironment.DbLogger.LogEvent(TSLogCategories.Warning,
                            TSEnvironment.ResMgr.GetString("sParseTE"),
                            ex_.ToString(),
                            _Device.DeviceId,
                            _Device.Protocol.ToString());

                result = JsonConvert.DeserializeObject<T>(data, _JsonSerializerSetting);

                _ = TSEnvironment.DbLogger.LogEvent(TSLogCategories.Debug,
                            TSEnvironment.ResMgr.GetString("sParseTE"),
                            $"DeserializeObject. Wiederholung erfolgreich",
                            _Device.DeviceId,
                            _Device.Protocol.ToString());
            }

            return result;
        }

        #endregion

        #endregion
    }
}
