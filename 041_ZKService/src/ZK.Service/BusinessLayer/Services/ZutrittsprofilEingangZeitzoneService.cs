/*
 * Creates, edits, reads, lists and deletes rows of TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE, each tying
 * a Zutrittsprofil and a Zeitzone to exactly one of an Eingang or an Einganggruppe, with every
 * query filtered by the caller's RefIdMandant. Write paths check the input, stamp the mandant from
 * the principal, reject duplicates through _CheckForDuplicate and reject models that set both or
 * neither target through CheckForCorrectModel, then save in a short-lived context from the
 * factory. AssignEingangZeitzone, RemoveEingangZeitzone and Edit raise the device sync flag
 * through IGeraeteSyncService after saving, but DeleteAllForZutrittsprofil does not. Reads map
 * rows with AutoMapper and add display names taken from the Zeitzone, Eingang and Einganggruppe
 * services.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Data.Entity;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Each public method opens and disposes its own database context, so the instance holds no
    /// per-request data beyond its injected services.
    /// </summary>
    public class ZutrittsprofilEingangZeitzoneService : IZutrittsprofilEingangZeitzoneService
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, because the constructor throws on
        /// any missing dependency.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private IZeitzoneService _ZeitzoneService;
        private IEingangService _EingangService;
        private IEinganggruppeService _EinganggruppeService;

        private readonly IGeraeteSyncService _GeraeteSyncService;

        public ZutrittsprofilEingangZeitzoneService(IDBContextFactory dbContextFactory,
            IMapper mapper,
            IZeitzoneService zeitzoneService,
            IEingangService eingangService,
            IEinganggruppeService einganggruppeService,
            IGeraeteSyncService geraeteSyncService)
        {
            // Failing here at construction means no method body needs its own null checks on these
            // services.
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ZeitzoneService = zeitzoneService ?? throw new ArgumentNullException(nameof(zeitzoneService));
            _EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
            _EinganggruppeService = einganggruppeService ?? throw new ArgumentNullException(nameof(einganggruppeService));
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException(nameof(geraeteSyncService));
        }

        /// <summary>
        /// Inserts a new link row. The caller must not set both RefIdEingang and
        /// RefIdEinganggruppe, and must set at least one of them.
        /// </summary>
        public void AssignEingangZeitzone(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel)
        {
            if (eingangZeitzoneModel == null) { throw new ArgumentNullException(nameof(eingangZeitzoneModel)); }
            // Guid.Empty counts as missing and is reported as ArgumentNullException, like a real
            // null.
            if (eingangZeitzoneModel.RefIdZutrittsprofil == Guid.Empty) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdZutrittsprofil)); }
            if (eingangZeitzoneModel.RefIdZeitzone == Guid.Empty) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdZeitzone)); }
            // This only rejects the neither-set case; the both-set case is caught later by
            // CheckForCorrectModel.
            if (!eingangZeitzoneModel.RefIdEingang.HasValue && !eingangZeitzoneModel.RefIdEinganggruppe.HasValue) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdEingang) + " + " + nameof(eingangZeitzoneModel.RefIdEinganggruppe)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            // The caller's model object is changed here, so any RefIdMandant it carried is
            // overwritten by the principal's before it is mapped into the new row.
            eingangZeitzoneModel.RefIdMandant = apModel.RefIdMandant;

            // No excludedId is passed, so any existing row with the same Zeitzone, Zutrittsprofil,
            // Eingang and Einganggruppe in this mandant blocks the insert.
            if (_CheckForDuplicate(eingangZeitzoneModel, apModel)) { throw new Exception(ServiceText._ErrorMsg_ZutrittsprofilEingangZeitzone_Add_ExistiertBereits ?? ""); }
            // CheckForCorrectModel returns true for an invalid model, so true means throw.
            if (CheckForCorrectModel(eingangZeitzoneModel)) { throw new Exception(ServiceText._ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ModelDataIncorrect ?? ""); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbModel = _Mapper.Map<TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE>(eingangZeitzoneModel);
                // A fresh key is assigned after mapping, so any Id already on the model is
                // ignored.
                dbModel.ID = Guid.NewGuid();
                // Called before Add, so the inserted row already holds whatever this sets.
                dbContext.UpdateLastChangeAndModifier(dbModel);
                dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Add(dbModel);
                dbContext.SaveChanges();
            }

            // Runs only after SaveChanges returned; any exception above skips the sync request.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// An id that is not found, or that belongs to another mandant, is ignored without error.
        /// </summary>
        public void RemoveEingangZeitzone(Guid zutrittsprofilEingangZeitzoneId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zutrittsprofilEingangZeitzoneId) { throw new ArgumentNullException(nameof(zutrittsprofilEingangZeitzoneId)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The mandant filter means a row of another mandant is never loaded and so never
                // deleted.
                var dbModelZutrittsprofil = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.FirstOrDefault(ds => ds.ID == zutrittsprofilEingangZeitzoneId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbModelZutrittsprofil != null)
                {
                    dbContext.Entry(dbModelZutrittsprofil).State = EntityState.Deleted;
                }
                // Runs even when nothing was marked, and the sync flag below is then raised
                // anyway.
                dbContext.SaveChanges();
            }

            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Returns null when the row is not found for this mandant; otherwise it returns the
        /// re-read row with names filled in by Get.
        /// </summary>
        public ZutrittsprofilEingangZeitzoneModel Edit(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel)
        {
            if (eingangZeitzoneModel == null) { throw new ArgumentNullException(nameof(eingangZeitzoneModel)); }
            if (eingangZeitzoneModel.RefIdZutrittsprofil == Guid.Empty) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdZutrittsprofil)); }
            if (eingangZeitzoneModel.RefIdZeitzone == Guid.Empty) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdZeitzone)); }
            if (!eingangZeitzoneModel.RefIdEingang.HasValue && !eingangZeitzoneModel.RefIdEinganggruppe.HasValue) { throw new ArgumentNullException(nameof(eingangZeitzoneModel.RefIdEingang) + " + " + nameof(eingangZeitzoneModel.RefIdEinganggruppe)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            eingangZeitzoneModel.RefIdMandant = apModel.RefIdMandant;

            // The row's own Id is excluded so that saving it unchanged does not count as its own
            // duplicate; with Id equal to Guid.Empty nothing is excluded.
            if (_CheckForDuplicate(eingangZeitzoneModel, apModel, eingangZeitzoneModel.Id)) { throw new Exception(ServiceText._ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ExistiertBereits ?? ""); }
            if (CheckForCorrectModel(eingangZeitzoneModel)) { throw new Exception(ServiceText._ErrorMsg_ZutrittsprofilEingangZeitzone_Edit_ModelDataIncorrect ?? ""); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbModel = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.FirstOrDefault(ds => ds.ID == eingangZeitzoneModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbModel == null)
                {
                    _Log.Error($"Edit ZutrittsprofilEingangZeitzone-Id {eingangZeitzoneModel.Id} not found");
                    // Returning here skips the sync request, because nothing was changed.
                    return null;
                }

                // Both target references are written as given, so switching from an Eingang to an
                // Einganggruppe clears the old value. RefIdMandant is not copied and the row keeps
                // its mandant.
                dbModel.REFID_EINGANG = eingangZeitzoneModel.RefIdEingang;
                dbModel.REFID_EINGANGGRUPPE = eingangZeitzoneModel.RefIdEinganggruppe;
                dbModel.REFID_ZEITZONE = eingangZeitzoneModel.RefIdZeitzone;
                dbModel.REFID_ZUTRITTSPROFIL = eingangZeitzoneModel.RefIdZutrittsprofil;
                dbModel.S_COMMENT = eingangZeitzoneModel.Comment;

                dbContext.UpdateLastChangeAndModifier(dbModel);

                dbContext.SaveChanges();
            }

            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);

            // Get opens a new context after this one is disposed, so the result shows the saved
            // state together with the resolved names.
            return Get(eingangZeitzoneModel.Id, apModel);
        }

        /// <summary>
        /// Returns null when the id is not found in the caller's mandant; name fields stay unset
        /// when a referenced Zeitzone, Eingang or Einganggruppe cannot be loaded.
        /// </summary>
        public ZutrittsprofilEingangZeitzoneModel Get(Guid zutrittsprofilEingangZeitzoneId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zutrittsprofilEingangZeitzoneId) { throw new ArgumentNullException(nameof(zutrittsprofilEingangZeitzoneId)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbModel = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds => ds.ID == zutrittsprofilEingangZeitzoneId && ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                if (dbModel == null)
                {
                    _Log.Error($"ID {zutrittsprofilEingangZeitzoneId} not found in {nameof(TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE)}");
                    return null;
                }

                var result = _Mapper.Map<ZutrittsprofilEingangZeitzoneModel>(dbModel);

                // Namen der Referenzen ergänzen
                var zeitzone = _ZeitzoneService.Get(result.RefIdZeitzone, apModel);
                // A Zeitzone that cannot be loaded leaves RefNameZeitzone unset rather than
                // failing the whole read.
                if (zeitzone != null)
                {
                    result.RefNameZeitzone = zeitzone.Name;
                }

                // Each lookup is a separate service call, so one Get can make up to three extra
                // calls besides its own query.
                if (result.RefIdEingang.HasValue)
                {
                    var eingang = _EingangService.Get(result.RefIdEingang.Value, apModel);
                    if (eingang != null)
                    {
                        result.RefNameEingang = eingang.Name;
                    }
                }

                // Namen der Referenzen ergänzen
                if (result.RefIdEinganggruppe.HasValue)
                {
                    var einganggruppe = _EinganggruppeService.Get(result.RefIdEinganggruppe.Value, apModel);
                    if (einganggruppe != null)
                    {
                        result.RefNameEinganggruppe = einganggruppe.Name;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// With withDetailNames false, only the mapped rows are returned and no other service is
        /// called.
        /// </summary>
        public ZutrittsprofilEingangZeitzoneModel[] GetAllForZutrittsprofil(Guid zutrittsprofilId, AuthPrincipalModel apModel, bool withDetailNames = true)
        {
            if (Guid.Empty == zutrittsprofilId) { throw new ArgumentNullException(nameof(zutrittsprofilId)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbModels = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds => ds.REFID_ZUTRITTSPROFIL == zutrittsprofilId && ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();

                var eingangZeitzoneModels = _Mapper.Map<ZutrittsprofilEingangZeitzoneModel[]>(dbModels);

                // Basis-Informationen nachladen
                if (withDetailNames)
                {
                    // Each full list is loaded once per call and searched in memory, rather than
                    // calling Get per row; the cost grows as rows times list size.
                    var zeitzoneModels = _ZeitzoneService.GetAll(apModel);
                    var eingangModels = _EingangService.GetAll(apModel);
                    var einganggruppeModels = _EinganggruppeService.GetAll(apModel);

                    foreach (var result in eingangZeitzoneModels)
                    {
                        // Namen der Referenzen ergänzen
                        var zeitzone = zeitzoneModels.FirstOrDefault(n => n.Id == result.RefIdZeitzone);
                        // References with no match in these lists, including unset ones, leave the
                        // matching name field unset.
                        if (zeitzone != null)
                        {
                            result.RefNameZeitzone = zeitzone.Name;
                        }

                        // Namen der Referenzen ergänzen
                        var eingang = eingangModels.FirstOrDefault(n => n.Id == result.RefIdEingang);
                        if (eingang != null)
                        {
                            result.RefNameEingang = eingang.Name;
                        }

                        // Namen der Referenzen ergänzen
                        var einganggruppe = einganggruppeModels.FirstOrDefault(n => n.Id == result.RefIdEinganggruppe);
                        if (einganggruppe != null)
                        {
                            result.RefNameEinganggruppe = einganggruppe.Name;
                        }
                    }
                }

                return eingangZeitzoneModels;
            }
        }

        /// <summary>
        /// Removes every link of one Zutrittsprofil in the caller's mandant. Unlike the single-row
        /// methods, it does not raise the device sync flag.
        /// </summary>
        public void DeleteAllForZutrittsprofil(Guid zutrittsprofilId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zutrittsprofilId) { throw new ArgumentNullException(nameof(zutrittsprofilId)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbModels = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds => ds.REFID_ZUTRITTSPROFIL == zutrittsprofilId && ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();

                if (dbModels != null)
                {
                    foreach (var dbModel in dbModels)
                    {
                        // Marking each loaded entity Deleted makes SaveChanges issue one delete
                        // per row; an empty result makes SaveChanges a no-op.
                        dbContext.Entry(dbModel).State = EntityState.Deleted;
                    }
                }
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Prüft, ob die übergebenen Werte bereits als ZutrittsprofilEingangZeitzone existieren
        /// </summary>
        /// <param name="eingangZeitzoneModel">das ZutrittsprofilEingangZeitzoneModel</param>
        /// <param name="apModel">der angemeldete User</param>
        /// <returns>true, wenn Werte bereits existieren, false wenn nicht</returns>
        public bool CheckForDuplicate(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel)
        {
            // Like the write methods, it overwrites the model's RefIdMandant with the principal's,
            // so the caller's object is changed.
            if (eingangZeitzoneModel == null) { throw new ArgumentNullException(nameof(eingangZeitzoneModel)); }
            if (apModel == null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); }
            eingangZeitzoneModel.RefIdMandant = apModel.RefIdMandant;

            // Guid.Empty means a not-yet-saved record, checked like an insert; any other Id is
            // excluded, matching what Edit checks.
            return eingangZeitzoneModel.Id == Guid.Empty
                ? _CheckForDuplicate(eingangZeitzoneModel, apModel)
                : _CheckForDuplicate(eingangZeitzoneModel, apModel, eingangZeitzoneModel.Id);
        }

        //################################################################################################################################
        // Private Services
        //################################################################################################################################

        private bool _CheckForDuplicate(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            // Uses its own context, separate from the one the caller opens afterwards for the
            // write.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // All four references must be equal. Example: an existing row with profile P, zone
                // Z, Eingang E1 and no group makes P/Z/E1 a duplicate, while P/Z with group G1 is
                // not. Under Entity Framework's default null comparison, a null reference here
                // matches rows where that column is null.
                var query = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds =>
                    ds.REFID_ZEITZONE == eingangZeitzoneModel.RefIdZeitzone
                    && ds.REFID_ZUTRITTSPROFIL == eingangZeitzoneModel.RefIdZutrittsprofil
                    && ds.REFID_EINGANG == eingangZeitzoneModel.RefIdEingang
                    && ds.REFID_EINGANGGRUPPE == eingangZeitzoneModel.RefIdEinganggruppe
                    && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                // A null or empty excludedId adds no filter, so every matching row counts.
                if (excludedId != null && excludedId.Value != Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }

                // Only whether a row exists matters; the loaded entity is discarded.
                var ret = query.FirstOrDefault();

                return ret != null;
            }
        }

        /// <summary>
        /// Returns true when the model is invalid: both RefIdEingang and RefIdEinganggruppe set, or
        /// neither set. Example: Eingang set and no group gives false and passes; both set gives
        /// true and the caller throws.
        /// </summary>
        private bool CheckForCorrectModel(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel)
        {
            if (
                (eingangZeitzoneModel.RefIdEingang.HasValue && eingangZeitzoneModel.RefIdEinganggruppe.HasValue)
                || (!eingangZeitzoneModel.RefIdEingang.HasValue && !eingangZeitzoneModel.RefIdEinganggruppe.HasValue)
                )
                return true;

            return false;

        }

        /// <summary>
        /// Static and shared by all instances; it is initialized before any instance method runs,
        /// so every method can log through it.
        /// </summary>
        private static ILog _Log = LogManager.GetLogger(typeof(ZutrittsprofilEingangZeitzoneService));
    }
}
