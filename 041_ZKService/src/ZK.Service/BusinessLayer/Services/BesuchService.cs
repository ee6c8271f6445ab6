/*
 * Creates, reads and checks out TAB_BESUCH records, each scoped to the caller's mandant taken from
 * the AuthPrincipalModel. Add validates the person and the Zutrittsprofil through the injected
 * person and profile services. It then writes the record and replaces the person's profile
 * assignments with a single one limited to the record's GueltigVon–GueltigBis window. Checkout
 * sets CHECKOUT_TIMESTAMP once, and CheckPerson refuses a new record while the person still has
 * one without that stamp. Each public method opens its own context from the factory, and Add and
 * Checkout return their result by re-reading it through Get.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using log4net;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Logging;

namespace ZK.Service.BusinessLayer.Services
{
    public class BesuchService : IBesuchService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(BesuchService));

        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private IIdentityManagementClientService _IdmClientservice;
        private readonly IPersonService _PersonService;
        private readonly IZutrittsprofilService _ZutrittsprofilService;
        private readonly IPersonZutrittsprofilService _PersonZutrittsprofilService;

        public BesuchService(
            IDBContextFactory dbContextFactory,
            IMapper mapper,
            IIdentityManagementClientService idmClientService,
            IPersonService personService,
            IZutrittsprofilService zutrittsprofilService,
            IPersonZutrittsprofilService personZutrittsprofilService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _IdmClientservice = idmClientService ?? throw new ArgumentNullException(nameof(idmClientService));
            _PersonService = personService ?? throw new ArgumentNullException(nameof(personService));
            _ZutrittsprofilService = zutrittsprofilService ?? throw new ArgumentNullException(nameof(zutrittsprofilService));
            _PersonZutrittsprofilService = personZutrittsprofilService ?? throw new ArgumentNullException(nameof(personZutrittsprofilService));
        }

        public BesuchModel Add(BesuchModel besuchModel, AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // The cast to Guid throws when the principal carries no mandant, so a principal
            // without one fails here before any validation.
            Guid apModelRefIdMandant = (Guid)apModel.RefIdMandant;

            // Both checks throw before any context is opened, so a rejected request writes
            // nothing. The profile returned by the second check supplies the id, name and Kuerzel
            // for the assignment below.
            CheckPerson(besuchModel.RefIdPerson, apModel);
            var zutrittsprofil = CheckZutrittsprofil(besuchModel.RefIdZutrittsprofil, apModel);

            // Only a start later than the end is rejected; equal GueltigVon and GueltigBis values
            // pass.
            if (besuchModel.GueltigVon > besuchModel.GueltigBis)
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_ValidateVonBis_VonSpaeterAlsBis);
            }

            // The id is generated here so that, after the context is disposed, the new record can
            // be read back through Get.
            var guid = Guid.NewGuid();

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbBesuch = _Mapper.Map<TAB_BESUCH>(besuchModel);

                dbBesuch.ID = guid;
                // Check-in time is the server's local time from DateTime.Now, and the check-in
                // user is the principal's identity name.
                dbBesuch.CHECKIN_TIMESTAMP = DateTime.Now;
                dbBesuch.CHECKIN_USER = apModel.Identity.Name;
                dbBesuch.S_REFID_MANDANT = (Guid)apModel.RefIdMandant;
                dbContext.UpdateLastChangeAndModifier(dbBesuch);
                dbContext.TAB_BESUCH.Add(dbBesuch);

                // neuer zklibrary Zutrittsprofil für Besuch-Person
                _PersonZutrittsprofilService.DeleteAllForPerson(besuchModel.RefIdPerson, apModel);

                //KZ-13298 Berechtigungsbegrenzung Guest
                var personZKZutrittsprofilModel = new PersonZKZutrittsprofilModel()
                {
                    RefIdPerson = besuchModel.RefIdPerson,
                    RefIdZutrittsprofil = zutrittsprofil.Id,
                    RefNameZutrittsprofil = zutrittsprofil.Name,
                    RefKuerzelZutrittprofil = zutrittsprofil.Kuerzel,
                    GueltigVon = besuchModel.GueltigVon,
                    GueltigBis = besuchModel.GueltigBis
                };
                // The new assignment goes through the injected service rather than this dbContext.
                // It carries the record's validity window, so the profile is limited to the same
                // period as the record.
                _PersonZutrittsprofilService.Add(personZKZutrittsprofilModel, apModel);

                // The TAB_BESUCH row with its check-in stamps and mandant is persisted only here,
                // after the two profile-service calls above have run.
                dbContext.SaveChanges();
            }
            // The caller gets the record as stored and mapped back, not the model it passed in.
            return Get(guid, apModel);
        }

        public BesuchModel Get(Guid besuchId, AuthPrincipalModel apModel)
        {
            // An empty id is rejected as ArgumentNullException, before the authentication check.
            if (Guid.Empty == besuchId)
            {
                throw new ArgumentNullException(nameof(besuchId));
            }
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            Guid apModelRefIdMandant = (Guid)apModel.RefIdMandant;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matching on the mandant as well as the id makes another mandant's record behave
                // exactly like an unknown id.
                TAB_BESUCH dbBesuch = dbContext.TAB_BESUCH.FirstOrDefault(ds =>
                    ds.ID == besuchId&&
                    ds.S_REFID_MANDANT == apModelRefIdMandant);

                if (dbBesuch == null)
                {
                    _Log.Error(string.Format("Besuch {0} not found in TAB_BESUCH", besuchId));
                    // A missing record yields null rather than an exception; Add and Checkout pass
                    // this null through to their callers.
                    return null;
                }

                var besuch = _Mapper.Map<BesuchModel>(dbBesuch);
                return besuch;
            }
        }

        public BesuchModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            Guid apModelRefIdMandant = (Guid)apModel.RefIdMandant;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Returns every record of the caller's mandant, whether checked out or not, and an
                // empty array when there are none.
                TAB_BESUCH[] dbBesuchModels = dbContext.TAB_BESUCH
                    .Where(ds => ds.S_REFID_MANDANT == apModelRefIdMandant).ToArray();
                var besuchModels = _Mapper.Map<BesuchModel[]>(dbBesuchModels);
                return besuchModels;
            }
        }

        public BesuchModel Checkout(Guid besuchId, AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            Guid apModelRefIdMandant = (Guid)apModel.RefIdMandant;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_BESUCH dbBesuch = dbContext.TAB_BESUCH.FirstOrDefault(ds => ds.ID == besuchId && ds.S_REFID_MANDANT == apModelRefIdMandant);

                if (dbBesuch == null)
                {
                    _Log.Warn(string.Format("Checkout Besuch-Id {0} not found", besuchId));
                    // An unknown or foreign id gives null with a warning, and nothing is changed.
                    return null;
                }

                // A second checkout is refused, so the first CHECKOUT_TIMESTAMP and CHECKOUT_USER
                // are never overwritten.
                if (dbBesuch.CHECKOUT_TIMESTAMP != null)
                {
                    throw new Exception(ServiceText._ErrorMsg_Besuch_Checkout_ExistiertBereits);
                }

                dbBesuch.CHECKOUT_TIMESTAMP = DateTime.Now;
                dbBesuch.CHECKOUT_USER = apModel.Identity.Name;
                dbContext.UpdateLastChangeAndModifier(dbBesuch);
                dbContext.SaveChanges();
            }
            return Get(besuchId, apModel);
        }

        /// <summary>
        /// Throws unless the person exists for the caller, belongs to a group named ZK.Guests,
        /// holds exactly one transponder and has no TAB_BESUCH row in this mandant without
        /// CHECKOUT_TIMESTAMP.
        /// </summary>
        private void CheckPerson(Guid personId, AuthPrincipalModel apModel)
        {
            var person = _PersonService.Get(personId, apModel);
            if (person == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_CheckPerson_Null);
            }

            // A null group list fails the same way as a list without the group. The comparison
            // ignores case: a group named zk.guests passes, while one named ZK.Guest does not.
            if (person.PersonenGruppenV2 == null || !person.PersonenGruppenV2.Any(g => string.Equals(g.Name, "ZK.Guests", StringComparison.OrdinalIgnoreCase)))
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_CheckPerson_PersonenGruppeWrong);
            }

            CheckTransponder(person.PersonToken);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // This keeps at most one open record per person and mandant; an earlier record
                // must be checked out before Add accepts a new one.
                var besuch = dbContext.TAB_BESUCH.Any(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.REFID_PERSON == personId && ds.CHECKOUT_TIMESTAMP == null);
                if (besuch)
                {
                    throw new Exception(ServiceText._ErrorMsg_Besuch_CheckPerson_ExistiertBereits);
                }
            }
        }

        private ZutrittsprofilModel CheckZutrittsprofil(Guid zutrittsprofilId, AuthPrincipalModel apModel)
        {
            var zutrittsprofil = _ZutrittsprofilService.Get(zutrittsprofilId, apModel);
            if (zutrittsprofil == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_CheckZutrittsprofil_Null);
            }
            // Unlike the group check, this suffix test is case-sensitive: a profile named
            // Staff.Guests passes, while Staff.guests is rejected.
            if (!zutrittsprofil.Name.EndsWith(".Guests"))
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_CheckZutrittsprofil_Wrong);
            }

            return zutrittsprofil;
        }

        /// <summary>
        /// Asks the identity management client for the transponders of this single person token.
        /// </summary>
        private void CheckTransponder(string personToken)
        {
            var transpodners = _IdmClientservice.GetTranspondersForPersons(new List<String> { personToken });
            // A token missing from the result, or mapped to null, counts as having no
            // transponders.
            if (!transpodners.TryGetValue(personToken, out var transpondersForPerson) || transpondersForPerson == null)
            {
                transpondersForPerson = new List<String>();
            }

            // Zero transponders and two or more both throw; exactly one is required.
            if (transpondersForPerson.Count != 1)
            {
                throw new Exception(ServiceText._ErrorMsg_Besuch_CheckPerson_Transponder);
            }
        }
    }
}
