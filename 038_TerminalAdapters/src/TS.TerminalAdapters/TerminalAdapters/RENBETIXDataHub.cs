/*
 * Adapts a data hub terminal whose events arrive as BuchungModel. It schedules work only for
 * fetching and parsing events, and passes that model type to the generic receive and parse logic
 * of DataHubTerminalAdapter. The subset factories for hardware definitions, ID cards and operating
 * mode return empty arrays, and the device info methods return fixed placeholder values. Sending
 * base data is reported as not supported. Any data model type other than BuchungModel is logged
 * and skipped when events are converted.
 */
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.TerminalLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;
using TService;
using TSEnvironment = RENBETIX.TService.BusinessLayer.Service.TSEnvironment;

namespace TS.TerminalAdapters.TerminalAdapters
{
    public class RENBETIXDataHub : DataHubTerminalAdapter
    {
        public RENBETIXDataHub(IIdCardService idCardService, ITerminalService terminalService, ITerminalEventService terminalEventService, TerminalModel terminalModel, IIdentityManagementClientFactoryService identityManagementClientFactoryService, IAuthenticationService authenticationLocalClientService, ISelectListService selectListService, IMappingTEExtendedService selectListTEMappingService, IDeviceAuthenticationV2Service deviceAuthenticationV2Service, IDataHubConnectionService dataHubConnectionService) : base(idCardService, terminalService, terminalEventService, terminalModel, identityManagementClientFactoryService, authenticationLocalClientService, selectListService, selectListTEMappingService, deviceAuthenticationV2Service, dataHubConnectionService)
        {
        }
        /// <summary>
        /// Produces at most one ReceiveTEFromDevice subset, and only when the GetDataHubEvents flag
        /// is set; other flags are ignored. The message data carries the device id and that flag's
        /// numeric value: device 7 gives "DeviceID=7;GetTEFromDeviceActions=" followed by that
        /// number and a semicolon.
        /// </summary>
        public override TSSubSet[] CreateSubSetsGetTEFromDevice(TSGetTEFromDeviceActions fromDeviceActions, int priority)
        {
            List<TSSubSet> lTSSubSetList = new List<TSSubSet>();
            if (fromDeviceActions.HasFlag(TSGetTEFromDeviceActions.GetDataHubEvents))
            {
                string lMsgData = String.Format("DeviceID={0};GetTEFromDeviceActions={1};", _Device.DeviceId, (int)TSGetTEFromDeviceActions.GetDataHubEvents);
                lTSSubSetList.Add(new TSSubSet(TSAppReqCmds.ReceiveTEFromDevice, lMsgData, priority));
            }

            // If no supported flag was given, an error is logged and an empty array is returned.
            // The debug count below is logged either way.
            if (lTSSubSetList.Count == 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sGetTE"), String.Format("GetTEFromDeviceActions = '{0}' vom Gerät nicht unterstützt.", fromDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatDebug, TSEnvironment.ResMgr.GetString("sGetTE"), String.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' GetTEFromDeviceActions = '{2}'", lTSSubSetList.Count, TSAppReqCmds.ReceiveTEFromDevice, fromDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());
            return lTSSubSetList.ToArray();
        }

        /// <summary>
        /// Always returns exactly one ParseTE subset, whose message data holds only the device id,
        /// for example "DeviceID=7;".
        /// </summary>
        public override TSSubSet[] CreateSubSetsParseTE(int priority)
        {
            List<TSSubSet> lTSSubSetList = new List<TSSubSet>();
            string lMsgData = String.Format("DeviceID={0};", _Device.DeviceId, 1);
            lTSSubSetList.Add(new TSSubSet(TSAppReqCmds.ParseTE, lMsgData, priority));
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatDebug, TSEnvironment.ResMgr.GetString("sParseTE"), String.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' ParseTE", lTSSubSetList.Count, TSAppReqCmds.ParseTE), _Device.DeviceId, _Device.Protocol.ToString());
            return lTSSubSetList.ToArray();
        }

        /// <summary>
        /// Returns no subsets, so no hardware definition work is ever scheduled for this device.
        /// </summary>
        public override TSSubSet[] CreateSubSetsSetHardwareDefToDevice(TSSetHardwareDefToDeviceActions toDeviceActions, int priority)
        {
            return new TSSubSet[] { };
        }

        /// <summary>
        /// Likewise schedules no ID card transfers, whatever the mode.
        /// </summary>
        public override TSSubSet[] CreateSubSetsSetIdCardsToDevice(TSSetIDCardToDeviceModes toDeviceAction, int priority)
        {
            return new TSSubSet[] { };
        }

        public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions, int priority)
        {
            return new TSSubSet[] { };
        }

        /// <summary>
        /// Reports success without contacting the device. The Receive methods below likewise return
        /// fixed values: -1 for the count and empty strings for the texts.
        /// </summary>
        public override bool ReceiveTerminalInfo()
        {
            return true;
        }
        
        public override int ReceiveTerminalEventCount()
        {
            return -1;
        }
        
        public override string ReceiveSerialNumber()
        {
            return String.Empty;
        }

        public override string ReceiveFirmwareVersion()
        {
            return String.Empty;
        }

        public override string ReceiveControllerType()
        {
            return String.Empty;
        }

        public override string ReceiveHost()
        {
            return String.Empty;
        }

        /// <summary>
        /// Throws when no device is assigned, then runs the generic base receive with BuchungModel
        /// as the event type.
        /// </summary>
        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            if (_Device == null) throw new ArgumentNullException("_Device");
            return ReceiveTerminalEvents<BuchungModel>(forceAll);
        }

        /// <summary>
        /// Parsing of stored unparsed events is also fixed to BuchungModel.
        /// </summary>
        protected override TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
        {
            return TryParseUnparsedTerminalEventModel<BuchungModel>(unparsedEventModel);
        }

        /// <summary>
        /// Logs an info entry and reports NotSentNotSupported with an empty error text instead of
        /// sending anything.
        /// </summary>
        protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
        {
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatInfo, TSEnvironment.ResMgr.GetString("sSendBaseData"), "nicht unterstützt", _Device.DeviceId, _Device.Protocol.ToString());
            lastErrorMsg = string.Empty;
            return EnumSendMessageResultTypes.NotSentNotSupported;
        }

        /// <summary>
        /// Converts only when T is exactly BuchungModel. A null model throws. Any other type is
        /// logged as an error and yields null, so callers must expect null.
        /// </summary>
        protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T dataHubEventModel, Guid? dataModelId)
        {
            if (dataHubEventModel == null) throw new ArgumentNullException("dataHubEventModel");
            if (typeof(T) == typeof(BuchungModel))
            {
                // Casts the generic value to BuchungModel so the non-generic builder can take it
                // along with the optional model id.
                BuchungModel buchungModel = (BuchungModel)Convert.ChangeType(dataHubEventModel, typeof(BuchungModel));
                return CreateTerminalEventModelFromBuchungModel(buchungModel, dataModelId);
            }
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.tsCatError, TSEnvironment.ResMgr.GetString("sParseTE"), "Ignoriere Terminalereignis. DataModel-Typ '" + typeof(T).Name + "' nicht unterstützt.", _Device.DeviceId, _Device.Protocol.ToString());
            return null;
        }
    }
}
