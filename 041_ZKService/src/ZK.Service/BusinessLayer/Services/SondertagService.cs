/*
 * Manages a mandant's special-day definitions in TAB_SONDERTAG: adding, editing, deleting and
 * reading them, with each read model carrying an IsInUse flag. Writes are guarded by per-mandant
 * uniqueness checks on name and on type. Deletion is refused while IsUsed reports any use. IsUsed
 * combines the type's own flags, references from TAB_KALENDER_TAG, and the Zeitlinie definitions
 * fetched through IZeitlinieService, which are cached on the instance after the first load.
 * Overloads that take an AuthPrincipalModel take the mandant from the principal, while the Guid
 * and model-only overloads use the mandant the caller supplies.
 */
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using AutoMapper;
using log4net;
using RENBETIX.Extensions.Authentication.Abstracts.Models;


namespace ZK.Service.BusinessLayer.Services
{
    public class SondertagService : ISondertagService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(SondertagService));

        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private readonly IZeitlinieService _ZeitlinieService;
        /// <summary>
        /// Filled at most once per service instance by ZeitlinieModelsForValidation and never
        /// cleared. It therefore holds the Zeitlinien of the mandant passed on first use, as they
        /// were at that moment.
        /// </summary>
        private ZeitlinieModel[] _ZeitlinieModelsForValidation;
        /// <summary>
        /// Guid.Empty is only rejected while nothing is cached yet. Once the array is loaded, the
        /// refIdMandant argument is ignored and the same array is returned.
        /// </summary>
        private ZeitlinieModel[] ZeitlinieModelsForValidation(Guid refIdMandant)
        {
            // lazy loading
            if (_ZeitlinieModelsForValidation == null)
            {
                if (refIdMandant == Guid.Empty)
                {
                    throw new ArgumentNullException(nameof(refIdMandant));
                }

                _ZeitlinieModelsForValidation = _ZeitlinieService.GetAll(refIdMandant);
            }
            return _ZeitlinieModelsForValidation;
        }

        public SondertagService(IDBContextFactory dbContextFactory, IMapper mapper, IZeitlinieService zeitlinieService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _ZeitlinieService = zeitlinieService ?? throw new ArgumentNullException(nameof(zeitlinieService));
        }

        public SondertagModel Add(SondertagModel sondertagModel, AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The mandant always comes from the principal and overwrites any value the caller set
            // on the model, so this overload only ever adds records under the principal's mandant.
            sondertagModel.RefIdMandant = apModel.RefIdMandant;
            return AddModel(sondertagModel);
        }

        /// <summary>
        /// Unlike the principal overload, this one uses the model's own RefIdMandant as given.
        /// </summary>
        public SondertagModel Add(SondertagModel sondertagModel)
        {
            return AddModel(sondertagModel);
        }

        /// <summary>
        /// Checks run in this order: null model, undefined Type value, duplicate name, then
        /// duplicate type. Only a name clash can be softened by throwExceptionOnNameExists; a type
        /// clash always throws. On success the new row is read back through GetModel so the result
        /// has its IsInUse flag. Example: on a mandant that already has a row with the default
        /// holiday name, AddDefaultsForMandant gets null for that entry and continues, but a row of
        /// type Feiertag under a different name makes it throw.
        /// </summary>
        private SondertagModel AddModel(SondertagModel sondertagModel, bool throwExceptionOnNameExists = true)
        {
            if (sondertagModel == null)
            {
                throw new ArgumentNullException(nameof(sondertagModel));
            }
            if (!Enum.IsDefined(typeof(SondertagTypeEnum), sondertagModel.Type))
            {
                throw new ArgumentOutOfRangeException("sondertagModel.Type");
            }

            if (ExistsName(sondertagModel))
            {
                var msg = ServiceText._ErrorMsg_Sondertag_Add_NameExistiertBereits + " '" + sondertagModel.Name + "'";
                if (throwExceptionOnNameExists)
                {
                    throw new Exception(msg);
                }
                else
                {
                    _Log.Error(msg);
                    return null;
                }
            }
            if (ExistsType(sondertagModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Sondertag_Add_TypeExistiertBereits);
            }

            // The id is created here, not by the database, so the same value can be used to read
            // the row back after SaveChanges.
            var newId = Guid.NewGuid();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var sondertagDb = _Mapper.Map<TAB_SONDERTAG>(sondertagModel);
                sondertagDb.ID = newId;
                dbContext.UpdateLastChangeAndModifier(sondertagDb);
                dbContext.TAB_SONDERTAG.Add(sondertagDb);
                dbContext.SaveChanges();
            }
            return GetModel(newId, sondertagModel.RefIdMandant);
        }

        public void Delete(Guid sondertagId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == sondertagId)
            {
                throw new ArgumentNullException(nameof(sondertagId));
            }
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Get restricts the lookup to the principal's mandant. An unknown id, or one belonging
            // to another mandant, therefore ends quietly without deleting anything.
            var sondertagModel = Get(sondertagId, apModel);
            if (sondertagModel == null)
            {
                return;
            }
            // Any use reported by IsUsed blocks the delete with an exception, including a type
            // carrying the Feiertag or HalberFeiertag flag.
            if (IsUsed(sondertagModel, apModel.RefIdMandant))
            {
                throw new Exception(ServiceText._ErrorMsg_Sondertag_Delete_WirdVerwendet);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var sondertagDb = dbContext.TAB_SONDERTAG.FirstOrDefault(ds => ds.ID == sondertagId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (sondertagDb != null)
                {
                    // Marking the tracked entity as Deleted removes it on SaveChanges. If the row
                    // has disappeared since the check, SaveChanges runs with nothing to do.
                    dbContext.Entry(sondertagDb).State = System.Data.Entity.EntityState.Deleted;
                }
                dbContext.SaveChanges();
            }
        }

        public SondertagModel Edit(SondertagModel sondertagModel, AuthPrincipalModel apModel)
        {
            if (sondertagModel == null)
            {
                throw new ArgumentNullException(nameof(sondertagModel));
            }
            if (!Enum.IsDefined(typeof(SondertagTypeEnum), sondertagModel.Type))
            {
                throw new ArgumentOutOfRangeException("sondertagModel.Type");
            }
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            sondertagModel.RefIdMandant = apModel.RefIdMandant;

            // Name and type uniqueness are checked excluding the record's own Id, so saving a
            // record unchanged does not clash with itself.
            if (ExistsName(sondertagModel, sondertagModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Sondertag_Edit_NameExistiertBereits);
            }
            if (ExistsType(sondertagModel, sondertagModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Sondertag_Edit_TypeExistiertBereits);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var sondertagDb = dbContext.TAB_SONDERTAG.FirstOrDefault(ds => ds.ID == sondertagModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (sondertagDb == null)
                {
                    _Log.Error($"Edit Sondertag-Id {sondertagModel.Id} not found");
                    return null;
                }

                // Only these display fields are written. The row's TYPE and mandant stay as
                // stored, even though Type was validated and checked for uniqueness above.
                sondertagDb.NAME = sondertagModel.Name;
                sondertagDb.SYMBOL = sondertagModel.Symbol;
                sondertagDb.FARBE_VORDERGRUND = sondertagModel.FarbeVordergrund;
                sondertagDb.FARBE_HINTERGRUND = sondertagModel.FarbeHintergrund;
                sondertagDb.S_COMMENT = sondertagModel.Comment;
                dbContext.UpdateLastChangeAndModifier(sondertagDb);
                dbContext.SaveChanges();
            }
            // Read back through Get so the returned model reflects the saved row and has a freshly
            // computed IsInUse.
            return Get(sondertagModel.Id, apModel);
        }

        public SondertagModel Get(Guid sondertagId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == sondertagId)
            {
                throw new ArgumentNullException(nameof(sondertagId));
            }
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            return GetModel(sondertagId, apModel.RefIdMandant);
        }

        /// <summary>
        /// Shared by AddModel and Get. Both ids must be non-empty, and a row belonging to another
        /// mandant is treated as not found and logged.
        /// </summary>
        private SondertagModel GetModel(Guid sondertagId, Guid refIdMandant)
        {
            if (Guid.Empty == sondertagId)
            {
                throw new ArgumentNullException(nameof(sondertagId));
            }
            if (Guid.Empty == refIdMandant)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var sondertagDb = dbContext.TAB_SONDERTAG.Where(ds => ds.ID == sondertagId && ds.S_REFID_MANDANT == refIdMandant).FirstOrDefault();
                if (sondertagDb == null)
                {
                    _Log.Error($"Sondertag {sondertagId} not found in TAB_SONDERTAG");
                    return null;
                }
                var sondertagModel = _Mapper.Map<SondertagModel>(sondertagDb);
                // Computing IsInUse costs one calendar query per record, plus the Zeitlinie load
                // the first time it is needed.
                sondertagModel.IsInUse = IsUsed(sondertagModel, refIdMandant);
                return sondertagModel;
            }
        }

        public SondertagModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                var id = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            return GetAllModels(apModel.RefIdMandant);
        }

        public SondertagModel[] GetAll(Guid refIdMandant)
        {
            return GetAllModels(refIdMandant);
        }

        private SondertagModel[] GetAllModels(Guid refIdMandant)
        {
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The flag is computed per record, so a mandant with n special days triggers n
                // extra TAB_KALENDER_TAG queries. The Zeitlinie list is loaded only once because
                // of the cache.
                var sondertageDb = dbContext.TAB_SONDERTAG.Where(ds => ds.S_REFID_MANDANT == refIdMandant).ToArray();
                var sondertageModels = _Mapper.Map<SondertagModel[]>(sondertageDb);
                foreach (var sondertagModel in sondertageModels)
                {
                    sondertagModel.IsInUse = IsUsed(sondertagModel, refIdMandant);
                }
                return sondertageModels;
            }
        }

        /// <summary>
        /// Seeds the two holiday kinds with the symbols "F" and "H". Passing false means a repeated
        /// call logs and skips any entry whose name already exists instead of throwing.
        /// </summary>
        public void AddDefaultsForMandant(Guid mandantId)
        {
            if (mandantId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(mandantId));
            }

            AddModel(new SondertagModel()
            {
                Name = ServiceText._Sondertag_Name_Feiertag,
                Type = SondertagTypeEnum.Feiertag,
                RefIdMandant = mandantId,
                Symbol = "F",
            }, false);
            AddModel(new SondertagModel()
            {
                Name = ServiceText._Sondertag_Name_HalberFeiertag,
                Type = SondertagTypeEnum.HalberFeiertag,
                RefIdMandant = mandantId,
                Symbol = "H",
            }, false);
        }

        private bool ExistsName(SondertagModel sondertagModel, Guid? excludedId = null)
        {
            // Blank or missing names are rejected here, which makes a name mandatory for both Add
            // and Edit.
            if (string.IsNullOrWhiteSpace(sondertagModel.Name))
            {
                throw new ArgumentNullException("name");
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var sondertageDb = dbContext.TAB_SONDERTAG.Where(ds => ds.NAME == sondertagModel.Name && ds.S_REFID_MANDANT == sondertagModel.RefIdMandant);
                // A null or empty excludedId means no record is excluded, which is the Add case.
                if (excludedId != null && excludedId != Guid.Empty)
                {
                    sondertageDb = sondertageDb.Where(ds => ds.ID != excludedId.Value);
                }
                var sondertagDb = sondertageDb.FirstOrDefault();
                return sondertagDb != null;
            }
        }

        private bool ExistsType(SondertagModel sondertagModel, Guid? excludedId = null)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Type is stored as its integer value, so the comparison uses the cast enum.
                // Together with the callers, this allows at most one record per type and mandant.
                var sondertageDb = dbContext.TAB_SONDERTAG.Where(ds => ds.TYPE == (int)sondertagModel.Type && ds.S_REFID_MANDANT == sondertagModel.RefIdMandant);
                if (excludedId != null && excludedId != Guid.Empty)
                {
                    sondertageDb = sondertageDb.Where(ds => ds.ID != excludedId.Value);
                }
                var sondertagDb = sondertageDb.FirstOrDefault();
                return sondertagDb != null;
            }
        }

        /// <summary>
        /// Returns true if the type carries the Feiertag or HalberFeiertag flag, if a calendar day
        /// points at the record, or if a Zeitlinie of the mandant references its type. All three
        /// checks run even when an earlier one has already returned true.
        /// </summary>
        private bool IsUsed(SondertagModel sondertagModel, Guid refIdMandant)
        {
            bool isUsed = false;

            if (sondertagModel.Type.HasFlag(SondertagTypeEnum.Feiertag))
            {
                isUsed |= true;
            }
            if (sondertagModel.Type.HasFlag(SondertagTypeEnum.HalberFeiertag))
            {
                isUsed |= true;
            }

            isUsed |= IsUsedInKalender(sondertagModel.Id);
            isUsed |= IsUsedInZeitlinien(sondertagModel.Type, refIdMandant);
            return isUsed;
        }

        private bool IsUsedInKalender(Guid sondertagId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matches by Sondertag id only, with no mandant filter.
                var kalenderTageDb = dbContext.TAB_KALENDER_TAG.Where(ds => ds.REFID_SONDERTAG == sondertagId);
                return kalenderTageDb.FirstOrDefault() != null;
            }
        }

        private bool IsUsedInZeitlinien(SondertagTypeEnum sondertagType, Guid refIdMandant)
        {
            // Zeitlinien whose Typ equals ServiceText.Zeitlinie_Typ_IMMER are ignored. For the
            // rest, HasFlag checks whether every bit of the given type is set in the Sondertage
            // flag value.
            return ZeitlinieModelsForValidation(refIdMandant)
                .Where(z => z.Typ != ServiceText.Zeitlinie_Typ_IMMER)
                .Any(z => z.Sondertage.HasFlag(sondertagType));
        }
    }
}
