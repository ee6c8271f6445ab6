/*
 * Creates, reads, edits and deletes rows of TAB_EINGANGGRUPPE, each owned by a RefIdMandant. Every
 * public method except GetAllForEingang needs an AuthPrincipalModel and filters rows by its
 * RefIdMandant. Add and Edit check name uniqueness, the number and the position before writing,
 * then re-read the row through Get. Get and the list methods fill IsInUse by querying three link
 * tables. Each helper opens its own short-lived context from the factory, so one IsInUse value
 * costs three extra contexts.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class EinganggruppeService
        : IEinganggruppeService
    {
        #region - Constructors -

        /// <summary>
        /// Both dependencies are required; a null argument throws at construction rather than on
        /// first use.
        /// </summary>
        public EinganggruppeService(IDBContextFactory dbContextFactory, IMapper mapper)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion - Constructors -

        #region - Public Methods -

        /// <summary>
        /// Steps run in this order: null checks, stamping the tenant, the name check, number
        /// generation for Offline groups, the position check, then the insert and a re-read. A
        /// failing check throws before any row is written.
        /// </summary>
        public EinganggruppeModel Add(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel)
        {
            if (einganggruppeModel == null)
                throw new ArgumentNullException(nameof(einganggruppeModel));

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The tenant always comes from the principal, not from the caller's model, so the
            // later name check and the insert both use the caller's RefIdMandant.
            einganggruppeModel.RefIdMandant = apModel.RefIdMandant;

            if (ExistsName(einganggruppeModel, apModel))
                throw new Exception(ServiceText._ErrorMsg_Einganggruppe_Add_NameExistiertBereits + " '" + einganggruppeModel.Name + "'");

            //Je nach Typ immer neue Nummer erstellen
            int? newNummer = null;
            if (einganggruppeModel.Typ == ZkTypeEnum.Offline.ToString())
                newNummer = CreateNummer(apModel.RefIdMandant);

            ValidatePosition(einganggruppeModel, apModel);

            // The key is chosen here rather than by the database so the same value can be passed
            // to Get after saving.
            Guid id = Guid.NewGuid();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem = _Mapper.Map<TAB_EINGANGGRUPPE>(einganggruppeModel);

                dbItem.ID = id;
                // Each new row gets its own token, a freshly generated GUID string that the model
                // cannot set.
                dbItem.EINGANGGRUPPETOKEN = Guid.NewGuid().ToString();
                dbItem.NUMMER = newNummer;

                dbContext.UpdateLastChangeAndModifier(dbItem);
                dbContext.TAB_EINGANGGRUPPE.Add(dbItem);

                dbContext.SaveChanges();
            }

            // Returns the stored state, including mapped defaults and IsInUse, rather than the
            // input model.
            return Get(id, apModel);
        }

        /// <summary>
        /// An ID that doesn't exist or belongs to another tenant is ignored without error.
        /// SaveChanges still runs and then has nothing to write.
        /// </summary>
        public void Delete(Guid einganggruppeId, AuthPrincipalModel apModel)
        {
            if (einganggruppeId == Guid.Empty)
                throw new ArgumentNullException(nameof(einganggruppeId));

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbEinganggruppe = dbContext.TAB_EINGANGGRUPPE.FirstOrDefault(ds => ds.ID == einganggruppeId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbEinganggruppe != null)
                {
                    // Setting the tracked entity's EF state to Deleted makes the following
                    // SaveChanges issue the delete.
                    dbContext.Entry(dbEinganggruppe).State = System.Data.Entity.EntityState.Deleted;
                }

                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Edit returns null, rather than throwing, when the row is missing or belongs to another
        /// tenant. Typ, ID and token are never changed here; only the fields copied below are.
        /// </summary>
        public EinganggruppeModel Edit(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel)
        {
            if (einganggruppeModel == null)
                throw new ArgumentNullException(nameof(einganggruppeModel));

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            einganggruppeModel.RefIdMandant = apModel.RefIdMandant;

            // Passing the row's own ID excludes it, so saving a group under its unchanged name
            // doesn't count as a duplicate.
            if (ExistsName(einganggruppeModel, apModel, einganggruppeModel.Id))
                throw new Exception(ServiceText._ErrorMsg_Einganggruppe_Edit_NameExistiertBereits);

            // A null Nummer passes: lifted comparisons with null are false, and ExistsNummer
            // returns false for a missing value.
            ValidateNummer(einganggruppeModel, apModel, einganggruppeModel.Id);
            ValidatePosition(einganggruppeModel, apModel);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem = dbContext.TAB_EINGANGGRUPPE.FirstOrDefault(ds => ds.ID == einganggruppeModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbItem == null)
                {
                    _Log.Error($"Edit Einganggruppe-Id {einganggruppeModel.Id} not found");
                    return null;
                }

                dbItem.NAME = einganggruppeModel.Name;
                dbItem.KUERZEL = einganggruppeModel.Kuerzel;
                dbItem.FARBE = einganggruppeModel.Farbe;
                dbItem.POSITION = einganggruppeModel.Position;
                dbItem.S_COMMENT = einganggruppeModel.Comment;

                // Unlike Add, Edit takes the number straight from the model, after ValidateNummer
                // has checked its range and uniqueness.
                dbItem.NUMMER = einganggruppeModel.Nummer;

                dbContext.UpdateLastChangeAndModifier(dbItem);

                dbContext.SaveChanges();
            }

            return Get(einganggruppeModel.Id, apModel);
        }

        /// <summary>
        /// Returns null when the ID isn't found for the caller's tenant. Guid.Empty is rejected up
        /// front.
        /// </summary>
        public EinganggruppeModel Get(Guid einganggruppeId, AuthPrincipalModel apModel)
        {
            if (einganggruppeId == Guid.Empty)
                throw new ArgumentNullException(nameof(einganggruppeId));

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.ID == einganggruppeId && ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                if (dbItem == null)
                {
                    _Log.Error($"Einganggruppe {einganggruppeId} not found in TAB_EINGANGGRUPPE");
                    return null;
                }

                var model = _Mapper.Map<EinganggruppeModel>(dbItem);
                // IsUsed opens three more contexts while this one is still open.
                model.IsInUse = IsUsed(model);

                return model;
            }
        }

        /// <summary>
        /// For N groups this makes one list query plus 3×N usage queries.
        /// </summary>
        public EinganggruppeModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The rows are materialised with ToArray before mapping, so no further reads go
                // through this context.
                var dbItem = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                var model = _Mapper.Map<EinganggruppeModel[]>(dbItem);

                foreach (var item in model)
                {
                    item.IsInUse = IsUsed(item);
                }

                return model;
            }
        }

        /// <summary>
        /// The join yields one group per matching link row. A group linked to the profile by two
        /// rows therefore appears twice. Only the link rows are filtered by tenant.
        /// </summary>
        public EinganggruppeModel[] GetAllForZutrittsprofil(Guid refidZutrittsprofil, AuthPrincipalModel apModel)
        {
            if (refidZutrittsprofil == Guid.Empty)
                throw new ArgumentNullException(nameof(refidZutrittsprofil));

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem =
                    dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE
                        .Where(ds => ds.REFID_ZUTRITTSPROFIL == refidZutrittsprofil && ds.S_REFID_MANDANT == apModel.RefIdMandant)
                                                .Join(dbContext.TAB_EINGANGGRUPPE,
                                                    profil => profil.REFID_EINGANGGRUPPE,
                                                       einganggruppe => einganggruppe.ID,
                                                       (profil, einganggruppe) => einganggruppe
                                                ).ToArray();

                var model = _Mapper.Map<EinganggruppeModel[]>(dbItem);

                foreach (var item in model)
                {
                    item.IsInUse = IsUsed(item);
                }

                return model;
            }
        }

        /// <summary>
        /// Takes no principal and applies no tenant filter. It returns every group linked to the
        /// entrance, one entry per link row.
        /// </summary>
        public EinganggruppeModel[] GetAllForEingang(Guid refIdEingang)
        {
            if (refIdEingang == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdEingang));

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var dbItem =
                    dbContext.TAB_EINGANG_EINGANGGRUPPE
                        .Where(ds => ds.REFID_EINGANG == refIdEingang)
                                                .Join(dbContext.TAB_EINGANGGRUPPE,
                                                    profil => profil.REFID_EINGANGGRUPPE,
                                                       einganggruppe => einganggruppe.ID,
                                                       (profil, einganggruppe) => einganggruppe
                                                ).ToArray();

                var model = _Mapper.Map<EinganggruppeModel[]>(dbItem);

                foreach (var item in model)
                {
                    item.IsInUse = IsUsed(item);
                }

                return model;
            }
        }

        #endregion - Public Methods-

        #region - Private Methods -

        /// <summary>
        /// A blank or whitespace name throws ArgumentNullException, so Add and Edit reject it
        /// before any database access.
        /// </summary>
        private bool ExistsName(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (string.IsNullOrWhiteSpace(einganggruppeModel.Name))
                throw new ArgumentNullException("einganggruppeModel.Name");

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.NAME == einganggruppeModel.Name && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                // Both null and Guid.Empty mean no exclusion, which is how Add checks against all
                // rows of the tenant.
                if (excludedId != null && excludedId != Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }
                var dbItem = query.FirstOrDefault();

                return dbItem != null;
            }
        }

        /// <summary>
        /// A group without a number never clashes. Otherwise the same tenant-and-exclusion
        /// filtering as ExistsName is used.
        /// </summary>
        private bool ExistsNummer(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (!einganggruppeModel.Nummer.HasValue)
                return false;

            if (null == apModel)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.NUMMER == einganggruppeModel.Nummer && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (excludedId != null && excludedId != Guid.Empty)
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }
                var dbItem = query.FirstOrDefault();

                return dbItem != null;
            }
        }

        private bool ValidateNummer(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            int lowerLimit = 1;
            int upperLimit = 255;

            // Allowed range is 1 to 255 inclusive. For example, 0 or 256 throws
            // ArgumentOutOfRangeException with the limits formatted into the message.
            if (einganggruppeModel.Nummer < lowerLimit || einganggruppeModel.Nummer > upperLimit)
                throw new ArgumentOutOfRangeException(string.Format(ServiceText._ErrorMsg_Einganggruppe_ValidateNummer_OutOfRange, lowerLimit, upperLimit));

            if (ExistsNummer(einganggruppeModel, apModel, excludedId))
                throw new Exception(ServiceText._ErrorMsg_Einganggruppe_ValidateNummer_ExistiertBereits);

            return true;
        }

        private bool ValidatePosition(EinganggruppeModel einganggruppeModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            // A null Position is accepted without further checks.
            if (einganggruppeModel.Position == null)
                return true;

            int lowerLimit = 0;
            // With int.MaxValue as the upper limit, only negative positions can fail. For example,
            // -1 throws, while 0 and any positive value pass.
            int upperLimit = int.MaxValue;

            if (einganggruppeModel.Position < lowerLimit || einganggruppeModel.Position > upperLimit)
                throw new ArgumentOutOfRangeException(string.Format(ServiceText._ErrorMsg_Einganggruppe_ValidatePosition_OutOfRange, lowerLimit, upperLimit));

            return true;
        }

        private bool IsUsed(EinganggruppeModel einganggruppeModel)
        {
            // The non-short-circuit | makes all three queries run even when the first already
            // finds a use.
            return IsUsedInZutrittsprofil(einganggruppeModel.Id) | IsUsedInBetriebsmodus(einganggruppeModel.Id) | IsUsedInVerwaltungsbereich(einganggruppeModel.Id);
        }

        /// <summary>
        /// True when any profile link row references the group. These usage checks don't filter by
        /// tenant.
        /// </summary>
        private bool IsUsedInZutrittsprofil(Guid einganggruppeId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(ds => ds.REFID_EINGANGGRUPPE == einganggruppeId);

                return query.FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// True when any TAB_BETRIEBSMODUS row references the group.
        /// </summary>
        private bool IsUsedInBetriebsmodus(Guid einganggruppeId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_BETRIEBSMODUS.Where(ds => ds.REFID_EINGANGGRUPPE == einganggruppeId);

                return query.FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// True when any TAB_VERWALTUNGSBEREICH_EINGANG row references the group.
        /// </summary>
        private bool IsUsedInVerwaltungsbereich(Guid einganggruppeId)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var query = dbContext.TAB_VERWALTUNGSBEREICH_EINGANG.Where(ds => ds.REFID_EINGANGGRUPPE == einganggruppeId);

                return query.FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Picks the next number for a tenant within 1 to 255. Normally this is the current maximum
        /// plus one. Once that passes 255, it is the lowest unused value instead.
        /// </summary>
        private int CreateNummer(Guid RefIdMandant)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                int min = 1;
                int max = 255;

                //Neue Nummer
                var maxNummer = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.S_REFID_MANDANT == RefIdMandant).Max(ds => ds.NUMMER);

                // With no numbered rows, Max over the nullable column yields null and numbering
                // starts at 1. With a maximum of 7 the result is 8.
                var newNummer = maxNummer.HasValue ? maxNummer.Value + 1 : min;

                //If newNummer is not in range, get next free
                if (newNummer < min || newNummer > max)
                {
                    // Reached, for example, when the maximum is 255, giving 256. All numbers the
                    // tenant already uses are loaded so the gaps can be found.
                    var nummerList = dbContext.TAB_EINGANGGRUPPE.Where(ds => ds.S_REFID_MANDANT == RefIdMandant && ds.NUMMER != null).Select(ds => (int)(ds.NUMMER)).ToList();
                    // Enumerable.Range takes a start and a count, so Range(1, 255) is 1..255
                    // because min is 1. If the used numbers are 1, 2 and 4 to 255, the free list
                    // is {3} and 3 is returned.
                    var freeNummerList = Enumerable.Range(min, max).Except(nummerList).ToList();
                    if (!freeNummerList.Any())
                    {
                        // All 255 numbers are taken, so adding another Offline group fails before
                        // anything is inserted.
                        throw new Exception(ServiceText._ErrorMsg_Einganggruppe_CreateNummer_NoFreeNumbers);
                    }

                    newNummer = freeNummerList.First();
                }

                return newNummer;
            }
        }

        #endregion - Private Methods -

        #region - Private Fields -

        /// <summary>
        /// Set once in the constructor and used by every query method to open a new context per
        /// operation.
        /// </summary>
        private IDBContextFactory _DBContextFactory = null;

        /// <summary>
        /// Maps between TAB_EINGANGGRUPPE rows and EinganggruppeModel in both directions.
        /// </summary>
        private IMapper _Mapper = null;

        /// <summary>
        /// One static logger shared by all instances of the service.
        /// </summary>
        private static ILog _Log = log4net.LogManager.GetLogger(typeof(EinganggruppeService));

        #endregion - Private Fields -
    }
}
