/*
 * Adapter that reads booking events from a data hub and pushes time-recording profile base data
 * back to it. On the inbound side, the public and protected overrides fix the generic event type
 * to BuchungModel, and only that type is turned into a TerminalEventModel. On the outbound side,
 * SendBaseDataToDataHub picks a schema version and builds the profile through the profile service.
 * It skips the send when nothing changed, otherwise serializes and sends the profile, then
 * rewrites the ID card send states. All steps share the inherited _Device,
 * _DataHubConnectionModel, _State and _IdCardService, and card states are only touched after a
 * send succeeded.
 */
namespace TS.TerminalAdapters.TerminalAdapters
{
    using TService;
    using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
    using RENBETIX.Extensions.ZEProfil.XmlSchemas;
    using RENBETIX.Extensions.ZW.Abstracts.Models;
    using RENBETIX.TService.BusinessLayer.Interface;
    using RENBETIX.TService.BusinessLayer.Service;
    using RENBETIX.TService.ComponentDataHub.Interfaces;
    using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
    using RENBETIX.TService.Configuration;
    using RENBETIX.TService.TerminalLayer.Models;
    using RENBETIX.TService.TerminalLayer.Models.TSTerminal;
    using DataHub.Service.NSwag;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TS.TerminalAdapters.Interfaces.Enums;
    using TS.TerminalAdapters.Interfaces.Models;

    public class RENBETIXKaro : DataHubTerminalAdapter
    {

        #region Fields (1) 

        /// <summary>
        /// Builds the time-recording profile document sent as base data; the constructor guarantees
        /// it is never null.
        /// </summary>
        private readonly IZeiterfassungsprofilService _ZeiterfassungsprofilService;

        #endregion Fields 

        #region Constructors (1) 

        public RENBETIXKaro(IIdCardService idCardService
            , ITerminalService terminalService
            , ITerminalEventService terminalEventService
            , TerminalModel terminalModel
            , IZeiterfassungsprofilService zeiterfassungsprofilService
            , ISelectListService selectListService
            , IIdentityManagementClientFactoryService identityManagementClientFactoryService
            , IAuthenticationService authenticationLocalClientService
            , IMappingTEExtendedService selectListTEMappingService
            , IDeviceAuthenticationV2Service deviceAuthenticationV2Service
            , IDataHubConnectionService dataHubConnectionService
            ) : base(idCardService, terminalService, terminalEventService, terminalModel, identityManagementClientFactoryService, authenticationLocalClientService, selectListService, selectListTEMappingService, deviceAuthenticationV2Service, dataHubConnectionService)
        {
            // Failing here surfaces a missing dependency at construction instead of on the first
            // base-data send.
            _ZeiterfassungsprofilService = zeiterfassungsprofilService ?? throw new ArgumentNullException("zeiterfassungsprofilService");
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (2) 

        public override void Init()
        {
            base.Init();
        }

        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            // Pins the generic receive path to BuchungModel, so every data hub event this adapter
            // reads is treated as a booking.
            return ReceiveTerminalEvents<BuchungModel>(forceAll);
        }

        // Protected Methods (3) 

        protected override TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
        {
            // Uses the same BuchungModel type as receiving, so a stored unparsed event is retried
            // with the type it was first read as.
            return TryParseUnparsedTerminalEventModel<BuchungModel>(unparsedEventModel);
        }

        /// <summary>
        /// Turns one data hub model into a terminal event; an unsupported model type is logged and
        /// yields null rather than an exception.
        /// </summary>
        protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T dataHubEventModel, Guid? dataModelId)
        {
            if (dataHubEventModel == null)
            {
                throw new ArgumentNullException("dataHubEventModel");
            }

            // The check compares the exact type argument, so a T that merely derives from
            // BuchungModel falls through to the ignore branch.
            if (typeof(T) == typeof(BuchungModel))
            {
                // A generic T cannot be cast straight to BuchungModel, so the value goes through
                // Convert.ChangeType as object.
                var buchungModel = (BuchungModel)Convert.ChangeType(dataHubEventModel, typeof(BuchungModel));
                return CreateTerminalEventModelFromBuchungModel(buchungModel, dataModelId);
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.TELogIgnoreDetails, TSEnvironment.ResMgr.GetString("sParseTE"), "Ignoriere Terminalereignis. DataModel-Typ '" + typeof(T).Name + "' nicht unterstützt.", _Device.DeviceId, _Device.Protocol.ToString());
            return null;
        }

        /// <summary>
        /// Returns Error with lastErrorMsg set on failure, NotSentNoChanges when the profile equals
        /// the last one sent, and Success otherwise; lastErrorMsg is empty in the last two cases.
        /// </summary>
        protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
        {
            lastErrorMsg = string.Empty;

            // The serial number is required before any profile is built; without it the method
            // returns Error and does no further work.
            if (string.IsNullOrWhiteSpace(_DataHubConnectionModel.SerialNumber))
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sSendBaseData"), "Terminalseriennummer fehlt", _Device.DeviceId, _Device.Protocol.ToString());
                lastErrorMsg = "Terminalseriennummer fehlt";
                return EnumSendMessageResultTypes.Error;
            }
            
            try
            {
                // Resolved first because the profile service needs it; this call never throws and
                // falls back to a default version.
                var zEProfilSchemaVersion = GetZEProfilSchemaVersion();
                
                var zeiterfassungsprofilTSModel = _ZeiterfassungsprofilService.Get(_Device.DeviceId, _DataHubConnectionModel.MandantToken, zEProfilSchemaVersion, zEProfilSchemaVersion, TSEnvironment.IsEnabledSignZEProfil);
                // Both a null result and a result without a profile model count as a failed
                // generation.
                if (zeiterfassungsprofilTSModel?.ZeiterfassungsprofilModel == null)
                {
                    lastErrorMsg = "Generierung ZEProfil-Dokument fehlgeschlagen.";
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sSendBaseData"), "lastErrorMsg " + lastErrorMsg, _Device.DeviceId, _Device.Protocol.ToString());
                    return EnumSendMessageResultTypes.Error;
                }
                else
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), "ZeiterfassungsprofilTSModel erzeugt.", _Device.DeviceId, _Device.Protocol.ToString());
                }

                // An unchanged profile returns early, so nothing is sent, no log file is written
                // and the ID card states are left as they were.
                if (EqualsZeiterfassungsprofilprofilWithLastSended(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel, _Device.SerialNumber))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.TELogIgnoreDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), "Kein Senden notwendig. Keine Änderungen an Basisdaten seit dem letzten Senden.", _Device.DeviceId, _Device.Protocol.ToString(), TSSetToDeviceResult.NoError.ToString(), 0);
                    return EnumSendMessageResultTypes.NotSentNoChanges;
                }

                // The message Tag stays null, and the runtime type name of the profile model is
                // passed to SendMessagesToDataHub as a separate argument; the timestamp is the
                // profile's creation time.
                var serializedModel = JsonConvert.SerializeObject(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel);
                var tag = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.GetType().Name;

                var sendMessageModels = new List<DataHubSendMessagesDataModel>()
                {
                    new DataHubSendMessagesDataModel()
                    {
                        Data = serializedModel,
                        Tag = null,
                        TimeStamp = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.Created
                    }
                };

                // A non-blank return value is the error text and means the send failed; the log
                // file and card states are then left unchanged.
                lastErrorMsg = SendMessagesToDataHub(sendMessageModels, tag, _Device.SerialNumber);
                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    return EnumSendMessageResultTypes.Error;
                }

                // Ablage für spätere Analysezwecke im Log-Verzeichnis
                WriteToLogFile(zeiterfassungsprofilTSModel.DokumentBuffer, EnumSendLogFilenameType.OwnDataHubZEProfil);
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), "ZeiterfassungsprofilTSModel gesendet.", _Device.DeviceId, _Device.Protocol.ToString(), TSSetToDeviceResult.NoError.ToString(), 0);

                // All card states for this terminal are reset first, so cards missing from the
                // sent profile stay in the reset state while those in it are marked as sent below.
                _IdCardService.ResetAllIdCardStatesForTerminal(_Device.DeviceId);

                // If the profile has no employee section, null is passed and the helper only logs
                // that nothing was updated.
                UpdateIdCardStatesLastSendSuccessful(zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter);

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.TELogIgnoreDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), 
                    $"Basisdaten erfolgreich gesendet. Personen={zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter?.Count} Identity='{_Device.SerialNumber}' MandantToken='{_DataHubConnectionModel.MandantToken}'", _Device.DeviceId, _Device.Protocol.ToString(), TSSetToDeviceResult.NoError.ToString(), 0);
                return EnumSendMessageResultTypes.Success;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends as Error with the exception message as
                // lastErrorMsg.
                lastErrorMsg = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Exceptions, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"{ex}");
            }

            return EnumSendMessageResultTypes.Error;
        }

        #endregion Methods 

        #region Utils (3) 

        /// <summary>
        /// The order of lookup is the per-serial terminal setting, then a mapping from the firmware
        /// version, then the default. For example, a setting value that is not in the known list
        /// throws. The catch then logs it and returns the default without trying the firmware
        /// mapping. A blank setting with unknown firmware also returns the default.
        /// </summary>
        private Version GetZEProfilSchemaVersion()
        {
            try
            {
                var schemaVersionValue = TerminalSettings.GetZeiterfassungsprofilSchemaVersion(_Device?.SerialNumber);
                if (!string.IsNullOrWhiteSpace(schemaVersionValue))
                {
                    // The configured value must match a known schema version string exactly; there
                    // is no trimming or version-number comparison.
                    var schemaVersion = Consts.GetAllXsdZEProfilSchemaVersionen().FirstOrDefault(v => v == schemaVersionValue);
                    if (schemaVersion == null)
                    {
                        throw new Exception($"Invalid ZeiterfassungsprofilSchemaVersion '{schemaVersionValue}'");
                    }

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"Using ZeiterfassungsprofilSchemaVersion '{schemaVersionValue}' for SerialNumber '{_Device.SerialNumber}'.", _Device.DeviceId, _Device.Protocol.ToString());
                    // A known string that Version.Parse rejects also ends in the catch and yields
                    // the default.
                    return Version.Parse(schemaVersionValue);
                }

                // Firmware is consulted only when no terminal setting is configured; a setting
                // always takes precedence.
                if (!string.IsNullOrEmpty(_State?.FirmwareVersion))
                {
                    var version = Consts.GetXsdZEProfilSchemaVersionForFirmwareVersion(_State?.FirmwareVersion);
                    if (!string.IsNullOrWhiteSpace(version))
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDetails, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"Using ZeiterfassungsprofilSchemaVersion '{version}' from Firmwareversion '{_State.FirmwareVersion}' for SerialNumber '{_Device.SerialNumber}'.", _Device.DeviceId, _Device.Protocol.ToString());
                        return Version.Parse(version);
                    }

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"No ZeiterfassungsprofilSchemaVersion for Firmwareversion '{_State.FirmwareVersion}' found for SerialNumber '{_Device.SerialNumber}'.", _Device.DeviceId, _Device.Protocol.ToString());
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DetailsAndCaller, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"GetSchemaVersion: {ex}", _Device.DeviceId, _Device.Protocol.ToString());
            }

            // Reached after a caught exception, when firmware is empty, or when no mapping exists
            // for that firmware.
            return Consts.DefaultZEProfilSchemaVersion;
        }

        /// <summary>
        /// Marks the card state of each ident medium in the sent profile as successfully sent. A
        /// null employee list is logged and skipped as a whole, while an employee with a null
        /// medium list is logged and only that employee is skipped.
        /// </summary>
        private void UpdateIdCardStatesLastSendSuccessful(List<ZEMitarbeiterModel> zeMitarbeiterModels)
        {
            if (zeMitarbeiterModels == null)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sError"), $"zeMitarbeiterModels null. IdCardSetState nicht aktualisiert.", _Device.DeviceId, _Device.Protocol.ToString());
                return;
            }

            foreach (var zeMitarbeiterModel in zeMitarbeiterModels)
            {
                if (zeMitarbeiterModel.ZEIdentmediumList == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sError"), $"ZEIdentmediumList null. IdCardSetState nicht aktualisiert.", _Device.DeviceId, _Device.Protocol.ToString());
                    continue; // Nicht aktualisiert.
                }

                foreach (var identMedium in zeMitarbeiterModel.ZEIdentmediumList)
                {
                    UpdateIdCardSetStateLastSendTime(identMedium);
                }
            }
        }

        /// <summary>
        /// Updates one card state and keeps errors local, so one bad medium does not stop the loop
        /// over the rest.
        /// </summary>
        private void UpdateIdCardSetStateLastSendTime(ZEIdentmediumModel identMediumModel)
        {
            if (identMediumModel == null)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sError"), $"IdentMedium null. IdCardSetState nicht aktualisiert.", _Device.DeviceId, _Device.Protocol.ToString());
                return; // Nicht aktualisiert.
            }

            try
            {
                // The medium's Data value is the lookup key; a medium with no matching card is
                // skipped without logging.
                var idCardModel = _IdCardService.GetByIdentmedium(identMediumModel.Data, false);
                if (idCardModel == null)
                {
                    return; // Nicht aktualisiert.
                }

                var idCardStateModel = _IdCardService.GetIdCardState(_Device.DeviceId, idCardModel.CardCode);
                // Local time is stored, and ToSendNow is cleared so the card is not queued for
                // sending again.
                idCardStateModel.LastSendTime = DateTime.Now;
                idCardStateModel.ToSendNow = false;
                idCardStateModel.UpdateEffectMode = TSUpdateEffectModes.NoSetting;
                idCardStateModel.ValidityInLastSetting = true;
                // Keeps a readable record of the key, label and type that were sent.
                idCardStateModel.LastSendData = $"Key='{identMediumModel.Data}' Label='{identMediumModel.Beschreibung}' Typ='{identMediumModel.Type}'";

                // Without a value on the card, the previous LastTSUpdateInLastSetting is kept
                // unchanged.
                if (idCardModel.LastTSUpdate.HasValue)
                {
                    idCardStateModel.LastTSUpdateInLastSetting = idCardModel.LastTSUpdate.Value;
                }

                // A null result from EditIdCardState means the state could not be saved; this is
                // logged but not treated as a send failure.
                if (_IdCardService.EditIdCardState(idCardStateModel) == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.SendToTerminals, TSEnvironment.ResMgr.GetString("sError"), $"IdentMedium = '{identMediumModel.Data}' Fehler beim Aktualisieren IdCardSetState.", _Device.DeviceId, _Device.Protocol.ToString());
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DetailsAndCaller, TSEnvironment.ResMgr.GetString("sException"), $"IdentMedium = '{identMediumModel.Data}' {ex}", _Device.DeviceId, _Device.Protocol.ToString());
            }
        }

        #endregion Utils 
    }
}
