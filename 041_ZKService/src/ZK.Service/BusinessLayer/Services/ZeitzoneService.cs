/*
 * Manages the time zones (Zeitzonen) of one client (Mandant): creating, renaming, deleting,
 * reading and seeding default entries. Each public method except AddDefaultsForMandant first
 * requires an AuthPrincipalModel that carries a Mandant Guid, and every query filters by it. Each
 * database step opens its own short-lived context from the factory, so a single call may open
 * several contexts in a row. The Zeitlinien of a zone are handled through IZeitlinieService. Every
 * model returned is enriched after mapping with those Zeitlinien and an IsInUse flag computed by
 * three reference lookups.
 */
using AutoMapper;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class ZeitzoneService : IZeitzoneService
    {
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private IZeitlinieService _ZeitlinieService;

        private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(SondertagService));

        /// <summary>
        /// All three dependencies are required; a null argument throws ArgumentNullException at
        /// construction, so the methods never check them again.
        /// </summary>
        public ZeitzoneService(IDBContextFactory dbContextFactory, IMapper mapper, IZeitlinieService zeitlinieService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ZeitlinieService = zeitlinieService ?? throw new ArgumentNullException(nameof(zeitlinieService));
        }

        public ZeitzoneModel Add(ZeitzoneModel zeitzoneModel, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (zeitzoneModel == null)
            {
                throw new ArgumentNullException(nameof(zeitzoneModel));
            }
            // Rejects a missing principal, and also a principal whose RefIdMandant is not a Guid
            // (for example null). It logs the failure and throws a plain Exception with the
            // localized text.
            if (apModel is null || !(apModel.RefIdMandant is Guid mandant))
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // The Mandant always comes from the principal and overwrites whatever the caller put
            // into the model, so a zone cannot be created for another client.
            zeitzoneModel.RefIdMandant = apModel.RefIdMandant;

            // The name must be unique per Mandant. ExistsName also throws if the name is empty or
            // whitespace, so that check happens here before any insert.
            if (ExistsName(zeitzoneModel, apModel.RefIdMandant))
            {
                throw new Exception(ServiceText._ErrorMsg_Zeitzone_Add_NameExistiertBereits + " '" + zeitzoneModel.Name + "'");
            }

            Guid newId = Guid.NewGuid();
            using (var context = _DBContextFactory.CreateDBContext())
            {
                TAB_ZEITZONE entity = _Mapper.Map<TAB_ZEITZONE>(zeitzoneModel);
                entity.ID = newId;
                // The type is forced to the custom constant whatever Typ the model carried. Only
                // AddForMandantDefaults stores other types.
                entity.TYP = ServiceText.Zeitzone_Typ_CUSTOM;
                context.UpdateLastChangeAndModifier(entity);
                context.TAB_ZEITZONE.Add(entity);
                context.SaveChanges();
            }

            // The zone is read back through Get, so the caller receives the stored values plus
            // Zeitlinien and IsInUse, not the input model.
            return Get(newId, apModel);
        }

        public void Delete(Guid zeitzoneId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            // An empty Guid is reported as ArgumentNullException, the same convention used by Get.
            if (Guid.Empty == zeitzoneId)
            {
                throw new ArgumentNullException(nameof(zeitzoneId));
            }
            if (apModel is null || !(apModel.RefIdMandant is Guid mandant))
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var tabZeitzone = dbContext.TAB_ZEITZONE.FirstOrDefault(ds => ds.ID == zeitzoneId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // An Id that is unknown or belongs to another Mandant is silently ignored here; no
                // exception is raised.
                if (tabZeitzone != null)
                {
                    dbContext.Entry(tabZeitzone).State = System.Data.Entity.EntityState.Deleted;
                }
                // The zone row is only removed at the SaveChanges below, after this call returns.
                // If the Zeitlinien deletion throws, SaveChanges is not reached and the zone
                // stays.
                _ZeitlinieService.DeleteAllForZeitzone(zeitzoneId, apModel);
                dbContext.SaveChanges();
            }

        }

        public ZeitzoneModel Edit(ZeitzoneModel zeitzoneModel, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (zeitzoneModel == null)
            {
                throw new ArgumentNullException(nameof(zeitzoneModel));
            }
            if (apModel is null || !(apModel.RefIdMandant is Guid mandant))
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            zeitzoneModel.RefIdMandant = apModel.RefIdMandant;
            // Passing the zone's own Id excludes it from the duplicate check, so saving an
            // unchanged name does not count as a clash. If the Id is Guid.Empty, nothing is
            // excluded.
            if (ExistsName(zeitzoneModel, apModel.RefIdMandant, zeitzoneModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Zeitzone_Edit_NameExistiertBereits);
            }

            using (var context = _DBContextFactory.CreateDBContext())
            {
                var editedZeitzone = context.TAB_ZEITZONE.FirstOrDefault(ds => ds.ID == zeitzoneModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // A zone that is not found, or that belongs to another Mandant, yields null rather
                // than an exception; callers must handle null.
                if (editedZeitzone == null)
                {
                    _Log.Error($"Edit Zeitzone-Id {zeitzoneModel.Id} not found");
                    return null;
                }

                // Only Name and Comment are editable here; Typ, Id and Mandant stay as stored.
                editedZeitzone.NAME = zeitzoneModel.Name;
                editedZeitzone.S_COMMENT = zeitzoneModel.Comment;
                context.UpdateLastChangeAndModifier(editedZeitzone);
                context.SaveChanges();
            }

            return Get(zeitzoneModel.Id, apModel);
        }

        public ZeitzoneModel Get(Guid zeitzoneId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zeitzoneId)
            {
                throw new ArgumentNullException(nameof(zeitzoneId));
            }
            if (apModel is null || !(apModel.RefIdMandant is Guid mandant))
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            ZeitzoneModel resultModel = null;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ZEITZONE tabZeitzone = dbContext.TAB_ZEITZONE.Where(ds => ds.ID == zeitzoneId && ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();

                // Null is returned for an unknown Id or a foreign Mandant, after logging at error
                // level.
                if (tabZeitzone == null)
                {
                    _Log.Error($"Zeitzone {zeitzoneId} not found in TAB_ZEITZONE");
                    return null;
                }

                resultModel = _Mapper.Map<ZeitzoneModel>(tabZeitzone);
            }
            // The enrichment runs after the context is disposed. Each call opens its own context,
            // so it does not depend on the entity staying tracked.
            resultModel.Zeitlinien = _ZeitlinieService.GetAllForZeitzone(resultModel.Id);
            resultModel.IsInUse = IsUsed(resultModel);
            return resultModel;
        }

        public ZeitzoneModel[] GetAll(RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (apModel is null || !(apModel.RefIdMandant is Guid mandant))
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ZEITZONE[] tabZeitzones = dbContext.TAB_ZEITZONE.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                var resultModels = _Mapper.Map<ZeitzoneModel[]>(tabZeitzones);
                // Each zone costs one Zeitlinien call plus three usage queries. For example, 10
                // zones lead to 10 Zeitlinien lookups and 30 usage queries, all inside the open
                // outer context.
                foreach (var zeitzoneModel in resultModels)
                {
                    zeitzoneModel.Zeitlinien = _ZeitlinieService.GetAllForZeitzone(zeitzoneModel.Id);
                    zeitzoneModel.IsInUse = IsUsed(zeitzoneModel);
                }

                return resultModels;
            }
        }

        /// <summary>
        /// Returns true if another zone of the Mandant has exactly this name, using the database's
        /// string comparison. It throws for a blank name or an empty Mandant, so callers rely on it
        /// for that validation too.
        /// </summary>
        private bool ExistsName(ZeitzoneModel zeitzoneModel, Guid mandantId, Guid? excludedId = null)
        {
            if (string.IsNullOrWhiteSpace(zeitzoneModel.Name))
            {
                throw new ArgumentNullException("zeitzoneModel.Name");
            }

            if (mandantId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mandantId));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_ZEITZONE.Where(ds => ds.NAME == zeitzoneModel.Name && ds.S_REFID_MANDANT == mandantId);
                // Applied only for a non-empty excludedId. Add calls without one, so every
                // same-named row counts there.
                if (excludedId.HasValue && excludedId.Value != Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }
                var tabZeitzone = query.FirstOrDefault();
                return tabZeitzone != null;
            }
        }

        /// <summary>
        /// The non-short-circuit | makes all three queries run even when the first already finds a
        /// reference. The zone is in use if any access-profile entrance, operating mode or person
        /// offline setting points to it.
        /// </summary>
        private bool IsUsed(ZeitzoneModel zeitzoneModel)
        {
            bool resultUsed = 
                IsUsedInZutrittsprofil(zeitzoneModel.Id)
                | IsUsedInBetriebsmodus(zeitzoneModel.Id)
                | IsUsedInPersonOfflineeinstellung(zeitzoneModel.Id)
                ;
            return resultUsed;
        }

        /// <summary>
        /// Only existence matters; FirstOrDefault fetches at most one row per lookup.
        /// </summary>
        private bool IsUsedInZutrittsprofil(Guid zeitzoneId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds => ds.REFID_ZEITZONE == zeitzoneId);
                var first = query.FirstOrDefault();
                return first != null;
            }
        }
        private bool IsUsedInBetriebsmodus(Guid zeitzoneId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_BETRIEBSMODUS.Where(ds => ds.REFID_ZEITZONE == zeitzoneId);
                var first = query.FirstOrDefault();
                return first != null;
            }
        }
        private bool IsUsedInPersonOfflineeinstellung(Guid zeitzoneId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_PERSON_OFFLINEEINSTELLUNG.Where(ds => ds.REFID_ZEITZONE == zeitzoneId);
                var first = query.FirstOrDefault();
                return first != null;
            }
        }


        /// <summary>
        /// Ensures the Mandant has one IMMER and one NIE zone, each with Zeitlinien. Missing zones
        /// are created together with their Zeitlinie. Existing zones without Zeitlinien get one
        /// added. When both already have Zeitlinien, nothing changes, so repeated calls do not
        /// duplicate.
        /// </summary>
        public void AddDefaultsForMandant(Guid mandantId)
        {
            if (mandantId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mandantId));
            }

            var tz_Immer = GetWithTypForMandantDefaults(ServiceText.Zeitzone_Typ_IMMER, mandantId);
            if (tz_Immer == null)
            {
                // The Id is generated here rather than in AddForMandantDefaults, because the
                // Zeitlinie below must reference the same Id.
                tz_Immer = new ZeitzoneModel()
                {
                    Id = Guid.NewGuid(),
                    Name = ServiceText.Zeitzone_Typ_IMMER_Name,
                    Typ = ServiceText.Zeitzone_Typ_IMMER,
                    RefIdMandant = mandantId,
                };
                AddForMandantDefaults(tz_Immer);
                _ZeitlinieService.AddImmerZeitLinie(mandantId, tz_Immer.Id);
            }
            else if (tz_Immer.Zeitlinien.Count() <= 0)
            {
                _ZeitlinieService.AddImmerZeitLinie(mandantId, tz_Immer.Id);
            }

            // Same sequence as for IMMER, applied independently, so one default can be repaired
            // while the other already exists.
            var tz_Nie = GetWithTypForMandantDefaults(ServiceText.Zeitzone_Typ_NIE, mandantId);
            if (tz_Nie == null)
            {
                tz_Nie = new ZeitzoneModel()
                {
                    Id = Guid.NewGuid(),
                    Name = ServiceText.Zeitzone_Typ_NIE_Name,
                    Typ = ServiceText.Zeitzone_Typ_NIE,
                    RefIdMandant = mandantId,
                };
                AddForMandantDefaults(tz_Nie);
                _ZeitlinieService.AddNieZeitLinie(mandantId, tz_Nie.Id);
            }
            else if (tz_Nie.Zeitlinien.Count() <= 0)
            {
                _ZeitlinieService.AddNieZeitLinie(mandantId, tz_Nie.Id);
            }
        }

        /// <summary>
        /// Looks a zone up by type instead of Id and returns the first match for the Mandant. A
        /// missing zone is logged at error level and returns null, which is also the normal path
        /// when seeding a new Mandant.
        /// </summary>
        private ZeitzoneModel GetWithTypForMandantDefaults(string zeitzoneTyp, Guid mandantId)
        {
            if (string.IsNullOrWhiteSpace(zeitzoneTyp))
            {
                throw new ArgumentNullException(nameof(zeitzoneTyp));
            }

            if (mandantId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mandantId));
            }

            ZeitzoneModel resultModel = null;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ZEITZONE tabZeitzone = dbContext.TAB_ZEITZONE.Where(ds => ds.TYP == zeitzoneTyp && ds.S_REFID_MANDANT == mandantId).FirstOrDefault();

                if (tabZeitzone == null)
                {
                    _Log.Error($"Zeitzone mit Typ {zeitzoneTyp} not found in TAB_ZEITZONE for mandant");
                    return null;
                }

                resultModel = _Mapper.Map<ZeitzoneModel>(tabZeitzone);
                // Unlike Get, the enrichment happens while the context is still open.
                resultModel.Zeitlinien = _ZeitlinieService.GetAllForZeitzone(resultModel.Id);
                resultModel.IsInUse = IsUsed(resultModel);
            }
            return resultModel;
        }

        /// <summary>
        /// Inserts the model as mapped, keeping its preset Id and Typ, unlike Add, which sets both.
        /// The Mandant comes from the model because no principal is involved. A name clash throws,
        /// which would abort the seeding in AddDefaultsForMandant.
        /// </summary>
        private void AddForMandantDefaults(ZeitzoneModel zeitzoneModel)
        {
            if (zeitzoneModel == null)
            {
                throw new ArgumentNullException(nameof(zeitzoneModel));
            }

            if (ExistsName(zeitzoneModel, zeitzoneModel.RefIdMandant))
            {
                throw new Exception(ServiceText._ErrorMsg_Zeitzone_Add_NameExistiertBereits + " '" + zeitzoneModel.Name + "'");
            }

            using (var context = _DBContextFactory.CreateDBContext())
            {
                TAB_ZEITZONE entity = _Mapper.Map<TAB_ZEITZONE>(zeitzoneModel);
                context.UpdateLastChangeAndModifier(entity);
                context.TAB_ZEITZONE.Add(entity);
                context.SaveChanges();
            }
        }

    }
}
