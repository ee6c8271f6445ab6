/*
 * Reads, lists, deletes and inserts access events stored in TAB_EREIGNIS. Get, GetAll, Delete and
 * Add are scoped to the mandant of the calling principal, while the data-hub import resolves a
 * mandant per record and the raw-status lookup works by service token. Single reads fill in the
 * mapped model by asking the entrance, door-controller and presence-area services one reference at
 * a time, while GetAll loads those three lists once and joins them in memory. Inserts go through
 * stored procedures that report success as a boolean row rather than through entity tracking. Each
 * database call opens its own context from the factory and disposes it before returning.
 */
using System;
using System.Linq;
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts.Enums;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts.Services;
using log4net;
using Newtonsoft.Json;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class EreignisService : IEreignisService
    {

        #region Fields

        private readonly IMapper _Mapper;
        private readonly IDBContextFactory _DBContextFactory;
        /// <summary>
        /// Collaborators used to resolve display names: Get calls them once per reference, while
        /// GetAll calls their GetAll once per request.
        /// </summary>
        private readonly IEingangService _EingangService;
        private readonly ITuercontrollerService _TuercontrollerService;
        private readonly IAnwesenheitsbereichService _AnwesenheitsbereichService;
        /// <summary>
        /// One logger shared by all instances, created when the type is first used.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(EreignisService));

        #endregion Fields

        #region Constructors

        /// <summary>
        /// All five dependencies are required, and a null argument throws at construction, so later
        /// methods use the fields without further checks.
        /// </summary>
        public EreignisService(IMapper mapper
                             , IDBContextFactory dbContextFactory
                             , IEingangService eingangService
                             , ITuercontrollerService tuercontrollerService
                             , IAnwesenheitsbereichService anwesenheitsbereichService)
        {
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
            _TuercontrollerService = tuercontrollerService ?? throw new ArgumentNullException(nameof(tuercontrollerService));
            _AnwesenheitsbereichService = anwesenheitsbereichService ?? throw new ArgumentNullException(nameof(anwesenheitsbereichService));
        }

        #endregion Constructors

        #region Methods

        public EreignisModel Get(Guid ereignisId
                               , AuthPrincipalModel apModel)
        {
            // An empty id is rejected first, as ArgumentNullException, before any principal or
            // database check.
            if (Guid.Empty == ereignisId)
            {
                throw new ArgumentNullException(nameof(ereignisId));
            }

            // Without a mandant on the principal nothing is read; the failure is logged and raised
            // as a plain Exception carrying the shared message text.
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Filtering on both id and mandant means an event of another mandant gives the
                // same null result as a missing one.
                TAB_EREIGNIS tabEreignis = dbContext.TAB_EREIGNIS.Where(ds => ds.ID == ereignisId
                                                                           && ds.S_REFID_MANDANT  == apModel.RefIdMandant).FirstOrDefault();

                EreignisModel ereignisModel = _Mapper.Map<EreignisModel>(tabEreignis);

                // A missing row ends here with null, before any of the name lookups run.
                if (ereignisModel is null)
                {
                    return null;
                }

                // Names are filled only as far as each link resolves: no entrance leaves both
                // entrance and controller names unset, and an entrance without a controller leaves
                // the controller fields as mapped.
                if (ereignisModel.RefIdEingang != null)
                {
                    EingangModel eingangModel = _EingangService.Get(ereignisModel.RefIdEingang.Value, apModel);
                    if (eingangModel != null)
                    {
                        ereignisModel.RefNameEingang = eingangModel.Name;
                        if (eingangModel.RefIdTuercontroller != null)
                        {
                            TuercontrollerModel tuercontrollerModel = _TuercontrollerService.Get(eingangModel.RefIdTuercontroller.Value, apModel);
                            if (tuercontrollerModel != null)
                            {
                                // The controller id comes from the entrance's controller,
                                // overwriting whatever the mapper set from the event row.
                                ereignisModel.RefIdTuercontroller = tuercontrollerModel.Id;
                                ereignisModel.RefNameTuercontroller = tuercontrollerModel.Name;
                            }
                        }
                    }
                }

                // The presence-area name is resolved independently of the entrance chain and is
                // null when the id is null or unknown.
                ereignisModel.RefNameAnwesenheitsbereich = GetAnwesenheitsbereichName(ereignisModel.RefIdAnwesenheitsbereich, apModel);

                return ereignisModel;
            }
        }
        /// <summary>
        /// Returns events with Von &lt;= time &lt;= Bis, both bounds inclusive, optionally narrowed
        /// to given types, each given names from lookup lists loaded once.
        /// </summary>
        public EreignisModel[] GetAll(SelectedEreignisModel selectedEreignisModel
                                    , AuthPrincipalModel apModel)
        {
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The caller's filter object is changed in place: its MandantId is overwritten with
            // the principal's, so any mandant the caller supplied is ignored.
            selectedEreignisModel.MandantId = apModel.RefIdMandant;

            // The three lookup lists are fetched before the context opens and reused for every
            // event, so enrichment costs three service calls whatever the result size.
            EingangModel[] eingangModels = _EingangService.GetAll(apModel);
            TuercontrollerModel[] tuercontrollerModels = _TuercontrollerService.GetAll(apModel, true);
            AnwesenheitsbereichModel[] anwesenheitsbereichModels = _AnwesenheitsbereichService.GetAll(apModel);

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                IQueryable<TAB_EREIGNIS> qry = dbContext.TAB_EREIGNIS.Where(ds => ds.S_REFID_MANDANT == selectedEreignisModel.MandantId
                                                                               && ds.EREIGNIS_DATETIME >= selectedEreignisModel.Von
                                                                               && ds.EREIGNIS_DATETIME <= selectedEreignisModel.Bis);

                // A null type list applies no type filter; an empty list matches no events,
                // because Contains is false for every row.
                if (selectedEreignisModel.EreignisTypes != null)
                {
                    qry = qry.Where(c => selectedEreignisModel.EreignisTypes.Contains((EreignisTypeEnum)c.EREIGNIS_TYPE));
                }

                // ToArray runs the query once; the loop below works only on mapped objects and
                // issues no further database reads.
                EreignisModel[] ereignisModels = _Mapper.Map<EreignisModel[]>(qry.ToArray());
                foreach (EreignisModel ereignisModel in ereignisModels)
                {
                    if (ereignisModel.RefIdEingang != null)
                    {
                        EingangModel eingangModel = eingangModels.FirstOrDefault(e => e.Id == ereignisModel.RefIdEingang.Value);
                        if (eingangModel != null)
                        {
                            ereignisModel.RefNameEingang = eingangModel.Name;
                            // The controller is found through the entrance's controller id, not
                            // the event row; if no controller in the list has that id, the
                            // controller fields stay as mapped.
                            TuercontrollerModel tuercontrollerModel = tuercontrollerModels.FirstOrDefault(t => t.Id == eingangModel.RefIdTuercontroller);
                            if (tuercontrollerModel != null)
                            {
                                ereignisModel.RefIdTuercontroller = tuercontrollerModel.Id;
                                ereignisModel.RefNameTuercontroller = tuercontrollerModel.Name;
                            }
                        }
                    }

                    ereignisModel.RefNameAnwesenheitsbereich = GetAnwesenheitsbereichName(ereignisModel.RefIdAnwesenheitsbereich, anwesenheitsbereichModels);

                }

                return ereignisModels;
            }
        }

        /// <summary>
        /// Removes every event of the principal's mandant whose time is at or before the cutoff, so
        /// an event exactly at ereignisseAelterAls is deleted too.
        /// </summary>
        public void Delete(DateTime ereignisseAelterAls
                     , AuthPrincipalModel apModel)
        {
            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                IQueryable<TAB_EREIGNIS> qry = dbContext.TAB_EREIGNIS.Where(e => e.EREIGNIS_DATETIME <= ereignisseAelterAls &&
                                                                                 e.S_REFID_MANDANT == apModel.RefIdMandant);
                // RemoveRange enumerates the query, loading the matching rows into the context,
                // and SaveChanges then deletes them; with no match nothing is removed.
                dbContext.TAB_EREIGNIS.RemoveRange(qry);
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Looks up how far the feed identified by a service token has been imported; no mandant
        /// check applies, and null means the token has no status row.
        /// </summary>
        public EreignisRawStatusModel GetEreignisRawStatus(string serviceToken)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_EREIGNIS_RAW_STATUS tabEreignisRawStatus = dbContext.TAB_EREIGNIS_RAW_STATUS.Where(e => e.SERVICETOKEN == serviceToken)
                                                                                                .FirstOrDefault();
                if (tabEreignisRawStatus is null)
                {
                    return null;
                }

                // SpecifyKind only relabels the stored value as UTC without shifting it: a stored
                // 10:00 stays 10:00, now with Kind Utc.
                return new EreignisRawStatusModel()
                {
                    LastSendendDateTime = DateTime.SpecifyKind(tabEreignisRawStatus.MAX_SENDED_DATETIME, DateTimeKind.Utc),
                    ServiceToken = tabEreignisRawStatus.SERVICETOKEN,
                };
            }
        }

        /// <summary>
        /// Imports data-hub records in send order and returns how many were inserted; records are
        /// handled one by one, so a failing record is counted and logged without stopping the rest.
        /// </summary>
        public int ImportEventsFromDataHub(string serviceToken
                                          , DataHub.Service.NSwag.DataModel[] data)
        {
            if (string.IsNullOrEmpty(serviceToken))
            {
                throw new ArgumentNullException(nameof(serviceToken));
            }

            int errors = 0;
            int counter = 0;

            _Log.DebugFormat($"Events insgesamt: {data.Length}");
            // Sorting by Sended ascending makes older records reach the stored procedure first.
            data = data.OrderBy(o => o.Sended).ToArray();

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                foreach (DataHub.Service.NSwag.DataModel o in data)
                {
                    // Records of another type, or with an unknown mandant token, are skipped with
                    // an error log but counted neither as success nor as error, so Gesamt can
                    // exceed Erfolgreich plus Fehler: 5 records with one foreign type, one unknown
                    // mandant, two inserts and one failed insert log Erfolgreich=2 Fehler=1
                    // Gesamt=5.
                    if (o.Type != "TCEreignisModel")
                    {
                        _Log.Error("DataModel with Type " + o.Type + " sent to ZK");
                        continue;
                    }

                    var mandantToken = o.MandantToken;
                    // The mandant is looked up by token once per record, in the same context that
                    // the inserts use.
                    TAB_MANDANT mandant = dbContext.TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == mandantToken);
                    if (mandant is null)
                    {
                        _Log.Error("Cant find mandant token " + mandantToken + " in TAB_MANDANT");
                        continue;
                    }

                    try
                    {
                        // Both JSON deserialization and the stored procedure run inside the try,
                        // so malformed payloads and database exceptions end in the same error
                        // count.
                        TCEreignisModel tcEreignis = JsonConvert.DeserializeObject<TCEreignisModel>(o.Data);
                        var timestamp = TCEreignisModelService.ParseEreigniszeit(tcEreignis, false).DateTime;

                        // An empty identity token is passed to the procedure as null.
                        var differentIdentityToken = string.IsNullOrEmpty(o.IdentityToken) ? null : o.IdentityToken;

                        // The first value of the procedure's result decides success; false is
                        // logged and counted as an error rather than thrown.
                        bool sucess = dbContext.SP_BL_INSERT_TAB_EREIGNIS_FROM_DATAHUB(timestamp
                                                                                       , tcEreignis.EreignisLogTyp
                                                                                       , tcEreignis.PersonToken
                                                                                       , tcEreignis.RefEingangToken
                                                                                       , differentIdentityToken
                                                                                       , tcEreignis.IdentMediumKey
                                                                                       , serviceToken
                                                                                       , o.Id.ToString()
                                                                                       , mandant.ID
                                                                                       , o.Sended.DateTime)
                                                      .FirstOrDefault()
                                                      .Value;
                        if (sucess)
                        {
                            counter++;
                        }
                        else
                        {
                            _Log.Error(
                                $"failed to insert TCEreignisModel (DataStoreID: {o.Id}, ServiceToken: {serviceToken}) into TAB_EREIGNIS");
                            errors++;
                        }
                    }
                    catch (Exception e)
                    {
                        _Log.Error(
                            $"failed to insert TCEreignisModel (DataStoreID: {o.Id}, ServiceToken: {serviceToken}) into TAB_EREIGNIS: {e}");
                        errors++;
                    }
                }
            }
            _Log.Debug($"ImportEventsFromDataHub: Erfolgreich={counter} Fehler={errors} Gesamt={data.Length}");

            // Only successful inserts are returned; errors and skipped records show up only in the
            // log.
            return counter;
        }

        /// <summary>
        /// Inserts one supplied event through a stored procedure and returns its boolean outcome; a
        /// false result is logged, not thrown.
        /// </summary>
        public bool Add(EreignisModel ereignisModel
                     , AuthPrincipalModel apModel)
        {
            if (ereignisModel == null)
            {
                throw new ArgumentNullException(nameof(ereignisModel));
            }

            if (apModel?.RefIdMandant == null)
            {
                _Log.Error("User nicht Authentifiziert");
                // Unlike the read and delete methods, a missing mandant raises
                // UnauthorizedAccessException here.
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The principal's mandant overwrites whatever the model carried, so the caller's model
            // object is modified and the row is stored under the caller's mandant.
            ereignisModel.RefIdMandant = apModel.RefIdMandant;

            // This insert path always sends a null identity token to the procedure.
            string differentIdentityToken = null;

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                bool sucess = dbContext.SP_BL_INSERT_TAB_EREIGNIS(ereignisModel.EreignisDatetime
                                                               , (int)ereignisModel.EreignisType
                                                               , ereignisModel.RefIdPerson
                                                               , ereignisModel.RefIdEingang
                                                               , differentIdentityToken
                                                               , ereignisModel.IdentmediumToken
                                                               , ereignisModel.RefTokenService
                                                               , ereignisModel.RefIdMandant
                                                               , ereignisModel.IsManual
                                                               , ereignisModel.RefIdAnwesenheitsbereich
                                                               , ereignisModel.Comment)
                                                  .FirstOrDefault().Value;

                if (!sucess)
                {
                    _Log.Error($"failed to add EreignisModel into TAB_EREIGNIS. Type={ereignisModel.EreignisType} PersonToken={ereignisModel.PersonToken} RefIdAnwesenheitsbereich={ereignisModel.RefIdAnwesenheitsbereich}");
                }

                return sucess;
            }
        }

        #endregion Methods

        #region Private Methods

        /// <summary>
        /// Per-call overload used by Get: asks the presence-area service for one id with the
        /// caller's principal, and returns null when the id is null or nothing is found.
        /// </summary>
        private string GetAnwesenheitsbereichName(Guid? refIdAnwesenheitsbereich
                                                , AuthPrincipalModel apModel)
        {
            if (refIdAnwesenheitsbereich is null)
            {
                return null;
            }

            AnwesenheitsbereichModel anwesenheitsbereichModel = _AnwesenheitsbereichService.Get(refIdAnwesenheitsbereich.Value, apModel);

            if (anwesenheitsbereichModel is null)
            {
                return null;
            }
            else
            {
                return anwesenheitsbereichModel.Name;
            }
        }

        /// <summary>
        /// In-memory overload used by GetAll: searches the preloaded array, so no service call
        /// happens per event; a null array throws, while a null or unmatched id returns null.
        /// </summary>
        private string GetAnwesenheitsbereichName(Guid? refIdAnwesenheitsbereich
                                                , AnwesenheitsbereichModel[] anwesenheitsbereichModels)
        {
            if (anwesenheitsbereichModels is null)
            {
                throw new ArgumentNullException(nameof(anwesenheitsbereichModels));
            }

            if (refIdAnwesenheitsbereich is null)
            {
                return null;
            }
                
            AnwesenheitsbereichModel anwesenheitsbereichModel = anwesenheitsbereichModels.FirstOrDefault(b => b.Id == refIdAnwesenheitsbereich.Value);
            if (anwesenheitsbereichModel is null)
            {
                return null;
            }
            else
            {
                return anwesenheitsbereichModel.Name;
            }
        }
        #endregion Private Methods
    }
}
