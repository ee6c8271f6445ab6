/*
 * Creates, edits, deletes and reads the Eingang records of a Mandant in the ZKDBEntities database
 * through Entity Framework, and lists them by Einganggruppe or by Tuercontroller. Every public
 * method except the GetAllForTuercontroller overload without a principal requires an
 * AuthPrincipalModel and limits its work to that principal's RefIdMandant. Add and Edit first run
 * name, token, number and position checks, and each check opens its own short-lived context. The
 * change is then saved in a separate context, and the Mandant is flagged for device sync through
 * IGeraeteSyncService. Add and Edit return the stored row by reading it back through Get, which
 * also fills IsInUse from usage checks on direct references and on references through
 * Einganggruppe membership.
 */
#nullable enable
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using System;
using System.Linq;
using log4net;
using ZK.Service.DBContext;
using System.Collections.Generic;
using System.Data.Entity;
using ZK.Service.BusinessLayer.Interfaces.Enums;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Holds no state apart from the injected dependencies. Each call creates and disposes its own
    /// DB contexts, so no entity tracking carries over from one method to the next.
    /// </summary>
    public class EingangService : IEingangService
    {
        /// <summary>
        /// Supplies a new ZKDBEntities for every using block; the service never keeps a context in
        /// a field.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private readonly IGeraeteSyncService _GeraeteSyncService;
        /// <summary>
        /// Static, so every instance logs under the same EingangService logger.
        /// </summary>
        private static ILog _Log = LogManager.GetLogger(typeof(EingangService));

        /// <summary>
        /// Rejects any null dependency at construction, so later calls can use the fields without
        /// checking them.
        /// </summary>
        public EingangService(IDBContextFactory dbContextFactory, IMapper mapper,
                              IGeraeteSyncService gerateSyncService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this._GeraeteSyncService = gerateSyncService ?? throw new ArgumentNullException(nameof(gerateSyncService));
        }

        /// <summary>
        /// Creates an Eingang for the caller's Mandant and returns it as read back from the
        /// database, or null if Get cannot find it. The incoming model is changed in place:
        /// RefIdMandant is overwritten and, for the Offline type, so is Nummer.
        /// </summary>
        public EingangModel Add(EingangModel eingangModel, AuthPrincipalModel apModel)
        {
            if (eingangModel == null)
            {
                throw new ArgumentNullException(nameof(eingangModel));
            }

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The Mandant comes from the principal, not from the caller's model, so the name check
            // below tests uniqueness within that Mandant.
            eingangModel.RefIdMandant = apModel.RefIdMandant;

            // No excludedId is passed, so any row of the same Mandant with the same name blocks
            // the insert.
            if (ExistsName(eingangModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Eingang_Add_NameExistiertBereits + " '" + eingangModel.Name + "'");
            }

            // Typ is compared with the enum's string form, so only an exact match gets a generated
            // number, which replaces any supplied value. Other types keep their own Nummer, which
            // may be null.
            if (eingangModel.Typ == ZkTypeEnum.Offline.ToString())
                eingangModel.Nummer = CreateNummer(apModel.RefIdMandant);

            // Runs after numbering, so a generated number also goes through the range and
            // duplicate checks.
            ValidateNummer(eingangModel, apModel);

            ValidatePosition(eingangModel, apModel);

            // The id is created here so that Get can reload the record after this context is
            // disposed.
            var id = System.Guid.NewGuid();
            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var tab_Eingang = this._Mapper.Map<TAB_EINGANG>(eingangModel);
                tab_Eingang.ID = id;
                // Add always generates a new token and replaces any token in the model; only Edit
                // can set a chosen token.
                tab_Eingang.EINGANGTOKEN = System.Guid.NewGuid().ToString();

                dbContext.UpdateLastChangeAndModifier(tab_Eingang);
                dbContext.TAB_EINGANG.Add(tab_Eingang);

                dbContext.SaveChanges();
            }
            // The sync flag is set only after SaveChanges has succeeded; an exception above leaves
            // it untouched.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            return Get(id, apModel);
        }

        /// <summary>
        /// Removes an Eingang and its group links within the caller's Mandant. An unknown id, or
        /// one that belongs to another Mandant, does not throw: nothing is marked for deletion, the
        /// link cleanup still runs and the sync flag is still set.
        /// </summary>
        public void Delete(System.Guid eingangId, AuthPrincipalModel apModel)
        {
            if (System.Guid.Empty == eingangId)
            {
                throw new ArgumentNullException(nameof(eingangId));
            }
            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var tab_Eingang = dbContext.TAB_EINGANG
                    .FirstOrDefault(ds => ds.ID == eingangId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // Only marks the entity in this context; the DELETE is sent at SaveChanges below.
                if (tab_Eingang != null)
                    dbContext.Entry(tab_Eingang).State = EntityState.Deleted;

                // Runs in its own context and saves at once, so the TAB_EINGANG_EINGANGGRUPPE rows
                // are committed before the TAB_EINGANG row is removed, as two separate saves.
                DeleteEingangEinganggruppeForEingangId(eingangId, apModel);

                dbContext.SaveChanges();
            }
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Overwrites the editable columns of an existing Eingang and returns the reloaded record,
        /// or null when the id does not exist in the caller's Mandant. Typ is not among the copied
        /// fields, so it keeps its stored value.
        /// </summary>
        public EingangModel? Edit(EingangModel eingangModel, AuthPrincipalModel apModel)
        {
            if (eingangModel == null)
            {
                throw new ArgumentNullException(nameof(eingangModel));
            }

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            eingangModel.RefIdMandant = apModel.RefIdMandant;

            // Passing the record's own Id excludes it, so keeping its current name does not count
            // as a duplicate.
            if (ExistsName(eingangModel, eingangModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Eingang_Edit_NameExistiertBereits);
            }
            // The token is checked against every Mandant, and a blank token makes ExistsToken
            // throw, so Edit requires a token.
            if (ExistsToken(eingangModel, eingangModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Eingang_Edit_TokenExistiertBereits);
            }

            // Same range and uniqueness rules as Add, with the record's own row excluded; a null
            // Nummer passes.
            ValidateNummer(eingangModel, apModel, eingangModel.Id);

            ValidatePosition(eingangModel, apModel, eingangModel.Id);

            // This check runs only after the database lookups above, so a missing controller is
            // reported only once the name, token and number checks have passed.
            if (eingangModel.RefIdTuercontroller == Guid.Empty)
                throw new ArgumentNullException(nameof(eingangModel.RefIdTuercontroller));

            bool hasChangesToTab_Eingang = false;
            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var tab_Eingang = dbContext.TAB_EINGANG
                    .FirstOrDefault(ds => ds.ID == eingangModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (tab_Eingang == null)
                {
                    _Log.Error($"Edit Eingang-Id {eingangModel.Id} not found");
                    return null;
                }
                // Copies every listed field onto the tracked entity, so null values in the model
                // overwrite the stored values.
                tab_Eingang.NAME = eingangModel.Name;
                tab_Eingang.KUERZEL = eingangModel.Kuerzel;
                tab_Eingang.FARBE = eingangModel.Farbe;
                tab_Eingang.POSITION = eingangModel.Position;
                tab_Eingang.REFID_TUERCONTROLLER = eingangModel.RefIdTuercontroller;
                tab_Eingang.S_COMMENT = eingangModel.Comment;
                tab_Eingang.EINGANGTOKEN = eingangModel.EingangToken;
                tab_Eingang.NUMMER = eingangModel.Nummer;
                tab_Eingang.REFID_ANWESENHEITSBEREICH = eingangModel.RefIdAnwesenheitsbereich;
                tab_Eingang.REFID_BUCHUNGAKTION = eingangModel.RefIdBuchungaktion;

                dbContext.UpdateLastChangeAndModifier(tab_Eingang);
                // Read before SaveChanges, because after the save the tracked entities count as
                // unchanged. The result decides whether devices are flagged for resync.
                hasChangesToTab_Eingang = dbContext.ChangeTracker.HasChanges();
                dbContext.SaveChanges();
            }
            if (hasChangesToTab_Eingang)
            {
                _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            }

            return Get(eingangModel.Id, apModel);
        }

        /// <summary>
        /// Loads one Eingang of the caller's Mandant and fills IsInUse. When nothing is found it
        /// logs the id and returns null.
        /// </summary>
        public EingangModel? Get(System.Guid eingangId, AuthPrincipalModel apModel)
        {
            if (System.Guid.Empty == eingangId)
            {
                throw new ArgumentNullException(nameof(eingangId));
            }

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                // GroupJoin followed by SelectMany with DefaultIfEmpty is a left outer join to the
                // group memberships. An Eingang in three groups yields three identical rows, and
                // one with no group yields a single row. The projection ignores tG, so
                // FirstOrDefault just takes one of those copies.
                var eingangModel = dbContext.TAB_EINGANG.GroupJoin(dbContext.TAB_EINGANG_EINGANGGRUPPE,
                        tE => tE.ID, tG => tG.REFID_EINGANG, (Eingang, Gruppe) => new { Eingang, Gruppe })
                    .Where(w => w.Eingang.ID == eingangId && w.Eingang.S_REFID_MANDANT == apModel.RefIdMandant)
                    .SelectMany(temp => temp.Gruppe.DefaultIfEmpty(), (temp, tG) => new EingangModel()
                    {
                        Id = temp.Eingang.ID,
                        EingangToken = temp.Eingang.EINGANGTOKEN,
                        Farbe = temp.Eingang.FARBE,
                        Kuerzel = temp.Eingang.KUERZEL,
                        Position = temp.Eingang.POSITION,
                        Name = temp.Eingang.NAME,
                        RefIdTuercontroller = temp.Eingang.REFID_TUERCONTROLLER,
                        RefIdMandant = temp.Eingang.S_REFID_MANDANT,
                        Comment = temp.Eingang.S_COMMENT,
                        LastChange = temp.Eingang.S_LASTCHANGE,
                        LastModifier = temp.Eingang.S_LASTMODIFIER,
                        Nummer = temp.Eingang.NUMMER,
                        RefIdAnwesenheitsbereich = temp.Eingang.REFID_ANWESENHEITSBEREICH,
                        RefIdBuchungaktion = temp.Eingang.REFID_BUCHUNGAKTION,
                        Typ = temp.Eingang.TYP
                    })
                    .FirstOrDefault();

                if (eingangModel == null)
                {
                    _Log.Error($"Eingang {eingangId} not found in TAB_EINGANG");
                    return null;
                }

                // IsInUse is worked out after the query and adds several more queries, each in its
                // own context.
                eingangModel.IsInUse = IsUsed(eingangModel);
                return eingangModel;
            }
        }

        /// <summary>
        /// Lists every Eingang of the caller's Mandant, each with IsInUse filled.
        /// </summary>
        public EingangModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                // Uses the same left join as Get. Distinct collapses the copies made per group, so
                // an Eingang in two groups first produces two equal rows and is returned once.
                EingangModel[] eingangModelsList = dbContext.TAB_EINGANG.GroupJoin(dbContext.TAB_EINGANG_EINGANGGRUPPE,
                        tE => tE.ID, tG => tG.REFID_EINGANG, (Eingang, Gruppe) => new { Eingang, Gruppe })
                    .Where(w => w.Eingang.S_REFID_MANDANT == apModel.RefIdMandant)
                    .SelectMany(temp => temp.Gruppe.DefaultIfEmpty(), (temp, tG) => new EingangModel()
                    {
                        Id = temp.Eingang.ID,
                        EingangToken = temp.Eingang.EINGANGTOKEN,
                        Farbe = temp.Eingang.FARBE,
                        Kuerzel = temp.Eingang.KUERZEL,
                        Position = temp.Eingang.POSITION,
                        Name = temp.Eingang.NAME,
                        RefIdTuercontroller = temp.Eingang.REFID_TUERCONTROLLER,
                        RefIdMandant = temp.Eingang.S_REFID_MANDANT,
                        Comment = temp.Eingang.S_COMMENT,
                        LastChange = temp.Eingang.S_LASTCHANGE,
                        LastModifier = temp.Eingang.S_LASTMODIFIER,
                        Nummer = temp.Eingang.NUMMER,
                        RefIdAnwesenheitsbereich = temp.Eingang.REFID_ANWESENHEITSBEREICH,
                        RefIdBuchungaktion = temp.Eingang.REFID_BUCHUNGAKTION,
                        Typ = temp.Eingang.TYP
                    })
                    .Distinct()
                    .ToArray();

                // Calls IsUsed once per Eingang, and each call runs its own queries, so the cost
                // grows with the number of entries.
                foreach (EingangModel eingangModel in eingangModelsList)
                {
                    eingangModel.IsInUse = IsUsed(eingangModel);
                }

                return eingangModelsList;
            }
        }

        /// <summary>
        /// Returns the Eingang records linked to one Einganggruppe, using the Mandant column of the
        /// link table to limit the result to the caller's Mandant.
        /// </summary>
        public EingangModel[] GetAllForEinganggruppe(System.Guid refIdEinganggruppe, AuthPrincipalModel apModel)
        {
            if (System.Guid.Empty == refIdEinganggruppe)
            {
                throw new ArgumentNullException(nameof(refIdEinganggruppe));
            }

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                // An inner join from the link rows, so Eingang records with no link to this group
                // are left out. This projection does not set Typ, RefIdBuchungaktion or IsInUse,
                // so they keep their EingangModel defaults.
                EingangModel[] eingangModelsList = dbContext.TAB_EINGANG_EINGANGGRUPPE
                    .Where(gruppe => gruppe.REFID_EINGANGGRUPPE == refIdEinganggruppe &&
                                     gruppe.S_REFID_MANDANT == apModel.RefIdMandant)
                    .Join(dbContext.TAB_EINGANG, gruppe => gruppe.REFID_EINGANG, eingang => eingang.ID,
                        (gruppe, eingang) => new EingangModel()
                        {
                            Id = eingang.ID,
                            EingangToken = eingang.EINGANGTOKEN,
                            Farbe = eingang.FARBE,
                            Kuerzel = eingang.KUERZEL,
                            Position = eingang.POSITION,
                            Name = eingang.NAME,
                            RefIdTuercontroller = eingang.REFID_TUERCONTROLLER,
                            RefIdMandant = eingang.S_REFID_MANDANT,
                            Comment = eingang.S_COMMENT,
                            LastChange = eingang.S_LASTCHANGE,
                            LastModifier = eingang.S_LASTMODIFIER,
                            Nummer = eingang.NUMMER,
                            RefIdAnwesenheitsbereich = eingang.REFID_ANWESENHEITSBEREICH
                        })
                    .Distinct()
                    .ToArray();

                return eingangModelsList;
            }
        }

        /// <summary>
        /// Passes the principal's Mandant, so only that Mandant's entries under the controller are
        /// returned.
        /// </summary>
        public EingangModel[] GetAllForTuercontroller(Guid refIdTuercontroller, AuthPrincipalModel apModel)
        {
            if (refIdTuercontroller == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdTuercontroller));
            }

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            return GetAllModelsForTuercontroller(refIdTuercontroller, apModel.RefIdMandant);
        }
        /// <summary>
        /// Passes no Mandant, so the entries of every Mandant attached to the controller are
        /// returned.
        /// </summary>
        public EingangModel[] GetAllForTuercontroller(Guid refIdTuercontroller)
        {
            if (Guid.Empty == refIdTuercontroller)
            {
                throw new ArgumentNullException(nameof(refIdTuercontroller));
            }

            return GetAllModelsForTuercontroller(refIdTuercontroller);
        }

        /// <summary>
        /// Shared query for both overloads; a null or empty refIdMandant skips the Mandant filter.
        /// Unlike Get, it also fills Beschreibung, but it does not set IsInUse.
        /// </summary>
        private EingangModel[] GetAllModelsForTuercontroller(Guid refIdTuercontroller, Guid? refIdMandant = null)
        {
            if (Guid.Empty == refIdTuercontroller)
            {
                throw new ArgumentNullException(nameof(refIdTuercontroller));
            }

            if (Guid.Empty == refIdTuercontroller)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {

                // The query is only composed here, not run, so the optional Where below becomes
                // part of the same SQL statement.
                var query = dbContext.TAB_EINGANG.GroupJoin(dbContext.TAB_EINGANG_EINGANGGRUPPE,
                        tE => tE.ID, tG => tG.REFID_EINGANG, (Eingang, Gruppe) => new { Eingang, Gruppe })
                    .Where(w => w.Eingang.REFID_TUERCONTROLLER == refIdTuercontroller);

                if (refIdMandant.HasValue && refIdMandant.Value != Guid.Empty)
                {
                    query = query.Where(w => w.Eingang.S_REFID_MANDANT == refIdMandant.Value);
                }
                // The left join repeats an Eingang once for each of its group memberships, and
                // Distinct reduces those repeats to one row.
                var eingangModelsList = query
                    .SelectMany(temp => temp.Gruppe.DefaultIfEmpty(),
                        (temp, tG) => new EingangModel()
                        {
                            Id = temp.Eingang.ID,
                            EingangToken = temp.Eingang.EINGANGTOKEN,
                            Farbe = temp.Eingang.FARBE,
                            Kuerzel = temp.Eingang.KUERZEL,
                            Position = temp.Eingang.POSITION,
                            Name = temp.Eingang.NAME,
                            RefIdTuercontroller = temp.Eingang.REFID_TUERCONTROLLER,
                            RefIdMandant = temp.Eingang.S_REFID_MANDANT,
                            Comment = temp.Eingang.S_COMMENT,
                            LastChange = temp.Eingang.S_LASTCHANGE,
                            LastModifier = temp.Eingang.S_LASTMODIFIER,
                            Nummer = temp.Eingang.NUMMER,
                            RefIdAnwesenheitsbereich = temp.Eingang.REFID_ANWESENHEITSBEREICH,
                            Typ = temp.Eingang.TYP,
                            RefIdBuchungaktion = temp.Eingang.REFID_BUCHUNGAKTION,
                            Beschreibung = temp.Eingang.BESCHREIBUNG
                        })
                    .Distinct()
                    .ToArray();
                return eingangModelsList;
            }
        }

        /// <summary>
        /// Returns true when another row of the model's Mandant has the same name. A blank or
        /// missing name throws, so both Add and Edit reject unnamed entries.
        /// </summary>
        private bool ExistsName(EingangModel eingangModel, System.Guid? excludedId = null)
        {
            if (String.IsNullOrWhiteSpace(eingangModel?.Name))
            {
                throw new ArgumentNullException("eingangModel.Name");
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_EINGANG.Where(ds => ds.NAME == eingangModel.Name
                                                              && ds.S_REFID_MANDANT == eingangModel.RefIdMandant);
                // The exclusion applies only when excludedId is not empty; Add passes none and
                // Edit passes the record's own Id.
                if (excludedId != null && excludedId != System.Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId);
                }

                var entry = query.FirstOrDefault();
                return entry != null;
            }
        }

        /// <summary>
        /// Works like ExistsName but without a Mandant filter, so a token must be unique across all
        /// Mandanten.
        /// </summary>
        private bool ExistsToken(EingangModel eingangModel, System.Guid? excludedId = null)
        {
            if (String.IsNullOrWhiteSpace(eingangModel?.EingangToken))
            {
                throw new ArgumentNullException("eingangModel.EingangToken");
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_EINGANG.Where(ds => ds.EINGANGTOKEN == eingangModel.EingangToken);
                if (excludedId != null && excludedId != System.Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId);
                }

                var entry = query.FirstOrDefault();
                return entry != null;
            }
        }

        /// <summary>
        /// A null Nummer never conflicts. Otherwise it looks for the same Nummer within the
        /// principal's Mandant, leaving out excludedId.
        /// </summary>
        private bool ExistsNummer(EingangModel eingangModel, AuthPrincipalModel apModel, System.Guid? excludedId = null)
        {
            if (!eingangModel.Nummer.HasValue)
                return false;

            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_EINGANG.Where(ds => ds.NUMMER == eingangModel.Nummer
                                                              && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (excludedId != null && excludedId != System.Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId);
                }


                var entry = query.FirstOrDefault();
                return entry != null;
            }
        }

        /// <summary>
        /// Either returns true or throws; the callers ignore the return value. Accepts 0 to 16383
        /// inclusive: 16383 passes, while 16384 or -1 throws ArgumentOutOfRangeException before any
        /// database lookup.
        /// </summary>
        private bool ValidateNummer(EingangModel eingangModel, AuthPrincipalModel apModel, System.Guid? excludedId = null)
        {
            if (!eingangModel.Nummer.HasValue)
                return true;

            const int _NUMMERN_Min = 0;
            const int _NUMMERN_Max = 16383;
            if (eingangModel.Nummer < _NUMMERN_Min || eingangModel.Nummer > _NUMMERN_Max)
                throw new ArgumentOutOfRangeException(String.Format(ServiceText._ErrorMsg_Eingang_ValidateNummer_OutOfRange, _NUMMERN_Min, _NUMMERN_Max));

            // Uniqueness is checked only after the range check has passed, so an out-of-range
            // value never reaches the database.
            if (ExistsNummer(eingangModel, apModel, excludedId))
                throw new Exception(ServiceText._ErrorMsg_Eingang_ValidateNummer_ExistiertBereits);

            return true;
        }

        /// <summary>
        /// A null Position passes. The upper bound is int.MaxValue, so for an int value only a
        /// negative number fails; for example, -1 throws.
        /// </summary>
        private bool ValidatePosition(EingangModel eingangModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (eingangModel.Position == null)
                return true;

            const int _POSITION_Min = 0;
            const int _POSITION_Max = int.MaxValue;
            if (eingangModel.Position < _POSITION_Min || eingangModel.Position > _POSITION_Max)
                throw new ArgumentOutOfRangeException(String.Format(ServiceText._ErrorMsg_Eingang_ValidatePosition_OutOfRange, _POSITION_Min, _POSITION_Max));

            return true;
        }

        /// <summary>
        /// Marks every link row of the Eingang in the caller's Mandant as deleted and saves in its
        /// own context; when there are no links, there is nothing to delete.
        /// </summary>
        private void DeleteEingangEinganggruppeForEingangId(System.Guid eingangId, AuthPrincipalModel apModel)
        {
            if (System.Guid.Empty == eingangId)
            {
                throw new ArgumentNullException(nameof(eingangId));
            }
            if (apModel != null)
            {
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = this._DBContextFactory.CreateDBContext())
            {
                var tab_EingangEinganggruppeList = dbContext.TAB_EINGANG_EINGANGGRUPPE
                    .Where(ds => ds.REFID_EINGANG == eingangId && ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                if (tab_EingangEinganggruppeList != null)
                    foreach (var tab_EingangEinganggruppe in tab_EingangEinganggruppeList)
                    {
                        dbContext.Entry(tab_EingangEinganggruppe).State = EntityState.Deleted;
                    }


                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Uses the non-short-circuit | operator, so all three checks always run even when the
        /// first one already returns true.
        /// </summary>
        private bool IsUsed(EingangModel eingangModel)
        {
            return IsUsedInZutrittsprofil(eingangModel) | IsUsedInBetriebsmodus(eingangModel) |
                   IsUsedInVerwaltungsbereich(eingangModel);
        }

        /// <summary>
        /// First looks for a Zutrittsprofil row that points at the Eingang directly. If there is
        /// none, it checks whether any such row points at an Einganggruppe that contains the
        /// Eingang. Neither query filters by Mandant.
        /// </summary>
        private bool IsUsedInZutrittsprofil(EingangModel eingangModel)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var usedInBefreiungsregel = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE
                    .Where(ds => ds.REFID_EINGANG == eingangModel.Id);
                if (usedInBefreiungsregel.FirstOrDefault() != null)
                    return true;
                return dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Any(ds =>
                    dbContext.TAB_EINGANG_EINGANGGRUPPE.Any(g =>
                        g.REFID_EINGANGGRUPPE == ds.REFID_EINGANGGRUPPE && g.REFID_EINGANG == eingangModel.Id));
            }
        }

        /// <summary>
        /// Same two-step test against TAB_BETRIEBSMODUS: first a direct reference to the Eingang,
        /// then a reference through any Einganggruppe that contains it.
        /// </summary>
        private bool IsUsedInBetriebsmodus(EingangModel eingangModel)
        {
            using (var dbContext = this._DBContextFactory.CreateDBContext())
            {
                var isUsed = dbContext.TAB_BETRIEBSMODUS
                    .Where(ds => ds.REFID_EINGANG == eingangModel.Id);
                if (isUsed.FirstOrDefault() != null)
                    return true;
                return dbContext.TAB_BETRIEBSMODUS.Any(ds =>
                    dbContext.TAB_EINGANG_EINGANGGRUPPE.Any(g =>
                        g.REFID_EINGANGGRUPPE == ds.REFID_EINGANGGRUPPE && g.REFID_EINGANG == eingangModel.Id));
            }
        }

        /// <summary>
        /// Same two-step test against TAB_VERWALTUNGSBEREICH_EINGANG: first a direct reference,
        /// then a reference through a group the Eingang belongs to.
        /// </summary>
        private bool IsUsedInVerwaltungsbereich(EingangModel eingangModel)
        {
            using (var dbContext = this._DBContextFactory.CreateDBContext())
            {
                var usedInBefreiungsregel = dbContext.TAB_VERWALTUNGSBEREICH_EINGANG
                    .Where(ds => ds.REFID_EINGANG == eingangModel.Id);
                if (usedInBefreiungsregel.FirstOrDefault() != null)
                    return true;
                return dbContext.TAB_VERWALTUNGSBEREICH_EINGANG.Any(ds =>
                    dbContext.TAB_EINGANG_EINGANGGRUPPE.Any(g =>
                        g.REFID_EINGANGGRUPPE == ds.REFID_EINGANGGRUPPE && g.REFID_EINGANG == eingangModel.Id));
            }
        }

        /// <summary>
        /// Proposes the next Nummer for a Mandant: the current maximum plus one, or 0 when no row
        /// has a number. For example, a maximum of 41 gives 42.
        /// </summary>
        private int CreateNummer(System.Guid RefIdMandant)
        {
            using (var dbContext = this._DBContextFactory.CreateDBContext())
            {
                int MIN = 0;
                int MAX = 16383;

                // Max over the nullable column returns null when the Mandant has no rows or only
                // rows with a null number, which leads to MIN.
                int? curNummer = dbContext.TAB_EINGANG.Where(ds => ds.S_REFID_MANDANT == RefIdMandant).Max(ds => ds.NUMMER);

                int nummer = curNummer.HasValue ? curNummer.Value + 1 : MIN;

                // Reached when the maximum was 16383, giving 16384. The lowest unused value is
                // then taken from Enumerable.Range(0, 16383), which yields 0 to 16382; for
                // example, if 0, 1 and 3 are used, the result is 2.
                if (nummer < MIN || nummer > MAX)
                {
                    List<int> usedNumberList = dbContext.TAB_EINGANG
                    .Where(ds => ds.S_REFID_MANDANT == RefIdMandant
                    && ds.NUMMER != null
                    ).Select(ds => (int)ds.NUMMER).ToList();

                    List<int> possibleNumberList = Enumerable.Range(MIN, MAX).Except(usedNumberList).ToList();

                    // Throws when every candidate in the range is already used.
                    if (!possibleNumberList.Any())
                    {
                        throw new Exception(ServiceText._ErrorMsg_Eingang_CreateNummer_NoFreeNumbers);
                    }

                    nummer = possibleNumberList.First();
                }

                return nummer;
            }
        }
    }
}
#nullable disable
