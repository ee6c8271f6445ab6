using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.ClientServices;
using RENBETIX.TService.Configuration;
using RENBETIX.TService.PersistenceLayer.Service;
using RENBETIX.TService.TerminalLayer.Models;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;

namespace TS.TerminalAdapters.TerminalAdapters
{
    /// <summary>
    /// Terminal-Adapter für Terminals vom Typ DORDALIX 2 mit HFE.
    /// </summary>
    public class CTIKFS2 : DataHubTerminalAdapter
    {
        #region Initializations

        /// <summary>
        /// BerechtigungsprofilService.
        /// </summary>
        private readonly IBerechtigungsprofilService _BerechtigungsprofilService;
        /// <summary>
        /// Token für den Identity-Client.
        /// </summary>
        private readonly string _IdentityToken = "DORDALIX";

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="CTIKFS2"/> Klasse.
        /// </summary>
        /// <param name="idCardService">Service um auf Ausweise in der Datenbank zuzugreifen.</param>
        /// <param name="terminalService">Service um auf Terminalobjekte zuzugreifen.</param>
        /// <param name="terminalEventService">Service um auf Terminalereignisse zuzugreifen.</param>
        /// <param name="terminalModel">Terminal mit seinen übergebenen Eigenschaften.</param>
        /// <param name="entranceService">Service um auf Eingänge zuzugreifen.</param>
        /// <param name="berechtigungsprofilService">Service um BerechtigungsprofilZK zu generieren.</param>
        /// <param name="identityManagementClientFactoryService">FactoryService um einen IdentityManagementClient zu erzeugen.</param>
        /// <param name="authenticationLocalClientService">AuthenticationLocalClientService für Authentifizierung am lokalen IdentityManagement.</param>
        /// <param name="selectListService">Schnittstelle zum Auslesen von Auswahllisten.</param>
        /// <param name="selectListTEMappingService">Schnittstelle zum Auslesen von Auswahllisten TE Mappings.</param>
        /// <param name="deviceAuthenticationV2Service">Gerätebasierte Authentifizierung (Version 2)</param>
        /// <param name="dataHubConnectionService">DataHubConnectionService um die DataHub-Verbindungs-Einstellungen an der RegistrationApi zu ermiteln.</param>
        public CTIKFS2(
            IIdCardService idCardService,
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
            IDataHubConnectionService dataHubConnectionService
        ) : base(
            idCardService,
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
            // Only this dependency is checked here. All the others are passed on to the base
            // constructor.
            _BerechtigungsprofilService = berechtigungsprofilService ?? throw new ArgumentNullException("berechtigungsprofilService");
        }

        /// <summary>
        /// Initialisierungsmethode.
        /// </summary>
        public override void Init()
        {
            // Runs before the serial number check, so the check sees the connection model as
            // base.Init leaves it.
            base.Init();

            if (string.IsNullOrWhiteSpace(_DataHubConnectionModel.SerialNumber))
            {
                // When no serial number is configured, the fixed identity token is used as the
                // serial number of the DataHub connection.
                _DataHubConnectionModel.OverrideSerialNumber(_IdentityToken);
            }
        }
        #endregion

        /// <summary>
        /// Terminalereignisse einlesen ....
        /// </summary>
        /// <param name="forceAll">Sollen alle Ereignisse gelesen werden?</param>
        /// <returns>Ergebnis des Auslesenvorganges der Terminalereignisse.</returns>
        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            // This adapter only sends. No terminal events are read, so every poll returns an empty
            // result.
            return TSGetTEResult.Empty;
        }

        /// <summary>
        /// Erstellt das Berechtigungsprofil des Terminals und sendet es als Basisdaten an den DataHub, sofern es sich seit dem letzten Senden geändert hat.
        /// </summary>
        /// <param name="lastErrorMsg">Fehlermeldung des letzten Fehlers, out Parameter.</param>
        /// <returns>Ergebnis des Sendevorganges.</returns>
        protected override EnumSendMessageResultTypes SendBaseDataToDataHub(out string lastErrorMsg)
        {
            // On the Success and NotSentNoChanges paths this stays empty. Callers get a message
            // only together with Error.
            lastErrorMsg = string.Empty;

            if (string.IsNullOrWhiteSpace(_IdentityToken))
            {
                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Warning | TSLogCategories.HFE,
                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    "Terminalseriennummer fehlt",
                    _Device.DeviceId,
                    _Device.Protocol.ToString());

                lastErrorMsg = "Terminalseriennummer fehlt";
                return EnumSendMessageResultTypes.Error;
            }

            try
            {
                // Falls back to "8.0" when the terminal has no schema version configured.
                string schemaVersion = GetSchemaVersion();
                // No public key is passed, so the document is built without one.
                var berechtigungsprofilModel = _BerechtigungsprofilService.GetBerechtigungsprofil(_Device.DeviceId, schemaVersion, null);
                if (berechtigungsprofilModel == null)
                {
                    lastErrorMsg = "Generierung Berechtigungsprofildokument fehlgeschlagen.";
                    return EnumSendMessageResultTypes.Error;
                }

                // Any failure inside the comparison yields false. A missing or unreadable previous
                // message therefore leads to sending again, not to skipping.
                if (EqualsBerechtigungsprofilWithLastSended(berechtigungsprofilModel, _IdentityToken))
                {
                    TSEnvironment.DbLogger.LogEvent(
                        TSLogCategories.Sent | TSLogCategories.SendData,
                        TSEnvironment.ResMgr.GetString("sSendBaseData"),
                        "Kein Senden notwendig. Keine Änderungen an Basisdaten seit dem letzten Senden.",
                        _Device.DeviceId,
                        _Device.Protocol.ToString(),
                        TSSetToDeviceResult.NoActionNecessary.ToString());

                    return EnumSendMessageResultTypes.NotSentNoChanges;
                }

                #region Versand der Datei an den DataHub
                // Created is also used as the message TimeStamp below, so both carry the same
                // instant.
                var modelToSend = new BerechtigungprofilModel
                {
                    Created = DateTimeOffset.UtcNow,
                    Data = Convert.ToBase64String(berechtigungsprofilModel.DokumentBuffer),
                    IsSignedData = berechtigungsprofilModel.IsBufferSigned
                };

                // Data is the Base64 form of DokumentBuffer.
                // EqualsBerechtigungsprofilWithLastSended decodes it back for the byte comparison.
                string jsonDataModel = JsonConvert.SerializeObject(modelToSend);

                List<DataHubSendMessagesDataModel> messages = new List<DataHubSendMessagesDataModel>
                {
                    new DataHubSendMessagesDataModel
                    {
                        Data = jsonDataModel,
                        Tag = null,
                        TimeStamp = modelToSend.Created
                    }
                };

                // The message type is the class name of BerechtigungprofilModel. It must stay in
                // step with the type read back in EqualsBerechtigungsprofilWithLastSended, or the
                // previous profile is not found and every call sends again.
                var typeName = modelToSend.GetType().Name;
                lastErrorMsg = SendMessagesToDataHub(messages, typeName, _IdentityToken);
                // A non-empty string from SendMessagesToDataHub means failure. The log file and
                // the card states are then left untouched.
                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    return EnumSendMessageResultTypes.Error;
                }
                #endregion

                #region Logdatei generieren
                // Logdatei generieren
                WriteToLogFile(berechtigungsprofilModel.DokumentBuffer, TSTerminal.EnumSendLogFilenameType.Berechtigungsprofil);
                #endregion

                // Ausweise nach zuletzt gesendet setzen
                _IdCardService.ResetAllIdCardStatesForTerminal(_Device.DeviceId);

                int anzahlEingaenge = 0;
                // These counters feed only the success log line. Profile lists are summed, e.g.
                // two profiles with 3 and 4 calendar entries give Kalendertage=7. Null lists count
                // as zero.
                int anzahlKalendertage = 0;
                var personenAll = new List<Person>();
                foreach (var profile in berechtigungsprofilModel.Berechtigungsprofile)
                {
                    if (profile.Personen != null)
                        personenAll.AddRange(profile.Personen);
                    if (profile.Kalender != null)
                        anzahlKalendertage += profile.Kalender.Count;
                    if (profile.Eingaenge != null)
                        anzahlEingaenge += profile.Eingaenge.Count;
                }

                // Nach DataHub senden alle gesendeten Person/IdentMedien auf ToSendNow = false
                UpdateIdCardStatesLastSendSuccessful(personenAll);

                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Sent | TSLogCategories.SendData,
                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"Basisdaten erfolgreich gesendet. Eingänge={anzahlEingaenge} Kalendertage={anzahlKalendertage} Personen={personenAll.Count}",
                    _Device.DeviceId,
                    _Device.Protocol.ToString(),
                    TSSetToDeviceResult.NoActionNecessary.ToString());

                return EnumSendMessageResultTypes.Success;

            }
            catch (Exception ex)
            {
                // The caller gets only the exception message. The log gets the full exception
                // including the stack trace.
                lastErrorMsg = ex.Message;
                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Error | TSLogCategories.SendData,
                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"{ex}");
            }

            return EnumSendMessageResultTypes.Error;
        }

        /// <summary>
        /// Gibt die Konfigurations-Einstellung "Berechtigungsprofil-Schema-Version" des Terminals zurück.
        /// - Wenn nichts konfiguriert wurde, dann wird der Default 8.0 zurück gegeben.
        /// </summary>
        /// <returns>Konfigurations-Einstellung "Berechtigungsprofil-Schema-Version"</returns>
        private string GetSchemaVersion()
        {
            try
            {
                // Looked up by the device serial number. A missing or blank setting falls through
                // to the default below.
                var schemaVersion = TerminalSettings.GetBerechtigungsprofilSchemaVersion(_Device?.SerialNumber);
                if (!string.IsNullOrWhiteSpace(schemaVersion))
                {
                    TSEnvironment.DbLogger.LogEvent(
                        TSLogCategories.Info | TSLogCategories.HFE,
                        TSEnvironment.ResMgr.GetString("sSendBaseData"),
                        $"Using BerechtigungsprofilSchemaVersion '{schemaVersion}' for SerialNumber '{_Device.SerialNumber}'.",
                        _Device.DeviceId,
                        _Device.Protocol.ToString());
                    return schemaVersion;
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Error | TSLogCategories.HFE,
                    TSEnvironment.ResMgr.GetString("sSendBaseData"),
                    $"GetSchemaVersion: {ex}",
                    _Device.DeviceId,
                    _Device.Protocol.ToString());
            }
            // Reached both when nothing is configured and when reading the setting threw.
            return "8.0";
        }

        /// <summary>
        /// Aktualisiert den Ausweisstatus jeder gesendeten IdCard (Zeitpunkt des letzten Sendens).
        /// </summary>
        /// <param name="personen">Gesendete Personen</param>
        private void UpdateIdCardStatesLastSendSuccessful(List<Person> personen)
        {
            // Every person must have a non-null IdentMedien list. A null list throws here, outside
            // the per-medium try/catch.
            foreach (var person in personen)
            {
                foreach (var identMedium in person.IdentMedien)
                {
                    UpdateIdCardSetStateLastSendTime(identMedium);
                }
            }
        }

        /// <summary>
        /// Marks one sent ident medium as transferred for this device. Unknown media are skipped,
        /// and errors are logged per medium so one failure does not stop the others.
        /// </summary>
        private void UpdateIdCardSetStateLastSendTime(IdentMedium identMedium)
        {
            try
            {
                IdCardModel idCardModel = _IdCardService.GetByIdentmedium(identMedium.Key, false);
                if (idCardModel == null)
                {
                    return;
                }
                // A null state makes the first assignment below throw, which ends in the catch.
                IdCardStateModel idCardState = _IdCardService.GetIdCardState(_Device.DeviceId, idCardModel.CardCode);

                idCardState.LastSendTime = DateTime.Now;
                idCardState.ToSendNow = false;
                idCardState.UpdateEffectMode = TSUpdateEffectModes.NoAction;
                idCardState.ValidityInLastSetting = true;
                idCardState.LastSendData = $"Key='{identMedium.Key}' Label='{identMedium.Label}' Typ='{identMedium.Typ}'";
                // Without LastTSUpdate, the previously stored LastTSUpdateInLastSetting is kept.
                if (idCardModel.LastTSUpdate.HasValue)
                {
                    idCardState.LastTSUpdateInLastSetting = idCardModel.LastTSUpdate.Value;
                }

                if (_IdCardService.EditIdCardState(idCardState) == null)
                {
                    TSEnvironment.DbLogger.LogEvent(
                        TSLogCategories.Warning | TSLogCategories.HFE,
                        TSEnvironment.ResMgr.GetString("sError"),
                        $"IdentMedium = '{identMedium.Key}' Fehler beim Aktualisieren IdCardSetState.",
                        _Device.DeviceId,
                        _Device.Protocol.ToString());
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Error | TSLogCategories.HFE,
                    TSEnvironment.ResMgr.GetString("sException"),
                    $"IdentMedium = '{identMedium.Key}' {ex}",
                    _Device.DeviceId,
                    _Device.Protocol.ToString());
            }
        }

        #region Empfangen
        /// <summary>
        /// Erstellt ein <see cref="TerminalEventModel"/> aus einem RegistrationApi- oder DataHub ereignis.
        /// </summary>
        /// <typeparam name="T">Generic Type: <see cref="EreignisMessageModel"/></typeparam>
        /// <param name="ereignisModel">Ereignis-Model.</param>
        /// <param name="dataModelId">DataModel.Id</param>
        /// <returns>TerminalEventModel or null</returns>
        protected override TerminalEventModel CreateTerminalEventModelFromDataHubEventModel<T>(T ereignisModel, Guid? dataModelId)
        {
            // Es werden keine Daten empfangen!
            return null;
        }
        #endregion

        #region should not be executed
        /// <summary>
        /// Sollten nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>True</returns>
        [Obsolete("Method shouldnot be used!", true)]
        public override bool ReceiveTerminalInfo()
        {
            // Obsolete with error=true turns calls through a CTIKFS2 reference into compile
            // errors. Calls through the base type still reach these bodies.
            return true;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Leerer String.</returns>
        [Obsolete("Method shouldnot be used!", true)]
        public override string ReceiveSerialNumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Leerer String.</returns>
        [Obsolete("Method shouldnot be used!", true)]
        public override string ReceiveFirmwareVersion()
        {
            return string.Empty;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Leerer String.</returns>
        [Obsolete("Method shouldnot be used!", true)]
        public override string ReceiveControllerType()
        {
            return string.Empty;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Leerer String.</returns>
        [Obsolete("Method shouldnot be used!", true)]
        public override string ReceiveHost()
        {
            return string.Empty;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Gibt den Wert '-1' zurück.</returns>
        public override int ReceiveTerminalEventCount()
        {
            // -1 means no event count is reported.
            return -1;
        }

        /// <summary>
        /// Sollte nicht genutzt werden beim DataHubAdapter.
        /// </summary>
        /// <returns>Leere Subsets zurück.</returns>
        public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions, int priority)
        {
            // Empty array, so no operating-mode requests are queued for this device.
            return new TSSubSet[0];
        }
        #endregion

        #region Prüfen
        /// <summary>
        /// Prüft ob das Berechtigungsprofil dem schon letztmals gesendet Profil entspricht, also keine Änderungen vorhanden sind und somit der Versand nicht nötig ist.
        /// </summary>
        /// <param name="berechtigungsprofilModel">Berechtigugnsprofildokument</param>
        /// <param name="identityToken">Identifizierung des Terminals/Gerätes beim DataHub-Client.</param>
        /// <returns>True wenn neu gesendetes Berechtigungsprofil dem letzt gesendeten Berechtigungsprofil entspricht.</returns>
        private bool EqualsBerechtigungsprofilWithLastSended(BerechtigungsprofilModel berechtigungsprofilModel, string identityToken)
        {
            // Argument checks throw before the try block, so the catch below does not swallow
            // them.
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
                // Null when nothing has been sent yet. The method then returns false, and the
                // profile is sent.
                var sendedModel = GetLatestMessageFromDataHub<BerechtigungprofilModel>(identityToken);
                if (sendedModel != null)
                {
                    var oldDataModel = DeserializeJsonData<BerechtigungprofilModel>(sendedModel);
                    if (oldDataModel != null)
                    {
                        byte[] bufferOldBerechtigungsProfil = Convert.FromBase64String(oldDataModel.Data);
                        // The comparison is done by the service on the raw document bytes, not on
                        // the Base64 text.
                        if (_BerechtigungsprofilService.EqualsBerechtigungsprofile(berechtigungsprofilModel.DokumentBuffer, bufferOldBerechtigungsProfil))
                        {
                            // keine Änderungen zu letztem Senden
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(
                    TSLogCategories.Error | TSLogCategories.SendData,
                    TSEnvironment.ResMgr.GetString("sException"),
                    $"EqualsBerechtigungsprofilWithLastSended: {ex}",
                    _Device.DeviceId,
                    _Device.Protocol.ToString());
            }
            return false;
        }
        #endregion
    }
}
