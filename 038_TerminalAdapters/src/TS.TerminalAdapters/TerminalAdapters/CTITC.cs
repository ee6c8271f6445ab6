/*
 * Drives a door controller for the terminal service. Init builds the connection adapter and caches
 * the device's entrances. After that, events are pulled from the device, turned into
 * TerminalEventModel records and stored, and the device log is then deleted up to the highest id
 * that was stored. An event that fails to translate is stored as unparsed JSON, and
 * TerminalEventsParse later rebuilds it through the same translation method. SendBaseData pushes a
 * Berechtigungsprofil document chosen by firmware version and marks the sent ident media as
 * delivered, while the CreateSubSets methods only build parameter strings for queued jobs.
 */
using RENBETIX.Extensions.BerechtigungsProfil;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Helpers;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.ZK.Abstracts;
using RENBETIX.Extensions.ZK.Abstracts.Enum;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.HardwareLayer.Enumerations;
using RENBETIX.TService.TerminalLayer.Models;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TService;
using TS.TerminalAdapters.Interfaces;
using TS.TerminalAdapters.Interfaces.Models;
using TS.TerminalAdapters.Services;

namespace TS.TerminalAdapters.TerminalAdapters
{
    /// <summary>
    /// Terminaltreiber für Controller
    /// </summary>
    [Obsolete]
    public class CTITC : TerminalAdapter
    {
        #region Abstrakte Member

        /// <summary>
        /// Created in Init, not in the constructor, so every device operation below throws until
        /// Init has run for this adapter instance.
        /// </summary>
        private IConnectionAdapter _Connection;
        /// <summary>
        /// Builds the profile document that SendBaseData sends; it is required, and the constructor
        /// rejects null.
        /// </summary>
        private readonly IBerechtigungsprofilService _BerechtigungsprofilService;
        /// <summary>
        /// Used only in Init to load the entrance list for this device id.
        /// </summary>
        private readonly IEntranceService _EntranceService;

        /// <summary>
        /// Alle aktuell dem Gerät bekannten Eingänge
        /// </summary>
        private EntranceModel[] _Entrances;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="idCardService"></param>
        /// <param name="terminalService"></param>
        /// <param name="terminalEventService"></param>
        /// <param name="terminalModel"></param>
        /// <param name="entranceService"></param>
        /// <param name="berechtigungsprofilService"></param>
        public CTITC(IIdCardService idCardService, ITerminalService terminalService, ITerminalEventService terminalEventService,
            TerminalModel terminalModel, IEntranceService entranceService, IBerechtigungsprofilService berechtigungsprofilService)
            : base(idCardService, terminalService, terminalEventService, terminalModel)
        {
            // Both extra services fail fast here, so the methods below can use them without null
            // checks.
            _EntranceService = entranceService ?? throw new ArgumentNullException(nameof(entranceService));
            _BerechtigungsprofilService = berechtigungsprofilService ?? throw new ArgumentNullException(nameof(berechtigungsprofilService));
        }

        /// <summary>
        /// Must run before any other operation: it sets up _Connection and _Entrances, and both
        /// depend on _Device, so base.Init comes first.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The factory chooses the concrete connection from the device settings; a later Init
            // replaces the adapter.
            _Connection = ConnectionAdapterFactory.CreateConnectionAdapter(_Device);

            // The entrances are loaded once here. Event translation matches against this snapshot,
            // so entrances added afterwards are only found after Init runs again.
            _Entrances = _EntranceService.GetAllByTerminalId(_Device.DeviceId);

            // Reads State once, so the connection quality values in the log line below all come
            // from the same snapshot.
            TerminalStateModel terminalState = State;

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sDebug"), (string.Format("Beendet. {0}", $"ConnLastOk='{terminalState.ConnLastOk}' ConnLastErr='{terminalState.ConnLastErr}' ConnTests='{terminalState.ConnTests}' ConnStates='{terminalState.ConnStates}' ConnQosPercent='{terminalState.ConnQoSPercent}'")), _Device.DeviceId);
        }

        /// <summary>
        /// Liest alle nicht gelesenen Terminalevents vom Gerät aus und übergibt diese an den TS-Server.
        /// </summary>
        /// <param name="forceAll">Falls true, werden alle Terminalereignisse auslesen.</param>
        /// <returns>Ergebnis des Auslesens der Terminalereignisse.</returns>
        public override TSGetTEResult ReceiveTerminalEvents(bool forceAll = false)
        {
            if (_Device == null) throw new NullReferenceException("_Device nicht initialisiert.");

            // Starts as Error and is overwritten by each batch in the loop, so the value returned
            // is the outcome of the last batch, with earlier failures kept only through
            // terminalError.
            TSGetTEResult terminalGetTESuccess = TSGetTEResult.Error;
            string terminalError = string.Empty;
            // Ends the forceAll loop. It is set on an empty batch, on a failed receive, or when no
            // event of a batch could be stored.
            bool isEof = false; // If no more Terminalevents on Terminal.
            // Holds the size of the last batch only. After a forceAll run that ends on an empty
            // batch it is 0, and the success log below is then written at DEBUG level.
            int readTCEventsCount = 0;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            if (_Connection == null)
            {
                terminalError = $"_Connection - Objekt nicht initialisiert.";
                UpdateTerminalState(TSSetToDeviceResult.Error, terminalError);
                throw new NullReferenceException($"DeviceId '{_Device.DeviceId}' {terminalError}");
            }

            // Runs once when forceAll is false. With forceAll it keeps fetching batches. Example:
            // a batch of 3 events stored with highest id 12 is deleted on the device up to 12, the
            // next batch is empty, and the method returns TENotFound.
            do
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), $"Terminalereignisse werden abgerufen...", _Device.DeviceId, _Device.Protocol.ToString());

                // A false return means the device read itself failed; an empty list means the read
                // worked but the device holds no events.
                if (_Connection.ReceiveTerminalEventsFromDevice(out var tcEvents))
                {
                    readTCEventsCount = tcEvents.Count;

                    // An empty batch counts as a complete read, so the last-complete-ok time is
                    // stamped even though the result is TENotFound.
                    if (tcEvents.Count <= 0)
                    {
                        // Nichts zu tun, keine Daten vorhanden
                        isEof = true;
                        terminalGetTESuccess = TSGetTEResult.TENotFound;
                        SetTerminalStateTEGetLastCompleteOk(DateTime.Now);
                    }
                    else
                    {
                        // Zeitereignisse verarbeiten
                        terminalGetTESuccess = SaveTerminalEvents(tcEvents, out var maxTCEventId);

                        // Parse errors still lead to deletion on the device below, because
                        // SaveTerminalEvents stores such events as unparsed records; only the
                        // result and the error text mark the batch.
                        if (terminalGetTESuccess == TSGetTEResult.Error)
                        {
                            terminalError = string.Format("Parsefehler.");
                        }

                        // -1 means not even the first event was stored. Nothing is deleted on the
                        // device then, so the events stay there for a later read.
                        if (maxTCEventId < 0)
                        {
                            isEof = true;
                            terminalGetTESuccess = TSGetTEResult.Error;
                            terminalError = "Speicherfehler.";
                        }
                        else if (_Connection.DeleteTerminalEventsToDevice(maxTCEventId))
                        {
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sDeleteTE"), string.Format("Terminalereignisse bis Id {0} gelöscht.", maxTCEventId)
                                , _Device.DeviceId, _Device.Protocol.ToString(), terminalGetTESuccess.ToString(), stopWatch.ElapsedMilliseconds);
                        }
                        else
                        {
                            // The events are already in the database but stay on the device. The
                            // loop condition does not check this branch, so a later read can
                            // return them again.
                            terminalGetTESuccess = TSGetTEResult.Error;
                            terminalError = _Connection.LastError();
                        }
                    }
                }
                else
                {
                    // A failed receive always ends the loop, so forceAll cannot repeat a broken
                    // connection.
                    isEof = true;
                    terminalGetTESuccess = TSGetTEResult.Error;
                    terminalError = _Connection.LastError();
                }
            } while (forceAll && !isEof);

            // Called once after the loop, so the terminal state shows the final result and the
            // last error text, not every batch.
            UpdateTerminalState(terminalGetTESuccess, terminalError);

            if (terminalGetTESuccess == TSGetTEResult.Error)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("Beim Empfangen der Terminalereignisse sind Fehler aufgetreten. Fehler = '{0}'", terminalError)
                    , _Device.DeviceId, _Device.Protocol.ToString(), terminalGetTESuccess.ToString(), stopWatch.ElapsedMilliseconds);
            }
            else
            {
                // Reads that moved events are logged as OPERATIONS, and reads of nothing as DEBUG
                // only, which keeps idle polling out of operational logs.
                TSLogCategories logCategory = (readTCEventsCount > 0) ? TSLogCategories.OPERATIONS : TSLogCategories.DEBUG;

                TSEnvironment.DbLogger.LogEvent(logCategory | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("{0} Terminalereignisse ausgelesen und in der Datenbank gespeichert.", readTCEventsCount)
                    , _Device.DeviceId, _Device.Protocol.ToString(), terminalGetTESuccess.ToString(), stopWatch.ElapsedMilliseconds);
            }
            stopWatch.Stop();
            return terminalGetTESuccess;
        }

        /// <summary>
        /// Speichert CTITCEreignisModel in die Datenbank.
        /// </summary>
        /// <remarks>
        /// Der Code ist absichtlich auf mehrere Funktionen aufgeteilt. So wird in den spezifischen Adaptern der
        /// von ihm ausgeführte Teil der Verarbeitung von Terminalevents sichtbar.
        /// </remarks>
        /// <param name="events"></param>
        /// <param name="maxTCEventId"></param>
        /// <returns></returns>
        private TSGetTEResult SaveTerminalEvents(List<TSTCEreignisModel> events, out long maxTCEventId)
        {
            // Returns Error if any event needed the unparsed fallback, otherwise OK. maxTCEventId
            // tells the caller how far the device log may be deleted.
            TSGetTEResult terminalGetTESuccess = TSGetTEResult.Error;
            int wrongEvents = 0;
            int savedEvents = 0;
            // Raised only after a successful save, so it never points past an event that is
            // missing from the database.
            maxTCEventId = -1;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            foreach (TSTCEreignisModel tcEvent in events)
            {
                // Older controller data carry the entrance in RefIdGlobalEingang. Copying it here,
                // before logging, makes the debug log, the file log and the translation all see
                // the same token.
                if (string.IsNullOrWhiteSpace(tcEvent.RefEingangToken)) tcEvent.RefEingangToken = tcEvent.RefIdGlobalEingang;

                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), (string.Format("Verarbeite Controllerereignis {0}", $"Id={tcEvent.EreignisLogId} Medium='{tcEvent.IdentMediumKey}' Time='{tcEvent.EreignisZeit}' Type='{tcEvent.EreignisLogTyp}' EingangToken='{tcEvent.RefEingangToken}' PersonToken='{tcEvent.PersonToken}'")), _Device.DeviceId, _Device.Protocol.ToString());

                // Written before translation, so the raw line exists even for events that later
                // fail to parse or to save.
                LogTerminalEventToFile(tcEvent);

                TerminalEventModel terminalEvent = null;

                // Übersetzung ins TService-Format
                try
                {
                    // The translation can throw on an unexpected timestamp or event type; the
                    // catch below keeps the event instead of losing it.
                    terminalEvent = CreateTerminalEventModelFromTCEvent(tcEvent);
                }
                catch (Exception ex)
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("Fehler beim parsen. Terminalereignis TCEventId={0}. {1}", tcEvent.EreignisLogId, ex.ToString())
                        , _Device.DeviceId, _Device.Protocol.ToString(), TSGetTEResult.Error.ToString(), stopWatch.ElapsedMilliseconds);

                    // The event is counted as a parse error but still saved, as an unparsed record
                    // holding its JSON, so TerminalEventsParse can retry it later.
                    ++wrongEvents;
                    terminalEvent = CreateUnparsedTerminalEventModelFromTCEvent(tcEvent);
                }

                // Speichern
                try
                {
                    // Saved events, parsed or unparsed, count toward maxTCEventId. An unparsed
                    // event is therefore also deleted on the device once it is in the database.
                    _TerminalEventService.Add(terminalEvent, PresenceSourceType.Terminal);

                    ++savedEvents;

                    // Takes the maximum instead of the last id, so the value stays right even if
                    // the device returns ids out of order.
                    if (tcEvent.EreignisLogId > maxTCEventId) maxTCEventId = tcEvent.EreignisLogId;
                }
                catch (Exception ex)
                {
                    // A failed save stops the whole batch, so events after it are neither saved
                    // nor counted into maxTCEventId, and they remain on the device for the next
                    // read.
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("Fehler beim speichern. Terminalereignis TCEventId={0}. '{1}'", tcEvent.EreignisLogId, ex.ToString())
                        , _Device.DeviceId, _Device.Protocol.ToString(), TSGetTEResult.Error.ToString(), stopWatch.ElapsedMilliseconds);

                    // Ereignisse nicht weiter bearbeiten.
                    break;
                }
            } // End of foreach

            // Only parse failures decide the result. A save failure leaves it OK and is visible to
            // the caller only through maxTCEventId.
            if (wrongEvents > 0)
            {
                terminalGetTESuccess = TSGetTEResult.Error;
            }
            else
            {
                terminalGetTESuccess = TSGetTEResult.OK;
            }
            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("Terminalereignisse verarbeitet. Gespeichert = {0} Parsefehler = {1}", savedEvents, wrongEvents)
    , _Device.DeviceId, _Device.Protocol.ToString(), terminalGetTESuccess.ToString(), stopWatch.ElapsedMilliseconds);
            stopWatch.Stop();
            return terminalGetTESuccess;
        }


        /// <summary>
        /// Used when translation throws: the raw event goes into UnparsedTE, the card code is empty
        /// and the event time is a fixed constant rather than the device timestamp, which may be
        /// the part that failed.
        /// </summary>
        public TerminalEventModel CreateUnparsedTerminalEventModelFromTCEvent(TSTCEreignisModel controllerEvent)
        {
            // The event passed in may already have a shortened EreignisZeit, because the
            // translation changes that field before it parses.
            var terminalEvent = new TerminalEventModel
            {
                CardCode = string.Empty,
                RefDeviceId = _Device.DeviceId,
                TEventTime = new DateTime(2000, 1, 1),
                TEGetTime = DateTime.Now,
                TEventType = TEventTypes.Unparsed,
                TEStorageState = TEStorageStates.UnparsedTE,
                UnparsedTE = SerializeAdapterEventToJson(controllerEvent)
            };
            return terminalEvent;
        }


        /// <summary>
        /// Turns one controller event into a parsed TerminalEventModel. This changes
        /// controllerEvent.EreignisZeit when seconds are disabled, and it uses _Entrances, so Init
        /// must have run.
        /// </summary>
        private TerminalEventModel CreateTerminalEventModelFromTCEvent(TSTCEreignisModel controllerEvent)
        {

            // The exact format must match the device text. A trailing Z selects the variant with a
            // literal Z, and any other suffix makes ParseExact throw.
            string timeStampFormat = "yyyy-MM-ddTHH:mm:ss";

            if (controllerEvent.EreignisZeit.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
            {
                timeStampFormat = "yyyy-MM-ddTHH:mm:ssZ";
            }

            // A device without this setting counts as having seconds enabled. Only an explicit
            // false shortens the timestamps.
            if (!_Device.TerminalEventSecondsEnabled.GetValueOrDefault(true))
            {
                if (controllerEvent.EreignisZeit.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                {
                    timeStampFormat = "yyyy-MM-ddTHH:mmZ";
                    // Drops ":ssZ" and puts the Z back. Example: text ending in "08:15:42Z"
                    // becomes "08:15Z" and is parsed with the minute format.
                    controllerEvent.EreignisZeit = controllerEvent.EreignisZeit.Substring(0, (controllerEvent.EreignisZeit.Length - 4)) + "Z";
                }
                else
                {
                    timeStampFormat = "yyyy-MM-ddTHH:mm";

                    // Drops ":ss". Example: text ending in "08:15:42" becomes "08:15", so events
                    // read without seconds all fall on the full minute.
                    controllerEvent.EreignisZeit = controllerEvent.EreignisZeit.Substring(0, (controllerEvent.EreignisZeit.Length - 3));
                }

            }

            IdCardModel idCard = null;
            bool usedPin = false;

            // With no ident key there is no lookup, and CardCode is set from the empty or
            // whitespace key as it stands.
            if (!string.IsNullOrWhiteSpace(controllerEvent.IdentMediumKey))
            {
                // The key is first tried as a card identifier. The PIN lookup below runs only when
                // this finds nothing.
                idCard = _IdCardService.Get(controllerEvent.IdentMediumKey, true);

                if (idCard == null)
                {
                    // usedPin is true only when the card was found through its PIN, which decides
                    // whether the Pin field is filled.
                    idCard = _IdCardService.GetByPin(controllerEvent.IdentMediumKey, true);

                    usedPin = idCard != null;
                }
            }

            // An unknown key is kept as the CardCode, so events of unregistered media still record
            // what was presented.
            var terminalEvent = new TerminalEventModel
            {
                CardCode = (idCard == null) ? controllerEvent.IdentMediumKey : idCard.CardCode,
                Pin = (usedPin) ? idCard?.Pin : null,
                RefDeviceId = _Device.DeviceId,
                TEventTime = DateTimeOffset.ParseExact(controllerEvent.EreignisZeit, timeStampFormat, CultureInfo.InvariantCulture),
                TEGetTime = DateTime.Now,
                TEParseTime = DateTime.Now,
                TEventType = MapperService.MapRENBETIXTuerControllerEventTypeToTETypes(controllerEvent.EreignisLogTyp),
                TESubType = MapperService.MapRENBETIXTuerControllerEventTypeToTESubTypes(controllerEvent.EreignisLogTyp, false),
                TEStorageState = TEStorageStates.ParsedTE
            };


            // Zuordnung Ereigniss <-> Eingang
            if (!string.IsNullOrWhiteSpace(controllerEvent.RefEingangToken))
            {
                int entranceId = -1;

                // Only numeric tokens can name an entrance. Others are logged as an error and
                // leave the entrance fields unset, but the event is still returned.
                if (int.TryParse(controllerEvent.RefEingangToken, out entranceId))
                {
                    // Looks up the snapshot from Init. Door and reader numbers come from the
                    // entrance record, not from the event.
                    var entrance = _Entrances.Where(e => e.EntranceId == entranceId).FirstOrDefault();

                    if (entrance != null)
                    {
                        terminalEvent.RefEntranceId = entrance.EntranceId;
                        terminalEvent.DoorNo = entrance.RefDoorDeviceId;
                        terminalEvent.ReaderNo = entrance.RefReaderDeviceId;
                    }
                    else
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("EingangId nicht gefunden. EntranceId='{0}'", entranceId)
                            , _Device.DeviceId, _Device.Protocol.ToString());
                    }
                }
                else
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("Nichtnumerische globale EingangId. RefEingangToken='{0}'", controllerEvent.RefEingangToken)
                        , _Device.DeviceId, _Device.Protocol.ToString());
                }
            }
            else
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("Keine globale EingangId. CardCode='{0}'", terminalEvent.CardCode)
                    , _Device.DeviceId, _Device.Protocol.ToString());
            }

            return terminalEvent;
        }


        /// <summary>
        /// Ruft die Terminalinfo vom Gerät ab.
        /// </summary>
        /// <returns></returns>
        public override bool ReceiveTerminalInfo()
        {
            // Returns true only when the device answered. The serial number, firmware and type
            // getters below build on this.
            if (_Device == null) throw new NullReferenceException("_Device nicht initialisiert.");

            TSGetTEResult terminalInfoSuccess = TSGetTEResult.Error;
            string terminalError = string.Empty;

            if (_Connection == null)
            {
                terminalError = $"_Connection - Objekt nicht initialisiert.";
                UpdateTerminalState(TSSetToDeviceResult.Error, terminalError);
                throw new NullReferenceException($"DeviceId '{_Device.DeviceId}' {terminalError}");
            }

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sOpMode"), $"Terminalinfo wird abgerufen...", _Device.DeviceId, _Device.Protocol.ToString());

            // The device may answer with no data; the null-conditional calls then pass null into
            // the state setters instead of throwing.
            if (_Connection.ReceiveSystemInfoFromDevice(out var systemInfo))
            {
                SetTerminalStateSerialNumber(systemInfo?.SerienNummer);
                SetTerminalStateFirmwareVersion(systemInfo?.FirmwareVersion);
                SetTerminalStateControllerType(systemInfo?.GeraeteTyp);
                SetTerminalStateLastGetOpModeOk(DateTime.Now);
                terminalInfoSuccess = TSGetTEResult.OK;
            }
            else
            {
                terminalError = _Connection.LastError();
            }

            // Runs on both paths, so a failed read is recorded in the terminal state before the
            // result is returned.
            UpdateTerminalState(terminalInfoSuccess, terminalError);

            if (terminalInfoSuccess == TSGetTEResult.Error)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sOpMode"), string.Format("Beim Empfangen der Terminalinfo sind Fehler aufgetreten. Fehler = '{0}'", terminalError)
                    , _Device.DeviceId, _Device.Protocol.ToString(), terminalInfoSuccess.ToString(), stopWatch.ElapsedMilliseconds);
            }
            else
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sOpMode"), string.Format("Terminalinfo " + State.SerialNumber + " " + State.FirmwareVersion + " gelesen.")
                    , _Device.DeviceId, _Device.Protocol.ToString(), terminalInfoSuccess.ToString(), stopWatch.ElapsedMilliseconds);
            }
            stopWatch.Stop();
            // Only Error counts as failure here, because OK is the only other value this method
            // sets.
            return (terminalInfoSuccess != TSGetTEResult.Error);
        }


        /// <param name="toDeviceActions"></param>
        /// <returns></returns>
        public override TSSetToDeviceResult SendBaseData(TSSetHardwareDefToDeviceActions toDeviceActions)
        {
            // Sends one complete profile document for both MasterData and BaseData. Any other flag
            // set leaves ret at Error with an empty error text.
            if (_Device == null) throw new NullReferenceException("_Device nicht initialisiert.");

            Stopwatch stopWatch = new Stopwatch();
            TSSetToDeviceResult ret = TSSetToDeviceResult.Error;
            string errText = string.Empty;
            BerechtigungsprofilModel berechtigungsprofilModel = null;
            int entrancesCount = 0;
            int holidayCount = 0;
            List<Person> personen = new List<Person>();

            stopWatch.Start();

            if (_Connection == null)
            {
                errText = "_Connection - Objekt nicht initialisiert.";
                UpdateTerminalState(TSSetToDeviceResult.Error, errText);
                throw new NullReferenceException($"DeviceId '{_Device.DeviceId}' {errText}");
            }


            // The finally block records the outcome in the terminal state even when a service call
            // throws. The exception then propagates, and the result logs below are skipped.
            try
            {
                // Basisdaten
                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.MasterData) || toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.BaseData))
                {
                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendBaseData"), string.Format("SetHardwareDefToDeviceActions = '{0}' Sende...", toDeviceActions)
                        , _Device.DeviceId, _Device.Protocol.ToString());

                    // The return value is not checked. If the read fails, systInfo is null and the
                    // firmware version and key below are null as well.
                    _Connection.ReceiveSystemInfoFromDevice(out var systInfo);

                    // The firmware version picks the XSD schema version of the document, so the
                    // generated profile matches what this firmware can read.
                    string xsdVersion = BerechtigungsprofilDokument.GetXsdSchemaVersionForFirmwareVersion(systInfo?.FirmwareVersion);

                    string rsaPublicKey = systInfo?.RsaPublicKey;

                    TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendBaseData"), $"TCK XSDSchema={xsdVersion}", _Device.DeviceId, _Device.Protocol.ToString());

                    // The device's RSA public key is passed on with the schema version. A null
                    // result means generation failed and nothing is sent.
                    berechtigungsprofilModel = _BerechtigungsprofilService.GetBerechtigungsprofil(_Device.DeviceId, xsdVersion, rsaPublicKey);

                    if (berechtigungsprofilModel != null)
                    {
                        // Success here means the connection accepted the buffer. Everything after
                        // it, including the card state updates, depends on this.
                        if (_Connection.SendToDevice(berechtigungsprofilModel.DokumentBuffer))
                        {
                            ret = TSSetToDeviceResult.OK;

                            // Set right after the send, so a later failure in the logging or card
                            // updates does not undo the recorded success.
                            SetTerminalStateHWDefLastCompleteOk(DateTime.Now);

                            WriteToLogFile(berechtigungsprofilModel.DokumentBuffer, TSTerminal.EnumSendLogFilenameType.BaseData);

                            // Terminalevents, welche für das Gerät bestimmt sind (z.B. Update eines IdentMedium), welches er ja gerade erhalten hat,
                            // überflüssig. Deshalb gleich nach dem Senden von Berechtigungsprofilen alle gespeicherten für das Gerät
                            // entfernen. Er hat ja alles.
                            _IdCardService.ResetAllIdCardStatesForTerminal(_Device.DeviceId);

                            // The counts below exist only for the success log. Persons are
                            // collected so that every sent ident medium can be marked as
                            // delivered.
                            foreach (Berechtigungsprofil berechtigungsprofil in berechtigungsprofilModel.Berechtigungsprofile)
                            {
                                if (berechtigungsprofil.Personen != null)
                                {
                                    personen.AddRange(berechtigungsprofil.Personen);
                                }

                                if (berechtigungsprofil.Kalender != null)
                                {
                                    holidayCount += berechtigungsprofil.Kalender.Count;
                                }

                                if (berechtigungsprofil.Eingaenge != null)
                                {
                                    entrancesCount += berechtigungsprofil.Eingaenge.Count;
                                }
                            }

                            // Runs after the reset above, so the per-card send times written here
                            // are the last updates for these cards.
                            UpdateIdCardStatesLastSendSuccessful(personen);
                        }
                        else
                        {
                            errText = _Connection.LastError();
                        }
                    }
                    else
                    {
                        errText = $"Generierung Berechtigungsprofildokument fehlgeschlagen.";
                    }
                }
            }
            finally
            {
                // ret and errText are still at their start values if an exception left the try
                // early, so the state shows Error.
                UpdateTerminalState(ret, errText);
            }


            if (ret == TSSetToDeviceResult.OK)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sSendBaseData"), string.Format("Basisdaten erfolgreich gesendet. Eingänge={0} Kalendertage={1} Personen={2} SetHardwareDefToDeviceActions = '{3}'", entrancesCount, holidayCount, personen.Count, toDeviceActions)
                , _Device.DeviceId, _Device.Protocol.ToString(), ret.ToString(), stopWatch.ElapsedMilliseconds);
            }
            else
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendBaseData"), string.Format("Beim Senden der Basisdaten sind Fehler aufgetreten. SetHardwareDefToDeviceActions = '{0}' Fehler = '{1}'", toDeviceActions, errText)
                , _Device.DeviceId, _Device.Protocol.ToString(), ret.ToString(), stopWatch.ElapsedMilliseconds);
            }
            stopWatch.Stop();
            return ret;
        }

        /// <summary>
        /// Walks every ident medium of every person in the sent profiles. Each medium is updated on
        /// its own, so one failure does not stop the rest.
        /// </summary>
        private void UpdateIdCardStatesLastSendSuccessful(List<Person> personen)
        {
            foreach (Person person in personen)
            {
                foreach (IdentMedium identMedium in person.IdentMedien)
                {
                    UpdateIdCardSetStateLastSendTime(identMedium);
                }
            }
        }

        /// <summary>
        /// Marks one ident medium as sent to this device: send time now, nothing pending, no effect
        /// mode, and a summary of what was sent.
        /// </summary>
        private void UpdateIdCardSetStateLastSendTime(IdentMedium identMedium)
        {
            try
            {
                // Media without a card record in the database are skipped silently.
                IdCardModel idCard = _IdCardService.GetByIdentmedium(identMedium.Key, false);

                if (idCard != null)
                {
                    // The state is used without a null check. A missing state throws inside the
                    // try and is logged like any other failure.
                    IdCardStateModel idCardState = _IdCardService.GetIdCardState(_Device.DeviceId, idCard.CardCode);
                    idCardState.LastSendTime = DateTime.Now;
                    idCardState.ToSendNow = false;
                    idCardState.UpdateEffectMode = TSUpdateEffectModes.NoEffect;
                    idCardState.ValidityInLastSetting = true;
                    idCardState.LastSendData = $"Key='{identMedium.Key}' Label='{identMedium.Label}' Typ='{identMedium.Typ}'";
                    if (idCard.LastTSUpdate != null) idCardState.LastTSUpdateInLastSetting = idCard.LastTSUpdate.Value;

                    // A null result from EditIdCardState counts as a failed save and is logged,
                    // but the send stays successful.
                    if (_IdCardService.EditIdCardState(idCardState) == null)
                    {
                        TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sError"), string.Format("IdentMedium = '{0}' Fehler beim Aktualisieren IdCardSetState."
                            , identMedium.Key), _Device.DeviceId, _Device.Protocol.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sException"), string.Format("IdentMedium = '{0}' {1}"
                    , identMedium.Key, ex.ToString()), _Device.DeviceId, _Device.Protocol.ToString());
            }
        }

        /// <summary>
        /// Stores the sent bytes in the file given by TSEnvironment and overwrites any earlier one.
        /// A failure here is logged and never changes the send result.
        /// </summary>
        private void WriteToLogFile(byte[] content, TSTerminal.EnumSendLogFilenameType logFileType)
        {
            try
            {
                string logPath = TSEnvironment.GetLogFilePath(_Device, logFileType);
                // WriteAllBytes replaces the whole file, so only the last sent document of this
                // type is kept.
                File.WriteAllBytes(logPath, content);
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sLogError"),
                    $"{ex}", _Device.DeviceId, _Device.Protocol.ToString());
            }
        }

        /// <summary>
        /// Schreibt die empfangenen Terminalereignisse in eine rollierende Logdatei. 
        /// </summary>
        /// <param name="tcEvent"></param>
        private void LogTerminalEventToFile(TSTCEreignisModel tcEvent)
        {
            // File logging must not block event handling, so every exception is logged as a
            // warning and dropped.
            try
            {
                // One file per device and hour. Example: device id 42 with the time stamp
                // "yyMMddHH" gives "<Protocol>00042-<yyMMddHH>.txt" in LOGTE/<Protocol>.
                string rollingLogPath = Path.Combine(TSEnvironment.LogDirPath, "LOGTE"
                    , _Device.Protocol.ToString()
                    , $"{_Device.Protocol}{_Device.DeviceId.ToString().PadLeft(5, '0')}-{DateTime.Now.ToString("yyMMddHH")}.txt");

                // Verzeichnis anlegen, falls noch nicht vorhanden.
                Directory.CreateDirectory(Path.GetDirectoryName(rollingLogPath));

                // Tab-separated in a fixed column order; the RefEingangToken value already
                // includes the fallback set by the caller.
                string lineToLog = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}"
                , tcEvent.EreignisZeit, tcEvent.EreignisLogTyp, tcEvent.GeraeteAdresse, tcEvent.RefEingangToken,
                tcEvent.IdentMediumKey, tcEvent.PersonToken, tcEvent.InfoText);

                // An Datei anfügen
                File.AppendAllText(rollingLogPath, lineToLog + Environment.NewLine);
            }
            catch (Exception ex)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.WARNING, TSEnvironment.ResMgr.GetString("sWriteTELog"),
                    "Fehler beim TE in Datei schreiben. " + ex.ToString(), _Device.DeviceId, _Device.Protocol.ToString());
            }
        }

        /// <summary>
        /// Parst alle noch nicht geparsten Terminalereignisse des Geräts erneut.
        /// </summary>
        public override void TerminalEventsParse()
        {
            // Rebuilds events that were stored as unparsed, for example after a new event type
            // mapping. Each event is handled on its own, and failures leave it unparsed for the
            // next run.
            if (_Device == null) throw new NullReferenceException("_Device nicht initialisiert.");

            int countJobsParsed = 0;

            // Zu allen nicht geparsten Terminalereignissen
            List<TerminalEventModel> terminalEvents = _TerminalEventService.GetByTEStorageState(TEStorageStates.UnparsedTE, _Device.DeviceId);

            // Events with empty UnparsedTE text are skipped without a log entry.
            foreach (TerminalEventModel terminalEvent in terminalEvents)
            {
                {
                    if (!string.IsNullOrWhiteSpace(terminalEvent.UnparsedTE))
                    {

                        try
                        {
                            // Daten zusammensetzen in ControllerEreignisModel
                            DataModel dataModel = DeSerializeJsonToAdapterEvent<DataModel>(terminalEvent.UnparsedTE);

                            // The stored text is read as a DataModel whose Data string holds the
                            // controller event JSON. Without that wrapper the event is logged and
                            // skipped.
                            if (dataModel == null)
                            {
                                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("Deserialisierung DataModel fehlgeschlagen. Terminalereignis TEventId={0}.", terminalEvent.TEventId)
                                    , _Device.DeviceId, _Device.Protocol.ToString());
                                continue;
                            }


                            // Dates are read as local time, matching the local DateTime.Now values
                            // used when the event was first received.
                            JsonSerializerSettings jsonSettings = new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local };
                            TSTCEreignisModel controllerEvent = JsonConvert.DeserializeObject<TSTCEreignisModel>(dataModel.Data, jsonSettings);
                            // Applies the same entrance token fallback as SaveTerminalEvents, so a
                            // retried event is mapped the same way as a newly read one.
                            if (controllerEvent != null && string.IsNullOrWhiteSpace(controllerEvent.RefEingangToken)) controllerEvent.RefEingangToken = controllerEvent.RefIdGlobalEingang;

                            if (controllerEvent != null)
                            {
                                TerminalEventModel newTerminalEvent = null;

                                // Übersetzung ins TService-Format
                                newTerminalEvent = CreateTerminalEventModelFromTCEvent(controllerEvent);

                                // Keeping the original id makes the Edit below update the existing
                                // record instead of adding one, and keeping TEGetTime preserves
                                // when the event was first read from the device.
                                newTerminalEvent.TEventId = terminalEvent.TEventId;
                                newTerminalEvent.TEGetTime = terminalEvent.TEGetTime;
                                // The new model has TEStorageState ParsedTE, so once this edit
                                // succeeds the event no longer matches the unparsed query of later
                                // runs.
                                _TerminalEventService.Edit(newTerminalEvent, PresenceSourceType.Terminal);

                                ++countJobsParsed;
                            }
                            else
                            {
                                TSEnvironment.DbLogger.LogEvent(TSLogCategories.ERROR | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("Deserialisierung fehlgeschlagen. Terminalereignis TEventId={0}.", terminalEvent.TEventId)
                                    , _Device.DeviceId, _Device.Protocol.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Translation errors land here too. The record keeps its unparsed
                            // state and is retried on the next parse job.
                            TSEnvironment.DbLogger.LogEvent(TSLogCategories.EXCEPTION | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("Parserfehler. Terminalereignis TEventId={0}. {1}", terminalEvent.TEventId, ex.ToString())
                                , _Device.DeviceId, _Device.Protocol.ToString());
                        }
                    }
                }

            } // End of foreach

            if (countJobsParsed > 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.INFORMATION, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("{0} Terminalereignisse geparst.", countJobsParsed), _Device.DeviceId, _Device.Protocol.ToString());
            }
        }



        /// <summary>
        /// Versucht eine Verbindung per _Connection aufzubauen.
        /// </summary>
        /// <returns>True, wenn Verbindung aufgebaut wurde.</returns>
        public override bool Connect()
        {
            // Throws if Init has not run. A failed open is also written into the terminal state.
            if (_Connection == null) throw new NullReferenceException($"DeviceId '{_Device.DeviceId}' _Connection - Objekt nicht initialisiert.");

            if (_Connection.Connect())
            {
                return true;
            }

            // Only failures touch the terminal state here; a successful connect leaves it as it
            // was.
            UpdateTerminalState(TSSetToDeviceResult.Error, "_Connection konnte nicht geöffnet werden.");

            return false;
        }


		public override void Disconnect()
        {
            // No state update here. The call is passed straight to the connection adapter.
            if (_Connection == null) throw new NullReferenceException($"DeviceId '{_Device.DeviceId}' _Connection - Objekt nicht initialisiert.");

            _Connection.Disconnect();
        }

		/// <param name="toDeviceActions"></param>
		public override TSSubSet[] CreateSubSetsSetHardwareDefToDevice(TSSetHardwareDefToDeviceActions toDeviceActions, int priority)
        {
            // Splits a hardware definition request into queued jobs for this device; the subsets
            // only carry parameter strings for the scheduler.
            List<TSSubSet> subSets = new List<TSSubSet>();
            // Both flags together give a single MasterData job, because SendBaseData sends the
            // same full document for either flag. Example: MasterData with BaseData gives one
            // SetHardwareDefToDevice job.
            if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.MasterData) && toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.BaseData))
            {
                string subSetParams = string.Format("DeviceID={0};DeviceAction={1};", _Device.DeviceId, (int)TSSetHardwareDefToDeviceActions.MasterData);
                subSets.Add(new TSSubSet(TSAppReqCmds.SetHardwareDefToDevice, subSetParams, priority));
            }
            else
            {
                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.MasterData))
                {
                    string subSetParams = string.Format("DeviceID={0};DeviceAction={1};", _Device.DeviceId, (int)TSSetHardwareDefToDeviceActions.MasterData);
                    subSets.Add(new TSSubSet(TSAppReqCmds.SetHardwareDefToDevice, subSetParams, priority));
                }

                if (toDeviceActions.HasFlag(TSSetHardwareDefToDeviceActions.BaseData))
                {
                    // BaseData alone is queued as an ID card job for new and changed cards of all
                    // IDs instead of a hardware definition job.
                    string subSetParams = string.Format("DeviceID={0};SetIDCardToDeviceModes={1};IDCardsAll=yes;", _Device.DeviceId, (int)TSSetIDCardToDeviceModes.NewAndChanged);
                    subSets.Add(new TSSubSet(TSAppReqCmds.SetIDCardToDevice, subSetParams, priority));
                }
            }

            if (subSets.Count == 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendBaseData"), string.Format("SetHardwareDefToDeviceActions = '{0}' vom Gerät nicht unterstützt.", toDeviceActions)
                    , _Device.DeviceId, _Device.Protocol.ToString());
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendBaseData"), string.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' DeviceAction = '{2}'", subSets.Count, TSAppReqCmds.SetHardwareDefToDevice, toDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        /// <summary>
        /// Nur Ausweismodifikation.
        /// </summary>
        /// <param name="toDeviceActions"></param>
        /// <param name="priority">Priorität (siehe TerminalManager.cs)</param>
        public override TSSubSet[] CreateSubSetsSetIdCardsToDevice(TSSetIDCardToDeviceModes toDeviceActions, int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            // Only NewAndChanged is supported. Any other mode gives an empty array and a log
            // entry.
            if (toDeviceActions.HasFlag(TSSetIDCardToDeviceModes.NewAndChanged))
            {
                string subSetParams = string.Format("DeviceID={0};SetIDCardToDeviceModes={1};IDCardsAll=yes;", _Device.DeviceId, (int)TSSetIDCardToDeviceModes.NewAndChanged);
                subSets.Add(new TSSubSet(TSAppReqCmds.SetIDCardToDevice, subSetParams, priority));
            }

            if (subSets.Count == 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendIDCards"), string.Format("SetIDCardToDeviceModes = '{0}' vom Gerät nicht unterstützt.", toDeviceActions)
                    , _Device.DeviceId, _Device.Protocol.ToString());
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sSendIDCards"), string.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' SetIDCardToDeviceModes = '{2}'", subSets.Count, TSAppReqCmds.SetIDCardToDevice, toDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());

            return subSets.ToArray();
        }

		/// <param name="fromDeviceActions"></param>
		public override TSSubSet[] CreateSubSetsGetOpModeFromDevice(TSGetOPModeFromDeviceActions fromDeviceActions, int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            // Only the device info action is supported, and it leads to ReceiveTerminalInfo.
            if (fromDeviceActions.HasFlag(TSGetOPModeFromDeviceActions.DeviceInfo))
            {
                string subSetParams = string.Format("DeviceID={0};getopmodefromdeviceactions={1};",
                    _Device.DeviceId, (int)TSGetOPModeFromDeviceActions.DeviceInfo);
                subSets.Add(new TSSubSet(TSAppReqCmds.GetOPmodeFromDevice, subSetParams, priority));
            }

            if (subSets.Count == 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sOpMode"), string.Format("GetOPModeFromDeviceActions = '{0}' vom Gerät nicht unterstützt.", fromDeviceActions)
                    , _Device.DeviceId, _Device.Protocol.ToString());
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sOpMode"), string.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' GetOPModeFromDeviceActions = '{2}'", subSets.Count, TSAppReqCmds.GetOPmodeFromDevice, fromDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());

            return subSets.ToArray();
        }

		/// <param name="fromDeviceActions"></param>
		public override TSSubSet[] CreateSubSetsGetTEFromDevice(TSGetTEFromDeviceActions fromDeviceActions, int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            // All and UploadNew are checked one after the other, so a request with both flags
            // gives two jobs; only the All job carries Force=1.
            if (fromDeviceActions.HasFlag(TSGetTEFromDeviceActions.All))
            {
                string subSetParams = string.Format("DeviceID={0};GetTEFromDeviceActions={1};Force=1;",
                    _Device.DeviceId, (int)TSGetTEFromDeviceActions.All);
                subSets.Add(new TSSubSet(TSAppReqCmds.GetTEFromDevice, subSetParams, priority));
            }

            if (fromDeviceActions.HasFlag(TSGetTEFromDeviceActions.UploadNew))
            {
                string subSetParams = string.Format("DeviceID={0};GetTEFromDeviceActions={1};",
                    _Device.DeviceId, (int)TSGetTEFromDeviceActions.UploadNew);
                subSets.Add(new TSSubSet(TSAppReqCmds.GetTEFromDevice, subSetParams, priority));
            }

            if (subSets.Count == 0)
            {
                TSEnvironment.DbLogger.LogEvent(TSLogCategories.OPERATIONS | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("GetTEFromDeviceActions = '{0}' vom Gerät nicht unterstützt.", fromDeviceActions)
                    , _Device.DeviceId, _Device.Protocol.ToString());
            }

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sGetTE"), string.Format("{0} Subsets erzeugt. AppReqCmd = '{1}' GetTEFromDeviceActions = '{2}'", subSets.Count, TSAppReqCmds.GetTEFromDevice, fromDeviceActions), _Device.DeviceId, _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        /// <param name="priority">Priorität (siehe TerminalManager.cs)</param>
		public override TSSubSet[] CreateSubSetsParseTE(int priority)
        {
            List<TSSubSet> subSets = new List<TSSubSet>();

            // The parameters hold only the device id. Each call queues one parse job whether or
            // not unparsed events exist.
            string subSetParams = string.Format("DeviceID={0};",
                _Device.DeviceId, (int)1);
            subSets.Add(new TSSubSet(TSAppReqCmds.ParseTE, subSetParams, priority));

            TSEnvironment.DbLogger.LogEvent(TSLogCategories.DEBUG | TSLogCategories.TERMINALOP, TSEnvironment.ResMgr.GetString("sParseTE"), string.Format("{0} Subsets erzeugt. AppReqCmd = '{1}'", subSets.Count, TSAppReqCmds.ParseTE), _Device.DeviceId, _Device.Protocol.ToString());

            return subSets.ToArray();
        }

        public override string ReceiveSerialNumber()
        {
            // Every call reads the device again through ReceiveTerminalInfo; on failure an empty
            // string is returned instead of an older cached value.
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
        #endregion
    }
}
