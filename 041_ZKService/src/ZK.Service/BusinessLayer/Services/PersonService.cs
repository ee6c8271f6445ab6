/*
 * Manages the access-control person records of one tenant (Mandant) in the database and combines
 * them with person, group and transponder data from the identity management client. Every read
 * goes through GetPersonQuery, which builds a tenant-filtered query joining each person with its
 * group rows, the tenant's display pattern and its offline settings. GetPersonModels then projects
 * the results into PersonZKModel objects. Writes take the tenant from the principal, check
 * personnel numbers for uniqueness, stamp the last change and let the offline-setting service add
 * its rows to the same context, then commit with a single SaveChanges. Every public method opens
 * its own short-lived context, and Add and Edit re-read their result through Get, which opens a
 * new one.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Security.Data;
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ZK.Service.BusinessLayer.Helper;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class PersonService : IPersonService
    {
        /// <summary>
        /// Every collaborator is required; a null argument throws ArgumentNullException at
        /// construction, so the methods below never check these fields for null.
        /// </summary>
        public PersonService(IDBContextFactory dbContextFactory, IMapper mapper, IIdentityManagementClientService idmClient, IGeraeteSyncService geraeteSyncService, IPersonOfflineeinstellungService personOfflineeinstellungService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _IDMClient = idmClient ?? throw new ArgumentNullException(nameof(idmClient));
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException(nameof(geraeteSyncService));
            _PersonOfflineeinstellungService = personOfflineeinstellungService ?? throw new ArgumentNullException(nameof(personOfflineeinstellungService));
        }

        /// <summary>
        /// Returns the person with this ID only if it belongs to the caller's tenant; an ID from
        /// another tenant gives the same null result as an unknown one. An empty Guid is rejected
        /// with ArgumentNullException.
        /// </summary>
        public PersonZKModel Get(Guid personId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == personId)
                throw new ArgumentNullException(nameof(personId));
            // A null principal is logged and rejected with a plain Exception carrying the
            // localized "not authenticated, no tenant" text; the same guard opens every public
            // method except Sync.
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Passing false and null means no active-only filter and no group filter, so
                // inactive persons can be found by ID.
                var qPerson = GetPersonQuery(dbContext, apModel.RefIdMandant, false, null);

                qPerson = qPerson.Where(w => w.Person.ID == personId);

                // GetPersonModels is lazy; FirstOrDefault runs the query here, inside the using
                // block, while the context is still open.
                var person = GetPersonModels(qPerson).FirstOrDefault();

                if (person == null)
                {
                    _Log.Error($"Person-Id '{personId}' not found.");
                    return null;
                }

                return person;
            }
        }

        /// <summary>
        /// Creates a person in the caller's tenant, copies its groups from identity management and
        /// adds its offline settings, all in one commit. It then returns the stored state as Get
        /// projects it.
        /// </summary>
        public PersonZKModel Add(PersonZKModel personZKModel, AuthPrincipalModel apModel)
        {
            if (personZKModel == null)
                throw new ArgumentNullException(nameof(personZKModel));
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            else
            {
                var userMandantId = apModel.RefIdMandant;
            }

            // The tenant always comes from the principal, overwriting whatever RefIdMandant the
            // caller sent.
            personZKModel.RefIdMandant = apModel.RefIdMandant;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // No ID is excluded here, so any existing person in the tenant with the same
                // number blocks the insert. A blank number skips the check, so several persons may
                // have none.
                if (ExistsPersonalnummer(dbContext, personZKModel.PersonalNummer, apModel.RefIdMandant) == true)
                {
                    _Log.Error($"Personalnummer {personZKModel.PersonalNummer} existiert bereits in Mandant {apModel.RefIdMandant}.");
                    throw new Exception(ServiceText._ErrorMsg_Personalnummer_ExistiertBereits);
                }

                // The ID is assigned before mapping so that the entity, the group rows and the
                // offline settings all refer to the same key.
                personZKModel.Id = Guid.NewGuid();

                var personEntity = _Mapper.Map<TAB_PERSON>(personZKModel);
                dbContext.UpdateLastChangeAndModifier(personEntity);
                dbContext.TAB_PERSON.Add(personEntity);

                // Group rows are fetched from identity management by PersonToken;
                // GetIdmPersonengruppeModelsForPersonToken throws on a blank token, so Add needs a
                // token on the model.
                UpdatePersonenGruppenFromIdmForPerson(dbContext, personZKModel);

                // Add Offlineeinstellungen
                _PersonOfflineeinstellungService.AddForPerson(personZKModel, apModel, dbContext);

                // The person, its group rows and whatever the offline-setting service added to
                // this context are committed together.
                dbContext.SaveChanges();

                // Get opens a new context, so the returned model includes the display pattern and
                // the groups as stored. Unlike Edit, Add does not set the device sync flag.
                return Get(personZKModel.Id, apModel);
            }
        }

        /// <summary>
        /// Updates only entry and exit dates, comment, the repeat-delay flag, the active flag and,
        /// if given, the offline settings. Names, personnel number, token and groups are not
        /// written here; Sync and ActivatePerson change those.
        /// </summary>
        public PersonZKModel Edit(PersonZKModel personZKModel, AuthPrincipalModel apModel)
        {
            if (personZKModel == null)
                throw new ArgumentNullException(nameof(personZKModel));
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            personZKModel.RefIdMandant = apModel.RefIdMandant;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Passing the person's own ID excludes its record, so keeping an unchanged number
                // is not counted as a duplicate.
                if (ExistsPersonalnummer(dbContext, personZKModel.PersonalNummer, apModel.RefIdMandant, personZKModel.Id) == true)
                {
                    _Log.Error($"Personalnummer {personZKModel.PersonalNummer} existiert bereits in Mandant {apModel.RefIdMandant}.");
                    throw new Exception(ServiceText._ErrorMsg_Personalnummer_ExistiertBereits);
                }

                // The lookup requires both ID and tenant, so a person of another tenant is treated
                // as not found and null is returned.
                var personEntity = dbContext.TAB_PERSON.FirstOrDefault(ds => ds.ID == personZKModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (personEntity == null)
                {
                    _Log.Error($"Edit Person-Id {personZKModel.Id} not found");
                    return null;
                }
                else
                {
                    personEntity.EINTRITT = personZKModel.Eintritt.FirstOfDay();
                    personEntity.AUSTRITT = personZKModel.Austritt.LastOfDay();
                    personEntity.S_COMMENT = personZKModel.Comment;
                    personEntity.ISIGNOREZUTRITTSWDHVERZOEGERUNG = personZKModel.IsIgnoreZutrittsWdhverzoegerung;
                    personEntity.ISACTIVE = personZKModel.IsActiveInZK;
                    dbContext.UpdateLastChangeAndModifier(personEntity);

                    // Edit Offlineeinstellungen
                    if (personZKModel.Offlineeinstellung != null)
                    {
                        _PersonOfflineeinstellungService.EditForPerson(personZKModel, apModel, dbContext);
                    }

                    dbContext.SaveChanges();
                    // Only after succesful update in DB --> set Sync
                    _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
                    return Get(personZKModel.Id, apModel);
                }
            }
        }

        /// <summary>
        /// Same flow as Get but matches on REFTOKEN_PERSON; an unknown token is logged and null is
        /// returned.
        /// </summary>
        public PersonZKModel GetByToken(string personToken, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(nameof(personToken)))
                throw new ArgumentNullException(nameof(personToken));
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var qPerson = GetPersonQuery(dbContext, apModel.RefIdMandant, false, null);

                qPerson = qPerson.Where(w => w.Person.REFTOKEN_PERSON == personToken);

                var person = GetPersonModels(qPerson).FirstOrDefault();

                if (person == null)
                    _Log.Error($"PersonToken '{personToken}' not found.");
                return person;
            }
        }

        /// <summary>
        /// Returns every person of the tenant, active or not, without consulting identity
        /// management.
        /// </summary>
        public PersonZKModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var qPerson = GetPersonQuery(dbContext, apModel.RefIdMandant, false, null);

                var personen = GetPersonModels(qPerson);

                return personen.ToArray();
            }
        }

        /// <summary>
        /// Restricts to active persons and to those identity management returns for the caller's
        /// JWT.
        /// </summary>
        public PersonZKModel[] GetActualPersonenByUser(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            return GetAllByUser(null, apModel, true);
        }

        /// <summary>
        /// Like GetActualPersonenByUser but includes inactive persons.
        /// </summary>
        public PersonZKModel[] GetAllByUser(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            return GetAllByUser(null, apModel, false);
        }

        /// <summary>
        /// Identity management is called before the context is opened. The join runs in memory
        /// because GetPersonModels yields an IEnumerable: it is an inner join on PersonToken, so ZK
        /// persons with tokens A, B, C and an identity list B, C, D give B and C. A token listed
        /// twice by identity management yields that person twice.
        /// </summary>
        private PersonZKModel[] GetAllByUser(string personengruppe, AuthPrincipalModel apModel, bool isActiveOnly)
        {
            var idmPersons = _IDMClient.GetActualPersonByUser(apModel.JWTClaimAuthToken);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var qPerson = GetPersonQuery(dbContext, apModel.RefIdMandant, isActiveOnly, personengruppe);
                var personen = GetPersonModels(qPerson);

                var zkPerson = personen.Join(idmPersons,
                        zwmMitarbeiter => zwmMitarbeiter.PersonToken,
                        idmPerson => idmPerson.PersonToken,
                        (zwmMitarbeiter, idmPerson) => zwmMitarbeiter)
                    .ToArray();
                return zkPerson;
            }
        }

        /// <summary>
        /// Lists guest badges that can be handed out: active persons of the group "ZK.Guests" that
        /// are not in an open visit and for which identity management reports exactly one
        /// transponder.
        /// </summary>
        public PersonZKModel[] GetAvailableGastausweise(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var qPerson = GetPersonQuery(dbContext, apModel.RefIdMandant, true, "ZK.Guests");

                // A visit with no CHECKOUT_TIMESTAMP counts as open; its person IDs are loaded
                // into memory and used as a Contains filter in the next query.
                var inUsePersonIds = dbContext.TAB_BESUCH.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.CHECKOUT_TIMESTAMP == null).Select(m => m.REFID_PERSON).ToList();
                // ToList runs the guest query now; only the tokens of the result are used
                // afterwards.
                var availableGastausweise = qPerson.Where(m => !inUsePersonIds.Contains(m.Person.ID)).ToList();
                var availablePersonTokens = availableGastausweise.Select(m => m.Person.REFTOKEN_PERSON).ToList();

                //Filter out already in use transponders
                var availableAusweisTokenList = _IDMClient.GetTranspondersForPersons(availablePersonTokens)
                    .Where(m => m.Value.Count == 1)
                    .Select(m => m.Key)
                    .ToList();

                // The base query is run again, restricted to the surviving tokens. Because those
                // tokens came from persons already outside open visits, the result carries both
                // filters and is projected to full models.
                var qPerson2 = qPerson.Where(m => availableAusweisTokenList.Contains(m.Person.REFTOKEN_PERSON));

                var personen = GetPersonModels(qPerson2);

                return personen.ToArray();
            }
        }

        /// <summary>
        /// Sets the active flag for a token in the caller's tenant. If the person does not exist
        /// yet, it is created from identity management together with its groups and offline
        /// settings. An unknown token in identity management is logged and the method returns
        /// without saving anything.
        /// </summary>
        public void ActivatePerson(string personToken, bool isActiveInZK, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(nameof(personToken)))
                throw new ArgumentNullException(nameof(personToken));
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var personEntity = dbContext.TAB_PERSON.FirstOrDefault(ds => ds.REFTOKEN_PERSON == personToken && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (personEntity == null)
                {
                    // New Person
                    var idmPersonGruppen = _IDMClient.GetPersonWithGruppenByToken(personToken);
                    if (idmPersonGruppen == null)
                    {
                        _Log.Error($"Persontoken {personToken} not found in IDM");
                        return;
                    }
                    else
                    {
                        // ID, tenant and active flag are set on the model before mapping to the
                        // entity, so the entity carries them and the group rows below can
                        // reference personEntity.ID.
                        var newPerson = _Mapper.Map<PersonZKModel>(idmPersonGruppen.Person);
                        newPerson.Id = Guid.NewGuid();
                        newPerson.RefIdMandant = apModel.RefIdMandant;
                        newPerson.IsActiveInZK = isActiveInZK;
                        personEntity = _Mapper.Map<TAB_PERSON>(newPerson);
                        dbContext.UpdateLastChangeAndModifier(personEntity);
                        dbContext.TAB_PERSON.Add(personEntity);

                        var personPersonengruppen = new List<TAB_PERSON_PERSONENGRUPPE>();
                        // Groups come from the same identity management response as the person, so
                        // no second lookup is needed as in Add.
                        foreach (var ipm in idmPersonGruppen.Gruppen)
                        {
                            var personPersonengruppe = new TAB_PERSON_PERSONENGRUPPE()
                            {
                                ID = Guid.NewGuid(),
                                GRUPPENNAME = ipm.Name,
                                GRUPPENCATEGORY = ipm.Category,
                                REFID_PERSON = personEntity.ID,
                                S_REFID_MANDANT = apModel.RefIdMandant
                            };
                            dbContext.UpdateLastChangeAndModifier(personPersonengruppe);
                            personPersonengruppen.Add(personPersonengruppe);
                        }
                        dbContext.TAB_PERSON_PERSONENGRUPPE.AddRange(personPersonengruppen);

                        // Add Offlineeinstellungen
                        _PersonOfflineeinstellungService.AddForPerson(newPerson, apModel, dbContext);
                    }
                }
                else
                {
                    // Existing Person
                    personEntity.ISACTIVE = isActiveInZK;
                    // No device sync flag is set on either branch, unlike Edit.
                    dbContext.UpdateLastChangeAndModifier(personEntity);
                }

                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Deletion is done entirely by the stored procedure SP_DELETE_PERSON, which also sets the
        /// sync flag according to the existing note. The method returns the messages the server
        /// emitted during the call.
        /// </summary>
        public string[] Delete(string personenToken, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(personenToken))
                throw new ArgumentNullException(nameof(personenToken));
            if (apModel != null)
            {
                var userMandantId = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                List<string> dbMessages = new List<string>();
                // Messages are only collected when the connection is a SqlConnection; otherwise
                // the returned array is always empty.
                if (dbContext.Database.Connection is SqlConnection sqlConn)
                {
                    // With this flag, SQL errors of low severity raise InfoMessage instead of
                    // throwing SqlException, so such a failure inside the procedure reaches the
                    // caller as a returned string. The handler is attached before the call so that
                    // every message of the call is captured.
                    sqlConn.FireInfoMessageEventOnUserErrors = true;
                    sqlConn.InfoMessage += (s, e) => dbMessages.Add(e.Message);
                }
                dbContext.SP_DELETE_PERSON(apModel.RefIdMandant, personenToken);

                // Sync is set in SP_DELETE_PERSON
                return dbMessages.ToArray();
            }
        }

        /// <summary>
        /// Overwrites names, salutation, title, personnel number and token of existing persons
        /// found by PersonToken, and rewrites their groups when they differ. The match ignores the
        /// tenant and FirstOrDefault takes one row per token. Unknown tokens are skipped silently,
        /// and the only possible error message is the one for null input.
        /// </summary>
        public string[] Sync(PersonZKModel[] personZkModels)
        {
            List<string> errMsgs = new List<string>();

            if (personZkModels == null)
            {
                string msg = $"Sync personModels null";
                _Log.Warn(msg);
                errMsgs.Add(msg);
                return errMsgs.ToArray();
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                foreach (var personZkModel in personZkModels)
                {
                    // A separate query with a group join is run for each model.
                    var person =
                        from p in dbContext.TAB_PERSON.Where(p => p.REFTOKEN_PERSON == personZkModel.PersonToken)
                        join g in dbContext.TAB_PERSON_PERSONENGRUPPE on p.ID equals g.REFID_PERSON into oT
                        select new { Person = p, Gruppen = oT };

                    var personEntity = person.FirstOrDefault();
                    if (personEntity != null)
                    {
                        var tabPerson = personEntity.Person;
                        tabPerson.VORNAME = personZkModel.Vorname;
                        tabPerson.NACHNAME = personZkModel.Nachname;
                        tabPerson.ANREDE = personZkModel.Anrede;
                        tabPerson.TITEL = personZkModel.Titel;
                        tabPerson.PERSONALNUMMER = personZkModel.PersonalNummer;
                        tabPerson.REFTOKEN_PERSON = personZkModel.PersonToken;
                        // Entry lets Entity Framework detect changes, so the state is Modified
                        // only when one of the assigned values differed from the stored one. Only
                        // then is the last-change stamp updated.
                        if (dbContext.Entry(tabPerson).State == System.Data.Entity.EntityState.Modified)
                        {
                            dbContext.UpdateLastChangeAndModifier(tabPerson);
                        }

                        // Group rows are replaced only when the name or category lists differ;
                        // unchanged groups keep their rows and IDs.
                        if (SyncIsPersonGruppeChanged(personEntity.Gruppen, personZkModel.PersonenGruppenV2))
                            SyncUpdatePersonenGruppenFromIdmForPerson(dbContext, tabPerson, personZkModel.PersonenGruppenV2);
                    }
                }

                // All models are committed in one SaveChanges, so an error in any of them saves
                // none.
                dbContext.SaveChanges();
            }

            return errMsgs.ToArray();
        }

        /// <summary>
        /// Returns true if another person of the tenant already has this number. A blank number
        /// always gives false, and a null or empty excludedId means no record is excluded.
        /// </summary>
        private bool ExistsPersonalnummer(ZKDBEntities dbContext, string personalNummer, Guid refidMandant, Guid? excludedId = null)
        {
            if (string.IsNullOrWhiteSpace(personalNummer)) return false;
            var qPerson = dbContext.TAB_PERSON.Where(ds => ds.PERSONALNUMMER == personalNummer && ds.S_REFID_MANDANT == refidMandant);
            if (excludedId != null && excludedId.Value != Guid.Empty)
            {
                qPerson = qPerson.Where(ds => ds.ID != excludedId.Value);
            }
            var person = qPerson.FirstOrDefault();
            return person != null;
        }

        /// <summary>
        /// Fetches the groups of a token from identity management and maps them to ZK group models;
        /// a blank token throws ArgumentNullException.
        /// </summary>
        private PersonengruppeZKModel[] GetIdmPersonengruppeModelsForPersonToken(string personToken)
        {
            if (string.IsNullOrWhiteSpace(personToken))
                throw new ArgumentNullException(nameof(personToken));

            var m1 = _IDMClient.GetPersonengruppenForPersonToken(personToken);

            var m2 = _Mapper.Map<IdmPersonengruppeModel[], PersonengruppeZKModel[]>(m1);

            return m2;
        }

        /// <summary>
        /// Replaces the person's groups by delete-then-insert. The RemoveRange query reads saved
        /// rows only, so for a person just added in Add it finds nothing, and the rows from
        /// identity management are simply added.
        /// </summary>
        private void UpdatePersonenGruppenFromIdmForPerson(ZKDBEntities dbContext, PersonZKModel personZKModel)
        {
            // Remove stale Personengruppen
            dbContext.TAB_PERSON_PERSONENGRUPPE.RemoveRange(dbContext.TAB_PERSON_PERSONENGRUPPE.Where(x => x.REFID_PERSON == personZKModel.Id && x.S_REFID_MANDANT == personZKModel.RefIdMandant));

            var personPersonengruppeZKModels = GetIdmPersonengruppeModelsForPersonToken(personZKModel.PersonToken);

            foreach (var personPersonengruppeZKModel in personPersonengruppeZKModels)
            {
                var personPersonengruppeEntity = new TAB_PERSON_PERSONENGRUPPE()
                {
                    ID = Guid.NewGuid(),
                    GRUPPENNAME = personPersonengruppeZKModel.Name,
                    GRUPPENCATEGORY = personPersonengruppeZKModel.Category,
                    REFID_PERSON = personZKModel.Id,
                    S_REFID_MANDANT = personZKModel.RefIdMandant
                };
                dbContext.UpdateLastChangeAndModifier(personPersonengruppeEntity);
                dbContext.TAB_PERSON_PERSONENGRUPPE.Add(personPersonengruppeEntity);
            }
        }

        /// <summary>
        /// Builds a composed query and executes nothing; callers may add filters before it runs. A
        /// null context or an empty tenant ID throws.
        /// </summary>
        private IQueryable<TabPersonQueryModel> GetPersonQuery(ZKDBEntities dbContext, Guid refIdMandant, bool isActiveOnly, string personengruppe)
        {
            if (dbContext == null)
                throw new ArgumentNullException(nameof(dbContext));
            if (refIdMandant == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMandant));

            // Basis Query GROUP JOIN Gruppen
            var qStep1 =
                from mitarbeiter in dbContext.TAB_PERSON
                join mg in dbContext.TAB_PERSON_PERSONENGRUPPE on mitarbeiter.ID equals mg.REFID_PERSON into oT
                select new { MITARBEITER = mitarbeiter, MITARBEITERGRUPPE = oT };

            // Sub Query Default Displaypattern (Join) (2 Steps are faster)
            var qStep2 =
                from mitarbeiter in qStep1
                join mandant in dbContext.TAB_MANDANT on mitarbeiter.MITARBEITER.S_REFID_MANDANT equals mandant.ID
                select new { MANDANTMITARBEITER = mitarbeiter, PERSONDISPLAYPATTERN = mandant.PERSONDISPLAYPATTERN };

            // Join mit Offlineeinstellung 
            var qStep3 =
                from mandantmitarbeiter in qStep2
                join einstellung in dbContext.TAB_PERSON_OFFLINEEINSTELLUNG on mandantmitarbeiter.MANDANTMITARBEITER.MITARBEITER.ID equals einstellung.REFID_PERSON into oT
                select new { 
                    MITARBEITEREINSTELLUNG = mandantmitarbeiter, 
                    OFFLINEEINSTELLUNG = oT
                };

            // Filter Refidmandant (Delta ist fast 1000 ms langsamer)
            var qWhereRefidMandant = qStep3.Where(w => w.MITARBEITEREINSTELLUNG.MANDANTMITARBEITER.MITARBEITER.S_REFID_MANDANT == refIdMandant);

            if (isActiveOnly == true)
            {
                qWhereRefidMandant = (from mandantMitarbeiter in qWhereRefidMandant
                                      where mandantMitarbeiter.MITARBEITEREINSTELLUNG.MANDANTMITARBEITER.MITARBEITER.ISACTIVE == true
                                      select mandantMitarbeiter);
            }

            // "[Alle Personen]" is treated like no filter. The inner join matches on GRUPPENNAME
            // alone, so a person with two rows of that name appears twice.
            if (!string.IsNullOrWhiteSpace(personengruppe) && personengruppe != "[Alle Personen]")
            {
                qWhereRefidMandant = (from mandantMitarbeiter in qWhereRefidMandant
                                      join personengruppenItem in dbContext.TAB_PERSON_PERSONENGRUPPE.Where(g => g.GRUPPENNAME == personengruppe)
                                          on mandantMitarbeiter.MITARBEITEREINSTELLUNG.MANDANTMITARBEITER.MITARBEITER.ID equals personengruppenItem.REFID_PERSON
                                      select mandantMitarbeiter);
            }

            // DefaultIfEmpty makes this a left join: a person without offline settings yields one
            // row with a null setting, and a person with two setting rows yields two rows.
            var qJoin =
                from s in qWhereRefidMandant
                from einstellung in s.OFFLINEEINSTELLUNG.DefaultIfEmpty()
                select new TabPersonQueryModel()
                {
                    Person = s.MITARBEITEREINSTELLUNG.MANDANTMITARBEITER.MITARBEITER,
                    Personengruppen = s.MITARBEITEREINSTELLUNG.MANDANTMITARBEITER.MITARBEITERGRUPPE,
                    PersonDisplayPattern = s.MITARBEITEREINSTELLUNG.PERSONDISPLAYPATTERN,
                    PersonOfflineEinstellung = einstellung
                };

            return qJoin;
        }

        /// <summary>
        /// The parameter is typed IEnumerable, so Select runs in memory once the SQL has executed;
        /// this is what allows calling the mapper and CreatePersonengruppeZKModels inside the
        /// projection. The result is lazy and queries again on every enumeration, so callers
        /// enumerate it before the context is disposed.
        /// </summary>
        private IEnumerable<PersonZKModel> GetPersonModels(IEnumerable<TabPersonQueryModel> personQueryModels)
        {
            var res =
                personQueryModels.Select(s => new PersonZKModel()
                {
                    Id = s.Person.ID,
                    Nachname = s.Person.NACHNAME,
                    Vorname = s.Person.VORNAME,
                    PersonalNummer = s.Person.PERSONALNUMMER,
                    Anrede = s.Person.ANREDE,
                    Titel = s.Person.TITEL,
                    Eintritt = s.Person.EINTRITT,
                    Austritt = s.Person.AUSTRITT,
                    IsIgnoreZutrittsWdhverzoegerung = s.Person.ISIGNOREZUTRITTSWDHVERZOEGERUNG,
                    IsInZK = true, // gibt es in der DB kein Feld, aber ZK kann hier nur Zug√§nge von Personen sehen, und keine Besucher 
                    IsActiveInZK = s.Person.ISACTIVE,
                    IsGesperrt = !s.Person.ISACTIVE,
                    Comment = s.Person.S_COMMENT,
                    LastChange = s.Person.S_LASTCHANGE,
                    LastModifier = s.Person.S_LASTMODIFIER,
                    PersonToken = s.Person.REFTOKEN_PERSON,
                    RefIdMandant = s.Person.S_REFID_MANDANT,
                    PersonAnzeigeDisplayPattern = s.PersonDisplayPattern,
                    PersonenGruppen = s.Personengruppen.Select(sg => sg.GRUPPENNAME).ToArray(),
                    PersonenGruppenV2 = CreatePersonengruppeZKModels(s.Personengruppen),
                    Offlineeinstellung = _Mapper.Map<PersonOfflineeinstellungModel>(s.PersonOfflineEinstellung)
                });

            return res;
        }

        /// <summary>
        /// Compares names and categories separately, each lowercased and sorted. Stored (A,x),(B,y)
        /// against incoming (A,y),(B,x) gives equal name lists {a,b} and equal category lists
        /// {x,y}, so no change is reported. Any difference in either list returns true.
        /// </summary>
        private bool SyncIsPersonGruppeChanged(IEnumerable<TAB_PERSON_PERSONENGRUPPE> groupsInZKEntities, PersonengruppeZKModel[] personengruppeZKModels)
        {
            var g1 = groupsInZKEntities.Select(g => g.GRUPPENNAME?.ToLower()).OrderBy(g => g).ToArray();
            var g2 = personengruppeZKModels.Select(g => g.Name?.ToLower()).OrderBy(g => g).ToArray();
            var r1 = g1.SequenceEqual(g2);

            var g3 = groupsInZKEntities.Select(g => g.GRUPPENCATEGORY?.ToLower()).OrderBy(g => g).ToArray();
            var g4 = personengruppeZKModels.Select(g => g.Category?.ToLower()).OrderBy(g => g).ToArray();
            var r2 = g4.SequenceEqual(g3);
            var res =  ! r1 | ! r2;
            return res;
        }

        /// <summary>
        /// Sync's variant of the group replacement: it removes every group row of the person ID
        /// regardless of tenant, and gives the new rows the tenant of the person entity.
        /// </summary>
        private void SyncUpdatePersonenGruppenFromIdmForPerson(ZKDBEntities dbContext, TAB_PERSON personZKModel,
            PersonengruppeZKModel[] personengruppeZKModels)
        {
            // Remove stale Personengruppen
            dbContext.TAB_PERSON_PERSONENGRUPPE.RemoveRange(dbContext.TAB_PERSON_PERSONENGRUPPE.Where(x => x.REFID_PERSON == personZKModel.ID));

            foreach (var personPersonengruppeZKModel in personengruppeZKModels)
            {
                var personPersonengruppeEntity = new TAB_PERSON_PERSONENGRUPPE()
                {
                    ID = Guid.NewGuid(),
                    GRUPPENNAME = personPersonengruppeZKModel.Name,
                    GRUPPENCATEGORY = personPersonengruppeZKModel.Category,
                    REFID_PERSON = personZKModel.ID,
                    S_REFID_MANDANT = personZKModel.S_REFID_MANDANT
                };
                dbContext.UpdateLastChangeAndModifier(personPersonengruppeEntity);
                dbContext.TAB_PERSON_PERSONENGRUPPE.Add(personPersonengruppeEntity);
            }
        }

        /// <summary>
        /// A null input gives an empty array; otherwise each group row yields one model with its
        /// name and category, in input order.
        /// </summary>
        private PersonengruppeZKModel[] CreatePersonengruppeZKModels(IEnumerable<TAB_PERSON_PERSONENGRUPPE> personPersonengruppeEntities)
        {
            if (personPersonengruppeEntities == null)
                return Array.Empty<PersonengruppeZKModel>();

            var personengruppen = new List<PersonengruppeZKModel>();
            foreach (var personPersonengruppeEntity in personPersonengruppeEntities)
            {
                var gruppe = new PersonengruppeZKModel()
                {
                    Name = personPersonengruppeEntity.GRUPPENNAME,
                    Category = personPersonengruppeEntity.GRUPPENCATEGORY
                };
                personengruppen.Add(gruppe);
            }
            return personengruppen.ToArray();
        }

        /// <summary>
        /// These five collaborators are set once in the constructor and shared by all methods; no
        /// context is held between calls.
        /// </summary>
        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private readonly IIdentityManagementClientService _IDMClient;
        private readonly IGeraeteSyncService _GeraeteSyncService;
        private readonly IPersonOfflineeinstellungService _PersonOfflineeinstellungService;

        // -------------------- FIELDS ---
        private static readonly ILog _Log = LogManager.GetLogger(typeof(PersonService));
    }
}
