/*
 * Connects the mobile app to the terminal framework by receiving booking events (BuchungModel)
 * from the DataHub and sending a time-recording profile back as base data. Most device queries
 * return fixed values, because no physical device is read. Init hands the "MobileApp" prefix to
 * the connection model's InitSerialNumber after base initialisation. SendBaseDataToDataHub refuses
 * to send while that model's SerialNumber is blank; otherwise it uses the serial as the DataHub
 * identity and as the key for the profile schema setting. The licence check compares the number of
 * valid ID cards with a per-serial limit or a default, and stores the result in the shared state
 * under a lock. After a successful send, each listed identification medium gets its per-terminal
 * card state updated.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.Configuration;
using RENBETIX.TService.Licence;
using RENBETIX.TService.PersistenceLayer.Service;
using RENBETIX.TService.TerminalLayer.Models;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;

namespace TS.TerminalAdapters.TerminalAdapters
{
    /// <summary>
    /// Terminaladapter für die RENBETIX Mobile App 
    /// Liefert aus dem DataHub die Buchungsdaten.    
    /// </summary>
    public class RENBETIXMobileApp : DataHubTerminalAdapter
    {
        #region fields

        /// <summary>
        /// Held here rather than passed to the base class; only SendBaseDataToDataHub uses it, to
        /// build the profile that is sent.
        /// </summary>
        private readonly IZeiterfassungsprofilService _ZeiterfassungsprofilService;
        /// <summary>
        /// Passed to InitSerialNumber in Init.
        /// </summary>
        private readonly string _IdentityPrefix = "MobileApp";
        /// <summary>
        /// Card limit used by CheckTerminalLicence when no licence entry for this device's serial
        /// number is found, or when the card count already fits under it.
        /// </summary>
        private readonly int _DefaultLicenceMaxIdCards = 5;

        #endregion

        #region ctor

        /// <summary>
        /// The base constructor receives selectListService after the authentication service, which
        /// is a different order from this parameter list. zeiterfassungsprofilService is not passed
        /// to the base at all.
        /// </summary>
        public RENBETIXMobileApp(IIdCardService idCardService, 
                            ITerminalService terminalService,
                            ITerminalEventService terminalEventService,
                            TerminalModel terminalModel,
                            IZeiterfassungsprofilService zeiterfassungsprofilService,
                            ISelectListService selectListService,
                            IIdentityManagementClientFactoryService identityManagementClientFactoryService,
                            IAuthenticationService authenticationLocalClientService,
                            IMappingTEExtendedService selectListTEMappingService,
                            IDeviceAuthenticationV2Service deviceAuthenticationV2Service,
                            IDataHubConnectionService dataHubConnectionService) 
                                : base(idCardService, 
                                       terminalService,
                                       terminalEventService,
                                       terminalModel, 
                                       identityManagementClientFactoryService,
                                       authenticationLocalClientService,
                                       selectListService,
                                       selectListTEMappingService,
                                       deviceAuthenticationV2Service,
                                       dataHubConnectionService)
        {
            // Fails at construction time, so later code can call the profile service without a
            // null check.
            _ZeiterfassungsprofilService = zeiterfassungsprofilService ?? throw new ArgumentNullException(nameof(zeiterfassungsprofilService));
        }

        #endregion

        #region overridden members   
        
        /// <summary>
        /// Initialisieren
        /// </summary>
        public override void Init()
        {
            // Base initialisation runs first; the serial-number setup below is done on the
            // connection model afterwards.
            base.Init();

            // The connection model's SerialNumber is checked and used as the identity in
            // SendBaseDataToDataHub and GetZEProfilSchemaVersion.
            _DataHubConnectionModel.InitSerialNumber(_IdentityPrefix);
        }

        /// <summary>
        /// Liest eine Liste der Datume der lokalen Terminalereignisse mit ID zur Synchronisation vom Gerät
        /// </summary>
        /// <returns>Liste der lokalen Terminalereignisse</returns>
        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            // Delegates to the generic base implementation, with BuchungModel as the payload type
            // expected in DataHub events.
            return ReceiveTerminalEvents<BuchungModel>(forceAll);
        }

        /// <summary>
        /// Nicht unterstützt.
        /// </summary>
        /// <param name="fromDeviceActions"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions,
                                                                    int priority)
        {
            // An empty array means no operating-mode subsets are ever scheduled for this adapter.
            return new TSSubSet[0];
        }

        /// <summary>
        /// Lese die Geräteinformationen.
        /// </summary>
        public override bool ReceiveTerminalInfo()
        {
            // Reports success without reading anything.
            return true;
        }

        /// <summary>
        /// ReceiveTerminalEventCount
        /// </summary>
        /// <returns>Anzahl der ungelesenen Ereignisse</returns>
        public override int ReceiveTerminalEventCount()
        {
            // Returns -1 instead of a count. Callers see a negative value, never 0.
            return -1;
        } 

        /// <summary>
        /// GetSerialNumber
        /// </summary>
        /// <returns>Serial number / also UID</returns>
        public override string ReceiveSerialNumber()
        {
            // Wird nicht unterstuetzt.
            return String.Empty;
        }

        /// <summary>
        /// GetFirmwareVersion
        /// </summary>
        /// <returns>FirmwareVersion</returns>
        public override string ReceiveFirmwareVersion()
        {
            // Wird nicht unterstuetzt.
            return String.Empty;
        }

        /// <summary>
        /// GetControllerType
        /// </summary>
        /// <returns>ControllerType</returns>
        public override string ReceiveControllerType()
        {
            // Wird nicht unterstuetzt.
            return string.Empty;
        }

        /// <summary>
        /// GetHost
        /// </summary>
        /// <returns>Host</returns>
        public override string ReceiveHost()
        {
            // Wird nicht unterstuetzt.
            return string.Empty;
        }

        /// <summary>
        /// Counts the valid ID cards for the device's terminal group and compares that count with a
        /// limit. The limit is the default of 5, or the MaxCountIdCard of the licence entry whose
        /// serial number matches the device. Example: with 3 cards the result is true without
        /// looking at the licence. With 8 cards and no matching entry the result is false. With 8
        /// cards and a matching entry of 10 the result is true. The finally block logs the outcome
        /// and writes it to _State on every exit path.
        /// </summary>
        public override bool CheckTerminalLicence(TSLicence licence)
        {
            // Starts as false, so any early return or exception before the comparison leaves the
            // device unlicensed.
            var licenceOkay = false;
            var licenceMaxIdCards = _DefaultLicenceMaxIdCards;
            // If the lookup below fails or returns null, the count stays 0, which is within the
            // default limit.
            var idCardsCount = 0;

            try
            {
                // The inner try isolates the card lookup, so a lookup error is logged and the
                // check continues with the count it has.
                try
                {
                    var idCards = _IdCardService.GetAllValidForTerminalGroup(_Device.TGroup);
                    if (idCards != null)
                        idCardsCount = idCards.Length;
                }
                catch (Exception e)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDisplay,
                                                    TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                                    e.Message,
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                }

                // Fits under the default limit, so the licence file is not consulted at all.
                licenceOkay = idCardsCount <= licenceMaxIdCards;

                if (licenceOkay)
                {
                    return licenceOkay;
                }

                // Without a licence object, a count above the default limit stays invalid.
                if (licence == null)
                {
                    return licenceOkay;
                }

                // A blank device serial cannot be matched against the licence entries.
                if (string.IsNullOrWhiteSpace(_Device.SerialNumber))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorLicence,
                                                    TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                                    "Seriennummer fehlt.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                    return licenceOkay;
                }

                // wir suchen nach der SN in der Lizenz-Datei
                var sn = licence.SerialNumberLicences.FirstOrDefault(l => l.SerialNumber.Equals(_Device.SerialNumber.Trim(),
                                                                                                StringComparison.OrdinalIgnoreCase));
                // No entry for this serial number, so the default limit decides and the result
                // stays false.
                if (sn == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDbg,
                                                    TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                                    "Seriennummer nicht in Lizenzdatei gefunden.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());

                    return licenceOkay;
                }

                // The licence entry replaces the default limit. The finally block logs this value
                // in both its valid and invalid messages.
                licenceMaxIdCards = sn.MaxCountIdCard;
                licenceOkay = idCardsCount <= licenceMaxIdCards;

                return licenceOkay;
            }
            finally
            {
                // Runs after every return above, and also when an exception leaves the try block,
                // so the state always reflects the last computed licenceOkay.
                if (!licenceOkay)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorLicence,
                                                    TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                                    $"Lizenz ungueltig. Maximale Anzahl IdCards={licenceMaxIdCards}. Aktuell={idCardsCount}",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString(),
                                                    "Invalid",
                                                    0);
                }
                else
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDbg,
                                                    TSEnvironment.ResMgr.GetString("sTerminalLicence"),
                                                    $"Lizenz gueltig. Max IdCards={licenceMaxIdCards}",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString(),
                                                    "Valid",
                                                    0);
                }

                // The shared state is written under _LockStateObject so that other code using the
                // same lock sees a consistent IsLicensed value.
                lock (_LockStateObject)
                {
                    _State.IsLicensed = licenceOkay;
                }
            }
        }

        /// <summary>
        /// Versucht unparsedEventModel in BuchungModel zu deserialisieren und konvertiert es anschließend.
        /// </summary>
        /// <param name="unparsedEventModel"></param>        
        /// <returns>geparstes oder null</returns>
        protected override TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
        {
            // Uses the generic base parser with BuchungModel as the target type; per its summary
            // the result is the parsed model, or null.
            return TryParseUnparsedTerminalEventModel<BuchungModel>(unparsedEventModel);
        }

        /// <summary>
        /// CreateTerminalEventModelFromDataHubEventModel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataHubEventModel"></param>
        /// <param name="dataModelId"></param>
        /// <returns></returns>
        protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T dataHubEventModel,
                                                                                               Guid? dataModelId)
        {
            // A null payload is treated as a caller error, not as an ignorable event.
            if (dataHubEventModel == null)
            {
                throw new ArgumentNullException(nameof(dataHubEventModel));
            }

            // BuchungModel is the only payload type converted. Any other T is logged as a warning
            // and yields null, so the event is skipped.
            if (typeof(T) == typeof(BuchungModel))
            {
                // T has just been confirmed to be BuchungModel, so ChangeType acts as a cast from
                // the generic parameter.
                var buchungModel = (BuchungModel)Convert.ChangeType(dataHubEventModel, typeof(BuchungModel));
                return CreateTerminalEventModelFromBuchungModel(buchungModel, dataModelId);
            }
            else
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Warning,
                                                TSEnvironment.ResMgr.GetString("sParseTE"),
                                                "Ignoriere Terminalereignis. DataModel-Typ '" + typeof(T).Name + "' nicht unterstützt.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
                return null;
            }            
        }

        /// <summary>
        /// Builds the time-recording profile for this device, skips sending if it equals the last
        /// one sent to this identity, and otherwise sends it as a single JSON message. On success
        /// it writes the document to the send log and refreshes the ID card states. Returns Error
        /// with lastErrorMsg set, NotSentNoChanges, or Success. lastErrorMsg stays empty unless an
        /// error occurs.
        /// </summary>
        protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
        {
            lastErrorMsg = string.Empty;

            // The null-conditional check also covers a missing connection model, and it happens
            // before any profile is built.
            if (string.IsNullOrWhiteSpace(_DataHubConnectionModel?.SerialNumber))
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                "Terminalseriennummer fehlt",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());

                lastErrorMsg = "Terminalseriennummer/Identität fehlt";
                return EnumSendMessageResultTypes.Error;
            }

            // Any exception from here on is caught below, recorded in lastErrorMsg, and turned
            // into Error.
            try
            {
                // The same version is passed twice to the profile service below. An invalid or
                // unreadable setting falls back to the default version rather than stopping the
                // send.
                var zeiterfassungProfilSchemaVersion = GetZEProfilSchemaVersion();

                // Zeiterfassungsprofil erzeugen
                var zeiterfassungsprofilTSModel = _ZeiterfassungsprofilService.Get(_Device.DeviceId,
                                                                                   _DataHubConnectionModel.MandantToken,
                                                                                   zeiterfassungProfilSchemaVersion,
                                                                                   zeiterfassungProfilSchemaVersion,
                                                                                   TSEnvironment.IsEnabledSignZEProfil);
                // A missing service result and a result without a profile model are both treated
                // as failed generation.
                if (zeiterfassungsprofilTSModel?.ZeiterfassungsprofilModel == null)
                {
                    lastErrorMsg = "Generierung ZEProfil-Dokument fehlgeschlagen.";
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                    "lastErrorMsg "+lastErrorMsg,
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                    return EnumSendMessageResultTypes.Error;
                }

                // The serial number serves both as the key for the last-sent comparison and as the
                // identity for the DataHub message.
                var identity = _DataHubConnectionModel.SerialNumber; // Geräte-ID
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorBDAT,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                $"ZeiterfassungsprofilTSModel erzeugt.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());

                // Comparing against the last profile sent to this identity avoids sending
                // unchanged base data, and also skips the card-state updates further down.
                if (EqualsZeiterfassungsprofilprofilWithLastSended(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel,
                                                                   identity))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Warning,
                                                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                    "Kein Senden notwendig. Keine Änderungen an Basisdaten seit dem letzten Senden.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString(),
                                                    TSSetToDeviceResult.SendetIdCards.ToString());
                    return EnumSendMessageResultTypes.NotSentNoChanges;
                }

                // The payload is JSON of the profile model. The runtime type name of the model is
                // sent as the data type.
                var dataAsJson = JsonConvert.SerializeObject(zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel);
                var dataType = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.GetType().Name;

                // The whole profile goes out as one message, stamped with the profile's Created
                // time rather than the current time.
                var messages = new List<DataHubSendMessagesDataModel>()
                {
                    new DataHubSendMessagesDataModel()
                    {
                        Data = dataAsJson,
                        Tag = null,
                        TimeStamp = zeiterfassungsprofilTSModel.ZeiterfassungsprofilModel.Created
                    }
                };

                // SendMessagesToDataHub reports failure through its returned text. An empty or
                // whitespace result counts as success.
                lastErrorMsg = SendMessagesToDataHub(messages, dataType, identity);

                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    return EnumSendMessageResultTypes.Error;
                }

                // The document buffer is logged only after a successful send.
                WriteToLogFile(zeiterfassungsprofilTSModel.DokumentBuffer,
                               TSTerminal.EnumSendLogFilenameType.Zep);

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorBDAT,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                $"ZeiterfassungsprofilTSModel gesendet.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                TSSetToDeviceResult.SendetIdCards.ToString());

                // The reset comes before the per-card updates below; in the reverse order it would
                // act on states just written.
                _IdCardService.ResetAllIdCardStatesForTerminal(_Device.DeviceId);

                // Only media present in the sent profile are updated. A null employee list is
                // logged in the called method and nothing is updated.
                UpdateIdCardStatesLastSendSuccessful(zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter);

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Warning,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                $"Basisdaten erfolgreich gesendet. Personen={zeiterfassungsprofilTSModel.ZEProfil.ZEMitarbeiterProfil?.ZEMitarbeiter?.Count} Identity='{identity}' MandantToken='{_DataHubConnectionModel.MandantToken}'",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString(),
                                                TSSetToDeviceResult.SendetIdCards.ToString());

                // The success log above prints the person count, which is empty if the employee
                // list is null.
                return EnumSendMessageResultTypes.Success;
            }
            catch (Exception ex)
            {
                // The exception message becomes the caller's error text, while the full exception
                // goes to the log.
                lastErrorMsg = ex.Message;
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorDisplay,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                $"{ex}");
            }           

            return EnumSendMessageResultTypes.Error;
        }

        /// <summary>
        /// Returns null without checking any heartbeat.
        /// </summary>
        protected override string CheckLastHeartbeat()
        {
            //not supported
            return null;
        }

        /// <summary>
        /// Die Schema-Version die im verwendeten ZEProfil-Dokument gesetzt werden kann
        /// </summary>
        /// <returns>Defaultwert ist <see cref="RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.DefaultZEProfilSchemaVersion"/></returns>
        private Version GetZEProfilSchemaVersion()
        {
            // Reads the schema version configured for the connection's serial number and accepts
            // it only if it appears in the known XSD version list. Example: a setting found in
            // that list is parsed into a Version. A setting not in the list throws, is logged, and
            // the default is used. A blank setting skips straight to the default.
            try
            {
                var schemaVersionValue = TerminalSettings.GetZeiterfassungsprofilSchemaVersion(_DataHubConnectionModel.SerialNumber);
                if (!string.IsNullOrWhiteSpace(schemaVersionValue))
                {
                    // An exact string match is required, so a value written differently from the
                    // list entry is rejected.
                    var validSchemaVersion = RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.GetAllXsdZEProfilSchemaVersionen()
                                                                                       .FirstOrDefault(a => a == schemaVersionValue);
                    if (validSchemaVersion == null)
                    {
                        throw new Exception("Invalid ZeiterfassungsprofilSchemaVersion '" + schemaVersionValue + "'");
                    }

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorBDAT,
                                                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                    string.Format("Using ZeiterfassungsprofilSchemaVersion '{0}' for SerialNumber '{1}'.",
                                                                  schemaVersionValue,
                                                                  _DataHubConnectionModel.SerialNumber),
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                    // A parse failure here is also caught below and leads to the default.
                    return Version.Parse(schemaVersionValue);
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorKom,
                                                TSEnvironment.ResMgr.GetString("sSendBaseData"),
                                                string.Format("GetSchemaVersion: {0}", ex),
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
            }

            // Reached for a blank setting and after any exception, so callers always get a
            // version.
            return RENBETIX.Extensions.ZEProfil.XmlSchemas.Consts.DefaultZEProfilSchemaVersion;
        }

        /// <summary>
        /// Aktualisiert den Letzten Sende-Zeitpunkt des IDs
        /// </summary>
        /// <param name="zeMitarbeiterModels"></param>
        private void UpdateIdCardStatesLastSendSuccessful(List<ZEMitarbeiterModel> zeMitarbeiterModels)
        {
            // Updates every identification medium of every employee in the sent profile. A null
            // list is logged and nothing changes. An employee whose medium list is null is logged
            // and skipped, while the rest are still processed.
            if (zeMitarbeiterModels == null)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sError"),
                                                "zeMitarbeiterModels null. IdCardSetState nicht aktualisiert.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
                return;
            }

            foreach (var zeMitarbeiterModel in zeMitarbeiterModels)
            {
                if (zeMitarbeiterModel.ZEIdentmediumList == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                    TSEnvironment.ResMgr.GetString("sError"),
                                                    "ZEIdentmediumList null. IdCardSetState nicht aktualisiert.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                    continue;
                }

                foreach (var zeIdentMediumModel in zeMitarbeiterModel.ZEIdentmediumList)
                {
                    // Each medium is handled on its own, and the called method catches its own
                    // exceptions, so one failing card does not stop the loop.
                    UpdateIdCardSetStateLastSendTime(zeIdentMediumModel);
                }
            }
        }        

        /// <summary>
        /// Aktualisiert den letzten Sende-Zeitpunkt des IDs.
        /// </summary>
        /// <param name="identMediumModel"></param>
        private void UpdateIdCardSetStateLastSendTime(ZEIdentmediumModel identMediumModel)
        {
            // Looks up the card by the medium's data and marks its state for this device as sent
            // now. It clears ToSendNow and the update effect, sets ValidityInLastSetting, and
            // records a key/label/type summary.
            if (identMediumModel == null)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                TSEnvironment.ResMgr.GetString("sError"),
                                                $"IdentMedium null. IdCardSetState nicht aktualisiert.",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
                return;
            }

            try
            {
                // A medium without a matching card returns without logging, so its state is left
                // as the earlier reset produced it.
                var idCard = _IdCardService.GetByIdentmedium(identMediumModel.Data, false);
                if (idCard == null)
                {
                    // KeyCode nicht vorhanden
                    return;
                }

                // The state is keyed by device and card code, so the same card keeps separate
                // states for different terminals.
                var idCardState = _IdCardService.GetIdCardState(_Device.DeviceId, idCard.CardCode);
                idCardState.LastSendTime = DateTime.Now;
                idCardState.ToSendNow = false;
                idCardState.UpdateEffectMode = TSUpdateEffectModes.None;
                idCardState.ValidityInLastSetting = true;
                idCardState.LastSendData = $"Key='{identMediumModel.Data}' Label='{identMediumModel.Beschreibung}' Typ='{identMediumModel.Type}'";
                
                // LastTSUpdateInLastSetting is copied only when the card has a value. Otherwise
                // the previous value is kept.
                if (idCard.LastTSUpdate.HasValue)
                {
                    idCardState.LastTSUpdateInLastSetting = idCard.LastTSUpdate.Value;
                }

                // A null result from EditIdCardState is logged as an error, but the method still
                // returns normally.
                var editIdCardState = _IdCardService.EditIdCardState(idCardState);
                if (editIdCardState == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.Error,
                                                    TSEnvironment.ResMgr.GetString("sError"),
                                                    $"IdentMedium = '{identMediumModel.Data}' Fehler beim Aktualisieren IdCardSetState.",
                                                    _Device.DeviceId,
                                                    _Device.Protocol.ToString());
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the medium's data and do not reach
                // UpdateIdCardStatesLastSendSuccessful or SendBaseDataToDataHub, which has already
                // decided on Success.
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ErrorKom,
                                                TSEnvironment.ResMgr.GetString("sException"),
                                                $"IdentMedium = '{identMediumModel.Data}' {ex}",
                                                _Device.DeviceId,
                                                _Device.Protocol.ToString());
            }
        }

        #endregion
    }
}
