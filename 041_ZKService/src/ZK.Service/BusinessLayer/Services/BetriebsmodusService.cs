/*
 * Creates, reads, updates and deletes rows of TAB_BETRIEBSMODUS for the caller's Mandant. Every
 * public method except GetAll(Guid) first demands a principal with a RefIdMandant, and each read
 * or update matches on S_REFID_MANDANT, while Add stamps that value onto the new row. Each call
 * opens its own context from the factory and disposes it before returning. Add, Delete and a
 * successful Edit save, then flag through IGeraeteSyncService that a sync is required. Add and
 * Edit return the row re-read through Get, so the joined Eingang, Einganggruppe and Zeitzone names
 * are filled in.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Helper;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Holds no per-request state: the three dependencies are set once in the constructor, and
    /// every database access runs in a context created and disposed inside the calling method.
    /// </summary>
    public class BetriebsmodusService : IBetriebsmodusService
    {
        /// <summary>
        /// Called once per method to get a fresh ZKDBEntities, so no tracked entities carry over
        /// between calls.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        /// <summary>
        /// Told after each successful write that devices need a sync; the calls pass true together
        /// with the caller's principal.
        /// </summary>
        private readonly IGeraeteSyncService _GeraeteSyncService;

        /// <summary>
        /// Fails fast with ArgumentNullException on any missing dependency, so later methods can
        /// use the fields without null checks.
        /// </summary>
        public BetriebsmodusService(IDBContextFactory dbContextFactory, IMapper mapper, IGeraeteSyncService gerateSyncService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _GeraeteSyncService = gerateSyncService ?? throw new ArgumentNullException(nameof(gerateSyncService));
        }


        public BetriebsmodusModel Add(BetriebsmodusModel betriebsmodusModel, AuthPrincipalModel apModel)
        {
            // The null-conditional covers both a null principal and a principal without a Mandant;
            // either case is logged and rejected before any database work.
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // ValidateModel either returns true or throws its own exception, so a bad model
            // usually surfaces as the exception thrown there.
            if (!ValidateModel(betriebsmodusModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Betriebsmodus_Validate_Failed);
            }
            // The id is created here and written onto the entity after mapping, so any Id carried
            // by the incoming model is overridden and the method can look up the row afterwards.
            Guid newId = Guid.NewGuid();
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem = _Mapper.Map<TAB_BETRIEBSMODUS>(betriebsmodusModel);
                dbItem.ID = newId;
                // The Mandant comes from the principal, not from the model, which keeps a caller
                // from storing a row under another tenant.
                dbItem.S_REFID_MANDANT = apModel.RefIdMandant;
                // Called before SaveChanges so whatever it sets on the entity is persisted in the
                // same save.
                dbContext.UpdateLastChangeAndModifier(dbItem);
                dbContext.TAB_BETRIEBSMODUS.Add(dbItem);
                dbContext.SaveChanges();
            }
            // Runs only after SaveChanges returned and the context was disposed; a failing save
            // throws first and the sync flag stays untouched.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            // Re-reading through Get fills the name fields that the mapped entity does not carry;
            // Get can return null if the new row has no matching Zeitzone, because that join is an
            // inner join.
            return Get(newId, apModel);
        }

        public void Delete(Guid betriebsmodusId, AuthPrincipalModel apModel)
        {
            // An empty id is rejected with ArgumentNullException even though Guid is a value type.
            if (Guid.Empty == betriebsmodusId)
            {
                throw new ArgumentNullException(nameof(betriebsmodusId));
            }
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matching on the Mandant as well as the id means a row of another tenant is
                // treated like a missing row.
                var dbItem = dbContext.TAB_BETRIEBSMODUS.FirstOrDefault(ds => ds.ID == betriebsmodusId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // A missing row is not an error: SaveChanges then has nothing to write, and the
                // sync flag below is still set.
                if (dbItem != null)
                {
                    // Marking the tracked entity as Deleted makes SaveChanges issue the delete for
                    // it.
                    dbContext.Entry(dbItem).State = System.Data.Entity.EntityState.Deleted;
                }
                dbContext.SaveChanges();
            }
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        public BetriebsmodusModel Edit(BetriebsmodusModel betriebsmodusModel, AuthPrincipalModel apModel)
        {
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            if (!ValidateModel(betriebsmodusModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Betriebsmodus_Validate_Failed);
            }
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The row is loaded and tracked, so the assignments below become an update on
                // SaveChanges.
                var item2Edit = dbContext.TAB_BETRIEBSMODUS.FirstOrDefault(ds => ds.ID == betriebsmodusModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // An unknown id or a row of another Mandant returns null after logging, without
                // saving and without setting the sync flag.
                if (item2Edit == null)
                {
                    _Log.Error($"Edit Betriebsmodus-Id {betriebsmodusModel.Id} not found");
                    return null;
                }
                // Only these fields are copied from the model; the id and the Mandant of the
                // stored row are never changed by Edit.
                item2Edit.REFID_ZEITZONE = betriebsmodusModel.RefIdZeitzone;
                item2Edit.BETRIEBSMODUS = (int)betriebsmodusModel.Betriebsmodus;
                // Both bounds pass through the minute helpers from the helper namespace before
                // storing.
                item2Edit.GUELTIGVON = betriebsmodusModel.GueltigVon.FirstOfMinute();
                item2Edit.GUELTIGBIS = betriebsmodusModel.GueltigBis.LastOfMinute();
                item2Edit.REFID_EINGANG = betriebsmodusModel.RefIdEingang;
                item2Edit.REFID_EINGANGGRUPPE = betriebsmodusModel.RefIdEinganggruppe;
                item2Edit.S_COMMENT = betriebsmodusModel.Comment;
                dbContext.UpdateLastChangeAndModifier(item2Edit);
                dbContext.SaveChanges();
            }
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            // Returns the row re-read with its joined names rather than the edited entity.
            return Get(betriebsmodusModel.Id, apModel);
        }

        public BetriebsmodusModel Get(Guid betriebsmodusId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == betriebsmodusId)
            {
                // An empty id throws instead of returning null; an unknown id or a row of another
                // Mandant returns null through FirstOrDefault below.
                throw new ArgumentNullException(nameof(betriebsmodusId));
            }
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Einzelne Betriebsmodus
                var q = from tB in dbContext.TAB_BETRIEBSMODUS
                        join tE in dbContext.TAB_EINGANG on tB.REFID_EINGANG equals tE.ID
                        into Eingaenge
                        select new
                        {
                            // The group join collects the matching TAB_EINGANG rows into
                            // Eingaenge; it is expanded with DefaultIfEmpty further down, giving a
                            // left outer join, so a row without an Eingang is kept.
                            Betriebsmodus = tB,
                            Eingaenge
                        };
                // Einzelne Betriebsmodus
                var qEg = from tB in q
                          join tE in dbContext.TAB_EINGANGGRUPPE on tB.Betriebsmodus.REFID_EINGANGGRUPPE equals tE.ID
                          into Einganggruppen
                          select new
                          {
                              // Same pattern for Einganggruppen, so rows referencing only an
                              // Einganggruppe, only an Eingang or both all survive.
                              Betriebsmodus = tB.Betriebsmodus,
                              Eingaenge = tB.Eingaenge,
                              Einganggruppen
                          };

                // Zeitzonen Name
                var qZeitZone = from tB in qEg
                                join tZ in dbContext.TAB_ZEITZONE on tB.Betriebsmodus.REFID_ZEITZONE equals tZ.ID
                                select new
                                {
                                    // This join has no DefaultIfEmpty and is an inner join: a
                                    // Betriebsmodus whose REFID_ZEITZONE matches no TAB_ZEITZONE
                                    // row drops out of the result.
                                    Betriebsmodus = tB.Betriebsmodus,
                                    Eingaenge = tB.Eingaenge,
                                    Einganggruppen = tB.Einganggruppen,
                                    RefNameZeitzone = tZ.NAME
                                };
                // The filter on id and Mandant is applied after the joins but still translated
                // into the same SQL query, since everything stays IQueryable until FirstOrDefault.
                var qWhere = from w in qZeitZone
                             where w.Betriebsmodus.ID == betriebsmodusId && w.Betriebsmodus.S_REFID_MANDANT == apModel.RefIdMandant
                             select w;
                // Evtl. noch Eingänge laden
                var qMitEingang = from tB in qWhere
                                  from eg in tB.Eingaenge.DefaultIfEmpty()
                                  select new
                                  {
                                      // When no Eingang matched, eg is null and eg.NAME evaluates
                                      // to null in the generated SQL, so RefNameEingang is null
                                      // instead of raising an exception.
                                      Betriebsmodus = tB.Betriebsmodus,
                                      Einganggruppen = tB.Einganggruppen,
                                      RefNameZeitzone = tB.RefNameZeitzone,
                                      Eingangname = eg.NAME
                                  };
                // Evtl. noch Eingänge dann Einganggruppen laden
                var qMitEingangEinganggruppe = from tB in qMitEingang
                                               from egg in tB.Einganggruppen.DefaultIfEmpty()
                                               select new BetriebsmodusModel
                                               {
                                                   // The int column is cast straight to
                                                   // BetriebsmodusEnum; a stored value without a
                                                   // defined enum member keeps its number.
                                                   Id =  tB.Betriebsmodus.ID,
                                                   Betriebsmodus = (BetriebsmodusEnum)tB.Betriebsmodus.BETRIEBSMODUS,
                                                   GueltigVon = tB.Betriebsmodus.GUELTIGVON,
                                                   GueltigBis = tB.Betriebsmodus.GUELTIGBIS,
                                                   RefIdEingang = tB.Betriebsmodus.REFID_EINGANG,
                                                   RefNameEingang = tB.Eingangname,
                                                   RefIdEinganggruppe = tB.Betriebsmodus.REFID_EINGANGGRUPPE,
                                                   RefNameEinganggruppe = egg.NAME,
                                                   RefIdZeitzone = tB.Betriebsmodus.REFID_ZEITZONE,
                                                   RefNameZeitzone = tB.RefNameZeitzone,
                                                   Comment = tB.Betriebsmodus.S_COMMENT, 
                                                   LastChange = tB.Betriebsmodus.S_LASTCHANGE, 
                                                   LastModifier = tB.Betriebsmodus.S_LASTMODIFIER, 
                                                   RefIdMandant = tB.Betriebsmodus.S_REFID_MANDANT
                                               };
                // Executes the whole query once, while the context is still open; no match gives
                // null.
                return qMitEingangEinganggruppe.FirstOrDefault();
            }
        }

        public BetriebsmodusModel[] GetAll(AuthPrincipalModel apModel)
        {
            // As in the other methods, a null principal or a missing Mandant is logged and
            // rejected.
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // The cast is sound because the check above excluded null; a principal holding
            // Guid.Empty passes here but is rejected by GetAllModels.
            return GetAllModels((Guid)apModel.RefIdMandant);
        }

        /// <summary>
        /// Takes the Mandant directly and does no principal check, so the caller decides which
        /// Mandant is read.
        /// </summary>
        public BetriebsmodusModel[] GetAll(Guid refIdMandant)
        {
            return GetAllModels(refIdMandant);
        }

        private BetriebsmodusModel[] GetAllModels(Guid refIdMandant)
        {
            // Guid.Empty is rejected with ArgumentNullException; any other value only filters, so
            // an unknown Mandant yields an empty array.
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }
            // Builds the same query as Get, filtered only by Mandant, and materializes every
            // match.
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Einzelne Betriebsmodus
                var q = from tB in dbContext.TAB_BETRIEBSMODUS
                        join tE in dbContext.TAB_EINGANG on tB.REFID_EINGANG equals tE.ID
                        into Eingaenge
                        select new
                        {
                            Betriebsmodus = tB,
                            Eingaenge
                        };
                // Einzelne Betriebsmodus
                var qEg = from tB in q
                          join tE in dbContext.TAB_EINGANGGRUPPE on tB.Betriebsmodus.REFID_EINGANGGRUPPE equals tE.ID
                          into Einganggruppen
                          select new
                          {
                              Betriebsmodus = tB.Betriebsmodus,
                              Eingaenge = tB.Eingaenge,
                              Einganggruppen
                          };

                // Zeitzonen Name
                var qZeitZone = from tB in qEg
                                join tZ in dbContext.TAB_ZEITZONE on tB.Betriebsmodus.REFID_ZEITZONE equals tZ.ID
                                select new
                                {
                                    Betriebsmodus = tB.Betriebsmodus,
                                    Eingaenge = tB.Eingaenge,
                                    Einganggruppen = tB.Einganggruppen,
                                    RefNameZeitzone = tZ.NAME
                                };
                // Only the Mandant filter differs from Get; the joins keep the same behaviour, so
                // rows with no matching Zeitzone are left out.
                var qWhere = from w in qZeitZone
                             where w.Betriebsmodus.S_REFID_MANDANT == refIdMandant
                             select w;
                // Evtl. noch Eingänge laden
                var qMitEingang = from tB in qWhere
                                  from eg in tB.Eingaenge.DefaultIfEmpty()
                                  select new
                                  {
                                      Betriebsmodus = tB.Betriebsmodus,
                                      Einganggruppen = tB.Einganggruppen,
                                      RefNameZeitzone = tB.RefNameZeitzone,
                                      Eingangname = eg.NAME
                                  };
                // Evtl. noch Eingänge dann Einganggruppen laden
                var qMitEingangEinganggruppe = from tB in qMitEingang
                                               from egg in tB.Einganggruppen.DefaultIfEmpty()
                                               select new BetriebsmodusModel
                                               {
                                                   Id = tB.Betriebsmodus.ID,
                                                   Betriebsmodus = (BetriebsmodusEnum)tB.Betriebsmodus.BETRIEBSMODUS,
                                                   GueltigVon = tB.Betriebsmodus.GUELTIGVON,
                                                   GueltigBis = tB.Betriebsmodus.GUELTIGBIS,
                                                   RefIdEingang = tB.Betriebsmodus.REFID_EINGANG,
                                                   RefNameEingang = tB.Eingangname,
                                                   RefIdEinganggruppe = tB.Betriebsmodus.REFID_EINGANGGRUPPE,
                                                   RefNameEinganggruppe = egg.NAME,
                                                   RefIdZeitzone = tB.Betriebsmodus.REFID_ZEITZONE,
                                                   RefNameZeitzone = tB.RefNameZeitzone,
                                                   Comment = tB.Betriebsmodus.S_COMMENT,
                                                   LastChange = tB.Betriebsmodus.S_LASTCHANGE,
                                                   LastModifier = tB.Betriebsmodus.S_LASTMODIFIER,
                                                   RefIdMandant = tB.Betriebsmodus.S_REFID_MANDANT
                                               };
                // ToArray runs the query inside the using block, because the context is disposed
                // afterwards; no matches give an empty array, never null.
                return qMitEingangEinganggruppe.ToArray();
            }
        }

        public BetriebsmodusModel[] GetAllForEingang(Guid refIdEingang, AuthPrincipalModel apModel)
        {
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // Unlike GetAll, both joins here are inner joins, so only rows with a matching
            // Zeitzone and an existing Eingang are returned.
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Einzelne Betriebsmodus
                var q = from tB in dbContext.TAB_BETRIEBSMODUS
                        join tZ in dbContext.TAB_ZEITZONE on tB.REFID_ZEITZONE equals tZ.ID
                        select new
                        {
                            tB,
                            tZ
                        };
                var qEg = from tBZ in q
                          join tE in dbContext.TAB_EINGANG on tBZ.tB.REFID_EINGANG equals tE.ID
                          select new
                          {
                              tBZ,
                              tE
                          };
                // No check rejects an empty refIdEingang; it filters like any other value, and
                // unmatched ids give an empty array.
                var qWhere = from w in qEg
                             where w.tBZ.tB.REFID_EINGANG == refIdEingang && w.tBZ.tB.S_REFID_MANDANT == apModel.RefIdMandant
                             select w;
                // The Einganggruppe fields are not filled here, so RefIdEinganggruppe and
                // RefNameEinganggruppe keep the model's defaults even when the row references a
                // group.
                var qSelect = from m in qWhere
                              select new BetriebsmodusModel
                              {
                                  Id = m.tBZ.tB.ID,
                                  RefIdZeitzone = m.tBZ.tB.REFID_ZEITZONE,
                                  RefNameZeitzone = m.tBZ.tZ.NAME,
                                  RefIdEingang = m.tBZ.tB.REFID_EINGANG,
                                  RefNameEingang = m.tE.NAME,
                                  Betriebsmodus = (BetriebsmodusEnum)m.tBZ.tB.BETRIEBSMODUS,
                                  GueltigVon = m.tBZ.tB.GUELTIGVON,
                                  GueltigBis = m.tBZ.tB.GUELTIGBIS,
                                  LastChange = m.tBZ.tB.S_LASTCHANGE,
                                  LastModifier = m.tBZ.tB.S_LASTMODIFIER,
                                  Comment = m.tBZ.tB.S_COMMENT,
                                  RefIdMandant = m.tBZ.tB.S_REFID_MANDANT
                              };
                return qSelect.ToArray();
            }
        }

        public BetriebsmodusModel[] GetAllForEinganggruppe(Guid refIdEinganggruppe, AuthPrincipalModel apModel)
        {
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // Mirror of GetAllForEingang for Einganggruppen: both joins are inner joins, and only
            // Einganggruppe ids and names are projected, not the Eingang ones.
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var q = from tB in dbContext.TAB_BETRIEBSMODUS
                        join tZ in dbContext.TAB_ZEITZONE on tB.REFID_ZEITZONE equals tZ.ID
                        select new
                        {
                            tB,
                            tZ
                        };
                var qEg = from tBZ in q
                          join tEG in dbContext.TAB_EINGANGGRUPPE on tBZ.tB.REFID_EINGANGGRUPPE equals tEG.ID
                          select new
                          {
                              tBZ,
                              tEG
                          };
                // A row whose REFID_EINGANGGRUPPE is null can never equal a Guid and never appears
                // here.
                var qWhere = from w in qEg
                             where w.tBZ.tB.REFID_EINGANGGRUPPE == refIdEinganggruppe && w.tBZ.tB.S_REFID_MANDANT == apModel.RefIdMandant
                             select w;
                var qSelect = from m in qWhere
                              select new BetriebsmodusModel
                              {
                                  Id = m.tBZ.tB.ID,
                                  RefIdZeitzone = m.tBZ.tB.REFID_ZEITZONE,
                                  RefNameZeitzone = m.tBZ.tZ.NAME,
                                  RefIdEinganggruppe = m.tBZ.tB.REFID_EINGANGGRUPPE,
                                  RefNameEinganggruppe = m.tEG.NAME,
                                  Betriebsmodus = (BetriebsmodusEnum)m.tBZ.tB.BETRIEBSMODUS,
                                  GueltigVon = m.tBZ.tB.GUELTIGVON,
                                  GueltigBis = m.tBZ.tB.GUELTIGBIS,
                                  LastChange = m.tBZ.tB.S_LASTCHANGE,
                                  LastModifier = m.tBZ.tB.S_LASTMODIFIER,
                                  Comment = m.tBZ.tB.S_COMMENT,
                                  RefIdMandant = m.tBZ.tB.S_REFID_MANDANT
                              };
                // Materialized before the context is disposed; no match gives an empty array.
                return qSelect.ToArray();
            }
        }

        /// <summary>
        /// Either returns true or throws, never false; called by Add and Edit before any database
        /// access, so an invalid model changes nothing.
        /// </summary>
        private bool ValidateModel(BetriebsmodusModel betriebsmodusModel)
        {
            if (betriebsmodusModel == null)
            {
                throw new ArgumentNullException(nameof(betriebsmodusModel));
            }
            // At least one target is required, an Eingang or an Einganggruppe; both may be set at
            // once, and the check only looks at HasValue, so an empty Guid counts as present.
            if (!betriebsmodusModel.RefIdEingang.HasValue && !betriebsmodusModel.RefIdEinganggruppe.HasValue)
            {
                throw new ArgumentNullException($"{nameof(betriebsmodusModel.RefIdEingang)} + {nameof(betriebsmodusModel.RefIdEinganggruppe)}");
            }
            // The order check runs only when both bounds are set; an open start or end is accepted
            // as is.
            if (betriebsmodusModel.GueltigVon.HasValue && betriebsmodusModel.GueltigBis.HasValue)
            {
                // Equal bounds pass; for example Von 10:00 and Bis 09:00 give CompareTo greater
                // than zero and throw, while Von 09:00 and Bis 09:00 give zero and pass.
                if (betriebsmodusModel.GueltigVon.Value.CompareTo(betriebsmodusModel.GueltigBis.Value) > 0)
                {
                    throw new Exception(ServiceText._ErrorMsg_Betriebsmodus_ValidateVonBis_VonSpaeterAlsBis);
                }
            }
            return true;
        }
        /// <summary>
        /// Static logger shared by all instances of the class.
        /// </summary>
        static ILog _Log = LogManager.GetLogger(typeof(EingangService));
    }
}
