/*
 * Manages door-controller records for the caller's tenant (the principal's RefIdMandant) and the
 * signed permission profiles sent to those devices. Add, Edit, Delete and the lookups each open
 * their own database context through the factory, and every query is filtered by the tenant.
 * Adding a controller also registers a MAT entry with identity management and makes sure the
 * tenant has an RSA key. Deleting or deregistering a controller removes that MAT entry after the
 * database commit. Syncing builds a profile from the controller's entrances and person
 * permissions, signs it with the tenant's private key, and sends it to the first of the tenant's
 * DataHub services that accepts it. The send is skipped when the profile's signature matches the
 * last one sent.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.BerechtigungsProfil.Results;
using RENBETIX.Extensions.Notification.Abstracts.Models;
using RENBETIX.Extensions.Signing.RSA.Abstracts.Models;
using RENBETIX.Extensions.Signing.RSA.Services;
using DataHub.Service.NSwag;
using IdentityManagement.Service.NSwag;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Stateless apart from the injected services and the static log and dictionary, so instances
    /// can be created per request. Methods that take an AuthPrincipalModel scope all reads and
    /// writes to that principal's tenant.
    /// </summary>
    public class TuercontrollerService : ITuercontrollerService
    {
        /// <summary>
        /// Each database operation asks this factory for a fresh context and disposes it at the end
        /// of its using block. No context is held across calls.
        /// </summary>
        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private readonly IEingangService _EingangService;
        private readonly IRsaKeyVerwaltungService _RsaKeyVerwaltungService;
        /// <summary>
        /// Builds the profile document from a schema version, the entrances, the person permission
        /// rows and the controller model.
        /// </summary>
        private readonly IBerechtigungsprofilService _BerechtigungsprofilService;
        private readonly IIdentityManagementClientService _IdentityManagementClientService;
        /// <summary>
        /// Reads the last message sent to a device identity and sends new messages to a DataHub
        /// URL.
        /// </summary>
        private readonly IDataHubClientService _DataHubClientService;
        /// <summary>
        /// Notified by Edit when a saved field actually changed, so devices can be flagged for a
        /// resync.
        /// </summary>
        private readonly IGeraeteSyncService _GeraeteSyncService;

        /// <summary>
        /// One logger shared by all instances, since it is static.
        /// </summary>
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(TuercontrollerService));
        /// <summary>
        /// Guards the one-time creation of the static dictionary below, because several instances
        /// may be constructed at the same time.
        /// </summary>
        private static readonly object _LockSyncStateModel = new object();
        /// <summary>
        /// Static, so one dictionary keyed by Guid is shared by every instance in the process. The
        /// constructor creates it the first time under _LockSyncStateModel.
        /// </summary>
        private static Dictionary<Guid, Interfaces.Models.TuercontrollerSyncStateModel> _TuercontrollerSyncStateModels { get; set; }

        public TuercontrollerService(IDBContextFactory dbContextFactory
            , IMapper mapper
            , IEingangService eingangService
            , IRsaKeyVerwaltungService rsaKeyVerwaltungService
            , IBerechtigungsprofilService berechtigungsprofilService
            , IIdentityManagementClientService identityManagementClientService
            , IDataHubClientService dataHubClientService
            , IGeraeteSyncService geraeteSyncService
            )
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
            _RsaKeyVerwaltungService = rsaKeyVerwaltungService ?? throw new ArgumentNullException(nameof(rsaKeyVerwaltungService));
            _BerechtigungsprofilService = berechtigungsprofilService ?? throw new ArgumentNullException(nameof(berechtigungsprofilService));
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException(nameof(geraeteSyncService));
            // The null check runs inside the lock so that two constructors running at once cannot
            // both create the dictionary and overwrite each other's instance.
            lock (_LockSyncStateModel)
            {
                if (_TuercontrollerSyncStateModels == null)
                {
                    _TuercontrollerSyncStateModels = new Dictionary<Guid, Interfaces.Models.TuercontrollerSyncStateModel>();
                }
            }
        }

        #region CRUD

        /// <summary>
        /// Validates the model, stamps it with the caller's tenant, and rejects duplicate names or
        /// tokens within that tenant. It sets the default schema or firmware version for the
        /// category, saves the row under a new Id, then registers the MAT entry and makes sure an
        /// RSA key exists. It returns the row re-read through Get. A null model throws
        /// ArgumentNullException and a null principal throws the not-authenticated exception.
        /// </summary>
        public TuercontrollerModel Add(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
        {
            if (tuercontrollerModel == null)
            {
                throw new ArgumentNullException(nameof(tuercontrollerModel));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The tenant always comes from the principal and never from the incoming model, so the
            // duplicate checks below and the saved row both use the caller's tenant.
            tuercontrollerModel.RefIdMandant = apModel.RefIdMandant;

            // ExistsName throws ArgumentNullException when the name is blank, so a missing name
            // fails here before anything is written.
            if (ExistsName(tuercontrollerModel, apModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_Add_NameExistiertBereits + $" '{tuercontrollerModel.Name}'");
            }

            if (ExistsToken(tuercontrollerModel, apModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_Add_TokenExistiertBereits + $" '{tuercontrollerModel.TuercontrollerToken}'");
            }

            // For a DORDALIX controller the newest known schema version is chosen. Sorting goes
            // through Version.Parse, so the order is numeric: "1.10" sorts above "1.9". If the
            // list is empty, FirstOrDefault leaves SchemaVersion null.
            if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                tuercontrollerModel.SchemaVersion = GetAllBerechtigungprofilSchemaVersionen()
                                                            .OrderByDescending(f => Version.Parse(f))
                                                            .FirstOrDefault();
            }
            else if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.TCK.ToString())
            {
                // Same selection as above, applied to firmware versions for TCK controllers. Any
                // other category keeps whatever versions the model brought in.
                tuercontrollerModel.FirmwareVersion = GetAllFirmwareVersionen()
                                                            .OrderByDescending(f => Version.Parse(f))
                                                            .FirstOrDefault();
            }

            //handle MAT           
            string refTokenMAT = Guid.NewGuid().ToString();
            // A fresh GUID string is the reference token that links this row to the MAT entry that
            // AddMAT creates after the save. Delete and DeregisterGeraet later use it to remove
            // that entry.
            tuercontrollerModel.RefTokenMat = refTokenMAT;

            // add Tuercontroller-Datensatz
            Guid Id = Guid.NewGuid();
            // The row is written and committed in its own context before any identity-management
            // call is made.
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The row's Id is generated here rather than taken from the model, so any Id in
                // the incoming model is replaced.
                TAB_TUERCONTROLLER tab_tuercontroller = _Mapper.Map<TAB_TUERCONTROLLER>(tuercontrollerModel);
                tab_tuercontroller.ID = Id;

                if (!string.IsNullOrWhiteSpace(tuercontrollerModel.FirmwareVersion))
                {
                    Version version = Version.Parse(tuercontrollerModel.FirmwareVersion);
                    tab_tuercontroller.FIRMWAREVERSION = version.ToString(3);
                }
                else
                {
                    tab_tuercontroller.FIRMWAREVERSION = tuercontrollerModel.FirmwareVersion;
                }

                // Called before Add and SaveChanges, so whatever it sets on the entity is saved in
                // the same commit.
                dbContext.UpdateLastChangeAndModifier(tab_tuercontroller);
                dbContext.TAB_TUERCONTROLLER.Add(tab_tuercontroller);
                dbContext.SaveChanges();
            }


            // Runs only after SaveChanges has committed. If the identity-management call throws,
            // the saved row stays in the table and the exception reaches the caller.
            AddMAT(tuercontrollerModel, apModel);

            // Generates a key pair for the tenant only if it has no public key yet. The first
            // controller of a tenant triggers key creation, and later ones reuse the existing key.
            CheckAndAddRsaKey(apModel);

            // Re-reading through Get returns the stored values, including the normalised firmware
            // version and IsInUse, rather than the input model.
            return Get(Id, apModel);
        }

        /// <summary>
        /// Checks for the tenant's public key and creates one if it is missing or blank. Create
        /// receives the whole principal, not only the tenant id.
        /// </summary>
        private void CheckAndAddRsaKey(AuthPrincipalModel apModel)
        {
            string publicRsaKey = _RsaKeyVerwaltungService.GetPublicRsaKeyForMandant(apModel.RefIdMandant);
            if (string.IsNullOrWhiteSpace(publicRsaKey))
            {
                //Tuercontroller-Datensatz habe ich neu angelegt => RsaKey für diesen Mandanten ergänzen/generieren
                _RsaKeyVerwaltungService.Create(apModel);
            }
        }

        /// <summary>
        /// Removes the controller row and its state row for the caller's tenant in one SaveChanges,
        /// then deletes the linked MAT entry. An empty Id throws ArgumentNullException. An Id not
        /// found for this tenant deletes nothing from TAB_TUERCONTROLLER and raises no error.
        /// </summary>
        public void Delete(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            // Stays null unless the controller row is found, which decides below whether a MAT
            // deletion happens at all.
            string refTokenMAT = null;

            if (Guid.Empty == tuercontrollerId)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_TUERCONTROLLER tuercontroller = dbContext.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.ID == tuercontrollerId
                                                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (tuercontroller != null)
                {
                    // The MAT token is read before the row is marked deleted, because it is needed
                    // after the context has been disposed.
                    refTokenMAT = tuercontroller.REFTOKEN_MAT;

                    dbContext.Entry(tuercontroller).State = EntityState.Deleted;
                }

                // The state row is looked up on its own, so it is deleted even when the controller
                // row itself was not found.
                TAB_TUERCONTROLLER_STATE tuercontrollerState = dbContext.TAB_TUERCONTROLLER_STATE.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant
                                                                                                && ds.REFID_TUERCONTROLLER == tuercontrollerId);

                if (tuercontrollerState != null)
                {
                    dbContext.Entry(tuercontrollerState).State = EntityState.Deleted;
                }

                // Both deletions are committed together here. The identity-management call comes
                // only after this commit succeeds.
                dbContext.SaveChanges();
            }

            if (!string.IsNullOrWhiteSpace(refTokenMAT))
            {
                // DeleteMAT logs and swallows its own errors, so a failure on the
                // identity-management side never undoes or fails the database delete.
                DeleteMAT(refTokenMAT, apModel);
            }
        }

        /// <summary>
        /// Updates the editable fields of an existing controller in the caller's tenant and returns
        /// the stored result through Get. The name and token checks exclude the controller's own
        /// Id, so keeping an unchanged name or token is allowed. It returns null when the Id does
        /// not exist for this tenant. If any assigned field really changed, the device sync service
        /// is told a sync is required.
        /// </summary>
        public TuercontrollerModel Edit(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
        {
            if (tuercontrollerModel == null)
            {
                throw new ArgumentNullException(nameof(tuercontrollerModel));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The tenant comes from the principal, as in Add, so the Id lookup below cannot reach
            // another tenant's row.
            tuercontrollerModel.RefIdMandant = apModel.RefIdMandant;
            if (ExistsName(tuercontrollerModel, apModel, tuercontrollerModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_Edit_NameExistiertBereits);
            }
            if (ExistsToken(tuercontrollerModel, apModel, tuercontrollerModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_Add_TokenExistiertBereits + $" '{tuercontrollerModel.TuercontrollerToken}'");
            }

            bool isSyncRequired = false;

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_TUERCONTROLLER tuercontroller = dbContext.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.ID == tuercontrollerModel.Id
                                                                                  && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (tuercontroller == null)
                {
                    _Log.Error($"Edit Tuercontroller-Id {tuercontrollerModel.Id} not found");
                    return null;
                }

                tuercontroller.NAME = tuercontrollerModel.Name;
                tuercontroller.MONTAGEORT = tuercontrollerModel.Montageort;
                tuercontroller.POSITION = tuercontrollerModel.Position;
                tuercontroller.S_COMMENT = tuercontrollerModel.Comment;
                tuercontroller.REFID_KALENDER = tuercontrollerModel.RefIdKalender;
                // Every field is copied from the model as given. For example, a null RefTokenMat
                // or SchemaVersion in the model clears the stored value.
                tuercontroller.TUERCONTROLLERTOKEN = tuercontrollerModel.TuercontrollerToken;
                tuercontroller.TYPCATEGORIE = tuercontrollerModel.TypCategorie.ToString();
                tuercontroller.REFTOKEN_MAT = tuercontrollerModel.RefTokenMat;
                tuercontroller.SCHEMAVERSION = tuercontrollerModel.SchemaVersion;
                tuercontroller.ISPROGRAMMIERSTATION = tuercontrollerModel.IsProgrammierstation;
                // Same three-component normalisation as in Add, so the two paths store firmware in
                // the same format.
                if (!string.IsNullOrWhiteSpace(tuercontrollerModel.FirmwareVersion))
                {
                    Version version = Version.Parse(tuercontrollerModel.FirmwareVersion);
                    tuercontroller.FIRMWAREVERSION = version.ToString(3);
                }
                else
                {
                    tuercontroller.FIRMWAREVERSION = tuercontrollerModel.FirmwareVersion;
                }

                // Evaluated before UpdateLastChangeAndModifier, so only the assignments above
                // decide whether a sync is flagged. Assigning a value equal to the stored one does
                // not count as a change.
                isSyncRequired = dbContext.ChangeTracker.HasChanges();

                dbContext.UpdateLastChangeAndModifier(tuercontroller);
                dbContext.SaveChanges();
            }

            if (isSyncRequired)
            {
                // Called after the commit and only when something changed. It is a tenant-wide
                // flag via the principal, not tied to this controller's Id.
                _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
            }

            return Get(tuercontrollerModel.Id, apModel);
        }

        /// <summary>
        /// Looks up one controller by Id within the caller's tenant. If no row exists but the Id
        /// equals the fixed Id of the built-in DORDALIX device model, that constant model is
        /// returned instead. Any other unknown Id returns null. IsInUse is set in both cases by
        /// checking TAB_EINGANG.
        /// </summary>
        public TuercontrollerModel Get(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == tuercontrollerId)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.Where(ds => ds.ID == tuercontrollerId
                                                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant)
                                                                        .FirstOrDefault();
                TuercontrollerModel tuercontrollerModel;
                if (tuercontroller == null)
                {
                    // The DORDALIX device entry is never stored in TAB_TUERCONTROLLER. It is
                    // synthesised here so that its fixed Id still resolves like a normal
                    // controller.
                    TuercontrollerModel constDordalixGeraeteTuercontrollerModel = GetConstDordalixGeraeteTuercontrollerModel(apModel.RefIdMandant);
                    if (constDordalixGeraeteTuercontrollerModel.Id != tuercontrollerId)
                    {
                        _Log.Error($"Türcontroller {tuercontrollerId} not found in TAB_TUERCONTROLLER");
                        return null;
                    }
                    tuercontrollerModel = constDordalixGeraeteTuercontrollerModel;
                }
                else
                {
                    tuercontrollerModel = _Mapper.Map<TuercontrollerModel>(tuercontroller);
                }
                // Uses a separate context from the one still open here, costing one extra query
                // per call.
                tuercontrollerModel.IsInUse = IsUsed(tuercontrollerModel);
                return tuercontrollerModel;
            }
        }

        /// <summary>
        /// Older lookup that needs both the controller token and the tenant token. It is kept only
        /// for the obsolete export overload below.
        /// </summary>
        [Obsolete("This method is obsolete. Call GetByToken instead.")]
        private TuercontrollerModel GetByTokenForMandant(string tuercontrollerToken, string mandantToken, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken))
            {
                throw new ArgumentNullException(nameof(tuercontrollerToken));
            }

            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The join keeps only controllers whose tenant has the given tenant token. The
                // Where clause also requires the principal's tenant, so both must refer to the
                // same tenant or nothing is found.
                TAB_TUERCONTROLLER tuercontroller = dbContext.TAB_TUERCONTROLLER.Join(dbContext.TAB_MANDANT.Where(m => m.MANDANTTOKEN == mandantToken),
                                                                                tc => tc.S_REFID_MANDANT,
                                                                                ma => ma.ID,
                                                                                (tc, ma) => tc)
                                                                        .Where(ds => ds.TUERCONTROLLERTOKEN == tuercontrollerToken
                                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant)
                                                                        .FirstOrDefault();
                if (tuercontroller == null)
                {
                    _Log.Error($"Türcontrollertoken {tuercontrollerToken} for MandantId '{apModel.RefIdMandant}' (MandantToken '{mandantToken}') not found in TAB_TUERCONTROLLER");
                    return null;
                }

                TuercontrollerModel tuercontrollerModel = _Mapper.Map<TuercontrollerModel>(tuercontroller);
                tuercontrollerModel.IsInUse = IsUsed(tuercontrollerModel);
                return tuercontrollerModel;
            }
        }

        /// <summary>
        /// Returns all controllers of the caller's tenant, each with IsInUse set. When
        /// withDordalixGeraet is true, stored rows of the DORDALIX category are filtered out and
        /// the single constant DORDALIX device model is appended at the end instead. In that mode,
        /// for example, two TCK rows and one DORDALIX row give three entries: the two TCK rows plus
        /// the constant model.
        /// </summary>
        public TuercontrollerModel[] GetAll(AuthPrincipalModel apModel, bool withDordalixGeraet = false)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant);

                if (withDordalixGeraet)
                {
                    tuercontroller = tuercontroller.Where(ds => ds.TYPCATEGORIE != TuercontrollerCategoryTypeEnum.DORDALIX.ToString());
                }

                // The query runs here, before mapping, so the mapper works on loaded entities.
                var tuercontrollerList = tuercontroller.ToArray();

                List<TuercontrollerModel> tuercontrollerModels = _Mapper.Map<List<TuercontrollerModel>>(tuercontrollerList);

                // IsUsed opens a new context per controller, so this loop makes one extra database
                // query for each row.
                foreach (TuercontrollerModel tuercontrollerModel in tuercontrollerModels)
                {
                    tuercontrollerModel.IsInUse = IsUsed(tuercontrollerModel);
                }

                if (withDordalixGeraet)
                {
                    // The appended constant model does not go through IsUsed, so its IsInUse keeps
                    // the model's default value.
                    tuercontrollerModels.Add(GetConstDordalixGeraeteTuercontrollerModel(apModel.RefIdMandant));
                }

                return tuercontrollerModels.ToArray();
            }
        }

        #endregion CRUD

        #region Profil

        /// <summary>
        /// Produces the signed profile bytes for a controller Id. It returns null when the
        /// controller does not exist for the tenant, and also when the profile document could not
        /// be saved (see SignProfil).
        /// </summary>
        public byte[] ExportBerechtigungProfil(Guid refIdTuercontroller, AuthPrincipalModel apModel)
        {
            if (refIdTuercontroller == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdTuercontroller));
            }
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Get also resolves the fixed DORDALIX device Id, so the built-in device can be
            // exported as well.
            TuercontrollerModel tuercontrollerModel = Get(refIdTuercontroller, apModel);
            if (tuercontrollerModel == null)
            {
                return null;
            }

            byte[] buffer = CreateBerechtigungprofilV2(tuercontrollerModel, apModel);
            return buffer;
        }

        /// <summary>
        /// Older export in which the caller supplies the controller token, tenant token, schema
        /// version and public key. It does not merge programming-station profiles the way the V2
        /// path does.
        /// </summary>
        [Obsolete("This method is obsolete. Call ExportBerechtigungProfil instead.")]
        public byte[] ExportBerechtigungProfil(BerechtigungsprofilExportModel berechtigungsprofilExportModel, AuthPrincipalModel apModel)
        {
            if (berechtigungsprofilExportModel == null)
            {
                throw new ArgumentNullException(nameof(berechtigungsprofilExportModel));
            }

            TuercontrollerModel tuercontrollerModel = GetByTokenForMandant(berechtigungsprofilExportModel.TuercontrollerToken, berechtigungsprofilExportModel.MandantToken, apModel);
            if (tuercontrollerModel == null)
            {
                return null;
            }

            byte[] buffer = CreateBerechtigungprofil(tuercontrollerModel, berechtigungsprofilExportModel, apModel);
            return buffer;
        }

        /// <summary>
        /// Sync entry point used with a controller token. Here an empty tenant throws
        /// UnauthorizedAccessException rather than the generic exception the Guid overload uses. It
        /// returns false when the token is unknown or when the sync fails for any reason.
        /// </summary>
        public bool SyncBerechtigungProfil(string tuercontrollerToken, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerToken))
            {
                throw new ArgumentNullException(nameof(tuercontrollerToken));
            }

            if (apModel == null || apModel.RefIdMandant == Guid.Empty)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // GetbyToken returns null for an unknown token, and that is turned into false rather
            // than an exception.
            TuercontrollerModel tuercontrollerModel = GetbyToken(tuercontrollerToken, apModel);
            if (tuercontrollerModel == null)
            {
                return false;
            }

            bool result = RunSyncTuercontroller(tuercontrollerModel.Id, apModel);

            return result;
        }

        /// <summary>
        /// Sync entry point used with a controller Id. Failures inside the sync are logged and
        /// reported as false rather than thrown.
        /// </summary>
        public bool SyncBerechtigungProfil(Guid refIdTuercontroller, AuthPrincipalModel apModel)
        {
            if (refIdTuercontroller == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdTuercontroller));
            }

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            bool result = RunSyncTuercontroller(refIdTuercontroller, apModel);

            return result;
        }

        #endregion Profil

        #region Versionen

        /// <summary>
        /// Each of these lookups delegates to static methods of BerechtigungsprofilDokument. The
        /// version lists therefore come from that library, not from the database.
        /// </summary>
        public string[] GetAllFirmwareVersionen()
        {
            string[] legacyFirmwares = BerechtigungsprofilDokument.GetAllFirmwareVersionen();

            return legacyFirmwares;
        }

        public string[] GetAllBerechtigungprofilSchemaVersionen()
        {
            return BerechtigungsprofilDokument.GetAllXsdSchemaVersionen();
        }

        /// <summary>
        /// Returns the firmware versions the library allows to be chosen for the given version.
        /// </summary>
        public string[] GetAllSelectableFirwareVersionen(string version)
        {
            return BerechtigungsprofilDokument.GetAllSelectableFirwareVersionen(version);
        }

        public string[] GetAllSelectableSchemaVersionen(string version)
        {
            return BerechtigungsprofilDokument.GetAllSelectableSchemaVersionen(version);
        }

        #endregion Versionen

        /// <summary>
        /// Wraps the DataHub send so that any exception, for example a missing key, an RSA mismatch
        /// or a network error, is logged with the controller Id and reported as false.
        /// </summary>
        private bool RunSyncTuercontroller(Guid refidTuercontroller, AuthPrincipalModel apModel)
        {
            try
            {
                return SendBerechtigungprofilToDataHub(refidTuercontroller, apModel);
            }
            catch (Exception ex)
            {
                _Log.Error($"TuercontrollerId='{refidTuercontroller}'", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true when another controller in the same tenant already uses this name. A null
        /// or Guid.Empty excludedId means no row is excluded, which is the Add case. Edit passes
        /// its own Id so the row is not matched against itself. A blank name throws
        /// ArgumentNullException.
        /// </summary>
        private bool ExistsName(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerModel.Name))
            {
                throw new ArgumentNullException("tuercontrollerModel.Name");
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var q = dbContext.TAB_TUERCONTROLLER.Where(ds => ds.NAME == tuercontrollerModel.Name
                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                // Guid.Empty is treated like no exclusion. Without this check, an empty Id would
                // add a pointless filter.
                if (excludedId.HasValue && excludedId.Value != Guid.Empty)
                {
                    q = q.Where(ds => ds.ID != excludedId.Value);
                }

                var tuercontroller = q.FirstOrDefault();
                return tuercontroller != null;
            }
        }

        /// <summary>
        /// The same rule as ExistsName, applied to TuercontrollerToken: tokens must be unique per
        /// tenant, and a blank token throws.
        /// </summary>
        private bool ExistsToken(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerModel.TuercontrollerToken))
            {
                throw new ArgumentNullException("tuercontrollerModel.TuercontrollerToken");
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var q = dbContext.TAB_TUERCONTROLLER.Where(ds => ds.TUERCONTROLLERTOKEN == tuercontrollerModel.TuercontrollerToken
                                                                && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (excludedId.HasValue && excludedId.Value != Guid.Empty)
                {
                    q = q.Where(ds => ds.ID != excludedId.Value);
                }
                var tuercontroller = q.FirstOrDefault();
                return tuercontroller != null;
            }
        }

        /// <summary>
        /// A controller counts as in use when at least one entrance row references it.
        /// </summary>
        private bool IsUsed(TuercontrollerModel tuercontrollerModel)
        {
            return IsUsedInEingang(tuercontrollerModel.Id);
        }

        private bool IsUsedInEingang(Guid tuercontrollerId)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // This query is not filtered by tenant; it matches only on the controller Id.
                var eingang = dbContext.TAB_EINGANG.Where(ds => ds.REFID_TUERCONTROLLER == tuercontrollerId).FirstOrDefault();
                return eingang != null;
            }
        }

        /// <summary>
        /// Builds and signs the profile bytes for one controller. The schema version comes from the
        /// firmware for TCK, from the stored SchemaVersion for DORDALIX, and otherwise from the
        /// newest known schema. For a DORDALIX controller, entrances and permissions are read under
        /// the constant device's Id and category rather than the row's own Id. The result is null
        /// when the document cannot be saved.
        /// </summary>
        private byte[] CreateBerechtigungprofilV2(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
        {
            if (tuercontrollerModel == null)
            {
                throw new ArgumentNullException(nameof(tuercontrollerModel));
            }
            if (apModel == null || apModel.RefIdMandant == Guid.Empty)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            string schemaVersion = null;
            if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.TCK.ToString())
            {
                if (!string.IsNullOrWhiteSpace(tuercontrollerModel.FirmwareVersion))
                {
                    // For a TCK controller, the library maps the firmware version to its matching
                    // schema version. A TCK controller with no firmware falls through to the
                    // default below.
                    schemaVersion = BerechtigungsprofilDokument.GetXsdSchemaVersionForFirmwareVersion(tuercontrollerModel.FirmwareVersion);
                }
            }
            else if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                schemaVersion = tuercontrollerModel.SchemaVersion;
            }
            // Covers unknown categories and controllers stored without version settings. First()
            // throws InvalidOperationException when the library lists no schema versions, so the
            // blank check after it only catches a blank entry.
            if(string.IsNullOrWhiteSpace(schemaVersion))
            {
                // Entweder der TuercontrollerTyp ist nicht Bekannt
                // oder bereits vorhandener Controller hat noch keine Einstellungen 
                schemaVersion = BerechtigungsprofilDokument.GetAllXsdSchemaVersionen()
                                        .OrderByDescending(f => Version.Parse(f))
                                        .First();
            }
            if (string.IsNullOrWhiteSpace(schemaVersion))
            {
                throw new Exception(ServiceText._ErrorMsg_NoSchemeNoFirmware);
            }

            _Log.Debug($"Berechtigungprofil Version '{schemaVersion}' für Tuercontroller '{tuercontrollerModel.Name}' wird generiert ...");

            string identityProfilTuercontrollerTypeCategory;
            Guid tuercontrollerId;
            // All DORDALIX devices share one permission set, keyed by the constant device Id. For
            // example, a stored DORDALIX row with its own Id still receives the permissions
            // recorded for the constant Id.
            if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                TuercontrollerModel constDordalixGeraeteTuercontrollerModel = GetConstDordalixGeraeteTuercontrollerModel(apModel.RefIdMandant);
                tuercontrollerId = constDordalixGeraeteTuercontrollerModel.Id;
                identityProfilTuercontrollerTypeCategory = constDordalixGeraeteTuercontrollerModel.TypCategorie;
            }
            else
            {
                tuercontrollerId = tuercontrollerModel.Id;
                identityProfilTuercontrollerTypeCategory = tuercontrollerModel.TypCategorie;
            }

            // Read before the profile is built, then handed to SignProfil, which compares it with
            // a fresh read of the tenant's key before signing.
            var publicRsaKey = _RsaKeyVerwaltungService.GetPublicRsaKeyForMandant(apModel.RefIdMandant);

            EingangModel[] eingangModels = _EingangService.GetAllForTuercontroller(tuercontrollerId, apModel);

            FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personenBerechtigungen = QueryPersonBerechtigungen(apModel.RefIdMandant, tuercontrollerId, identityProfilTuercontrollerTypeCategory);

            // The model passed here is the original controller model, even when the Id used for
            // the queries was the constant one.
            Berechtigungsprofil berechtigungsprofil = _BerechtigungsprofilService.CreateBerechtigungsprofilDokument(schemaVersion, apModel, eingangModels, personenBerechtigungen, tuercontrollerModel);

            SaveResult saveResult = CompleteProfilIfProgrammierstationAndSaveResult(berechtigungsprofil, apModel, tuercontrollerModel);

            return SignProfil(saveResult, publicRsaKey, apModel.RefIdMandant);
        }

        /// <summary>
        /// A TCK controller marked as programming station also gets the DORDALIX device
        /// permissions. A second document is built with the same version, and the library combines
        /// the two into one SaveResult. Every other controller gets its single document saved
        /// unchanged.
        /// </summary>
        private SaveResult CompleteProfilIfProgrammierstationAndSaveResult(Berechtigungsprofil berechtigungsprofil, AuthPrincipalModel apModel, TuercontrollerModel tuercontrollerModel)
        {
            if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.TCK.ToString() && tuercontrollerModel.IsProgrammierstation)
            {
                TuercontrollerModel tuercontrollerModelDordalixGeraete = GetConstDordalixGeraeteTuercontrollerModel(apModel.RefIdMandant);
                EingangModel[] eingangModels = _EingangService.GetAllForTuercontroller(tuercontrollerModelDordalixGeraete.Id, apModel);

                FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personenBerechtigungen = QueryPersonBerechtigungen(apModel.RefIdMandant, tuercontrollerModelDordalixGeraete.Id, tuercontrollerModelDordalixGeraete.TypCategorie);

                // berechtigungsprofil.Version keeps both documents on the same schema, so the
                // library can combine them.
                Berechtigungsprofil berechtigungsprofilDORDALIX = _BerechtigungsprofilService.CreateBerechtigungsprofilDokument(berechtigungsprofil.Version, apModel, eingangModels, personenBerechtigungen, tuercontrollerModel);
                return BerechtigungsprofilDokument.AddUpBerechtigungsprofile(berechtigungsprofil, berechtigungsprofilDORDALIX, TuercontrollerCategoryTypeEnum.DORDALIX.ToString());
            }
            else
            {
                return BerechtigungsprofilDokument.Save(berechtigungsprofil);
            }
        }

        /// <summary>
        /// Calls the database function for person permissions. ToArray loads all rows before the
        /// context is disposed at the end of the using block.
        /// </summary>
        private FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] QueryPersonBerechtigungen(Guid refIdMandant, Guid refIdTuercontroller, string tuercontrollerTypCategorie)
        {
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                return dbContext.FUNC_BL_PERSONEN_BERECHTIGUNGEN(refIdMandant, refIdTuercontroller, tuercontrollerTypCategorie).ToArray();
            }
        }

        /// <summary>
        /// Returns the signed document bytes when the save succeeded, and null when it failed,
        /// after logging each message's code, level and text. A non-blank public key is first
        /// checked against the tenant's current key. A missing private key throws.
        /// </summary>
        private byte[] SignProfil(SaveResult saveResult, string publicRsaKey, Guid refIdMandant)
        {
            if (saveResult.IsSuccess)
            {
                if (!string.IsNullOrWhiteSpace(publicRsaKey))
                {
                    // Skipped when no public key was supplied. In that case signing goes ahead
                    // with whatever private key the tenant has.
                    CheckRsaSettingsAndComparePublicKeys(refIdMandant, publicRsaKey);
                }

                var privateRsaKey = _RsaKeyVerwaltungService.GetPrivateRsaKeyForMandant(refIdMandant);
                if (string.IsNullOrWhiteSpace(privateRsaKey))
                {
                    throw new Exception(ServiceText._ErrorMsg_Berechtigungsprofil_PrivateRsaKeyNotFound);
                }

                _Log.Debug("Berechtigungprofil wird signiert ...");
                // Signs the saved document bytes. RSASigningService.VerifyBuffer later reads the
                // signature back from this buffer in MatchedBerechtigungsprofilWithLastSended.
                byte[] buffer = RSASigningService.SignBuffer(privateRsaKey, saveResult.Dokument);

                return buffer;
            }
            else
            {
                foreach (var message in saveResult.Messages)
                {
                    _Log.Error($"Berechtigungsprofil FehlerCode = '{message.Code}' FehlerLevel = '{message.Level}' {message.Message}");
                }
            }
            return null;
        }

        /// <summary>
        /// Throws unless the tenant has a generated key whose current public key equals the one
        /// given. A missing RSA record and a record not yet generated both produce the no-key
        /// error. A different key produces the keys-differ error.
        /// </summary>
        private void CheckRsaSettingsAndComparePublicKeys(Guid refIdMandant, string controllerPublicRsaKey)
        {
            if (refIdMandant == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMandant));
            }

            var rsaKeyVerwaltungModel = _RsaKeyVerwaltungService.GetForMandant(refIdMandant);
            if (rsaKeyVerwaltungModel == null)
            {
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_NoKeyGenerated);
            }

            if (!rsaKeyVerwaltungModel.IsKeyAlreadyGenerated)
            {
                _Log.Error($"there is no key generated for MandantId: {refIdMandant}");
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_NoKeyGenerated);
            }

            string publicRsaKey = _RsaKeyVerwaltungService.GetPublicRsaKeyForMandant(refIdMandant);
            // string.Compare returns 0 only for equal strings, so any difference, including
            // whitespace, counts as a mismatch.
            if (string.Compare(controllerPublicRsaKey, publicRsaKey) != 0)
            {
                _Log.Error($"public keys are not equal MandantId: {refIdMandant}");
                throw new Exception(ServiceText._ErrorMsg_Tuercontroller_PublicKeysAreDifferent);
            }
        }

        /// <summary>
        /// The older profile build. The controller's own Id and category are used for the queries,
        /// the schema version and public key come from the export model, and the
        /// programming-station merge is not applied.
        /// </summary>
        [Obsolete("This method is obsolete.")]
        private byte[] CreateBerechtigungprofil(TuercontrollerModel tuercontrollerModel, BerechtigungsprofilExportModel exportModel, AuthPrincipalModel apModel)
        {
            if (tuercontrollerModel == null)
            {
                throw new ArgumentNullException(nameof(tuercontrollerModel));
            }
            if (exportModel == null)
            {
                throw new ArgumentNullException(nameof(exportModel));
            }

            _Log.Debug($"CreateBerechtigungprofil für Tuercontroller '{tuercontrollerModel.Name}' wird generiert ...");

            EingangModel[] eingangModels = _EingangService.GetAllForTuercontroller(tuercontrollerModel.Id, apModel);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Runs the same database function as QueryPersonBerechtigungen, but inline, inside
                // the context that stays open until signing finishes.
                FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personenBerechtigungen = dbContext.FUNC_BL_PERSONEN_BERECHTIGUNGEN(apModel.RefIdMandant, tuercontrollerModel.Id, tuercontrollerModel.TypCategorie).ToArray();

                Berechtigungsprofil berechtigungsprofil = _BerechtigungsprofilService.CreateBerechtigungsprofilDokument(exportModel.SchemaVersion, apModel, eingangModels, personenBerechtigungen, tuercontrollerModel);

                //Result-with Bytes
                SaveResult saveResult = BerechtigungsprofilDokument.Save(berechtigungsprofil);

                return SignProfil(saveResult, exportModel.PublicRsaKey, apModel.RefIdMandant);
            }
        }

        /// <summary>
        /// Sync pipeline. It resolves the controller, requires a MAT token, picks the device
        /// identity token, requires at least one DataHub service for the tenant, builds the signed
        /// profile, and skips the send when it matches the last one sent. Each missing piece is
        /// logged and returns false without throwing. true means the profile was either sent or
        /// already current.
        /// </summary>
        private bool SendBerechtigungprofilToDataHub(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            if (tuercontrollerId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }
            if (apModel == null || apModel.RefIdMandant == Guid.Empty)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            _Log.Debug($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' wird synchronisiert ...");

            TuercontrollerModel tuercontrollerModel = Get(tuercontrollerId, apModel);
            if (tuercontrollerModel == null)
            {
                _Log.Error($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_Sync_DataNotFound}");
                return false;
            }

            // Controllers without a MAT token cannot be addressed on the DataHub, so sync stops
            // here. DeregisterGeraet clears this token, so deregistered devices also stop here.
            if (string.IsNullOrWhiteSpace(tuercontrollerModel.RefTokenMat))
            {
                //Darf eigentlich nie passieren, koennen aber alte Geräte sein!
                _Log.Error($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_Sync_MATNotFound}");
                return false;
            }

            string externalTokenTuercontroller;
            // The DORDALIX device is addressed by the category name itself as its identity token.
            // Other controllers use their stored external token, or else the active device
            // identity found for their MAT token.
            if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString())
            {
                externalTokenTuercontroller = TuercontrollerCategoryTypeEnum.DORDALIX.ToString();
            }
            else if (!string.IsNullOrEmpty(tuercontrollerModel.ExternalToken))
            {
                externalTokenTuercontroller = tuercontrollerModel.ExternalToken;
            }
            else
            {
                externalTokenTuercontroller = _IdentityManagementClientService.GetDeviceIdentityTokenByMAT(tuercontrollerModel.RefTokenMat, includeNotActiveDeviceIdentities: false);
                if(string.IsNullOrWhiteSpace(externalTokenTuercontroller))
                {
                    _Log.Error($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_Sync_ExternalTokenNotFound}");
                    return false;
                }
            }

            // The DataHub list is checked before the profile is built, so no signing work is done
            // for a tenant without DataHub services.
            IdmServiceModel[] dataHubServiceModels = _IdentityManagementClientService.GetDataHubServicesForMandantToken(apModel.MandantToken);
            if (dataHubServiceModels == null || dataHubServiceModels.Length == 0)
            {
                _Log.Warn($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_Sync_NoIdmDataHubsNotfound}");
                return false;
            }

            byte[] buffer = CreateBerechtigungprofilV2(tuercontrollerModel, apModel);
            if (buffer == null)
            {
                _Log.Warn($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_Sync_CreateBerechtigungprofil}. Name='{tuercontrollerModel.Name}'");
                return false;
            }

            bool result = true;

            // Evtl. nur Push wenn Änderungen
            if (MatchedBerechtigungsprofilWithLastSended(externalTokenTuercontroller, buffer, dataHubServiceModels, apModel))
            {
                _Log.Info($"SendBerechtigungprofilToDataHub TuercontrollerId='{tuercontrollerId}', Name='{tuercontrollerModel.Name}' not sent. No changes since last send.");
                return true;
            }

                // The signed bytes are wrapped in the model that SendToDataHub serialises to JSON.
                // Its type name is what MatchedBerechtigungsprofilWithLastSended later asks the
                // DataHub for.
                RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel berechtigungprofil = RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel.Create(buffer, result);
            return SendToDataHub(berechtigungprofil, dataHubServiceModels, externalTokenTuercontroller, tuercontrollerModel, apModel);
        }

        /// <summary>
        /// Asks each DataHub for the latest BerechtigungprofilModel message addressed to the
        /// identity and takes the newest by its Sended time. Both that message's signed buffer and
        /// the new buffer are verified with the tenant's public key, and the result is true only
        /// when both verify and their signature bytes are equal. Every missing or unverifiable
        /// piece gives false, which leads the caller to send.
        /// </summary>
        private bool MatchedBerechtigungsprofilWithLastSended(string identityToken, byte[] newContent, IdmServiceModel[] dataHubServiceModels, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(identityToken))
            {
                throw new ArgumentNullException(nameof(identityToken));
            }

            List<DataModel> lastSendedDataModels = new List<DataModel>();
            foreach (IdmServiceModel dataHubServiceModel in dataHubServiceModels)
            {
                // One unreachable DataHub does not stop the comparison. For example, with two hubs
                // where the first throws and the second returns a message, that second message is
                // used.
                try
                {
                    DataModel lastSendedDataModel = _DataHubClientService.GetMessages(apModel, new Uri(dataHubServiceModel.ConnectionUrl), identityToken, nameof(BerechtigungprofilModel), messageFrom: null, latestOnly: true)
                                                                    .FirstOrDefault();
                    if (lastSendedDataModel != null)
                    {
                        lastSendedDataModels.Add(lastSendedDataModel);
                    }
                }
                catch (Exception ex)
                {
                    _Log.Error($"Error get lastSendedDataModel from DataHub '{dataHubServiceModel.ConnectionUrl}'.", ex);
                    continue;
                }
            }

            // No earlier message on any hub means there is nothing to compare, so the new profile
            // will be sent.
            if (lastSendedDataModels.Count <= 0)
            {
                return false;
            }

            //jüngste verwenden
            DataModel latestSendedDataModel = lastSendedDataModels.OrderByDescending(l => l.Sended)
                                                                    .FirstOrDefault();

            // Returns null for a message of a different type or with unreadable JSON, and that
            // counts as not matching.
            RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models.BerechtigungprofilModel berechtigungsprofilModel = DeserializeJsonData(latestSendedDataModel);
            if (berechtigungsprofilModel == null)
            {
                return false;
            }

            var publicRsaKey = _RsaKeyVerwaltungService.GetPublicRsaKey(apModel);

            //BerechtigungsprofilModel
            VerifyResultModel lastVerifyResultModelBerechtigungsprofilModel = RSASigningService.VerifyBuffer(publicRsaKey, Convert.FromBase64String(berechtigungsprofilModel.Data));

            //new Result (has to match with last)
            VerifyResultModel newVerifyResultModelBerechtigungsprofilModel = RSASigningService.VerifyBuffer(publicRsaKey, newContent);
            if (!lastVerifyResultModelBerechtigungsprofilModel.Status || !newVerifyResultModelBerechtigungsprofilModel.Status)
            {
                return false;
            }

            bool isSame = false;
            // Only the signature parts of the two buffers are compared. With a deterministic
            // signature scheme, the same document content under the same key gives the same
            // signature.
            isSame = lastVerifyResultModelBerechtigungsprofilModel.BufferSign.SequenceEqual(newVerifyResultModelBerechtigungsprofilModel.BufferSign);

            return isSame;
        }

        /// <summary>
        /// Turns a DataHub message back into a profile model, but only when its Type equals the
        /// model's class name, ignoring case. A wrong type or a JSON error is logged and gives
        /// null. A null message throws ArgumentNullException.
        /// </summary>
        private BerechtigungprofilModel DeserializeJsonData(DataModel dataModel)
        {
            if (dataModel == null)
            {
                throw new ArgumentNullException(nameof(dataModel));
            }

            try
            {
                if (nameof(BerechtigungprofilModel).Equals(dataModel.Type, System.StringComparison.OrdinalIgnoreCase))
                {
                    // Dates in the JSON are converted to the local time zone while deserialising.
                    JsonSerializerSettings settings = new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Local
                    };
                    BerechtigungprofilModel berechtigungsprofilModel = JsonConvert.DeserializeObject<BerechtigungprofilModel>(dataModel.Data, settings);
                    return berechtigungsprofilModel;
                }
                _Log.ErrorFormat("Error JSON.Deserialize DataStoreId '{0}' DataModel.Type-Expected: '{1}' Found: '{2}' ", dataModel.Id, nameof(BerechtigungprofilModel), dataModel.Type);
            }
            catch (Exception ex)
            {
                _Log.ErrorFormat("Error JSON.Deserialize DataStoreId '{0}'", ex, dataModel.Id);
            }
            return null;
        }

        /// <summary>
        /// Builds the synthetic DORDALIX device entry for a tenant. No database is touched, and
        /// each call returns a new instance. Id and token are fixed values, so Get,
        /// CreateBerechtigungprofilV2 and the programming-station merge all refer to the same
        /// device. Only the tenant id changes from call to call.
        /// </summary>
        public TuercontrollerModel GetConstDordalixGeraeteTuercontrollerModel(Guid refIdMandant)
        {
            // Id und TuercontrollerToken sind fest vorgegeben gemäß Spezifikation!!!
            TuercontrollerModel tuercontrollerModel = new TuercontrollerModel()
            {
                Id = Guid.Parse("4f98fad5-8d79-41f4-b3bd-7b3fba2ed30b"),
                TuercontrollerToken = "5f47c39e-6b25-481f-aaeb-dc2618a7bb56",
                TypCategorie = TuercontrollerCategoryTypeEnum.DORDALIX.ToString(),
                Name = "[" + ServiceText.Tuercontroller_DordalixGeraete_Name + "]",
                RefIdMandant = refIdMandant
            };

            return tuercontrollerModel;
        }

        /// <summary>
        /// Unlinks a device from its controller row without deleting the row. The MAT token,
        /// external token, host and last connection are cleared and saved, then the MAT entry is
        /// deleted at identity management. An unknown Id is logged and returns quietly. A failed
        /// MAT deletion is logged and does not throw.
        /// </summary>
        public void DeregisterGeraet(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            if (tuercontrollerId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }
            if (apModel == null || apModel.RefIdMandant == Guid.Empty)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            string refTokenMAT;
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.FirstOrDefault(g => g.ID == tuercontrollerId
                                                                    && g.S_REFID_MANDANT == apModel.RefIdMandant);
                if (tuercontroller == null)
                {
                    _Log.Error($"TuerController ID {tuercontrollerId} not found in TAB_TUERCONTROLLER for mandant {apModel.RefIdMandant}");
                    return;
                }

                // Read before the row is cleared, because the value is needed for the
                // identity-management call after the commit.
                refTokenMAT = tuercontroller.REFTOKEN_MAT;
                tuercontroller.REFTOKEN_MAT = null;
                tuercontroller.EXTERNALTOKEN = null;
                tuercontroller.HOST = null;
                tuercontroller.LAST_CONNECTION = null;

                dbContext.UpdateLastChangeAndModifier(tuercontroller);

                dbContext.SaveChanges();
            }

            // MAT-Datensatz am IDM löschen

            try
            {
                // Only attempted after the database change is committed, and only when a MAT token
                // existed.
                if (!string.IsNullOrWhiteSpace(refTokenMAT))
                {
                    _IdentityManagementClientService.DeleteMAT(refTokenMAT, apModel.JWTToken);
                }
            }
            catch (Exception ex)
            {
                _Log.Error("Fehler beim Löschen des MAT-Datensatzes", ex);
            }
        }

        /// <summary>
        /// Looks up a controller by token within the caller's tenant. Unlike Get, it does not set
        /// IsInUse and has no fallback to the constant DORDALIX entry. An unknown token is logged
        /// as a warning and returns null.
        /// </summary>
        public TuercontrollerModel GetbyToken(string tuercontrollerToken, AuthPrincipalModel apModel)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.Where(t => t.TUERCONTROLLERTOKEN == tuercontrollerToken
                                                                    && t.S_REFID_MANDANT == apModel.RefIdMandant)
                                                                 .FirstOrDefault();
                if (tuercontroller == null)
                {
                    _Log.Warn("Tuercontroller mit Token " + tuercontrollerToken + " nicht gefunden");
                    return null;
                }

                return _Mapper.Map<TuercontrollerModel>(tuercontroller);
            }
        }

        /// <summary>
        /// Records the host and last connection time reported for a device. The audit update runs
        /// only when one of the two values actually changed. An unknown Id is logged as a warning
        /// and ignored.
        /// </summary>
        public void UpdateGeraetestatus(Guid tuercontrollerId, string Host, DateTime LastConnection, AuthPrincipalModel apModel)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.Where(z => z.ID == tuercontrollerId
                                                                    && z.S_REFID_MANDANT == apModel.RefIdMandant)
                                                                    .FirstOrDefault();
                if (tuercontroller == null)
                {
                    _Log.Warn($"Gerät mit Id {tuercontrollerId} nicht gefunden");
                    return;
                }

                tuercontroller.HOST = Host;
                tuercontroller.LAST_CONNECTION = LastConnection;

                // When both values are unchanged, HasChanges is false and the entity keeps its
                // previous audit values.
                if (dbContext.ChangeTracker.HasChanges())
                {
                    dbContext.UpdateLastChangeAndModifier(tuercontroller);
                }

                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Sends a password-reset message to the device through the DataHub. The send's true or
        /// false result is dropped, so the caller gets no indication of failure. A null principal
        /// throws ArgumentNullException.
        /// </summary>
        public void ResetGeraetePassword(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                throw new ArgumentNullException(nameof(apModel));
            }

            _Log.Warn($"Sende Passwort-Reset an Gerät mit Id {tuercontrollerId} ...");
            SendPasswordResetToDataHub(tuercontrollerId, apModel);
        }

        /// <summary>
        /// Same addressing steps as the profile sync: controller, MAT token, identity token and
        /// DataHub list, each returning false when missing. The DORDALIX category gets no special
        /// handling here. The message carries the identity-management service URL and the caller's
        /// JWT.
        /// </summary>
        private bool SendPasswordResetToDataHub(Guid tuercontrollerId, AuthPrincipalModel apModel)
        {
            if (tuercontrollerId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(tuercontrollerId));
            }
            if (apModel == null || apModel.RefIdMandant == Guid.Empty)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            _Log.Debug($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' wird gesendet ...");

            TuercontrollerModel tuercontrollerModel = Get(tuercontrollerId, apModel);
            if (tuercontrollerModel == null)
            {
                _Log.Error($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_SendResetPwd_DataNotFound}");
                return false;
            }

            if (string.IsNullOrWhiteSpace(tuercontrollerModel.RefTokenMat))
            {
                _Log.Error($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_SendResetPwd_MATNotFound}");
                return false;
            }

            string toIdentityToken;
            if (!string.IsNullOrEmpty(tuercontrollerModel.ExternalToken))
            {
                toIdentityToken = tuercontrollerModel.ExternalToken;
            }
            else
            {
                toIdentityToken = _IdentityManagementClientService.GetDeviceIdentityTokenByMAT(tuercontrollerModel.RefTokenMat, includeNotActiveDeviceIdentities: false);
                if (string.IsNullOrWhiteSpace(toIdentityToken))
                {
                    _Log.Error($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_SendResetPwd_ExternalTokenNotFound}");
                    return false;
                }
            }

            IdmServiceModel[] dataHubServiceModels = _IdentityManagementClientService.GetDataHubServicesForMandantToken(apModel.MandantToken);
            if (dataHubServiceModels == null || dataHubServiceModels.Length == 0)
            {
                _Log.Warn($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_SendResetPwd_NoIdmDataHubsNotfound}");
                return false;
            }

            // The URL comes from a static resolver, not from the tenant, so every reset message
            // points to the same identity-management service connection.
            string identityManagementServiceUrl = IdentityManagementUrlResolverClientService.IdentityManagementServiceConnection.ToString();

            PasswordResetMessageModel passwordResetMessageModel = PasswordResetMessageModel.CreateModel(identityManagementServiceUrl, apModel.JWTToken);
            if (passwordResetMessageModel == null)
            {
                _Log.Warn($"SendPasswordResetToDataHub TuercontrollerId='{tuercontrollerId}' {ServiceText._ErrorMsg_Tuercontroller_SendResetPwd_CreateResetModel}. Name='{tuercontrollerModel.Name}'");
                return false;
            }

            return SendToDataHub(passwordResetMessageModel, dataHubServiceModels, toIdentityToken, tuercontrollerModel, apModel);
        }

        /// <summary>
        /// Serialises the model to JSON and sends it as one message, typed by the model's runtime
        /// class name, to the listed DataHubs in order. It stops at the first hub that accepts and
        /// returns true. Exceptions from a hub are logged and the next hub is tried. An empty list,
        /// or all hubs failing, returns false. Null or blank arguments throw ArgumentNullException.
        /// </summary>
        private bool SendToDataHub(object sendModel, IdmServiceModel[] idmServiceModels, string toIdentityToken, TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
        {
            if (sendModel == null)
            {
                throw new ArgumentNullException(nameof(sendModel));
            }
            if (idmServiceModels == null)
            {
                throw new ArgumentNullException(nameof(idmServiceModels));
            }
            if (string.IsNullOrWhiteSpace(toIdentityToken))
            {
                throw new ArgumentNullException(nameof(toIdentityToken));
            }
            if (tuercontrollerModel == null)
            {
                throw new ArgumentNullException(nameof(tuercontrollerModel));
            }
            if (apModel == null)
            {
                throw new ArgumentNullException(nameof(apModel));
            }

            string data = Newtonsoft.Json.JsonConvert.SerializeObject(sendModel);
            // The runtime class name is the message type, for example "PasswordResetMessageModel"
            // for a reset. Receivers and the signature comparison select messages by this name.
            string messageType = sendModel.GetType().Name;

            // The timestamp is set once here, so a retry on the next hub sends the same message
            // with the same time.
            List<DataHubSendMessagesDataModel> sendMessagesDataModels = new List<DataHubSendMessagesDataModel>() { new DataHubSendMessagesDataModel() { Data = data, Tag = null, TimeStamp = DateTimeOffset.Now } };

            foreach (IdmServiceModel idmServiceModel in idmServiceModels)
            {
                try
                {
                    _DataHubClientService.SendMessages(new Uri(idmServiceModel.ConnectionUrl), toIdentityToken, messageType, sendMessagesDataModels, apModel);
                    _Log.Info($"{messageType} SendToDatahub '{idmServiceModel.ConnectionUrl}' successful for TuercontrollerId='{tuercontrollerModel.Id}', Name='{tuercontrollerModel.Name}'.");
                    // Returning here means the message is delivered to only one hub, not to every
                    // hub in the list.
                    return true;
                }
                catch (Exception ex)
                {
                    _Log.Error($"Error send {messageType} to DataHub '{idmServiceModel.ConnectionUrl}'.", ex);
                    continue;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers the controller's MAT entry at identity management, created active, with a
        /// random GUID as its description and the controller's MAT token, category, external token
        /// and name. Add does not use the returned identity.
        /// </summary>
        private IdmDeviceIdentityModelV2 AddMAT(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
        {
            bool activate = true;
            string description = Guid.NewGuid().ToString();
            IdmDeviceIdentityModelV2 response = _IdentityManagementClientService.AddMAT(apModel.JWTToken, description, tuercontrollerModel.RefTokenMat, tuercontrollerModel.TypCategorie, tuercontrollerModel.ExternalToken, tuercontrollerModel.Name, activate);
            return response;
        }

        /// <summary>
        /// Deletes the MAT entry at identity management and never throws. A blank token does
        /// nothing, and a failing call is logged with the token.
        /// </summary>
        private void DeleteMAT(string refTokenMAT, AuthPrincipalModel apModel)
        {
            if (string.IsNullOrWhiteSpace(refTokenMAT))
            {
                return;
            }
            try
            {
                _IdentityManagementClientService.DeleteMAT(refTokenMAT, apModel.JWTToken);
            }
            catch (Exception ex)
            {
                _Log.Error($"Fehler beim Löschen des MAT-Datensatzes '{refTokenMAT}'", ex);
            }
        }
    }
}
