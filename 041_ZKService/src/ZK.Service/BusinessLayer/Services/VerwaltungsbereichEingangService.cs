/*
 * Stores and reads the links between a Verwaltungsbereich and either an Eingang or an
 * Einganggruppe in TAB_VERWALTUNGSBEREICH_EINGANG, always scoped to the caller's Mandant taken
 * from the AuthPrincipalModel. Each public method opens its own short-lived context from the
 * factory, and writes end with one SaveChanges. Adding and editing first validate the model, then
 * check authentication, then copy the Mandant onto the model, and then look for an identical link
 * in a separate context before the write context opens. Reads map rows to models through
 * AutoMapper and can fill in display names through the three injected lookup services.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.Data.Entity;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class VerwaltungsbereichEingangService : IVerwaltungsbereichEingangService
    {
        /// <summary>
        /// Every injected dependency is required; the constructor throws ArgumentNullException for
        /// any null, so no method needs to test these fields.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private IVerwaltungsbereichService _VerwaltungsbereichService;
        private IEingangService _EingangService;
        private IEinganggruppeService _EinganggruppeService;


        /// <summary>
        /// One logger is shared by all instances; it records failed authentication and lookups that
        /// find no row.
        /// </summary>
        private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(VerwaltungsbereichEingangService));
                
        public VerwaltungsbereichEingangService(IDBContextFactory dbContextFactory, IMapper mapper, IVerwaltungsbereichService verwaltungsbereichService, IEingangService eingangService, IEinganggruppeService einganggruppeService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _VerwaltungsbereichService = verwaltungsbereichService ?? throw new ArgumentNullException(nameof(verwaltungsbereichService));
            _EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
            _EinganggruppeService = einganggruppeService ?? throw new ArgumentNullException(nameof(einganggruppeService));
        }

        /// <summary>
        /// Creates a new link row. It throws on an invalid model, on a missing principal or
        /// Mandant, and on an existing identical link.
        /// </summary>
        public void AssignEingang(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel, AuthPrincipalModel apModel)
        {
            CheckVerwaltungsbereichEingangModel(verwaltungsbereichEingangModel);

            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            // The Mandant always comes from the principal and overwrites any value in the incoming
            // model, so the duplicate check and the stored row use the caller's tenant.
            verwaltungsbereichEingangModel.RefIdMandant = apModel.RefIdMandant;

            // This must run after the Mandant check because CheckForDuplicate reads
            // apModel.RefIdMandant. It passes no excludedId, so any matching row counts as a
            // duplicate.
            if (CheckForDuplicate(verwaltungsbereichEingangModel, apModel))
            {
                throw new Exception(ServiceText._ErrorMsg_VerwaltungsbereichEingang_Add_ExistiertBereits);
            }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var newEntity = _Mapper.Map<TAB_VERWALTUNGSBEREICH_EINGANG>(verwaltungsbereichEingangModel);
                // A fresh key is assigned after mapping, so any Id the caller put on the model is
                // ignored.
                newEntity.ID = Guid.NewGuid();

                // Sets the last-change and modifier columns before the row is added; Edit uses the
                // same step.
                db.UpdateLastChangeAndModifier(newEntity);

                db.TAB_VERWALTUNGSBEREICH_EINGANG.Add(newEntity);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Validation shared by AssignEingang and Edit. The Verwaltungsbereich is mandatory. At
        /// least one of RefIdEingang and RefIdEinganggruppe must be set, and both may be set
        /// together. Only when both are null does it throw, naming both fields in one message.
        /// </summary>
        private void CheckVerwaltungsbereichEingangModel(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel)
        {
            if (verwaltungsbereichEingangModel == null)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichEingangModel));
            }
            if (verwaltungsbereichEingangModel.RefIdVerwaltungsbereich == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichEingangModel.RefIdVerwaltungsbereich));
            }
            if (!verwaltungsbereichEingangModel.RefIdEingang.HasValue)
            {
                if (!verwaltungsbereichEingangModel.RefIdEinganggruppe.HasValue)
                {
                    throw new ArgumentNullException("RefIdEingang + RefIdEinganggruppe");
                }
            }
        }

        /// <summary>
        /// Removes every link of one Verwaltungsbereich for the caller's Mandant. Rows of other
        /// tenants that reference the same Verwaltungsbereich stay untouched.
        /// </summary>
        public void DeleteAllForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel)
        {
            if (verwaltungsbereichId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichId));
            }

            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var verwaltungsbereichEingabeItemsToDelete = db.TAB_VERWALTUNGSBEREICH_EINGANG.Where(w => w.REFID_VERWALTUNGSBEREICH == verwaltungsbereichId && w.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                if (verwaltungsbereichEingabeItemsToDelete != null)
                {
                    // Rows are loaded and then marked Deleted one by one, so the query returns
                    // each row once and the deletes are sent together by the single SaveChanges
                    // below. With no matching rows, SaveChanges has nothing to write.
                    foreach (var itemToDelete in verwaltungsbereichEingabeItemsToDelete)
                    {
                        db.Entry(itemToDelete).State = EntityState.Deleted;
                    }
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Updates an existing link and returns the stored state. It returns null instead of
        /// throwing when the Id does not exist for this Mandant.
        /// </summary>
        public VerwaltungsbereichEingangModel Edit(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel, AuthPrincipalModel apModel)
        {
            CheckVerwaltungsbereichEingangModel(verwaltungsbereichEingangModel);

            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            verwaltungsbereichEingangModel.RefIdMandant = apModel.RefIdMandant;

            // Passing the model's own Id excludes the row being edited, so saving it unchanged is
            // not reported as its own duplicate.
            if (CheckForDuplicate(verwaltungsbereichEingangModel, apModel, verwaltungsbereichEingangModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_VerwaltungsbereichEingang_Add_ExistiertBereits);
            }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var verwaltungsbereichEingang = db.TAB_VERWALTUNGSBEREICH_EINGANG.FirstOrDefault(fd => fd.ID == verwaltungsbereichEingangModel.Id && fd.S_REFID_MANDANT == apModel.RefIdMandant);

                if (verwaltungsbereichEingang == null)
                {
                    _Log.Error($"Edit verwaltungsbereichEingangModel-Id {verwaltungsbereichEingangModel.Id} not found");
                    return null;
                }

                // Only these five columns are copied from the model; ID and S_REFID_MANDANT keep
                // their stored values, so an edit cannot move a row to another tenant.
                verwaltungsbereichEingang.REFID_EINGANG = verwaltungsbereichEingangModel.RefIdEingang;
                verwaltungsbereichEingang.REFID_EINGANGGRUPPE = verwaltungsbereichEingangModel.RefIdEinganggruppe;
                verwaltungsbereichEingang.REFID_VERWALTUNGSBEREICH = verwaltungsbereichEingangModel.RefIdVerwaltungsbereich;
                verwaltungsbereichEingang.SORTIERINDEX = verwaltungsbereichEingangModel.SortierIndex;
                verwaltungsbereichEingang.S_COMMENT = verwaltungsbereichEingangModel.Comment;

                db.UpdateLastChangeAndModifier(verwaltungsbereichEingang); // Setzen des Modifiers & LastChanged

                db.SaveChanges();

                // The result is re-mapped from the saved entity and has no RefName fields filled,
                // unlike Get.
                return _Mapper.Map<VerwaltungsbereichEingangModel>(verwaltungsbereichEingang);
            }
        }



        /// <summary>
        /// Lists the links of one Verwaltungsbereich. With withDetailNames false it returns the
        /// plain mapping. Otherwise it loads each of the three full catalogs once per call and
        /// resolves names in memory, rather than calling a lookup service once per row.
        /// </summary>
        public VerwaltungsbereichEingangModel[] GetAllForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel, bool withDetailNames = true)
        {
            if (verwaltungsbereichId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichId));
            }

            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var arrResultArray = db.TAB_VERWALTUNGSBEREICH_EINGANG.Where(w => w.REFID_VERWALTUNGSBEREICH == verwaltungsbereichId && w.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                var result = _Mapper.Map<VerwaltungsbereichEingangModel[]>(arrResultArray);
                if (!withDetailNames)
                {
                    return result;
                }

                VerwaltungsbereichModel[] verwaltungsbereichModels = _VerwaltungsbereichService.GetAll(apModel);
                EingangModel[] eingangModels = _EingangService.GetAll(apModel);
                EinganggruppeModel[] einganggruppeModels = _EinganggruppeService.GetAll(apModel);

                // Names are set only when a match is found, so a reference to a missing entry
                // leaves its RefName field unset instead of failing. An Eingang or Einganggruppe
                // lookup is skipped when its reference is null.
                foreach (VerwaltungsbereichEingangModel model in result)
                {
                    VerwaltungsbereichModel foundVerwaltungsbereichModel = verwaltungsbereichModels.FirstOrDefault(f => f.Id == model.RefIdVerwaltungsbereich);
                    if (foundVerwaltungsbereichModel != null)
                    {
                        model.RefNameVerwaltungsbereich = foundVerwaltungsbereichModel.Name;
                    }

                    if (model.RefIdEingang != null)
                    {
                        EingangModel foundEingangModel = eingangModels.FirstOrDefault(f => f.Id == model.RefIdEingang.Value);
                        if (foundEingangModel != null)
                        {
                            model.RefNameEingang = foundEingangModel.Name;
                        }
                    }
                    if (model.RefIdEinganggruppe != null)
                    {
                        EinganggruppeModel foundEinganggruppeModel = einganggruppeModels.FirstOrDefault(f => f.Id == model.RefIdEinganggruppe.Value);
                        if (foundEinganggruppeModel != null)
                        {
                            model.RefNameEinganggruppe = foundEinganggruppeModel.Name;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Deletes one link by Id. An unknown Id, or an Id that belongs to another Mandant, leaves
        /// the data unchanged and raises no error.
        /// </summary>
        public void RemoveEingang(Guid verwaltungsbereichEingangId, AuthPrincipalModel apModel)
        {
            if (verwaltungsbereichEingangId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichEingangId));
            }

            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var todelete = db.TAB_VERWALTUNGSBEREICH_EINGANG.FirstOrDefault(ds => ds.ID == verwaltungsbereichEingangId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (todelete != null)
                {
                    db.Entry(todelete).State = EntityState.Deleted;
                }

                db.SaveChanges();
            }
        }


        /// <summary>
        /// Reports whether a row already has the same Eingang, Einganggruppe and Verwaltungsbereich
        /// for this Mandant. All three references are compared together, so the same Eingang under
        /// a different group is not a duplicate. For example, an existing row (area A, Eingang E,
        /// no group) blocks a second (A, E, no group) but not (A, E, group G).
        /// </summary>
        private bool CheckForDuplicate(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var dups = db.TAB_VERWALTUNGSBEREICH_EINGANG.Where(w => w.REFID_EINGANG == verwaltungsbereichEingangModel.RefIdEingang && w.REFID_EINGANGGRUPPE == verwaltungsbereichEingangModel.RefIdEinganggruppe && w.REFID_VERWALTUNGSBEREICH == verwaltungsbereichEingangModel.RefIdVerwaltungsbereich && w.S_REFID_MANDANT == apModel.RefIdMandant);
                // The exclusion applies only for a non-empty Id; an empty Guid behaves like no
                // exclusion.
                if (excludedId.HasValue && excludedId != Guid.Empty)
                {
                    dups = dups.Where(w => w.ID != excludedId.Value);
                }

                var dup = dups.FirstOrDefault();
                return dup != null;
            }
        }

        /// <summary>
        /// Loads one link by Id for the caller's Mandant and fills all available display names; it
        /// returns null when the row is not found.
        /// </summary>
        public VerwaltungsbereichEingangModel Get(Guid verwaltungsbereichEingangId, AuthPrincipalModel apModel)
        {
            if (verwaltungsbereichEingangId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(verwaltungsbereichEingangId));
            }
            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var de = db.TAB_VERWALTUNGSBEREICH_EINGANG.FirstOrDefault(f => f.ID == verwaltungsbereichEingangId && f.S_REFID_MANDANT == apModel.RefIdMandant);
                if (de == null)
                {
                    _Log.Error($"ID {verwaltungsbereichEingangId} not found in {nameof(TAB_VERWALTUNGSBEREICH_EINGANG)}");
                    return null;
                }

                var result = _Mapper.Map<VerwaltungsbereichEingangModel>(de);

                // Each name is looked up by a separate service call with the same principal. A
                // null result from a lookup just leaves that name unset.
                VerwaltungsbereichModel verwaltungsbereichModel = _VerwaltungsbereichService.Get(result.RefIdVerwaltungsbereich, apModel);
                if (verwaltungsbereichModel != null)
                {
                    result.RefNameVerwaltungsbereich = verwaltungsbereichModel.Name;
                }

                if (result.RefIdEingang != null)
                {
                    EingangModel eingangModel = _EingangService.Get(result.RefIdEingang.Value, apModel);
                    if (eingangModel != null)
                    {
                        result.RefNameEingang = eingangModel.Name;
                    }
                }

                if (result.RefIdEinganggruppe != null)
                {
                    EinganggruppeModel einganggruppeModel = _EinganggruppeService.Get(result.RefIdEinganggruppe.Value, apModel);
                    if (einganggruppeModel != null)
                    {
                        result.RefNameEinganggruppe = einganggruppeModel.Name;
                    }
                }


                return result;
            }

        }

        /// <summary>
        /// Returns the sort index to give a new link: 0 when no row references the
        /// Verwaltungsbereich, otherwise one more than the highest SORTIERINDEX among this
        /// Mandant's rows. For example, existing indices 0, 3 and 5 give 6. Gaps are not filled.
        /// </summary>
        public int GetNextSortierIndexForVerwaltungsbereich(Guid verwaltungsbereichId, AuthPrincipalModel apModel)
        {
            if (apModel == null || apModel.RefIdMandant == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (ZKDBEntities db = _DBContextFactory.CreateDBContext())
            {
                var max = 0;

                // The existence test is here because Max over the query in the next line needs at
                // least one row. Note that this test does not filter by Mandant, while the query
                // in the next line does.
                if (db.TAB_VERWALTUNGSBEREICH_EINGANG.Any(ve => ve.REFID_VERWALTUNGSBEREICH == verwaltungsbereichId))
                {
                    max = 1 + db.TAB_VERWALTUNGSBEREICH_EINGANG.Where(f => f.REFID_VERWALTUNGSBEREICH == verwaltungsbereichId && f.S_REFID_MANDANT == apModel.RefIdMandant).Max(m => m.SORTIERINDEX);
                }

                return max;
            }
        }
    }
}
