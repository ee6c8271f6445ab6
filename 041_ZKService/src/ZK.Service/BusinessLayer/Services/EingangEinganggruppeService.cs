/*
 * Manages the links between Eingang records and Einganggruppe records for the caller's Mandant. It
 * lists one group's links joined with Eingang data, adds new links, and removes links by id. Each
 * query here filters by the RefIdMandant of the AuthPrincipalModel, and each method opens and
 * disposes its own context from the factory. Before adding links, the service merges the requested
 * links with the group's stored ones and resolves each Eingang's Tuercontroller, rejecting a mix
 * of DORDALIX and TCK categories. After an add or remove has been saved, it marks device
 * synchronisation as required.
 */
namespace ZK.Service.BusinessLayer.Services
{
    using AutoMapper;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZK.Service.BusinessLayer.Interfaces;
    using ZK.Service.BusinessLayer.Interfaces.Enums;
    using ZK.Service.DBContext;
    using RENBETIX.Extensions.Authentication.Abstracts.Models;
    using Models = ZK.Service.BusinessLayer.Interfaces.Models;

    public class EingangEinganggruppeService : IEingangEinganggruppeService
    {
        #region constructors and destructors

        /// <summary>
        /// Each dependency is null-checked here, so the methods below can use the fields without
        /// further guards.
        /// </summary>
        public EingangEinganggruppeService(IDBContextFactory dbContextFactory, IMapper mapper,
            ITuercontrollerService tuercontrollerService, IGeraeteSyncService geraeteSyncService)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _TuercontrollerService = tuercontrollerService ?? throw new ArgumentNullException(nameof(tuercontrollerService));
            _GeraeteSyncService = geraeteSyncService ?? throw new ArgumentNullException(nameof(geraeteSyncService));
        }

        #endregion constructors and destructors

        #region methods

        public Models.EingangEinganggruppeModel[] GetAllForEinganggruppe(Guid einganggruppeId, AuthPrincipalModel apModel)
        {
            // An empty Guid is rejected with ArgumentNullException rather than matching nothing.
            if (einganggruppeId == Guid.Empty) { throw new ArgumentNullException(nameof(einganggruppeId)); }
            if (apModel is null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); } else { var _ = apModel.RefIdMandant; };

            using (var dbC = this._DBContextFactory.CreateDBContext())
            {
                var eingangEinganggruppeQuery = dbC.TAB_EINGANG_EINGANGGRUPPE;
                var eingangQuery = dbC.TAB_EINGANG;

                // This is an inner join, so a link whose REFID_EINGANG has no TAB_EINGANG row is
                // left out of the result. The Mandant filter is applied to the link row, and the
                // joined Eingang supplies the name and Tuercontroller id.
                var query = eingangEinganggruppeQuery.Join(eingangQuery, eingangEinganggruppe => eingangEinganggruppe.REFID_EINGANG, eingang => eingang.ID, (eingangEinganggruppe, eingang) => new { EINGANGGRUPPEEINGANG = eingangEinganggruppe, EINGANG = eingang })
                    .Where(q => q.EINGANGGRUPPEEINGANG.REFID_EINGANGGRUPPE == einganggruppeId && q.EINGANGGRUPPEEINGANG.S_REFID_MANDANT == apModel.RefIdMandant)
                    .Select(q => new Models.EingangEinganggruppeModel
                    {
                        Id = q.EINGANGGRUPPEEINGANG.ID,
                        RefIdEinganggruppe = q.EINGANGGRUPPEEINGANG.REFID_EINGANGGRUPPE,
                        RefIdEingang = q.EINGANGGRUPPEEINGANG.REFID_EINGANG,
                        RefNameEingang = q.EINGANG.NAME,
                        RefIdMandant = q.EINGANGGRUPPEEINGANG.S_REFID_MANDANT,
                        RefIdTuercontroller = q.EINGANG.REFID_TUERCONTROLLER,
                        Comment = q.EINGANGGRUPPEEINGANG.S_COMMENT,
                        LastChange = q.EINGANGGRUPPEEINGANG.S_LASTCHANGE,
                        LastModifier = q.EINGANGGRUPPEEINGANG.S_LASTMODIFIER
                    });

                // ToArray runs the query while the context is still open. Returning the deferred
                // query instead would leave it to run after the using block has disposed the
                // context. A group with no links gives an empty array.
                return query.ToArray();
            }
        }

        /// <inheritdoc/>
        public void AssignEingaenge(Models.EingangEinganggruppeModel[] eingangEinganggruppeModels, AuthPrincipalModel apModel)
        {
            // An empty array passes every step: the category check returns early, the loop adds
            // nothing and SaveChanges has nothing to write. The sync flag is still set afterwards.
            if (eingangEinganggruppeModels is null) { throw new ArgumentNullException(nameof(eingangEinganggruppeModels)); }
            if (apModel is null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); } else { var _ = apModel.RefIdMandant; };

            // check whether all eingaenge from eingangEinganggruppeModels are from the same tuercontroller typ category
            CheckForTuercontrollerTypCategorie(eingangEinganggruppeModels, apModel);

            using (var dbC = this._DBContextFactory.CreateDBContext())
            {
                foreach (var eingangEinganggruppeModel in eingangEinganggruppeModels)
                {
                    // A group/Eingang pair already stored for this Mandant is logged and skipped,
                    // so it is not added a second time.
                    if (dbC.TAB_EINGANG_EINGANGGRUPPE.Any(item => item.REFID_EINGANGGRUPPE == eingangEinganggruppeModel.RefIdEinganggruppe && item.REFID_EINGANG == eingangEinganggruppeModel.RefIdEingang && item.S_REFID_MANDANT == apModel.RefIdMandant))
                    {
                        _Log.Debug($"Einganggruppe {eingangEinganggruppeModel.RefIdEinganggruppe} Eingang {eingangEinganggruppeModel.RefIdEingang} already exists.");

                        continue;
                    }

                    // The Mandant comes from the principal, not from the model, so any
                    // RefIdMandant carried by the model is ignored.
                    var eingangEinganggruppeEntity = new TAB_EINGANG_EINGANGGRUPPE()
                    {
                        ID = Guid.NewGuid(),
                        REFID_EINGANGGRUPPE = eingangEinganggruppeModel.RefIdEinganggruppe,
                        REFID_EINGANG = eingangEinganggruppeModel.RefIdEingang,
                        S_REFID_MANDANT = apModel.RefIdMandant
                    };
                    dbC.UpdateLastChangeAndModifier(eingangEinganggruppeEntity);

                    dbC.TAB_EINGANG_EINGANGGRUPPE.Add(eingangEinganggruppeEntity);
                }

                // All new links are written by this single SaveChanges after the loop. A failed
                // category check has already thrown before this context was opened, so nothing is
                // written in that case.
                dbC.SaveChanges();
            }

            // This is reached only after SaveChanges returns, so an exception thrown earlier
            // leaves the sync flag untouched.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Only the first model's RefIdEinganggruppe is used to load stored links, so all models
        /// are expected to target that group. Example: the group already holds a DORDALIX Eingang
        /// and the request adds a TCK Eingang. The merged list then sets both flags and the check
        /// throws. Categories other than these two set neither flag. A missing Eingang or
        /// Tuercontroller throws instead.
        /// </summary>
        private void CheckForTuercontrollerTypCategorie(Models.EingangEinganggruppeModel[] eingangEinganggruppeModelsToAssign, AuthPrincipalModel apModel)
        {
            var checkForDordalix = false;
            var checkForTck = false;

            if (eingangEinganggruppeModelsToAssign.Count() <= 0) { return; } // there isn't any eingaenge to assign

            // Get eingaenge of Einganggruppe that will be replaced
            var einganggruppeModels = eingangEinganggruppeModelsToAssign.ToList();
            // FirstOrDefault cannot return null here because the list has at least one element
            // after the check above.
            var refIdEingangGruppe = einganggruppeModels.FirstOrDefault().RefIdEinganggruppe;

            using (var dbC = this._DBContextFactory.CreateDBContext())
            {
                // Load eingaenge of Einganggruppe that will be replaced
                var einganggruppeEingaenge = dbC.TAB_EINGANG_EINGANGGRUPPE.Where(w => w.REFID_EINGANGGRUPPE == refIdEingangGruppe && w.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();
                // Stored links are mapped to the model type so that they can be appended to the
                // same list as the requested ones.
                var einganggruppeEingaengeModels = _Mapper.Map<Models.EingangEinganggruppeModel[]>(einganggruppeEingaenge);

                // Merge that the eingaenge data with assigned eingaenge
                einganggruppeModels.AddRange(einganggruppeEingaengeModels);

                // Load eingang entities
                var eingaengeEntities = dbC.TAB_EINGANG.Where(w => w.S_REFID_MANDANT == apModel.RefIdMandant).ToList();
                // All Eingaenge and Tuercontrollers are loaded once before the loop, so each
                // lookup inside the loop runs in memory.
                var tuercontrollerModels = _TuercontrollerService.GetAll(apModel, true).ToList();

                // Extract TuercontrollerTypCategorie from the einganggruppe EingangEinganggruppeModels
                foreach (var eingangEinganggruppeModel in einganggruppeModels)
                {
                    // Get eingaenge entity
                    var eingangEntity = eingaengeEntities.FirstOrDefault(f => f.ID == eingangEinganggruppeModel.RefIdEingang && f.S_REFID_MANDANT == apModel.RefIdMandant) ?? throw new Exception($"eingangEntity Id {eingangEinganggruppeModel.RefIdEingang} not found.");

                    // Get tuercontroller entity
                    var tuercontrollerModel = tuercontrollerModels.FirstOrDefault(f => f.Id == eingangEntity.REFID_TUERCONTROLLER && f.RefIdMandant == apModel.RefIdMandant) ?? throw new Exception($"tuercontrollerEntity Id {eingangEntity.REFID_TUERCONTROLLER} not found.");

                    // The category is compared as the enum member's name string.
                    if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.DORDALIX.ToString()) { checkForDordalix = true; }
                    else if (tuercontrollerModel.TypCategorie == TuercontrollerCategoryTypeEnum.TCK.ToString()) { checkForTck = true; }

                    // The exception is thrown as soon as both categories have been seen, whatever
                    // their order in the list.
                    if (checkForDordalix && checkForTck) { throw new Exception(ServiceText._ErrorMsg_NurEingaengeVonGleicherTuercontrollerTypCategorieErlaubt); }
                }
            }
        }

        /// <inheritdoc/>
        public void RemoveEingaenge(Guid[] eingangEinganggruppeIds, AuthPrincipalModel apModel)
        {
            // Only a null array is rejected; an empty array saves nothing but still sets the sync
            // flag.
            if (eingangEinganggruppeIds is null) { throw new ArgumentNullException(nameof(eingangEinganggruppeIds)); }
            if (apModel is null) { _Log.Error("User nicht Authentifiziert"); throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant); } else { var _ = apModel.RefIdMandant; };

            using (var dbC = this._DBContextFactory.CreateDBContext())
            {
                foreach (var eingangEinganggruppeId in eingangEinganggruppeIds)
                {
                    // The Mandant condition makes a link that belongs to another Mandant look the
                    // same as a missing one.
                    var eingangEinganggruppeEntity = dbC.TAB_EINGANG_EINGANGGRUPPE.FirstOrDefault(pa => pa.ID == eingangEinganggruppeId && pa.S_REFID_MANDANT == apModel.RefIdMandant);
                    if (eingangEinganggruppeEntity is null)
                    {
                        // Unknown ids are logged at Info level and skipped, so the remaining
                        // removals still go ahead.
                        _Log.Info($"eingangEinganggruppeEntity Id {eingangEinganggruppeId} not found.");
                        continue;
                    }

                    dbC.TAB_EINGANG_EINGANGGRUPPE.Remove(eingangEinganggruppeEntity);
                }

                // All removals are committed together by this one SaveChanges.
                dbC.SaveChanges();
            }

            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        #endregion methods

        #region fields

        /// <summary>
        /// The logger is static and is shared by all instances of the service.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(EingangEinganggruppeService));
        private readonly IGeraeteSyncService _GeraeteSyncService;
        private IDBContextFactory _DBContextFactory;
        private IMapper _Mapper;
        private ITuercontrollerService _TuercontrollerService;
        #endregion fields
    }
}
