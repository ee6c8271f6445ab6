/*
 * Connects a door-controller terminal to a DataHub in both directions. Outbound,
 * SendBaseDataToDataHub builds the device's authorization profile document; in the DordaLix lock
 * write mode it first tries to merge the profile with the settings of an enabled renbetixDORDALIX2
 * terminal. It skips the send when the document equals the latest one already on the DataHub;
 * otherwise it posts the document as Base64 inside JSON and then updates the send state of every
 * card in it. Inbound, TCEreignisModel events become TerminalEventModel records once the card,
 * entrance and event time are resolved. Init must run before any event is parsed, because it loads
 * the entrance list that FindEntrance searches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RENBETIX.Extensions.BerechtigungsProfil;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.TService;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.Configuration;
using RENBETIX.TService.Identity.Client;
using RENBETIX.TService.PersistenceLayer.Service;
using RENBETIX.TService.TerminalLayer.Models;
using RENBETIX.TService.TerminalLayer.Models.TSTerminal;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;
using TS.TerminalAdapters.Services;

namespace TS.TerminalAdapters.TerminalAdapters
{
    /// <summary>
    /// Adds profile building and event parsing to the shared DataHub adapter; the base class
    /// supplies device data, connection data and the send, receive and lookup helpers used here.
    /// </summary>
    public class CTITC2 : DataHubTerminalAdapter
    {
        #region private fields

        /// <summary>
        /// Builds, merges and compares authorization profile documents for this device.
        /// </summary>
        private readonly IBerechtigungsprofilService _BerechtigungsprofilService;
        private readonly IEntranceService _EntranceService;
        /// <summary>
        /// Entrances of this terminal, loaded once in Init; FindEntrance only searches this array,
        /// so entrances added later are not found until Init runs again.
        /// </summary>
        private EntranceModel[] _Entrances;

        #endregion private fields

        #region public members

        /// <summary>
        /// Only the entrance and profile services are checked for null here; every other dependency
        /// goes straight to the base constructor.
        /// </summary>
        public CTITC2(IIdCardService idCardService,
            ITerminalService terminalService,
            ITerminalEventService terminalEventService,
            TerminalModel terminalModel,
            IEntranceService entranceService,
            IBerechtigungsprofilService berechtigungsprofilService,
            IIdentityManagementClientFactoryService identityManagementClientFactoryService,
            IAuthenticationService authenticationLocalClientService,
            ISelectListService selectListService,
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
            this._EntranceService = entranceService ?? throw new ArgumentNullException(nameof(entranceService));
            this._BerechtigungsprofilService = berechtigungsprofilService ?? throw new ArgumentNullException(nameof(berechtigungsprofilService));
        }

        public override void Init()
        {
            // The base Init runs first because it sets up _Device, whose DeviceId selects the
            // entrances below.
            base.Init();
            this._Entrances = this._EntranceService.GetAllByTerminalId(this._Device.DeviceId);
        }

        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            // Fixes the generic receive to TCEreignisModel, so each payload is read as that model
            // before CreateTerminalEventModelFromDataHubEventModel converts it.
            return this.ReceiveTerminalEvents<TCEreignisModel>(forceAll);
        }

        #endregion public members

        #region protected members

        /// <summary>
        /// Returns Error, NotSentNoChanges or Success, and fills lastErrorMsg with the failure
        /// text; the whole build-and-send runs inside one catch that turns any exception into
        /// Error.
        /// </summary>
        protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
        {
            lastErrorMsg = string.Empty;
            // The connection's serial number is checked here, but the later comparison and send
            // use _Device.SerialNumber as the identity token; if that one is blank, the comparison
            // throws ArgumentNullException, which the catch below turns into Error.
            if (string.IsNullOrWhiteSpace(this._DataHubConnectionModel.SerialNumber))
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.S0001, TSEnvironment.ResMgr.GetString("sSendBaseData"), "Terminalseriennummer fehlt",
                    this._Device.DeviceId, this._Device.Protocol.ToString());
                lastErrorMsg = "Terminalseriennummer fehlt";
                return EnumSendMessageResultTypes.Error;
            }
            try
            {
                // Resolved once and used for both the merge and the plain build, so either path
                // yields a document in the same schema version.
                var schemaVersion = this.GetSchemaVersion();
                BerechtigungsprofilModel berechtigungsprofilModel = null;
                // Only the DordaLix lock write mode tries the merged profile; every other mode
                // goes directly to the plain build at the null check below.
                if (this._Device.LockWriteMode == TSLockWriteModes.DordaLix_Lock)
                {
                    // Hauptterminal vom Typ CTIKFS2 lesen.
                    var dordalixTerminalModel = this.GetDordalix2TerminalModel();
                    // A missing or disabled main terminal is logged and leaves
                    // berechtigungsprofilModel null, so the method falls back to the plain profile
                    // instead of failing.
                    if (dordalixTerminalModel == null || dordalixTerminalModel.Disabled)
                    {
                        lastErrorMsg = "Kein Terminal vom Typ CTIKFS2 gefunden oder inaktiv.";

                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0002, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                        "Kein Terminal vom Typ CTIKFS2 gefunden. Berechtigungsprofil kartenführendes System nicht erzeugt.",
                        this._Device.DeviceId, this._Device.Protocol.ToString(), TSSetToDeviceResult.SentMessageWithError.ToString());
                    }
                    else
                    {
                        var mergeGroupType = "DORDALIX";
                        // Die Terminaleinstellungen des DordaLix-Lesers mit denen der Schließanlagenleser mergen.
                        // Damit wird das zentrale Profil mit lokalen Einstellungen des Hauptterminales gemergt.
                        berechtigungsprofilModel = this._BerechtigungsprofilService.MergeBerechtigungsprofile(this._Device.DeviceId, dordalixTerminalModel.DeviceId, mergeGroupType, schemaVersion);
                        // A failed merge is handled like a missing main terminal: it is logged and
                        // the plain profile is built instead. The message set here is replaced
                        // later by the send result.
                        if (berechtigungsprofilModel == null)
                        {
                            lastErrorMsg = "Fehler Mergen DordaLix-Berechtigungsprofil.";
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0002, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                            "Fehler Mergen DordaLix-Berechtigungsprofil. Daten für kartenführendes System nicht erzeugt.",
                            this._Device.DeviceId, this._Device.Protocol.ToString(), TSSetToDeviceResult.SentMessageWithError.ToString());
                        }
                    }
                }

                // Reached when no merge was attempted or when the merge produced nothing; the
                // profile is created first and then read back as a model that holds the document
                // buffer.
                if (berechtigungsprofilModel == null)
                {
                    var berechtigungsprofil = this._BerechtigungsprofilService.CreateBerechtigungsprofil(this._Device.DeviceId, schemaVersion);
                    if (berechtigungsprofil == null)
                    {
                        lastErrorMsg = "Generierung Berechtigungsprofil fehlgeschlagen.";
                        return EnumSendMessageResultTypes.Error;
                    }

                    berechtigungsprofilModel = this._BerechtigungsprofilService.GetBerechtigungsprofil(berechtigungsprofil);
                }

                // Covers a profile that was created but yielded no document model.
                if (berechtigungsprofilModel == null)
                {
                    lastErrorMsg = "Generierung Berechtigungsprofildokument fehlgeschlagen.";
                    return EnumSendMessageResultTypes.Error;
                }

                // The document is compared with the latest profile message stored on the DataHub
                // for this serial number; an equal document is not sent again, and the card states
                // stay as they are.
                if (this.EqualsBerechtigungsprofilWithLastSended(berechtigungsprofilModel, this._Device.SerialNumber))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0004, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                        "Kein Senden notwendig. Keine Änderungen an Basisdaten seit dem letzten Senden.",
                        this._Device.DeviceId, this._Device.Protocol.ToString(), TSSetToDeviceResult.SentMessageWithoutError.ToString());
                    return EnumSendMessageResultTypes.NotSentNoChanges;
                }

                // The document bytes travel as Base64 text together with the signed flag and a UTC
                // creation time; EqualsBerechtigungsprofilWithLastSended decodes this same shape
                // when it compares.
                var berechtigungprofilModel = new BerechtigungprofilModel
                {
                    Created = DateTimeOffset.UtcNow,
                    IsSignedData = berechtigungsprofilModel.IsBufferSigned,
                    Data = Convert.ToBase64String(berechtigungsprofilModel.DokumentBuffer)
                };
                string json = JsonConvert.SerializeObject(berechtigungprofilModel);

                // The tag is the class name of the message model; the comparison above reads
                // messages back through the same type.
                string messageTag = berechtigungprofilModel.GetType().Name;
                // The whole profile goes out as one message, with its timestamp taken from the
                // model's Created value.
                var messages = new List<DataHubSendMessagesDataModel>
                {
                    new DataHubSendMessagesDataModel { Data = json, Tag = null, TimeStamp = berechtigungprofilModel.Created }
                };

                // An empty or whitespace result means the send succeeded; any other text is the
                // error and becomes lastErrorMsg.
                lastErrorMsg = this.SendMessagesToDataHub(messages, messageTag, this._Device.SerialNumber);
                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    return EnumSendMessageResultTypes.Error;
                }

                // The document is written to the log file only after a successful send, so the
                // file matches what the DataHub received.
                this.WriteToLogFile(berechtigungsprofilModel.DokumentBuffer, EnumSendLogFilenameType.BerechtigungsProfil);

                // All card states of this terminal are reset before the cards in the new profile
                // are marked as sent. Cards that are no longer in the profile therefore keep the
                // reset state.
                this._IdCardService.ResetAllIdCardStatesForTerminal(this._Device.DeviceId);

                // The counters only feed the success log. Null lists inside a profile entry are
                // skipped, so an entry without persons, calendar or entrances adds zero.
                int eintrittCount = 0;
                int kalenderCount = 0;
                var personCards = new List<Person>();
                foreach (var p in berechtigungsprofilModel.Berechtigungsprofile)
                {
                    if (p.Personen != null)
                    {
                        personCards.AddRange(p.Personen);
                    }

                    if (p.Kalender != null)
                    {
                        kalenderCount += p.Kalender.Count;
                    }

                    if (p.Eingaenge != null)
                    {
                        eintrittCount += p.Eingaenge.Count;
                    }
                }
                // Every ident medium of every collected person has its state marked as sent; a
                // person listed in several profile entries is processed once per entry.
                this.UpdateIdCardStatesLastSendSuccessful(personCards);

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0004, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"Basisdaten erfolgreich gesendet. Eingänge={eintrittCount} Kalendertage={kalenderCount} Personen={personCards.Count}",
                    this._Device.DeviceId, this._Device.Protocol.ToString(), TSSetToDeviceResult.SentMessageWithoutError.ToString());

                return EnumSendMessageResultTypes.Success;
            }
            catch (Exception ex)
            {
                // Only the message goes to the caller, while the full exception text goes to the
                // log.
                lastErrorMsg = $"{ex.Message}";
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.E0002, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"{ex}");
            }
            return EnumSendMessageResultTypes.Error;
        }

        private TerminalModel GetDordalix2TerminalModel()
        {
            // Looks the main terminal up by device type rather than by any link to this device,
            // and returns the first enabled one; with several enabled, the list order decides
            // which one is used.
            var terminalModelList = this._TerminalService.GetAllByDeviceType(TSDeviceTypes.renbetixDORDALIX2);
            if (terminalModelList == null)
                return null;
            return terminalModelList.FirstOrDefault(d => d.Disabled == false);
        }

        protected override TerminalEventModel TryParseUnparsedTerminalEventModel(TerminalEventModel unparsedEventModel)
        {
            // Re-parses a stored raw event through the same TCEreignisModel path as events that
            // arrive live.
            return this.TryParseUnparsedTerminalEventModel<TCEreignisModel>(unparsedEventModel);
        }

        /// <summary>
        /// Returns null for any payload type other than TCEreignisModel, and throws
        /// IdCardNotFoundException when neither a known card nor an ident medium key gives a card
        /// code.
        /// </summary>
        protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T dataHubEventModel, Guid? dataModelId)
        {
            if (dataHubEventModel == null)
            {
                throw new ArgumentNullException(nameof(dataHubEventModel));
            }
            if (typeof(T) == typeof(TCEreignisModel))
            {
                var controllerEvent = (TCEreignisModel)Convert.ChangeType(dataHubEventModel, typeof(TCEreignisModel));

                // The pattern follows the stored text: a trailing Z selects the Z variant, so
                // ParseExact matches the string exactly.
                string eventTimePattern = "yyyy-MM-ddTHH:mm:ss";
                if (controllerEvent.EreignisZeit.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                {
                    eventTimePattern = "yyyy-MM-ddTHH:mm:ssZ";
                }
                // When the device does not record seconds, the seconds are cut from the text and
                // from the pattern. This expects a seconds field to be present: "10:15:30Z" loses
                // ":30Z" and becomes "10:15Z", and "10:15:30" loses ":30" and becomes "10:15".
                if (this._Device.TerminalEventSecondsEnabled == false)
                {
                    if (controllerEvent.EreignisZeit.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                    {
                        eventTimePattern = "yyyy-MM-ddTHH:mmZ";
                        controllerEvent.EreignisZeit = controllerEvent.EreignisZeit.Substring(0, controllerEvent.EreignisZeit.Length - 4) + "Z";
                    }
                    else
                    {
                        eventTimePattern = "yyyy-MM-ddTHH:mm";
                        controllerEvent.EreignisZeit = controllerEvent.EreignisZeit.Substring(0, controllerEvent.EreignisZeit.Length - 3);
                    }
                }

                // The lookup tries the person token and the ident medium key and reports whether a
                // PIN applies; the entrance is resolved on its own, and a missing entrance only
                // leaves the entrance fields null.
                var idCard = this.FindIdCard(controllerEvent.PersonToken, controllerEvent.IdentMediumKey, true, out bool isApplyPin);
                var entranceModel = this.FindEntrance(controllerEvent);

                // A known card supplies its registered card code; otherwise the raw ident medium
                // key from the event is used as the code.
                var cardCode = idCard != null ? idCard.CardCode : controllerEvent.IdentMediumKey;
                if (string.IsNullOrWhiteSpace(cardCode))
                {
                    var dataModelIdText = dataModelId.HasValue ? $"DataModel-Id '{dataModelId.Value}'" : string.Empty;
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0004, TSEnvironment.ResMgr.GetString("sParseTE"),
                        "Ignoriere Terminalereignis. " + dataModelIdText + " DataModel-Typ 'TCEreignisModel' unbekannter PersonToken oder IdentmediumToken",
                        this._Device.DeviceId, this._Device.Protocol.ToString());
                    // The event is logged as ignored, and the exception tells the caller that no
                    // card could be assigned to it.
                    throw new IdCardNotFoundException();
                }

                // The PIN is copied only when the lookup says one applies. The event time is
                // parsed with the invariant culture and converted to the server's local time,
                // while the get and parse times are the current local time.
                var terminalEventModel = new TerminalEventModel()
                {
                    CardCode = cardCode,
                    Pin = isApplyPin == false ? null : idCard?.Pin,
                    RefDeviceId = this._Device.DeviceId,
                    TEventTime = DateTimeOffset.ParseExact(controllerEvent.EreignisZeit, eventTimePattern, CultureInfo.InvariantCulture).ToLocalTime(),
                    TEGetTime = DateTime.Now,
                    TEParseTime = DateTime.Now,
                    TEStorageState = TEStorageStates.ParseSuccess,
                    TEventType = MapperService.MapRENBETIXTuerControllerEventTypeToTETypes(controllerEvent.EreignisLogTyp),
                    TESubType = MapperService.MapRENBETIXTuerControllerEventTypeToTESubTypes(controllerEvent.EreignisLogTyp, isApplyPin),
                    RefEntranceId = entranceModel?.EntranceId,
                    DoorNo = entranceModel?.RefDoorDeviceId,
                    ReaderNo = entranceModel?.RefReaderDeviceId,
                };
                // Logs the pattern, the possibly shortened time text and the parsed result, so the
                // time conversion of every parsed event can be traced.
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0004, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"DEBUG: eventTimePattern='{eventTimePattern}' controllerEvent.EreignisZeit='{controllerEvent.EreignisZeit}' terminalEventModel.TEventTime='{terminalEventModel.TEventTime}'",
                    this._Device.DeviceId, this._Device.Protocol.ToString(), TSSetToDeviceResult.SentMessageWithoutError.ToString());

                return terminalEventModel;
            }
            return null;
        }

        /// <summary>
        /// Lookup order: the schema version configured for the serial number, then the version
        /// derived from the reported firmware, and finally the literal default below. An exception
        /// in either lookup is logged and also ends at the default.
        /// </summary>
        private string GetSchemaVersion()
        {
            try
            {
                string schemaVersion = TerminalSettings.GetBerechtigungsprofilSchemaVersion(this._Device?.SerialNumber);
                if (!string.IsNullOrWhiteSpace(schemaVersion))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0005, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                        $"Using BerechtigungsprofilSchemaVersion '{schemaVersion}' for SerialNumber '{this._Device.SerialNumber}'.",
                        this._Device.DeviceId, this._Device.Protocol.ToString());
                    return schemaVersion;
                }
                // Nicht jedes Terminal liefert die notwendige Version. Auch ältere Proximity-Leser liefern die nicht.
                if (!string.IsNullOrEmpty(this._State?.FirmwareVersion))
                {
                    // Reached only when nothing is configured for the serial number and the
                    // terminal has reported a firmware version.
                    string schemaVersionM = BerechtigungsprofilDokument.GetXsdSchemaVersionForFirmwareVersion(this._State?.FirmwareVersion);
                    if (!string.IsNullOrWhiteSpace(schemaVersionM))
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0005, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                            $"Using BerechtigungsprofilSchemaVersion '{schemaVersionM}' from Firmwareversion '{this._State.FirmwareVersion}' for SerialNumber '{this._Device.SerialNumber}'.",
                            this._Device.DeviceId, this._Device.Protocol.ToString());
                        return schemaVersionM;
                    }
                    else
                    {
                        // An unknown firmware version is logged as a fault but still falls through
                        // to the default.
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.S0001, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                            $"No BerechtigungsprofilSchemaVersion for Firmwareversion '{this._State.FirmwareVersion}' found for SerialNumber '{this._Device.SerialNumber}'.",
                            this._Device.DeviceId, this._Device.Protocol.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.E0003, TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"GetSchemaVersion: {ex}",
                    this._Device.DeviceId, this._Device.Protocol.ToString());
            }
            // Default used when neither configuration nor firmware gives a version.
            return "8.0";

        }

        /// <summary>
        /// UpdateIdCardStatesLastSendSuccessful
        /// </summary>
        private void UpdateIdCardStatesLastSendSuccessful(List<Person> personen)
        {
            // Goes over every ident medium of every person; each medium is updated in its own try,
            // so one failing card does not stop the others.
            foreach (var p in personen)
            {
                foreach (var im in p.IdentMedien)
                {
                    this.UpdateIdCardSetStateLastSendTime(im);
                }
            }
        }

        /// <summary>
        /// Update IdCardSetState
        /// </summary>
        private void UpdateIdCardSetStateLastSendTime(IdentMedium identMedium)
        {
            try
            {
                // Ident media with no matching card are skipped without a log entry.
                var idCard = this._IdCardService.GetByIdentmedium(identMedium.Key, false);
                if (idCard == null)
                    return;
                // The state is per device and card code, so only this terminal's record is
                // changed; if no state comes back, the property access throws and the catch below
                // logs it.
                var idCardState = this._IdCardService.GetIdCardState(this._Device.DeviceId, idCard.CardCode);
                // Clears the pending-send flag and the update mode, and records the send time and
                // the medium that was sent.
                idCardState.LastSendTime = DateTime.Now;
                idCardState.ToSendNow = false;
                idCardState.UpdateEffectMode = TSUpdateEffectModes.None;
                idCardState.ValidityInLastSetting = true;
                idCardState.LastSendData = $"Key='{identMedium.Key}' Label='{identMedium.Label}' Typ='{identMedium.Typ}'";
                // Stores the card's last change time, when it has one, so that later changes to
                // the card can be told apart from this sent version.
                if (idCard.LastTSUpdate.HasValue)
                {
                    idCardState.LastTSUpdateInLastSetting = idCard.LastTSUpdate.Value;
                }
                // A null result from the edit counts as failure and is only logged, so the send is
                // still treated as successful.
                if (this._IdCardService.EditIdCardState(idCardState) == null)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.S0001, TSEnvironment.ResMgr.GetString("sError"),
                        $"IdentMedium = '{identMedium.Key}' Fehler beim Aktualisieren IdCardSetState.",
                        this._Device.DeviceId, this._Device.Protocol.ToString());
                }

            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.E0003, TSEnvironment.ResMgr.GetString("sException"),
                    $"IdentMedium = '{identMedium.Key}' {ex}",
                    this._Device.DeviceId, this._Device.Protocol.ToString());
            }
        }

        #endregion

        #region private members

        //FieldsTargetControllerEvents
        //person_token          PersonToken, requires decimal number, max. 23 characters, can be NULL
        //identmedium_token     IdentMediumKey, the registered code of the ID card, can be NULL (required if person_token is NULL)
        //ereignis_zeit         EreignisZeit, the date and time format YYYY-MM-DDTHH:mm:ss (UTC time is required)
        //ereignis_log_typ      EreignisLogTyp, the event type, CTC_EREIGNIS_TYP_WIEGAND = 1
        //ref_eingang_token     RefEingangToken, the GlobalIdentifier from the reader, if no gate information (RefEingangToken is NULL)
        //                      the reader identification must be specified
        /// <summary>
        /// Find entrance by global identifier RefEingangToken
        /// </summary>
        /// <param name="controllerEvent"></param>
        /// <returns>null if it has not been found</returns>
        private EntranceModel FindEntrance(TCEreignisModel controllerEvent)
        {
            // Lookup rule: RefEingangToken must parse as an int and match an EntranceId among this
            // terminal's entrances. A blank token, a non-numeric token or an unknown id is logged
            // and returns null; only a null event throws.
            if (controllerEvent == null)
            {
                throw new ArgumentNullException(nameof(controllerEvent));
            }

            EntranceModel entranceModel = null;
            if (!string.IsNullOrWhiteSpace(controllerEvent.RefEingangToken))
            {
                int entranceId = -1;
                if (int.TryParse(controllerEvent.RefEingangToken, out entranceId))
                {
                    // This needs _Entrances to be loaded by Init, otherwise it throws. When
                    // duplicate EntranceIds exist, the first match in the loaded order wins.
                    entranceModel = this._Entrances.Where(e => e.EntranceId == entranceId).FirstOrDefault();
                    if (entranceModel == null)
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0002, TSEnvironment.ResMgr.GetString("sGetTE"),
                            $"EingangId nicht gefunden. EntranceId='{entranceId}'",
                            this._Device.DeviceId, this._Device.Protocol.ToString());
                    }
                    // else mit entranceModel.RefReaderDeviceId und entranceModel.RefDoorDeviceId können die Institutions-
                    // Eingänge zugeordnet werden.
                }
                else
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0002, TSEnvironment.ResMgr.GetString("sGetTE"),
                        $"Nichtnumerische globale EingangId. RefEingangToken='{controllerEvent.RefEingangToken}'",
                        this._Device.DeviceId, this._Device.Protocol.ToString());
                }
            }
            else
            {
                // A missing token is logged with its own category and the event's ident medium
                // key, because the event can still be stored without an entrance.
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.R0006, TSEnvironment.ResMgr.GetString("sGetTE"),
                $"Keine globale EingangId. CardCode='{controllerEvent.IdentMediumKey}'",
                this._Device.DeviceId, this._Device.Protocol.ToString());
            }

            return entranceModel;
        }

        /// <summary>
        /// Returns true only when a previous profile message exists on the DataHub, decodes
        /// correctly and the profile service finds it equal to the new document. Any missing
        /// message, failed deserialization or exception returns false, so the caller sends.
        /// </summary>
        private bool EqualsBerechtigungsprofilWithLastSended(BerechtigungsprofilModel berechtigungsprofilModel,
            string identityToken)
        {
            if (berechtigungsprofilModel == null)
            {
                throw new ArgumentNullException(nameof(berechtigungsprofilModel));
            }
            if (string.IsNullOrWhiteSpace(identityToken))
            {
                throw new ArgumentNullException(nameof(identityToken));
            }

            try
            {
                // Only the latest stored profile for this identity token is read, so an equal
                // document found there means the terminal's current state already matches.
                var idm = this.GetLatestMessageFromDataHub<BerechtigungprofilModel>(identityToken);
                if (idm != null)
                {
                    var berechtigungprofilModel = this.DeserializeJsonData<BerechtigungprofilModel>(idm);
                    if (berechtigungprofilModel != null)
                    {
                        // Reverses the Base64 encoding used in SendBaseDataToDataHub before the
                        // raw documents are compared.
                        byte[] dokumentBuffer = Convert.FromBase64String(berechtigungprofilModel.Data);
                        return this._BerechtigungsprofilService.EqualsBerechtigungsprofile(berechtigungsprofilModel.DokumentBuffer, dokumentBuffer);
                    }
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.E0002, TSEnvironment.ResMgr.GetString("sException"),
                    $"EqualsBerechtigungsprofilWithLastSended: {ex}",
                    this._Device.DeviceId, this._Device.Protocol.ToString());
            }
            return false;
        }

        #endregion
    }
}
