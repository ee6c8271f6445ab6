/*
 * Stores and reads links between a person id and an access-profile id, each with a validity window
 * (GUELTIGVON to GUELTIGBIS), in TAB_PERSON_ZUTRITTSPROFIL, always scoped to the caller's tenant
 * taken from apModel.RefIdMandant. Every method opens its own short-lived database context from
 * the factory, and Add and Edit run their duplicate check in a separate context before the write.
 * Reads inner-join TAB_ZUTRITTSPROFIL so results carry the profile's name. Add, Delete, Edit,
 * AssignZutrittsprofil and RemoveZutrittsprofil flag the tenant's devices for resynchronisation
 * through the sync service after saving; DeleteAllForPerson does not. Add and Edit return a
 * freshly re-read record instead of the object they were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.BusinessLayer.Interfaces.Common.Common;
using ZK.Service.DBContext;
using ZK.Service.BusinessLayer.Helper;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Stateless apart from its injected collaborators, so one instance can serve many calls;
    /// nothing is cached between calls.
    /// </summary>
    public class PersonZutrittsprofilService : IPersonZutrittsprofilService
    {
        private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(PersonZutrittsprofilService));
        /// <summary>
        /// Produces a new ZKDBEntities per operation; each context is disposed by the method that
        /// created it, and the private Add borrows the caller's context instead of creating one.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IGeraeteSyncService _GeraeteSyncService;
        private IMapper _Mapper;

        /// <summary>
        /// Each dependency is required, and a null argument throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public PersonZutrittsprofilService(IDBContextFactory dbContextFactory, IMapper mapper, IGeraeteSyncService geraeteSyncService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException("dbContextFactory");
            _Mapper = mapper ?? throw new ArgumentNullException("mapper");
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException("geraeteSyncService");
        }

        #region Add
        /// <summary>
        /// Order matters: validation and the tenant check come before the duplicate query, and the
        /// insert comes before the sync flag, so a rejected model never marks devices as needing a
        /// sync.
        /// </summary>
        public PersonZKZutrittsprofilModel Add(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel)
        {
            ValidatePersonZutrittsprofilModel(personZutrittsprofilModel);

            // The empty true branch is the accepted case; a missing principal or a principal
            // without a tenant id is logged and rejected with a plain Exception carrying the
            // localized text, and the same check opens every public method that follows except the
            // two assignment methods.
            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Runs in its own context and matches the model's dates exactly as given, before any
            // rounding, against the stored values.
            if (CheckForDuplicate(personZutrittsprofilModel, apModel))
            {
                // If the resource text is null, an empty message is used.
                throw new Exception(ServiceText._ErrorMsg_PersonZutrittsprofil_Add_ExistiertBereits ?? "");
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The private overload shares this context, saves immediately and returns the
                // tracked entity, whose ID is the new Guid.
                var tablePersonZutrittsprofil = this.Add(personZutrittsprofilModel, apModel, dbContext);

                _Log.Debug("SetOrAddIsSyncRequired to true for Mandant " + apModel.MandantToken + " through Add Zutrittsprofil ...");
                _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);

                // Re-reading through Get fills in the profile name; because Get uses an inner
                // join, this returns null if the referenced profile row does not exist.
                return Get(tablePersonZutrittsprofil.ID, apModel);
            }
        }

        /// <summary>
        /// Shared by Add and AssignZutrittsprofil. It overwrites the model's Id with a new Guid, so
        /// the caller's object ends up holding the generated key, and it saves before returning, so
        /// each call is its own commit.
        /// </summary>
        private TAB_PERSON_ZUTRITTSPROFIL Add(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel, ZKDBEntities dbContext)
        {
            personZutrittsprofilModel.Id = Guid.NewGuid();
            var tablePersonZutrittsprofil = _Mapper.Map<TAB_PERSON_ZUTRITTSPROFIL>(personZutrittsprofilModel);

            // The tenant always comes from the principal, replacing whatever the mapper copied
            // from the model.
            tablePersonZutrittsprofil.S_REFID_MANDANT = apModel.RefIdMandant;

            dbContext.UpdateLastChangeAndModifier(tablePersonZutrittsprofil);

            dbContext.TAB_PERSON_ZUTRITTSPROFIL.Add(tablePersonZutrittsprofil);
            dbContext.SaveChanges();

            return tablePersonZutrittsprofil;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deleting an id that does not exist, or that belongs to another tenant, is not an error:
        /// nothing is marked, SaveChanges has nothing to do, and the sync flag is still set.
        /// </summary>
        public void Delete(Guid personZutrittsprofilId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == personZutrittsprofilId) { throw new ArgumentNullException("personZutrittsprofilId"); }

            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Filtering by tenant as well as id means rows of other tenants are treated as
                // absent.
                var tablePersonZutrittsprofil = dbContext.TAB_PERSON_ZUTRITTSPROFIL.FirstOrDefault(ds => ds.ID == personZutrittsprofilId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (tablePersonZutrittsprofil != null)
                {
                    // Marking the tracked entity as Deleted makes the following SaveChanges issue
                    // the delete.
                    dbContext.Entry(tablePersonZutrittsprofil).State = System.Data.Entity.EntityState.Deleted;
                }
                dbContext.SaveChanges();
            }

            _Log.Debug("SetOrAddIsSyncRequired to true for Mandant " + apModel.MandantToken + " through Delete Zutrittsprofil ...");
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Removes every link of one person within the caller's tenant in a single SaveChanges;
        /// unlike the other write paths it leaves the device sync flag untouched.
        /// </summary>
        public void DeleteAllForPerson(Guid personId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == personId) { throw new ArgumentNullException("personId"); }

            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // ToArray loads all matching rows first, so their state can be changed while no
                // query is still being read.
                var tablePersonZutrittsprofils = dbContext.TAB_PERSON_ZUTRITTSPROFIL.Where(ds => ds.REFID_PERSON == personId && ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                if (tablePersonZutrittsprofils != null)
                {
                    foreach (var tablePersonZutrittsprofil in tablePersonZutrittsprofils)
                    {
                        dbContext.Entry(tablePersonZutrittsprofil).State = System.Data.Entity.EntityState.Deleted;
                    }
                }
                dbContext.SaveChanges();
            }
        }
        #endregion

        #region Edit
        /// <summary>
        /// Returns null without saving or flagging sync when the id is not found in the caller's
        /// tenant; otherwise it returns the re-read record.
        /// </summary>
        public PersonZKZutrittsprofilModel Edit(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel)
        {
            ValidatePersonZutrittsprofilModel(personZutrittsprofilModel);

            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Forcing the tenant onto the model before the checks keeps the edited record inside
            // the caller's tenant.
            personZutrittsprofilModel.RefIdMandant = apModel.RefIdMandant;

            // Passing the record's own Id excludes it from the check, so saving a record with its
            // dates and profile unchanged does not count as a duplicate of itself.
            if (CheckForDuplicate(personZutrittsprofilModel, apModel, personZutrittsprofilModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_PersonZutrittsprofil_Add_ExistiertBereits ?? "");
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var tablePersonZutrittsprofil = dbContext.TAB_PERSON_ZUTRITTSPROFIL.FirstOrDefault(ds => ds.ID == personZutrittsprofilModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (tablePersonZutrittsprofil == null)
                {
                    _Log.Error($"Edit PersonZutrittsprofil-Id {personZutrittsprofilModel.Id} not found");
                    return null;
                }

                tablePersonZutrittsprofil.REFID_ZUTRITTSPROFIL = personZutrittsprofilModel.RefIdZutrittsprofil;
                // The start passes through FirstOfMinute and the end through LastOfMinute before
                // storage, while the duplicate check above compared the unconverted values.
                tablePersonZutrittsprofil.GUELTIGVON = personZutrittsprofilModel.GueltigVon.FirstOfMinute();
                tablePersonZutrittsprofil.GUELTIGBIS = personZutrittsprofilModel.GueltigBis.LastOfMinute();
                // The person reference is rewritten too, so an edit can move a link to another
                // person.
                tablePersonZutrittsprofil.REFID_PERSON = personZutrittsprofilModel.RefIdPerson;
                tablePersonZutrittsprofil.S_COMMENT = personZutrittsprofilModel.Comment;

                dbContext.UpdateLastChangeAndModifier(tablePersonZutrittsprofil);

                dbContext.SaveChanges();
            }

            _Log.Debug("SetOrAddIsSyncRequired to true for Mandant " + apModel.MandantToken + " through Edit Zutrittsprofil ...");
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);

            // The sync flag is set before the re-read, so it is raised even if Get then returns
            // null.
            return Get(personZutrittsprofilModel.Id, apModel);
        }
        #endregion

        #region Get
        /// <summary>
        /// Returns null when no row matches the id and tenant, and also when the referenced profile
        /// row is missing, since the join is an inner join.
        /// </summary>
        public PersonZKZutrittsprofilModel Get(Guid id, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == id) { throw new ArgumentNullException("id"); }

            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var queryResult = (dbContext.TAB_PERSON_ZUTRITTSPROFIL
                    .Join(
                        dbContext.TAB_ZUTRITTSPROFIL,
                        pers => pers.REFID_ZUTRITTSPROFIL,
                        profile => profile.ID,
                        (pers, profile) => new
                        {
                            PersonZutrittsprofile = pers,
                            Zutrittsprofile = profile
                        }))
                        .FirstOrDefault(ds => ds.PersonZutrittsprofile.ID == id && ds.PersonZutrittsprofile.S_REFID_MANDANT == apModel.RefIdMandant);

                if (queryResult == null)
                {
                    _Log.Error($"PersonZutrittsprofil-Id {id} not found");
                    return null;
                }

                var persZutrittsprofilModel = _Mapper.Map<PersonZKZutrittsprofilModel>(queryResult.PersonZutrittsprofile);
                // Only the profile name is added after mapping; the short code is set only in the
                // list queries below.
                persZutrittsprofilModel.RefNameZutrittsprofil = queryResult.Zutrittsprofile.NAME;

                return persZutrittsprofilModel;
            }
        }

        /// <summary>
        /// The projection runs inside the query, so the Where on the model's properties is
        /// translated into the database query; no match yields an empty array, not null.
        /// </summary>
        public PersonZKZutrittsprofilModel[] GetAllForPerson(Guid personId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == personId) { throw new ArgumentNullException("personId"); }

            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var queryResult = (dbContext.TAB_PERSON_ZUTRITTSPROFIL
                    .Join(
                        dbContext.TAB_ZUTRITTSPROFIL,
                        pers => pers.REFID_ZUTRITTSPROFIL,
                        profile => profile.ID,
                        (pers, profile) => new PersonZKZutrittsprofilModel
                        {
                            Id = pers.ID,
                            RefIdZutrittsprofil = pers.REFID_ZUTRITTSPROFIL,
                            GueltigVon = pers.GUELTIGVON,
                            GueltigBis = pers.GUELTIGBIS,
                            RefNameZutrittsprofil = profile.NAME,
                            RefKuerzelZutrittprofil = profile.KUERZEL,
                            RefIdPerson = pers.REFID_PERSON,
                            Comment = pers.S_COMMENT,
                            LastChange = pers.S_LASTCHANGE,
                            LastModifier = pers.S_LASTMODIFIER,
                            RefIdMandant = pers.S_REFID_MANDANT
                        })).Where(ds => ds.RefIdPerson == personId && ds.RefIdMandant == apModel.RefIdMandant);

                // Materializing before the context is disposed is required; returning the
                // unexecuted query would fail once the using block ends.
                return queryResult.ToArray();
            }
        }

        /// <summary>
        /// Same projection as GetAllForPerson but filtered only by tenant, so it returns every
        /// person's links; rows whose profile is missing are left out by the inner join.
        /// </summary>
        public PersonZKZutrittsprofilModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel != null
                && apModel.RefIdMandant != null)
            {
                // Fine
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var queryResult = (dbContext.TAB_PERSON_ZUTRITTSPROFIL
                    .Join(
                        dbContext.TAB_ZUTRITTSPROFIL,
                        pers => pers.REFID_ZUTRITTSPROFIL,
                        profile => profile.ID,
                        (pers, profile) => new PersonZKZutrittsprofilModel
                        {
                            Id = pers.ID,
                            RefIdZutrittsprofil = pers.REFID_ZUTRITTSPROFIL,
                            GueltigVon = pers.GUELTIGVON,
                            GueltigBis = pers.GUELTIGBIS,
                            RefNameZutrittsprofil = profile.NAME,
                            RefKuerzelZutrittprofil = profile.KUERZEL,
                            RefIdPerson = pers.REFID_PERSON,
                            Comment = pers.S_COMMENT,
                            LastChange = pers.S_LASTCHANGE,
                            LastModifier = pers.S_LASTMODIFIER,
                            RefIdMandant = pers.S_REFID_MANDANT
                        })).Where(ds => ds.RefIdMandant == apModel.RefIdMandant);

                return queryResult.ToArray();
            }
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Throws on the first failed rule and otherwise returns true; callers ignore the result
        /// and rely on the exception. A null or Guid.Empty profile or person reference is rejected,
        /// while the validity dates are not checked here.
        /// </summary>
        private bool ValidatePersonZutrittsprofilModel(PersonZKZutrittsprofilModel personZutrittsprofilModel)
        {
            if (personZutrittsprofilModel == null) { throw new ArgumentNullException("personZutrittsprofilModel"); }
            if (personZutrittsprofilModel.RefIdZutrittsprofil == null || personZutrittsprofilModel.RefIdZutrittsprofil == Guid.Empty) { throw new ArgumentNullException("RefIdZutrittsprofil"); }
            if (personZutrittsprofilModel.RefIdPerson == null || personZutrittsprofilModel.RefIdPerson == Guid.Empty) { throw new ArgumentNullException("RefIdPerson"); }

            return true;
        }

        /// <summary>
        /// A duplicate is an existing row in the same tenant with the same person, profile and
        /// identical start and end. For example, Add passes no excludedId, so any such row counts;
        /// Edit passes the record's own Id, so only a different row counts. A null or Guid.Empty
        /// excludedId excludes nothing.
        /// </summary>
        private bool CheckForDuplicate(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var duplCheck = dbContext.TAB_PERSON_ZUTRITTSPROFIL.Where(ds => ds.REFID_PERSON == personZutrittsprofilModel.RefIdPerson
                                                                                && ds.REFID_ZUTRITTSPROFIL == personZutrittsprofilModel.RefIdZutrittsprofil
                                                                                && ds.GUELTIGVON == personZutrittsprofilModel.GueltigVon
                                                                                && ds.GUELTIGBIS == personZutrittsprofilModel.GueltigBis
                                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (excludedId.HasValue
                        && excludedId.Value != Guid.Empty)
                {
                    duplCheck = duplCheck.Where(ds => ds.ID != excludedId.Value);
                }

                // FirstOrDefault stops at the first match; the count of duplicates is irrelevant.
                var resultbyDuplCheck = duplCheck.FirstOrDefault();

                return resultbyDuplCheck != null;
            }
        }
        #endregion

        #region Assignment

        /// <summary>
        /// Upserts one link per selected person. A row with the same tenant, person, profile and
        /// start is matched regardless of its end, so repeating an assignment with start S and a
        /// new end E2 changes that row's end to E2 instead of adding a second row; a different
        /// start inserts a new row. Each person is saved separately, so an exception partway
        /// through keeps the persons already processed.
        /// </summary>
        public void AssignZutrittsprofil(PersonZutrittsprofilAssignmentModel model, AuthPrincipalModel apModel)
        {
            Guid refIdZutrittsprofil = model.RefIdZutrittsprofil;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                foreach (Guid personId in model.SelectedPersonen)
                {
                    TAB_PERSON_ZUTRITTSPROFIL existingEntity =
                        dbContext.TAB_PERSON_ZUTRITTSPROFIL.FirstOrDefault(m =>
                            m.S_REFID_MANDANT == apModel.RefIdMandant &&
                            m.REFID_PERSON == personId &&
                            m.REFID_ZUTRITTSPROFIL == model.RefIdZutrittsprofil &&
                            m.GUELTIGVON == model.GiltVonDate);

                    if (existingEntity != null)
                    {
                        existingEntity.GUELTIGBIS = model.GiltBisDate;
                        dbContext.UpdateLastChangeAndModifier(existingEntity);
                        // Saving inside the loop matches the insert branch, where the private Add
                        // also saves immediately.
                        dbContext.SaveChanges();
                    }
                    else
                    {
                        PersonZKZutrittsprofilModel persZutrittsprofilModel = new PersonZKZutrittsprofilModel
                        {
                            RefIdZutrittsprofil = model.RefIdZutrittsprofil,
                            RefIdPerson = personId,
                            GueltigVon = model.GiltVonDate,
                            GueltigBis = model.GiltBisDate
                        };

                        // Unlike the public Add, this skips validation and the duplicate check and
                        // reuses the open context.
                        this.Add(persZutrittsprofilModel, apModel, dbContext);
                    }
                }

            }

            // Set once after the whole loop, and also when the selection is empty.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// A row is removed only if tenant, person, profile, start and end all match exactly; for
        /// each person at most the first such row is removed, and persons without a match are
        /// skipped silently.
        /// </summary>
        public void RemoveZutrittsprofil(PersonZutrittsprofilAssignmentModel model, AuthPrincipalModel apModel)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                foreach (Guid personId in model.SelectedPersonen)
                {
                    TAB_PERSON_ZUTRITTSPROFIL existingEntity =
                        dbContext.TAB_PERSON_ZUTRITTSPROFIL.FirstOrDefault(m =>
                            m.S_REFID_MANDANT == apModel.RefIdMandant &&
                            m.REFID_PERSON == personId &&
                            m.REFID_ZUTRITTSPROFIL == model.RefIdZutrittsprofil &&
                            m.GUELTIGVON == model.GiltVonDate &&
                            m.GUELTIGBIS == model.GiltBisDate);

                    if (existingEntity != null)
                    {
                        dbContext.TAB_PERSON_ZUTRITTSPROFIL.Remove(existingEntity);
                    }
                }

                // One SaveChanges commits all removals together, unlike AssignZutrittsprofil,
                // which saves per person.
                dbContext.SaveChanges();
            }

            // Set even when no row matched, so an unmatched removal still triggers a device sync.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

#endregion
    }
}
