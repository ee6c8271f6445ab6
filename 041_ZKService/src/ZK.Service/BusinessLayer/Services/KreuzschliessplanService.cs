/*
 * Builds the Kreuzschliessplan data and the permission timelines for the caller's tenant, taken
 * from apModel.RefIdMandant. GetData first calls GetRowsAndCells, which asks the identity
 * management client for the persons returned for the caller's JWT, loads raw rows from a database
 * function, keeps only rows whose PersonToken matches one of those persons, and sets display names
 * from the tenant's pattern. GetData then attaches the entry-entity columns from a second database
 * function. Each query has a variant with and one without a Verwaltungsbereich id, chosen by
 * isOhneVerwaltungsbereich, and each method opens and disposes its own database context.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using IdentityManagement.Service.NSwag;
using log4net;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.BusinessLayer.Helper;
using DBC = ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class KreuzschliessplanService : IKreuzschliessplanService
    {
        #region Constructor

        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper _Mapper;
        private readonly IIdentityManagementClientService _IDMClient;

        /// <summary>
        /// All three dependencies are required; a null one fails at construction instead of at the
        /// first query.
        /// </summary>
        public KreuzschliessplanService(IDBContextFactory dbContextFactory, IMapper mapper, IIdentityManagementClientService idmClient)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _IDMClient = idmClient ?? throw new ArgumentNullException(nameof(idmClient));
        }
        #endregion Constructor

        #region IKreuzschliessplanService
        public KreuzschliessplanDataModel GetData(Guid refIdVerwaltungsbereich, AuthPrincipalModel apModel,bool isOhneVerwaltungsbereich = false)
        {
            // An empty Guid counts as a missing Verwaltungsbereich, but only when the caller did
            // not ask for the variant without one. With isOhneVerwaltungsbereich true, the id is
            // not checked and not passed on.
            if ( !isOhneVerwaltungsbereich && refIdVerwaltungsbereich == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdVerwaltungsbereich));

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Rows and cells come from one database context and the columns from a second one, so
            // the two reads are not done in a single context.
            var data = GetRowsAndCells(refIdVerwaltungsbereich, apModel, isOhneVerwaltungsbereich);
            data.EntryEntityColumns = GetEntryEntityColumns(refIdVerwaltungsbereich, apModel, isOhneVerwaltungsbereich);
            return data;
        }

        private KreuzschliessplanEntryEntityColumnModel[] GetEntryEntityColumns(Guid refIdVerwaltungsbereich, AuthPrincipalModel apModel, bool isOhneVerwaltungsbereich = false)
        {
            if (!isOhneVerwaltungsbereich && refIdVerwaltungsbereich == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdVerwaltungsbereich));

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Exactly one branch assigns this, so null is never returned unless the mapper
                // itself returns null.
                KreuzschliessplanEntryEntityColumnModel[] entryEntityColumn = null;
                if (isOhneVerwaltungsbereich)
                {
                    var data = dbContext.FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH(apModel.RefIdMandant).ToArray();
                    entryEntityColumn = _Mapper.Map<KreuzschliessplanEntryEntityColumnModel[]>(data);
                }
                else
                {
                    var data = dbContext.FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH(apModel.RefIdMandant, refIdVerwaltungsbereich).ToArray();
                    entryEntityColumn = _Mapper.Map<KreuzschliessplanEntryEntityColumnModel[]>(data);
                }
                return entryEntityColumn;
            }
        }

        public ZeitlinieModel[] GetBerechtigungDetails(Guid refIdEntryEntity, Guid refIdPerson, bool isEinganggruppe, AuthPrincipalModel apModel)
        {
            // Both ids must be set. isEinganggruppe is not checked here; it is passed straight to
            // the database function, together with the tenant id.
            if (refIdEntryEntity == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdEntryEntity));
            if (refIdPerson == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdPerson));

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var data = dbContext.FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS(apModel.RefIdMandant, refIdPerson, refIdEntryEntity, isEinganggruppe).ToArray();
                var result = _Mapper.Map<ZeitlinieModel[]>(data);
                return result;
            }
        }
        #endregion IKreuzschliessplanService

        #region Private Methods
        private KreuzschliessplanDataModel GetRowsAndCells(Guid refIdVerwaltungsbereich, AuthPrincipalModel apModel, bool isOhneVerwaltungsbereich = false)
        {
            if (!isOhneVerwaltungsbereich && refIdVerwaltungsbereich == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdVerwaltungsbereich));

            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Both arrays start empty but are always replaced by the branch below; the cell array
            // is filled through the out parameter.
            KreuzschliessplanCellModel[] kreuzschliessplanCellModels = new KreuzschliessplanCellModel[0];
            KreuzschliessplanPersonRowModel[] kreuzschliessplanPersonRowModels = new KreuzschliessplanPersonRowModel[0];
            // The identity call runs before the database context is opened and uses the caller's
            // JWT. Its result decides which database rows survive the join in the helper methods.
            var idmPersonModels = _IDMClient.GetActualPersonByUser(apModel.JWTClaimAuthToken);

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The tenant record is needed for its PERSONDISPLAYPATTERN. A tenant id with no
                // matching row fails the whole request instead of returning an empty plan.
                var mandant = dbContext.TAB_MANDANT.FirstOrDefault(m => m.ID == apModel.RefIdMandant);
                if (mandant == null)
                    throw new Exception("MandantId not found");

                if (isOhneVerwaltungsbereich)
                {
                    kreuzschliessplanPersonRowModels = GetRowsAndCellsOhneVerwaltungsbereich(dbContext, apModel, idmPersonModels, out kreuzschliessplanCellModels);
                }
                else
                {
                    kreuzschliessplanPersonRowModels = GetRowsAndCellsMitVerwaltungsbereich(dbContext, apModel, refIdVerwaltungsbereich, idmPersonModels, out kreuzschliessplanCellModels);
                }

                // Display names are built after deduplication, so each distinct row is formatted
                // once, with the tenant's pattern and the row's name, personnel number, title and
                // salutation fields.
                foreach (var row in kreuzschliessplanPersonRowModels)
                    row.AnzeigeName = PersonHelper.BuildAnzeigeName(mandant.PERSONDISPLAYPATTERN, row.Nachname, row.Vorname, row.PersonalNummer, row.Titel, row.Anrede);

            }

            var data = new KreuzschliessplanDataModel()
            {
                Cells = kreuzschliessplanCellModels,
                PersonRows = kreuzschliessplanPersonRowModels,
            };

            return data;
        }

        /// <summary>
        /// Returns the deduplicated person rows and, through the out parameter, one cell per joined
        /// database row. The body matches the Verwaltungsbereich variant below except for the
        /// database function it calls.
        /// </summary>
        private KreuzschliessplanPersonRowModel[] GetRowsAndCellsOhneVerwaltungsbereich(DBC.ZKDBEntities dbContext, AuthPrincipalModel apModel, IdmPersonModel[] idmPersonModels, out KreuzschliessplanCellModel[] kreuzschliessplanCellModels)
        {
            var data = dbContext.FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH(apModel.RefIdMandant);

            var rows = data.ToArray();

            // Inner join on PersonToken: database rows whose token matches no identity person are
            // dropped, and a row whose token matches two identity entries appears twice, because
            // Join yields one result per match.
            var zkmPersons = rows
             .Join(
                 idmPersonModels,
                 zkmPerson => zkmPerson.PersonToken,
                 idmPerson => idmPerson.PersonToken,
                 (zkmPerson, idmPerson) => zkmPerson)
             .ToArray();

            // Cells are not deduplicated. Example: joined rows A/door1, A/door2 and B/door1 give
            // three cells.
            kreuzschliessplanCellModels = zkmPersons
                .Select(s => _Mapper.Map<KreuzschliessplanCellModel>(s))
                .ToArray();

            // Distinct keeps the first row of each group that the comparer treats as equal, in
            // order. With the example above, if the comparer equates the two rows for A, the
            // result holds two person rows, A then B.
            var kreuzschliessplanPersonRowModels = zkmPersons
                .Select(s => _Mapper.Map<KreuzschliessplanPersonRowModel>(s))
                .Distinct(new KreuzschliessplanPersonRowModelComparer())
                .ToArray();

            return kreuzschliessplanPersonRowModels;
        }

        /// <summary>
        /// Same steps as the variant without a Verwaltungsbereich, but the rows come from the
        /// database function that also takes refIdVerwaltungsbereich, so the result depends on that
        /// area as well as on the tenant.
        /// </summary>
        private KreuzschliessplanPersonRowModel[] GetRowsAndCellsMitVerwaltungsbereich(DBC.ZKDBEntities dbContext, AuthPrincipalModel apModel, Guid refIdVerwaltungsbereich, IdmPersonModel[] idmPersonModels, out KreuzschliessplanCellModel[] kreuzschliessplanCellModels)
        {
            var data = dbContext.FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH(apModel.RefIdMandant, refIdVerwaltungsbereich);

            var rows = data.ToArray();

            var zkmPersons = rows
             .Join(
                 idmPersonModels,
                 zkmPerson => zkmPerson.PersonToken,
                 idmPerson => idmPerson.PersonToken,
                 (zkmPerson, idmPerson) => zkmPerson)
             .ToArray();

            kreuzschliessplanCellModels = zkmPersons
                .Select(s => _Mapper.Map<KreuzschliessplanCellModel>(s))
                .ToArray();

            var kreuzschliessplanPersonRowModels = zkmPersons
                .Select(s => _Mapper.Map<KreuzschliessplanPersonRowModel>(s))
                .Distinct(new KreuzschliessplanPersonRowModelComparer())
                .ToArray();

            return kreuzschliessplanPersonRowModels;
        }
        #endregion Private Methods

        #region Properties        
        /// <summary>
        /// Shared by all instances; every failed authentication check in this class writes its
        /// error here before it throws.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(MandantService));
        #endregion Properties
    }
}
