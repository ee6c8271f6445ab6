/*
 * Builds the permission profile document for one door controller out of mandant data, calendar
 * special days, entrance operating modes, persons with their time rules and identification media,
 * and entrance groups. The single public method checks its inputs and loads the mandant and plant
 * settings. It then fills the document's four lists through private helpers, which query the
 * injected services, the identity-management client and short-lived database contexts. Persons are
 * dropped when they have no identity, no time rule or no usable medium, and entrance rules whose
 * weekday and special-day masks are both empty are skipped. Shared helpers turn dates and times
 * into fixed strings and map internal flag enums onto the profile's enums.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using log4net;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class BerechtigungsprofilService : IBerechtigungsprofilService
    {
        #region Fields

        /// <summary>
        /// Static logger shared by all instances; the IsDebugEnabled and IsWarnEnabled checks
        /// around some calls skip building messages when that level is off.
        /// </summary>
        private static ILog _Log = LogManager.GetLogger(typeof(BerechtigungsprofilService));
        /// <summary>
        /// Each helper that reads the database creates its own context from this factory and
        /// disposes it in a using block, so no context outlives a single helper call.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        /// <summary>
        /// Identity-management client, used to load all person identities of a mandant at once and
        /// to parse identification-medium type strings.
        /// </summary>
        private IIdentityManagementClientService _IDMClient;
        private IBetriebsmodusService _BetriebsmodusService;
        private IZeitlinieService _ZeitlinieService;
        private IKalenderService _KalenderService;
        private ISondertagService _SondertagService;
        private IMandantService _MandantService;
        private IEinganggruppeService _EinganggruppeService;
        private readonly IAnlageneinstellungService _AnlageneinstellungService;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Every dependency is checked for null and rejected with an ArgumentNullException that
        /// names the parameter, so all fields are non-null once construction succeeds.
        /// </summary>
        public BerechtigungsprofilService(IDBContextFactory dbContextFactory, IIdentityManagementClientService idmClient,
            IBetriebsmodusService betriebsmodus, IZeitlinieService zeitlinieService,
            IKalenderService kalenderService, ISondertagService sondertagService,
            IMandantService mandantService, IEinganggruppeService einganggruppeService,
            IAnlageneinstellungService anlageneinstellungService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException("dbContextFactory");
            _IDMClient = idmClient ?? throw new ArgumentNullException("idmClient");
            _BetriebsmodusService = betriebsmodus ?? throw new ArgumentNullException("betriebsmodus");
            _ZeitlinieService = zeitlinieService ?? throw new ArgumentNullException("zeitlinieService");
            _KalenderService = kalenderService ?? throw new ArgumentNullException("kalenderService");
            _SondertagService = sondertagService ?? throw new ArgumentNullException("sondertagService");
            _MandantService = mandantService ?? throw new ArgumentNullException("mandantService");
            _EinganggruppeService = einganggruppeService ?? throw new ArgumentNullException("einganggruppeService");
            _AnlageneinstellungService = anlageneinstellungService ?? throw new ArgumentNullException("anlageneinstellungService");
        }

        #endregion Constructor

        #region IBerechtigungsprofilService

        public Berechtigungsprofil CreateBerechtigungsprofilDokument(string schemaVersion, AuthPrincipalModel apModel, EingangModel[] eingangModels, FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personZKEntities, TuercontrollerModel tuercontrollerModel)
        {
            // A blank schema version is rejected because person time rules and time-zone additions
            // are selected by this version further down.
            if (string.IsNullOrWhiteSpace(schemaVersion)) throw new ArgumentNullException("schemaVersion");
            // The null-conditional covers both a missing principal and a missing mandant id, and
            // Guid.Empty is rejected as well.
            if (apModel?.RefIdMandant == null || apModel.RefIdMandant == Guid.Empty) throw new ArgumentNullException("RefIdMandant");
            if (eingangModels == null) throw new ArgumentNullException("eingangModels");
            if (personZKEntities == null) throw new ArgumentNullException("personZKEntities");

            var mandantId = apModel.RefIdMandant;
            // The mandant is loaded through the id from the principal, and its token is what the
            // identity lookup in CreatePersonen needs.
            var mandantModel= _MandantService.Get(mandantId);
            // Thrown explicitly as a NullReferenceException, so a missing mandant or plant setting
            // stops profile creation before any list is built.
            if (mandantModel == null) throw new NullReferenceException("mandantModel");
            var anlageneinstellungModel = _AnlageneinstellungService.Get(apModel);
            if (anlageneinstellungModel == null) throw new NullReferenceException("anlageneinstellungModel");

            // LastChange comes from the local clock at build time, while name and location are
            // copied from the controller.
            var berechtigungsprofil = new Berechtigungsprofil
            {
                LastChange = DateTime.Now,
                Version = schemaVersion,
                Name = tuercontrollerModel.Name,
                Standort = tuercontrollerModel.Montageort,
            };
            // Special days come from the controller's own calendar, or from the mandant's standard
            // calendar when the controller has none.
            berechtigungsprofil.Kalender.AddRange(CreateSondertage(tuercontrollerModel.RefIdKalender, mandantModel.RefIdMandant));
            // Entrances and entrance groups are both built from the same eingangModels array, so a
            // group only lists entrances that are part of this document.
            berechtigungsprofil.Eingaenge.AddRange(CreateEingaenge(eingangModels, mandantModel.RefIdMandant));
            // The whole mandant model and the plant setting are passed on because persons need the
            // mandant token for identity lookup and the plant setting for time zones and validity
            // defaults.
            berechtigungsprofil.Personen.AddRange(CreatePersonen(personZKEntities, mandantModel, schemaVersion, anlageneinstellungModel));
            berechtigungsprofil.EingangGruppen.AddRange(CreateEingangGruppen(eingangModels));

            return berechtigungsprofil;
        }

        #endregion IBerechtigungsprofilService

        #region CreateBerechtigungsprofil helpers

        /// <summary>
        /// Erstellt Berechtigungsprofil-Sondertage aus der Kalender-Date-Tabelle.
        /// </summary>
        /// <param name="refIdKalender">Referzens des Kalenders oder null für StandardKalender</param>
        /// <param name="refIdMandant"></param>
        /// <returns></returns>
        private Sondertag[] CreateSondertage(Guid? refIdKalender, Guid refIdMandant)
        {
            // Stays empty, and is returned as an empty array, when neither the controller nor the
            // mandant provides a calendar.
            List<Sondertag> profilSondertage = new List<Sondertag>();

            // No calendar on the controller falls back to the mandant's standard calendar; if that
            // lookup yields nothing, the id stays null and the block below is skipped.
            if (refIdKalender == null)
            {
                var kalendarModel = _KalenderService.GetStandard(refIdMandant);
                refIdKalender = kalendarModel?.Id;
            }

            if (refIdKalender != null)
            {
                // All special-day definitions of the mandant are loaded once and matched in memory
                // for each calendar day.
                SondertagModel[] sondertagModels = _SondertagService.GetAll(refIdMandant);
                // Only today and later days are kept: the comparison is against midnight today, so
                // an entry dated today passes and one dated yesterday is dropped.
                KalendertagModel[] kalendertageModels = _KalenderService.GetAllKalenderTage(refIdKalender.Value)
                    .Where(k => k.Datum >= DateTime.Now.Date)
                    .ToArray();
                foreach (KalendertagModel kalendertagModel in kalendertageModels)
                {
                    // Each calendar day must point to a known special-day definition of the
                    // mandant; a dangling reference aborts the whole profile with an exception.
                    var sondertagModel = sondertagModels.FirstOrDefault(s => s.Id == kalendertagModel.RefIdSondertag);
                    if (sondertagModel == null)
                        throw new Exception(string.Format("Sondertag-Id {0} not found.", kalendertagModel.RefIdSondertag));

                    // The date is written as yyyy-MM-dd without a time part, and the definition's
                    // type flags are translated bit by bit.
                    var profilSondertag = new Sondertag
                    {
                        Datum = kalendertagModel.Datum.ToString("yyyy-MM-dd"),
                        SondertagesTyp = MapZKMSondertagToBerechtigungsprofilSondertag(sondertagModel.Type),
                    };

                    profilSondertage.Add(profilSondertag);
                }
            }

            return profilSondertage.ToArray();
        }

        private Eingang[] CreateEingaenge(EingangModel[] eingangModels, Guid refIdMandant)
        {
            if (eingangModels == null) throw new ArgumentNullException("eingangModels");
            if (refIdMandant == Guid.Empty) throw new ArgumentNullException("refIdMandant");

            var eingaenge = new List<Eingang>();
            // Operating modes of the whole mandant are loaded once and then filtered per entrance
            // in memory.
            var betriebsmodusModels = _BetriebsmodusService.GetAll(refIdMandant);

            foreach (var eingangModel in eingangModels)
            {
                // Token and name are trimmed before export; the number is carried over as the
                // DordalixId.
                var eingang = new Eingang
                {
                    Token = eingangModel.EingangToken.Trim(),
                    GlobalName = eingangModel.Name.Trim(),
                    DordalixId = eingangModel.Nummer,
                };

                // First set: operating modes attached directly to this entrance through
                // RefIdEingang.
                var eingangBetriebsmodusModels = betriebsmodusModels
                    .Where(b => b.RefIdEingang == eingangModel.Id)
                    .ToArray();
                var eingangZeitRegeln = CreateEingangZeitRegeln(eingangBetriebsmodusModels);

                // Second set: operating modes attached to any entrance group that contains this
                // entrance, so group-level rules are copied onto every member entrance.
                var einganggruppeModels = _EinganggruppeService.GetAllForEingang(eingangModel.Id);
                eingangBetriebsmodusModels = betriebsmodusModels
                    .Where(b => einganggruppeModels.Any(e => e.Id == b.RefIdEinganggruppe))
                    .ToArray();
                // Rules from both sets end up in one list; the group-derived rules are appended
                // after the direct ones and then reordered below.
                eingangZeitRegeln.AddRange(CreateEingangZeitRegeln(eingangBetriebsmodusModels));

                // Rules are ordered by operating mode, then by start time; start times are
                // zero-padded HH:mm strings, so string order matches time order, for example 07:00
                // before 13:30.
                eingang.EingangZeitRegeln.AddRange(eingangZeitRegeln
                    .OrderBy(o => o.Betriebsmodus)
                    .ThenBy(o => o.ZeitVon));

                eingaenge.Add(eingang);
            }

            return eingaenge.ToArray();
        }

        private Person[] CreatePersonen(FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personZKEntities, MandantModel mandantModel, string schemaVersion, AnlageneinstellungModel anlageneinstellungModel)
        {
            if (personZKEntities == null) throw new ArgumentNullException("personZKEntities");
            // The mandant token is required because it is the key for the identity lookup below.
            if (string.IsNullOrWhiteSpace(mandantModel?.MandantToken)) throw new ArgumentNullException("MandantToken");
            if (string.IsNullOrWhiteSpace(schemaVersion)) throw new ArgumentNullException("schemaVersion");
            if (anlageneinstellungModel == null) throw new ArgumentNullException("anlageneinstellungModel");

            var personen = new List<Person>();
            var logMessages = new List<string>();

            // All current identities of the mandant are fetched in one call and matched to persons
            // in the loop, rather than one call per person.
            var idmPersonIdentityModels = _IDMClient.GetAllActualPersonIdentitiesForMandant(mandantModel.MandantToken, "/LP/RENBETIX/Zutrittskontrolle");

            foreach (var personZKEntity in personZKEntities)
            {
                // Inactive persons are skipped; the reason is only collected for the debug log
                // written after the loop.
                if (personZKEntity.ISACTIVE == false)
                {
                    logMessages.Add("Person PersonToken " + personZKEntity.REFTOKEN_PERSON + " inactive");
                    continue;
                }

                // The match on PersonToken uses string Equals, which is ordinal and
                // case-sensitive.
                var idmPersonIdentityModel = idmPersonIdentityModels.FirstOrDefault(p => p.PersonToken.Equals(personZKEntity.REFTOKEN_PERSON));
                if (idmPersonIdentityModel == null)
                {
                    logMessages.Add("IdmPersonIdentity PersonToken " + personZKEntity.REFTOKEN_PERSON + " not found or inactive");
                    // Personen ohne IdmPersonIdentity werden nicht exportiert
                    continue;
                }

                // A person is exported only when at least one time rule and at least one usable
                // medium exist; otherwise they are left out without a log entry here.
                var personZeitRegeln = CreatePersonZeitRegeln(personZKEntity, schemaVersion, anlageneinstellungModel);
                if (personZeitRegeln.Count > 0)
                {
                    var identMedien = CreatePersonIdentMedien(personZKEntity.REFTOKEN_PERSON, personZKEntity.ISIGNOREZUTRITTSWDHVERZOEGERUNG, idmPersonIdentityModel);
                    if (identMedien.Count > 0)
                    {
                        // The validity range comes from entry and exit dates, and a null date
                        // stays null in the document; the name is first name, a space, then last
                        // name.
                        var person = new Person
                        {
                            Token = personZKEntity.REFTOKEN_PERSON,
                            GueltigVon = ToBerechtigungProfilDateTimeString(personZKEntity.EINTRITT),
                            GueltigBis = ToBerechtigungProfilDateTimeString(personZKEntity.AUSTRITT),
                            Name = personZKEntity.VORNAME + " " + personZKEntity.NACHNAME,
                        };

                        // Time rules are ordered by reference token, then start time; zone-based
                        // rules have an empty RefToken, so they sort before rules that carry a
                        // token.
                        person.PersonenZeitRegeln.AddRange(personZeitRegeln
                            .OrderBy(o => o.RefToken)
                            .ThenBy(o => o.ZeitVon));

                        person.IdentMedien.AddRange(identMedien);

                        // Validity is attached only when the helper returns one, which happens
                        // only for the DORDALIX category and only when the needed duration data is
                        // present.
                        var berechtigungsgueltigkeitProfilModel = CreatePersonBerechtigungsgueltigkeit(personZKEntity, anlageneinstellungModel);
                        if (berechtigungsgueltigkeitProfilModel != null)
                        {
                            person.Berechtigungsgueltigkeit = berechtigungsgueltigkeitProfilModel;
                        }

                        personen.Add(person);
                    }
                }

            }

            // Messages are collected even when debug is off, but they are written only when it is
            // on. The writing runs on a background task that the return does not wait for, so log
            // lines may appear after the method has finished.
            if (_Log.IsDebugEnabled)
            {
                Task.Run(() =>
                {
                    foreach (var logMessage in logMessages)
                    {
                        _Log.Debug(logMessage);
                    }
                });
            }

            return personen.ToArray();
        }

        private List<EingangZeitRegel> CreateEingangZeitRegeln(BetriebsmodusModel[] betriebsmodusModels)
        {
            var eingangZeitRegeln = new List<EingangZeitRegel>();

            foreach (var betriebsmodusModel in betriebsmodusModels)
            {
                // Only the permanent-release and permanent-lock modes are supported; any other
                // mode makes the mapper return Unknown and aborts profile creation with an
                // exception.
                var eingangZeitRegelBetriebsmodus = MapZKMBetriebsmodusToBerechtigungsprofilBetriebsmodus(betriebsmodusModel.Betriebsmodus);
                if (eingangZeitRegelBetriebsmodus == EnumBetriebsmodus.Unknown)
                    throw new Exception(string.Format("Betriebsmodus {0} nicht unterstützt.", betriebsmodusModel.Betriebsmodus));

                // Each time line of the mode's time zone becomes one rule, all sharing that mode's
                // validity range.
                var zeitlinieModels = _ZeitlinieService.GetAllForZeitzone(betriebsmodusModel.RefIdZeitzone);

                // Eingangsberechtigung wird nur exportiert, wenn Betriebsmodus-Tag nicht ignoriert, d.h. UND-Verknüpfung in Wochentag und Sondertag (siehe Enum) größer 0 ist.
                foreach (var zeitlinieModel in zeitlinieModels)
                {
                    // End times pass through CorrectBisTime first: a stored 23:59:59 becomes
                    // 24:00:00, which the time formatter then shortens to 24:00, the one value its
                    // pattern allows beyond 23:59.
                    var eingangZeitRegel = new EingangZeitRegel
                    {
                        Betriebsmodus = eingangZeitRegelBetriebsmodus,
                        GueltigVon = ToBerechtigungProfilDateTimeString(betriebsmodusModel.GueltigVon),
                        GueltigBis = ToBerechtigungProfilDateTimeString(betriebsmodusModel.GueltigBis),
                        Wochentage = MapZKMWochentagToBerechtigungsprofilWochentag(zeitlinieModel.Wochentage),
                        Sondertage = MapZKMSondertagToBerechtigungsprofilSondertag(zeitlinieModel.Sondertage),
                        ZeitVon = ToBerechtigungProfilTimeString(zeitlinieModel.Von),
                        ZeitBis = ToBerechtigungProfilTimeString(CorrectBisTime(zeitlinieModel.Bis)),

                        // Qualitätssicherung
                        Quelle = betriebsmodusModel.RefNameZeitzone,
                    };

                    // A rule with weekdays but no special days, or the reverse, is kept; only a
                    // rule with both masks empty is dropped.
                    if (!(eingangZeitRegel.Wochentage == EnumWochentage.Unknown
                            && eingangZeitRegel.Sondertage == EnumSondertage.Unknown))
                    {
                        eingangZeitRegeln.Add(eingangZeitRegel);
                    }
                }
            }

            return eingangZeitRegeln;
        }

        private List<PersonZeitRegel> CreatePersonZeitRegeln(FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result personZKEntity, string schemaVersion,
            AnlageneinstellungModel anlageneinstellungModel)
        {
            var personZeitRegeln = new List<PersonZeitRegel>();

            // The context is disposed at the end of this block, so the query result is
            // materialised with ToArray before it is used.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The database function is parameterised with the person row id, the controller id
                // and the schema version, so the same person can get different rules per
                // controller or schema.
                var personZeitRegelnEntities = dbContext.FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL(
                    personZKEntity.ID, personZKEntity.REFID_TUERCONTROLLER, schemaVersion).ToArray();
                // With no rows the empty list is returned before the DORDALIX time-zone additions
                // further down, so such a person is left out by CreatePersonen even when a time
                // zone is configured.
                if (personZeitRegelnEntities == null || personZeitRegelnEntities.Count() <= 0)
                {
                    if (_Log.IsDebugEnabled)
                    {
                        _Log.Debug(string.Format("Keine PersonZeitRegeln für PersonId {0}", personZKEntity.ID));
                    }
                    return personZeitRegeln;
                }

                foreach (var personZeitRegelEntity in personZeitRegelnEntities)
                {
                    PersonZeitRegel personZeitRegel;
                    // The category is compared as a string against the enum member's name.
                    if (personZKEntity.TYPCATEGORIE == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
                    {
                        // For the DORDALIX category a rule carries only its reference, type and
                        // source; times, validity and day masks are not set here and come from the
                        // time-zone rules added afterwards.
                        personZeitRegel = new PersonZeitRegel
                        {
                            RefToken = personZeitRegelEntity.RefGlobalToken,
                            TypToken = (EnumTypToken)personZeitRegelEntity.GlobalIdTyp,

                            Quelle = personZeitRegelEntity.ZutrittProfilName,
                        };
                    }
                    else
                    {
                        // Other categories carry the full schedule from the row: validity, times
                        // with the end-time correction, and translated weekday and special-day
                        // masks.
                        personZeitRegel = new PersonZeitRegel
                        {
                            GueltigVon = ToBerechtigungProfilDateTimeString(personZeitRegelEntity.GueltigVon),
                            GueltigBis = ToBerechtigungProfilDateTimeString(personZeitRegelEntity.GueltigBis),
                            RefToken = personZeitRegelEntity.RefGlobalToken,
                            TypToken = (EnumTypToken)personZeitRegelEntity.GlobalIdTyp,

                            ZeitVon = ToBerechtigungProfilTimeString(personZeitRegelEntity.Zeitlinie_Von),
                            ZeitBis = ToBerechtigungProfilTimeString(CorrectBisTime(personZeitRegelEntity.Zeitlinie_Bis)),
                            Wochentage = MapZKMWochentagToBerechtigungsprofilWochentag((WochentagEnum)personZeitRegelEntity.Zeitlinie_Wochentage),
                            Sondertage = MapZKMSondertagToBerechtigungsprofilSondertag((SondertagTypeEnum)personZeitRegelEntity.Zeitlinie_Sondertage),

                            Quelle = personZeitRegelEntity.ZutrittProfilName,
                        };
                    }

                    personZeitRegeln.Add(personZeitRegel);
                }
            }

            // Time-zone rules are appended only for the DORDALIX category, after the first context
            // has been disposed.
            if (personZKEntity.TYPCATEGORIE == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                personZeitRegeln = Add_DORDALIX_PersonZeitRegeln(personZeitRegeln, personZKEntity, schemaVersion, anlageneinstellungModel);
            }

            return personZeitRegeln;
        }
        /// <summary>
        /// Ergänzt die Zeitzonen-Regeln (Person oder Anlage) für DORDALIX, sofern die Schema-Version Zeitzonen unterstützt.
        /// </summary>
        /// <param name="personZeitRegeln"></param>
        /// <param name="personZKEntity"></param>
        /// <param name="schemaVersion"></param>
        /// <returns></returns>
        private List<PersonZeitRegel> Add_DORDALIX_PersonZeitRegeln(List<PersonZeitRegel> personZeitRegeln,
            FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result personZKEntity, string schemaVersion,
            AnlageneinstellungModel anlageneinstellungModel)
        {
            // Dordalix supports time zones as of schema version ServiceText.SchemaVersionHenceDORDALIXSupportsTimeZones
            if (String.Compare(ServiceText.SchemaVersionHenceDORDALIXSupportsTimeZones, schemaVersion) > 0) { return personZeitRegeln; }

            // Zone type 1 means the person's own time zone; without one, the list is returned
            // unchanged.
            if (personZKEntity.ZEITZONE_TYP == 1 && personZKEntity.REFID_ZEITZONE == null) { return personZeitRegeln; }

            // Zone type 0 means the plant setting's time zone; without one, the list is returned
            // unchanged.
            if (personZKEntity.ZEITZONE_TYP == 0 && anlageneinstellungModel.RefIdZeitzone == null) { return personZeitRegeln; }

            // A separate context is opened here because the one used for the person rules has
            // already been disposed.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                Guid refIdZeitzone;
                // Type 0 takes the plant's zone, and every other value takes the person's own
                // zone.
                if (personZKEntity.ZEITZONE_TYP == 0)
                    refIdZeitzone = (Guid)anlageneinstellungModel.RefIdZeitzone;
                else
                    refIdZeitzone = (Guid)personZKEntity.REFID_ZEITZONE;

                // The zone row is loaded only to supply its name as the rule source.
                var zeitzoneEntity = dbContext.TAB_ZEITZONE
                    .FirstOrDefault(f => f.ID == refIdZeitzone);

                // Every time line of the chosen zone becomes one person rule.
                var zeitlinienEntities = dbContext.TAB_ZEITLINIE
                    .Where(w => w.REFID_ZEITZONE == refIdZeitzone)
                    .ToArray();

                foreach (var zeitlinienEntity in zeitlinienEntities)
                {
                    // The empty RefToken marks a zone rule that is not tied to a reference. BIS is
                    // formatted as stored, without the seconds correction applied to the other
                    // rules.
                    var personZeitRegel = new PersonZeitRegel
                    {
                        RefToken = string.Empty,

                        ZeitVon = ToBerechtigungProfilTimeString(zeitlinienEntity.VON),
                        ZeitBis = ToBerechtigungProfilTimeString(zeitlinienEntity.BIS),
                        Wochentage = MapZKMWochentagToBerechtigungsprofilWochentag((WochentagEnum)zeitlinienEntity.WOCHENTAGE),
                        Sondertage = MapZKMSondertagToBerechtigungsprofilSondertag((SondertagTypeEnum)zeitlinienEntity.SONDERTAGE),

                        Quelle = zeitzoneEntity.NAME,
                    };

                    // The rules are appended to the list that was passed in, and the same list
                    // instance is returned.
                    personZeitRegeln.Add(personZeitRegel);
                }
            }

            return personZeitRegeln;
        }

        private List<IdentMedium> CreatePersonIdentMedien(string personToken, bool isIgnoreZutrittsWdhverzoegerung, IdmPersonIdentityModel idmPersonIdentityModel)
        {
            var identMedien = new List<IdentMedium>();
            // No identity yields an empty list, which keeps the person out of the document.
            if (idmPersonIdentityModel == null) return identMedien;

            // An identity without media also yields an empty list, with only a debug entry for the
            // reason.
            if (idmPersonIdentityModel.Identmedien == null
                || idmPersonIdentityModel.Identmedien.Count <= 0)
            {
                if (_Log.IsDebugEnabled)
                {
                    _Log.Debug("IdmPersonIdentity Keine Identmedien PersonToken " + personToken);
                }
                return identMedien;
            }

            foreach (IdmIdentmediumModel idmIdentmediumModel in idmPersonIdentityModel.Identmedien)
            {
                // Media with blank data are skipped, because the trimmed data becomes the medium
                // key.
                if (string.IsNullOrWhiteSpace(idmIdentmediumModel.Data))
                {
                    if (_Log.IsWarnEnabled)
                    {
                        _Log.Warn("IdmIdentMedium empty for PersonToken " + personToken);
                    }
                    continue;
                }

                // The identity client turns the medium's type string into an enum; media whose
                // type cannot be parsed are skipped with a warning.
                if (_IDMClient.TryParseIdentMediumType(idmIdentmediumModel.Type, out EnumIdentMediumType? enumIdentMediumType) == false)
                {
                    _Log.WarnFormat("TryParseIdentMediumType could not parse IdmIdentMediumType '{0}' for PersonToken", idmIdentmediumModel.Type, personToken);
                    continue;
                }

                // Media of type Kennzeichen are left out of the profile on purpose, with only a
                // debug entry.
                if (enumIdentMediumType == EnumIdentMediumType.Kennzeichen)
                {
                    _Log.DebugFormat("IdmIdentMediumType '{0}' ignored for PersonToken '{1}'", enumIdentMediumType.Value, personToken);
                    continue;
                }

                // Only three identity types have a profile counterpart; every other type is
                // skipped here.
                if (TryMapIDMIdentMediumTypeToBerechtigungsprofilIdentMediumType(enumIdentMediumType.Value, out EnumIdentMediumTyp? enumIdentMediumTyp) == false)
                {
                    _Log.WarnFormat("Could not map IdmIdentMediumType '{0}' for PersonToken '{1}'", enumIdentMediumType, personToken);
                    continue;
                }

                // The person-level flag for ignoring the repeat-entry delay is copied onto every
                // medium of that person.
                var identMedium = new IdentMedium()
                {
                    Key = idmIdentmediumModel.Data.Trim(),
                    Label = idmIdentmediumModel.Beschreibung,
                    Typ = enumIdentMediumTyp,
                    IgnoreZutrittsWiederholverzoegerung = isIgnoreZutrittsWdhverzoegerung,
                };
                identMedien.Add(identMedium);
            }

            return identMedien;
        }

        private List<EingangGruppe> CreateEingangGruppen(EingangModel[] eingangModels)
        {
            // Keys are model instances, but matching is done by Id further down, so two instances
            // with the same Id share the entry of the first one seen.
            Dictionary<EinganggruppeModel, List<EingangModel>> einganggruppeEingangModelsDict =
                new Dictionary<EinganggruppeModel, List<EingangModel>>();

            foreach (var eingangModel in eingangModels)
            {
                // The groups of each entrance are loaded one entrance at a time, so the number of
                // service calls grows with the number of entrances.
                var einganggruppeModels = _EinganggruppeService.GetAllForEingang(eingangModel.Id);
                foreach (var einganggruppeModel in einganggruppeModels)
                {
                    // When no key matches, FirstOrDefault returns a default KeyValuePair whose Key
                    // is null, which is what the next line tests for.
                    var known = einganggruppeEingangModelsDict.FirstOrDefault(e => e.Key.Id == einganggruppeModel.Id);
                    if (known.Key != null)
                    {
                        // Gruppe-id bereits bekannt

                        if (known.Value.Count(eingang => eingang.Id == eingangModel.Id) <= 0)
                        {
                            // Gruppe-id bereits bekannt, aber eingangModel für gruppe noch nicht
                            known.Value.Add(eingangModel);
                        }
                    }
                    else
                    {
                        // The first entrance seen for a new group starts its list. Example:
                        // entrances A and B both in group G produce one entry G with the list [A,
                        // B].
                        einganggruppeEingangModelsDict.Add(einganggruppeModel, new List<EingangModel>());
                        einganggruppeEingangModelsDict[einganggruppeModel].Add(eingangModel);
                    }
                }
            }

            var eingangGruppen = new List<EingangGruppe>();

            // Exactly one profile group is produced per distinct group Id collected above.
            foreach (var einganggruppeEingangmodels in einganggruppeEingangModelsDict)
            {
                eingangGruppen.Add(CreateEingangGruppe(einganggruppeEingangmodels.Key, einganggruppeEingangmodels.Value));
            }

            return eingangGruppen;
        }

        private EingangGruppe CreateEingangGruppe(EinganggruppeModel einganggruppeModel, IEnumerable<EingangModel> eingangModels)
        {
            // Distinct on the tokens removes a token that appears twice even when it comes from
            // two entrance models with different Ids.
            EingangGruppe eingangGruppe = new EingangGruppe
            {
                Token = einganggruppeModel.EinganggruppeToken,
                GlobalName = einganggruppeModel.Name,
                DordalixId = einganggruppeModel.Nummer,
                RefEingangTokens = eingangModels.Select(e => e.EingangToken).Distinct().ToList(),
            };

            return eingangGruppe;
        }

        #endregion CreateBerechtigungsprofil helpers

        #region Map Tuerkontroller Model to Berechtigungsprofil Model

        /// <summary>
        /// Translates the special-day flags bit by bit, starting from Unknown and ORing in each
        /// recognised flag. Example: Feiertag together with Sondertag2 becomes the profile's
        /// Feiertag together with Sondertag2; bits outside the eight listed flags are dropped.
        /// </summary>
        private EnumSondertage MapZKMSondertagToBerechtigungsprofilSondertag(SondertagTypeEnum sondertagType)
        {
            var profilSondertage = EnumSondertage.Unknown;

            // The literal 0 converts implicitly to the enum, so an empty mask returns Unknown
            // straight away.
            if (sondertagType == 0) return profilSondertage;

            if ((sondertagType & SondertagTypeEnum.Feiertag) == SondertagTypeEnum.Feiertag) profilSondertage |= EnumSondertage.Feiertag;
            if ((sondertagType & SondertagTypeEnum.HalberFeiertag) == SondertagTypeEnum.HalberFeiertag) profilSondertage |= EnumSondertage.HalberFeiertag;
            if ((sondertagType & SondertagTypeEnum.Sondertag1) == SondertagTypeEnum.Sondertag1) profilSondertage |= EnumSondertage.Sondertag1;
            if ((sondertagType & SondertagTypeEnum.Sondertag2) == SondertagTypeEnum.Sondertag2) profilSondertage |= EnumSondertage.Sondertag2;
            if ((sondertagType & SondertagTypeEnum.Sondertag3) == SondertagTypeEnum.Sondertag3) profilSondertage |= EnumSondertage.Sondertag3;
            if ((sondertagType & SondertagTypeEnum.Sondertag4) == SondertagTypeEnum.Sondertag4) profilSondertage |= EnumSondertage.Sondertag4;
            if ((sondertagType & SondertagTypeEnum.Sondertag5) == SondertagTypeEnum.Sondertag5) profilSondertage |= EnumSondertage.Sondertag5;
            if ((sondertagType & SondertagTypeEnum.Sondertag6) == SondertagTypeEnum.Sondertag6) profilSondertage |= EnumSondertage.Sondertag6;

            return profilSondertage;
        }

        /// <summary>
        /// Weekday flags are translated the same way, one bit per day, Monday through Sunday; an
        /// empty mask returns Unknown.
        /// </summary>
        private EnumWochentage MapZKMWochentagToBerechtigungsprofilWochentag(WochentagEnum wochentagType)
        {
            var profilWochentage = EnumWochentage.Unknown;

            if (wochentagType == 0) return profilWochentage;

            if ((wochentagType & WochentagEnum.Montag) == WochentagEnum.Montag) profilWochentage |= EnumWochentage.Montag;
            if ((wochentagType & WochentagEnum.Dienstag) == WochentagEnum.Dienstag) profilWochentage |= EnumWochentage.Dienstag;
            if ((wochentagType & WochentagEnum.Mittwoch) == WochentagEnum.Mittwoch) profilWochentage |= EnumWochentage.Mittwoch;
            if ((wochentagType & WochentagEnum.Donnerstag) == WochentagEnum.Donnerstag) profilWochentage |= EnumWochentage.Donnerstag;
            if ((wochentagType & WochentagEnum.Freitag) == WochentagEnum.Freitag) profilWochentage |= EnumWochentage.Freitag;
            if ((wochentagType & WochentagEnum.Samstag) == WochentagEnum.Samstag) profilWochentage |= EnumWochentage.Samstag;
            if ((wochentagType & WochentagEnum.Sonntag) == WochentagEnum.Sonntag) profilWochentage |= EnumWochentage.Sonntag;

            return profilWochentage;
        }

        // Eingang
        private EnumBetriebsmodus MapZKMBetriebsmodusToBerechtigungsprofilBetriebsmodus(BetriebsmodusEnum zkmBetriebsmodus)
        {
            // Permanent release is tested first, so a value carrying both flags maps to permanent
            // release.
            if ((zkmBetriebsmodus & BetriebsmodusEnum.Dauerfreigabe) == BetriebsmodusEnum.Dauerfreigabe)
            {
                return EnumBetriebsmodus.Dauerfreigabe;
            }
            else if ((zkmBetriebsmodus & BetriebsmodusEnum.Dauersperrung) == BetriebsmodusEnum.Dauersperrung)
            {
                return EnumBetriebsmodus.Dauersperrung;
            }

            // Any other value maps to Unknown, which CreateEingangZeitRegeln treats as unsupported
            // and throws on.
            return EnumBetriebsmodus.Unknown;
        }

        #endregion Map Tuerkontroller Model to Berechtigungsprofil Model

        #region Helpers

        /// <summary>
        /// Null passes through as null, so optional validity bounds stay absent in the document;
        /// other values get a date and time to the second with no offset.
        /// </summary>
        private string ToBerechtigungProfilDateTimeString(DateTime? datetime)
        {
            if (datetime == null) return null;

            return datetime.Value.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        /// <summary>
        /// Normalises a time string to HH:mm and passes null or whitespace through unchanged.
        /// Examples: 0800 becomes 08:00, 8:30 becomes 08:30, and 23:59:59 becomes 23:59 because
        /// only the first two parts are kept.
        /// </summary>
        private string ToBerechtigungProfilTimeString(string time)
        {
            string timeString = time;

            if (string.IsNullOrWhiteSpace(time) == false)
            {
                var split = time.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length == 1)
                {
                    // A colon-free value needs at least four characters, and the first four are
                    // read as hours and minutes, so 12345 becomes 12:34 while 123 throws.
                    if (split[0].Length >= 4)
                        timeString = split[0].Substring(0, 2) + ":" + split[0].Substring(2, 2);
                    else
                        throw new FormatException(string.Format("Ungültige Zeitangabe '{0}'", timeString));
                }
                else if (split.Length > 1)
                {
                    // Only the hour is padded, so 8:5 becomes 08:5 and is then rejected by the
                    // pattern below.
                    timeString = split[0].Trim().PadLeft(2, '0') + ":" + split[1].Trim();
                }

                // Accepts 00:00 to 23:59, plus 24:00 as the only end-of-day value.
                Regex regex = new Regex(@"^((0[0-9]|1[0-9]|2[0-3]):[0-5][0-9]|24:00)$");
                if (regex.IsMatch(timeString) == false)
                    throw new FormatException(string.Format("Ungültiges Zeit-Format '{0}'", timeString));
            }

            return timeString;
        }

        /// <summary>
        /// Turns an end time stored with :59 seconds into the next full minute, for example
        /// 07:59:59 becomes 08:00:00. Any other time is returned as it was.
        /// </summary>
        private string CorrectBisTime(string time)
        {
            // The input must match HH:mm:ss exactly, otherwise ParseExact throws; the null
            // provider means the current culture is used.
            var timeDate = DateTime.ParseExact(time, "HH:mm:ss", null);
            if (timeDate.Second == 59)
            {
                var correctedTime = timeDate.AddSeconds(1);
                // Only 23:59:59 rolls over into the next day, and it is written as 24:00:00
                // instead of 00:00:00 so the interval still ends on the same day.
                if (correctedTime.Date.CompareTo(timeDate.Date) > 0)
                    return "24:00:00";

                return correctedTime.ToString("HH:mm:ss");
            }
            return time;
        }

        /// <summary>
        /// The out value is cleared first, so callers get null together with false for unsupported
        /// types.
        /// </summary>
        private bool TryMapIDMIdentMediumTypeToBerechtigungsprofilIdentMediumType(EnumIdentMediumType idmIdentMediumType,
                                out EnumIdentMediumTyp? tcEnumIdentMediumTyp)
        {
            tcEnumIdentMediumTyp = null;

            // Keyboard entry maps to Pin, ASCII card number to Ident, and the hybrid biometric key
            // to Biometrie; every other type is logged and rejected.
            if (idmIdentMediumType == EnumIdentMediumType.Tastatureingabe)
            {
                tcEnumIdentMediumTyp = EnumIdentMediumTyp.Pin;
                return true;
            }
            else if (idmIdentMediumType == EnumIdentMediumType.Kartennummer_ASCII)
            {
                tcEnumIdentMediumTyp = EnumIdentMediumTyp.Ident;
                return true;
            }
            else if (idmIdentMediumType == EnumIdentMediumType.Schluessel_Biometrie_Hybrid_mit_Wiegand)
            {
                tcEnumIdentMediumTyp = EnumIdentMediumTyp.Biometrie;
                return true;
            }

            _Log.DebugFormat("TryMapIDMIdentMediumTypeToBerechtigungsprofilIdentMediumType IdmIdentMediumType '{0}' not supported", idmIdentMediumType);
            return false;
        }

        private Berechtigungsgueltigkeit CreatePersonBerechtigungsgueltigkeit(FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result personZKEntity,
            AnlageneinstellungModel anlageneinstellungModel)
        {
            // Berechtigungsgueltigkeit wird nur beim exportierten Profil-Typ 'DORDALIX' mitgegeben.
            if (personZKEntity.TYPCATEGORIE != TuercontrollerCategoryTypeEnum.DORDALIX.ToString()) return null;

            TimeSpan? dauer = null;
            EnumBerechtigungsgueltigkeitDauerTyp dauerTyp;
            // The person's validity type is stored as an int and compared against the enum's
            // numeric values.
            switch (personZKEntity.BERECHTIGUNGSGUELTIGKEIT_TYP)
            {
                // The plant-setting case skips the person's own duration entirely and returns
                // whatever the plant-level helper produces, including null.
                case (int)BerechtigungsgueltigkeitTypeEnum.Anlage:
                    {
                        // Ist die Karten-Gültigkeitsdauer (BERECHTIGUNGSGUELTIGKEIT_TYP) auf Anlage geschaltet, wird
                        // statt BERECHTIGUNGSGUELTIGKEIT_DAUER aus den Anlagen-Setup-Einstellungen gelesen
                        return CreateAnlagenBerechtigungsgueltigkeit(anlageneinstellungModel, personZKEntity.REFTOKEN_PERSON);
                    }
                case (int)BerechtigungsgueltigkeitTypeEnum.Heute:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Heute;

                        if (personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER == null)
                        {
                            _Log.ErrorFormat("Person-Berechtigungsgueltigkeit: Dauer null for PersonToken '{0}'. Typ '{1}'",
                                personZKEntity.REFTOKEN_PERSON, dauerTyp);
                            // Returning null leaves the person in the document but without a
                            // validity block.
                            return null;
                        }

                        // The stored duration is read as ticks; for example, 36,000,000,000 ticks
                        // are one hour.
                        dauer = TimeSpan.FromTicks((long)personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER);
                        break;
                    }
                case (int)BerechtigungsgueltigkeitTypeEnum.TageUhrzeit:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.TageUhrzeit;

                        if (personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER == null)
                        {
                            _Log.ErrorFormat("Person-Berechtigungsgueltigkeit: Dauer null for PersonToken '{0}'. Typ '{1}'",
                                personZKEntity.REFTOKEN_PERSON, dauerTyp);
                            return null;
                        }

                        dauer = TimeSpan.FromTicks((long)personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER);
                        break;
                    }
                case (int)BerechtigungsgueltigkeitTypeEnum.Immer:
                    {
                        // Unlimited validity carries no duration, so Dauer stays null.
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Immer;
                        break;
                    }
                // Unknown type values fall into the hours case together with Stunden; a missing
                // duration is only warned about and Dauer stays null.
                case (int)BerechtigungsgueltigkeitTypeEnum.Stunden:
                default:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Stunden;

                        if (personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER == null)
                        {
                            _Log.WarnFormat("CreatePersonBerechtigungsgueltigkeit BerechtigungsgueltigkeitDauer null for PersonToken '{0}'. use default",
                                personZKEntity.REFTOKEN_PERSON);
                        }
                        else
                        {
                            dauer = TimeSpan.FromTicks((long)personZKEntity.BERECHTIGUNGSGUELTIGKEIT_DAUER);
                        }
                        break;
                    }
            }

            _Log.DebugFormat("CreatePersonBerechtigungsgueltigkeit Berechtigungsgueltigkeit for PersonToken '{0}' Typ '{1}' Dauer '{2}'",
                personZKEntity.REFTOKEN_PERSON, dauerTyp, dauer);
            // Built only after every path that returns null early has been passed.
            var berechtigungsgueltigkeit = new Berechtigungsgueltigkeit
            {
                DauerTyp = dauerTyp,
                Dauer = dauer,
            };
            return berechtigungsgueltigkeit;
        }

        private Berechtigungsgueltigkeit CreateAnlagenBerechtigungsgueltigkeit(AnlageneinstellungModel anlageneinstellungModel, string refTokenPerson)
        {
            TimeSpan? dauer = null;
            EnumBerechtigungsgueltigkeitDauerTyp dauerTyp;
            // Unlike the person-level helper, this switches on the enum value itself and reads the
            // plant's separate Uhrzeit, Tage and Stunden fields.
            switch (anlageneinstellungModel.BerechtigungsgueltigkeitType)
            {
                case BerechtigungsgueltigkeitTypeEnum.Heute:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Heute;

                        if (anlageneinstellungModel.Uhrzeit == null)
                        {
                            _Log.ErrorFormat("Anlagen-Berechtigungsgueltigkeit: Uhrzeit null for MandantId '{0}'. Typ '{1}' PersonToken '{2}'",
                                anlageneinstellungModel.RefIdMandant, dauerTyp, refTokenPerson);
                            return null;
                        }

                        // For the same-day type, the plant's Uhrzeit is used directly as the
                        // duration.
                        dauer = (TimeSpan)anlageneinstellungModel.Uhrzeit;
                        break;
                    }
                case BerechtigungsgueltigkeitTypeEnum.TageUhrzeit:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.TageUhrzeit;

                        if (anlageneinstellungModel.Tage == null)
                        {
                            _Log.ErrorFormat("Anlagen-Berechtigungsgueltigkeit: Tage null for MandantId '{0}'. Typ '{1}' PersonToken '{2}'",
                                anlageneinstellungModel.RefIdMandant, dauerTyp, refTokenPerson);
                            return null;
                        }
                        if (anlageneinstellungModel.Uhrzeit == null)
                        {
                            _Log.ErrorFormat("Anlagen-Berechtigungsgueltigkeit: Uhrzeit null for MandantId '{0}'. Typ '{1}' PersonToken '{2}'",
                                anlageneinstellungModel.RefIdMandant, dauerTyp, refTokenPerson);
                            return null;
                        }

                        // Days come from Tage, and only the hours, minutes and seconds of Uhrzeit
                        // are added, so a day component or milliseconds in Uhrzeit are dropped.
                        // Example: Tage 2 and Uhrzeit 06:30:00 give 2.06:30:00.
                        dauer = new TimeSpan((int)anlageneinstellungModel.Tage
                            , ((TimeSpan)anlageneinstellungModel.Uhrzeit).Hours
                            , ((TimeSpan)anlageneinstellungModel.Uhrzeit).Minutes
                            , ((TimeSpan)anlageneinstellungModel.Uhrzeit).Seconds);
                        break;
                    }
                case BerechtigungsgueltigkeitTypeEnum.Immer:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Immer;
                        break;
                    }
                case BerechtigungsgueltigkeitTypeEnum.Stunden:
                default:
                    {
                        dauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.Stunden;

                        if (anlageneinstellungModel.Stunden != null)
                        {
                            // Hours are converted to a TimeSpan, so 1.5 becomes 01:30:00; without
                            // a value, Dauer stays null and a warning is logged.
                            dauer = TimeSpan.FromHours((double)anlageneinstellungModel.Stunden.Value);
                        }
                        else
                        {
                            _Log.WarnFormat("Anlagen-Berechtigungsgueltigkeit: Stunden null for MandantId '{0}'. Typ '{1}'. PersonToken '{2}' use default",
                                anlageneinstellungModel.RefIdMandant, dauerTyp, refTokenPerson);
                        }
                        break;
                    }
            }

            _Log.DebugFormat("CreateAnlagenBerechtigungsgueltigkeit Berechtigungsgueltigkeit for PersonToken '{0}' Typ '{1}' Dauer '{2}'",
                refTokenPerson, dauerTyp, dauer);
            // When a duration is missing for the hours type, the result is still created with a
            // null Dauer.
            var berechtigungsgueltigkeit = new Berechtigungsgueltigkeit
            {
                DauerTyp = dauerTyp,
                Dauer = dauer,
            };
            return berechtigungsgueltigkeit;
        }


        #endregion Helpers
    }
}
