/*
 * Manages Zutrittsprofil rows in TAB_ZUTRITTSPROFIL, always restricted to the RefIdMandant of the
 * caller's AuthPrincipalModel. Every public method logs and throws on a null principal, and each
 * database step opens and disposes its own context from the factory. Add and Edit check name
 * uniqueness within the Mandant through ExistsName and write the row. They then reread it through
 * Get, which fills EingangZeitzonen from the injected service and IsInUse from
 * TAB_PERSON_ZUTRITTSPROFIL. Delete marks the row deleted and calls DeleteAllForZutrittsprofil on
 * that service before saving.
 */
using AutoMapper;
using RENBETIX.Extensions;
using RENBETIX.Extensions.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts;
using log4net;
using Polly;
using Polly.Registry;
using Polly.Retry;
using System;
using System.Linq;
using static RENBETIX.Extensions.ZK.Abstracts.IZKAuditService;

namespace ZK.Service.BusinessLayer.Services
{
    using System.ComponentModel.Design;
    using Interfaces;
    using Interfaces.Models;
    using ZK.Service.DBContext;

    public class ZutrittsprofilService : IZutrittsprofilService
    {
        #region member
        /// <summary>
        /// Set once by the constructor, which throws ArgumentNullException for any null argument,
        /// so the methods use these without null checks.
        /// </summary>
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private IZutrittsprofilEingangZeitzoneService _ZutrittsprofilEingangZeitzoneService;
        #endregion

        #region constructor

        public ZutrittsprofilService(IDBContextFactory dbContextFactory, IMapper mapper, IZutrittsprofilEingangZeitzoneService zutrittsprofilEingangZeitzoneService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ZutrittsprofilEingangZeitzoneService = zutrittsprofilEingangZeitzoneService ?? throw new ArgumentNullException(nameof(zutrittsprofilEingangZeitzoneService));
        }
        #endregion

        #region public method 
        /// <summary>
        /// The Mandant is copied from the principal before the name check, so a caller-supplied
        /// RefIdMandant is ignored and uniqueness is tested only within the caller's Mandant. A
        /// blank Name makes ExistsName throw ArgumentNullException, and an existing name throws
        /// with that name appended. The result comes from Get, so it already carries
        /// EingangZeitzonen and IsInUse.
        /// </summary>
        public ZutrittsprofilModel Add(ZutrittsprofilModel zutrittsprofilModel, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (zutrittsprofilModel == null)
            {
                throw new ArgumentNullException(nameof(zutrittsprofilModel));
            }

            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            zutrittsprofilModel.RefIdMandant = apModel.RefIdMandant;

            if (ExistsName(zutrittsprofilModel, apModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Zutrittsprofil_Add_NameExistiertBereits + $" '{zutrittsprofilModel.Name}'");
            }

            var zutrittsprofilId = Guid.NewGuid();
            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var entity = _Mapper.Map<TAB_ZUTRITTSPROFIL>(zutrittsprofilModel);

                // The key is generated here and replaces whatever Id the mapper copied from the
                // model; the same value is later passed to Get.
                entity.ID = zutrittsprofilId;

                context.UpdateLastChangeAndModifier(entity);
                context.TAB_ZUTRITTSPROFIL.Add(entity);
                context.SaveChanges();
            }

            return Get(zutrittsprofilId, apModel);
        }

        public void Delete(Guid zutrittsprofilId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zutrittsprofilId)
            {
                throw new ArgumentNullException(nameof(zutrittsprofilId));
            }
            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                // An Id that is missing or belongs to another Mandant gives null. The delete is
                // then skipped without error, but DeleteAllForZutrittsprofil and SaveChanges still
                // run.
                var entity = context.TAB_ZUTRITTSPROFIL.FirstOrDefault(ds => ds.ID == zutrittsprofilId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (entity != null)
                {
                    context.Entry(entity).State = System.Data.Entity.EntityState.Deleted;
                }
                // Runs before this context's SaveChanges, so the row deletion is committed only
                // after this call returns without throwing.
                _ZutrittsprofilEingangZeitzoneService.DeleteAllForZutrittsprofil(zutrittsprofilId, apModel);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Only Name, Kuerzel and Comment are copied onto the stored row; other model values are
        /// ignored. Passing the model's own Id to ExistsName keeps the profile's current name from
        /// counting as a duplicate. Renaming profile A to "Lager" fails if profile B in the same
        /// Mandant already has that name, while saving A unchanged passes. Logs and returns null
        /// when the Id is not found in the caller's Mandant.
        /// </summary>
        public ZutrittsprofilModel Edit(ZutrittsprofilModel zutrittsprofilModel, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (zutrittsprofilModel == null)
            {
                throw new ArgumentNullException(nameof(zutrittsprofilModel));
            }

            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            zutrittsprofilModel.RefIdMandant = apModel.RefIdMandant;

            if (ExistsName(zutrittsprofilModel, apModel, zutrittsprofilModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Zutrittsprofil_Edit_NameExistiertBereits);
            }

            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var entity = context.TAB_ZUTRITTSPROFIL.FirstOrDefault(ds => ds.ID == zutrittsprofilModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (entity == null)
                {
                    _Log.Error($"Edit Zutgangsprofil-Id {zutrittsprofilModel.Id} not found");
                    return null;
                }
                entity.NAME = zutrittsprofilModel.Name;
                entity.KUERZEL = zutrittsprofilModel.Kuerzel;
                entity.S_COMMENT = zutrittsprofilModel.Comment;

                context.UpdateLastChangeAndModifier(entity);
                context.SaveChanges();
            }
            return Get(zutrittsprofilModel.Id, apModel);
        }

        /// <summary>
        /// Throws ArgumentNullException for Guid.Empty and returns null for an Id that is missing
        /// or owned by another Mandant. The mapping happens inside the using block, and the two
        /// follow-up lookups run after this context is disposed. It passes true as the third
        /// argument to GetAllForZutrittsprofil, where GetAll passes false.
        /// </summary>
        public ZutrittsprofilModel Get(Guid zutrittsprofilId, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (Guid.Empty == zutrittsprofilId)
            {
                throw new ArgumentNullException(nameof(zutrittsprofilId));
            }

            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            ZutrittsprofilModel zutrittsprofilModel = null;
            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var entity = context.TAB_ZUTRITTSPROFIL.Where(ds => ds.ID == zutrittsprofilId && ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                if (entity == null)
                {
                    _Log.Error($"Zutrittsprofil {zutrittsprofilId} not found in TAB_ZUTRITTSPROFIL");
                    return null;
                }

                zutrittsprofilModel = _Mapper.Map<ZutrittsprofilModel>(entity);
            }

            zutrittsprofilModel.EingangZeitzonen = _ZutrittsprofilEingangZeitzoneService.GetAllForZutrittsprofil(zutrittsprofilModel.Id, apModel, true);
            zutrittsprofilModel.IsInUse = IsUsed(zutrittsprofilModel);
            return zutrittsprofilModel;
        }

        /// <summary>
        /// Loads the Mandant's profiles in one query. Then for each profile it makes one
        /// GetAllForZutrittsprofil call and one IsUsed query on a fresh context, so N profiles cost
        /// 2N further lookups. A Mandant without profiles yields an empty array.
        /// </summary>
        public ZutrittsprofilModel[] GetAll(RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var entity = context.TAB_ZUTRITTSPROFIL.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                var zutrittsprofilModels = _Mapper.Map<ZutrittsprofilModel[]>(entity);
                foreach (var zutrittsprofilModel in zutrittsprofilModels)
                {
                    zutrittsprofilModel.EingangZeitzonen = _ZutrittsprofilEingangZeitzoneService.GetAllForZutrittsprofil(zutrittsprofilModel.Id, apModel, false);
                    zutrittsprofilModel.IsInUse = IsUsed(zutrittsprofilModel);
                }

                return zutrittsprofilModels;
            }
        }

        public ZutrittsprofilAnzahlUsedModel[] GetAllAnzahlUsed(RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel)
        {
            if (apModel is null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                // Counts person-profile links per profile in the caller's Mandant: three rows for
                // profile X and one for Y give {X,3} and {Y,1}. Profiles without links get no
                // entry rather than a zero count.
                var query = context.TAB_PERSON_ZUTRITTSPROFIL
                    .Where(p => p.S_REFID_MANDANT == apModel.RefIdMandant)
                    .GroupBy(p => p.REFID_ZUTRITTSPROFIL)
                    .Select(g => new ZutrittsprofilAnzahlUsedModel()
                    {
                        RefIdZutrittsprofile = g.Key,
                        Anzahl = g.Count()
                    });
                // ToArray runs the deferred query while the context is still open; returning the
                // query itself would fail once the using block disposes the context.
                return query.ToArray();
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// Throws ArgumentNullException for a null, empty or whitespace Name before any database
        /// access, which is how Add and Edit reject blank names. A null or Guid.Empty excludedId
        /// adds no exclusion, so every row in the Mandant with the same name counts.
        /// </summary>
        private bool ExistsName(ZutrittsprofilModel zutrittsprofilModel, RENBETIX.Extensions.Authentication.Abstracts.Models.AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (String.IsNullOrWhiteSpace(zutrittsprofilModel.Name))
            {
                throw new ArgumentNullException("zutrittsprofilModel.Name");
            }

            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var query = context.TAB_ZUTRITTSPROFIL.Where(ds => ds.NAME == zutrittsprofilModel.Name && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (excludedId.HasValue == true && excludedId.Value != Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }
                var entity = query.FirstOrDefault();
                return entity != null;
            }
        }

        /// <summary>
        /// Returns true as soon as any TAB_PERSON_ZUTRITTSPROFIL row references the profile Id; the
        /// query filters by that Id alone.
        /// </summary>
        private bool IsUsed(ZutrittsprofilModel zutrittsprofilModel)
        {
            using (ZKDBEntities context = _DBContextFactory.CreateDBContext())
            {
                var query = context.TAB_PERSON_ZUTRITTSPROFIL.Where(ds => ds.REFID_ZUTRITTSPROFIL == zutrittsprofilModel.Id);
                var entity = query.FirstOrDefault();
                return entity != null;
            }
        }
        #endregion

        #region private properties

        /// <summary>
        /// Static, so all instances share one logger; the null-principal and not-found paths write
        /// their errors here.
        /// </summary>
        static private ILog _Log = LogManager.GetLogger(typeof(ZutrittsprofilService));

        #endregion



    }
}
