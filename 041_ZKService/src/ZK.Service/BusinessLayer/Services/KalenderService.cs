/*
 * Stores calendars and their calendar days in TAB_KALENDER and TAB_KALENDER_TAG, scoped to the
 * Mandant taken from the caller's AuthPrincipalModel, and opens a new database context from the
 * factory for each operation. Calendar-day reads inner-join TAB_SONDERTAG and TAB_KALENDER, so a
 * day is returned together with its Sondertag name, symbol and colours and its calendar name.
 * Writes save first and then re-read the row through Get or GetKalenderTag, so callers receive the
 * joined, mapped view rather than the object they passed in. Adding, editing or deleting a single
 * calendar day raises the device-sync flag. Holiday generation fetches dates from the
 * identity-management client and feeds them through the same add path, but with duplicate dates
 * skipped instead of thrown. Setting a calendar as standard clears the flag on every other
 * calendar of the same Mandant through repeated Edit calls.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using IdentityManagement.Service.NSwag;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZK.Service.BusinessLayer.Services
{
    /// <summary>
    /// Kalender-Service, ist der Provider für die Datenverwaltung von <see cref="KalendertagModel"/>.
    /// </summary>
    public class KalenderService : IKalenderService
    {
        /// <summary>The logger...</summary>
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(Services.KalenderService));

        /// <summary>Interne Variablenablage</summary>
        private IDBContextFactory _DBContextFactory = null; // internal field
        /// <summary>
        /// Maps between the model classes and the TAB_KALENDER / TAB_KALENDER_TAG entities, in both
        /// directions.
        /// </summary>
        private IMapper _Mapper = null; // internal field
        /// <summary>
        /// Used only by GenerateHolidays to obtain the holiday list for a year.
        /// </summary>
        private IIdentityManagementClientService _IDMClient = null; // internal field
        /// <summary>
        /// Used only by GenerateHolidays to find, or create, the Sondertag of type Feiertag that
        /// generated days point to.
        /// </summary>
        private ISondertagService _SondertagService = null; // internal field
        /// <summary>
        /// Told that a sync is required after every calendar-day add, edit or single delete; the
        /// calendar-level methods do not call it.
        /// </summary>
        private readonly IGeraeteSyncService _GeraeteSyncService; // internal field

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Services.KalenderService"/>-Klasse.
        /// </summary>
        public KalenderService(IDBContextFactory dbContextFactory, IMapper mapper, IIdentityManagementClientService idmClient, ISondertagService sondertagService, IGeraeteSyncService gerateSyncService)
        {
            // Every dependency is mandatory; a null argument fails construction immediately
            // instead of failing later inside a database call.
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _SondertagService = sondertagService ?? throw new ArgumentNullException(nameof(sondertagService));
            _IDMClient = idmClient ?? throw new ArgumentNullException(nameof(idmClient));
            _GeraeteSyncService = gerateSyncService ?? throw new ArgumentNullException(nameof(gerateSyncService));
        }

        /// <summary>
        /// Fügt ein neues Kalendertag der Datenablage hinzu.
        /// </summary>
        /// <param name="kalenderTagModel">Kalendertag</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das neu angelegte Model.</returns>
        public KalendertagModel AddKalenderTag(KalendertagModel kalenderTagModel, AuthPrincipalModel apModel)
        {
            // The public add passes true, so a duplicate date throws; GenerateHolidays uses the
            // same helper with false to skip duplicates quietly.
            return AddKalenderTagModel(kalenderTagModel, true, apModel);
        }

        /// <summary>
        /// Shared add path for calendar days: it stamps the Mandant, rejects or skips duplicate
        /// dates, inserts the row under a new Guid, flags sync and returns the row re-read with its
        /// joined Sondertag and calendar data.
        /// </summary>
        private KalendertagModel AddKalenderTagModel(KalendertagModel kalenderTagModel, bool throwExceptionOnDateExists, AuthPrincipalModel apModel)
        {
            if (kalenderTagModel == null) throw new ArgumentNullException(nameof(kalenderTagModel));

            // The Mandant is always overwritten from the principal, so any RefIdMandant the caller
            // put on the model is ignored.
            if (apModel != null)
            {
                kalenderTagModel.RefIdMandant = apModel.RefIdMandant;
            }
            else
            {
                // Every public entry point repeats this check: without a principal there is no
                // Mandant to scope by, so the call is logged and aborted.
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Duplicates are judged per calendar and Mandant by exact DateTime equality, so
            // 2024-12-25 00:00 and 2024-12-25 08:00 count as different days.
            if (ExistsKalendertagDatum(kalenderTagModel.Datum, kalenderTagModel.RefIdKalender, apModel))
            {
                // The date is formatted as yyyy-MM-dd, e.g. a duplicate on 25 December 2024
                // appends '2024-12-25' to the message.
                var errorMsg = ServiceText._ErrorMsg_Kalendertag_Add_DatumExistiertBereits + " '" + kalenderTagModel.Datum.ToString("yyyy-MM-dd") + "'";
                // In the non-throwing mode the duplicate is only logged and null is returned, so
                // callers in that mode must tolerate null.
                if (throwExceptionOnDateExists) throw new Exception(errorMsg);
                _Log.Error(errorMsg);
                return null;
            }

            // The Id is generated here rather than by the database so that the same value can be
            // used afterwards to re-read the row.
            var newId = Guid.NewGuid();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var mappedModel = _Mapper.Map<TAB_KALENDER_TAG>(kalenderTagModel);
                // Set after mapping so that any Id carried over from the model, for example from a
                // cloned day, is replaced.
                mappedModel.ID = newId;

                // Fills the last-change and modifier audit columns before the row is attached.
                dbContext.UpdateLastChangeAndModifier(mappedModel);

                dbContext.TAB_KALENDER_TAG.Add(mappedModel);
                dbContext.SaveChanges();
            }

            // Runs only after SaveChanges has succeeded, so a failed insert does not flag a sync.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);

            // The re-read uses inner joins; if RefIdSondertag or RefIdKalender does not match an
            // existing row, the insert still stands but this returns null.
            return GetKalenderTag(newId, apModel);
        }

        /// <summary>
        /// Löscht ein Kalendertag aus der Datenablage.
        /// </summary>
        /// <param name="kalenderTagId">Kalendertag-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        public void DeleteKalenderTag(Guid kalenderTagId, AuthPrincipalModel apModel)
        {
            // An empty Guid is rejected up front, since it can never identify a stored day.
            if (System.Guid.Empty == kalenderTagId) throw new ArgumentNullException(nameof(kalenderTagId));
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The private overload only marks the entity as deleted; this SaveChanges commits
                // the deletion.
                this.DeleteKalenderTag(dbContext, kalenderTagId, apModel);
                dbContext.SaveChanges();
            }

            // The sync flag is set even when no matching row existed and nothing was deleted.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);
        }

        /// <summary>
        /// Löscht ein Kalendertag aus der Datenablage.
        /// </summary>
        /// <param name="dbContext">Datenablage-Context.</param>
        /// <param name="kalenderTagId">Kalendertag-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        private void DeleteKalenderTag(ZKDBEntities dbContext, Guid kalenderTagId, AuthPrincipalModel apModel)
        {
            // The Mandant check lives in this private overload because Delete for a whole calendar
            // calls it directly with a shared context.
            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Matching on both Id and Mandant means an Id that belongs to another Mandant is
            // treated like a missing one.
            var model = dbContext.TAB_KALENDER_TAG.FirstOrDefault(ds => ds.ID == kalenderTagId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
            // A missing row is silently ignored, so deleting an unknown Id is not an error.
            if (model != null)
                dbContext.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        /// <summary>
        /// Ändert ein vorhandenes Kalendertag in der Datenablage.
        /// </summary>
        /// <param name="kalenderTagModel">Das Kalendertag-Model.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das geänderte Kalendertag-Model.</returns>
        public KalendertagModel EditKalenderTag(KalendertagModel kalenderTagModel, AuthPrincipalModel apModel)
        {
            // Edit follows the same sequence as add: stamp the Mandant, check for duplicates,
            // write, flag sync, re-read.
            if (kalenderTagModel == null) throw new ArgumentNullException(nameof(kalenderTagModel));

            if (apModel != null)
            {
                kalenderTagModel.RefIdMandant = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // The day's own Id is excluded, so saving a day without changing its date does not
            // count as a duplicate of itself.
            if (ExistsKalendertagDatum(kalenderTagModel.Datum, kalenderTagModel.RefIdKalender, apModel, kalenderTagModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Kalendertag_Edit_DatumExistiertBereits);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The lookup is scoped to the Mandant, so an Id from another Mandant ends in the
                // not-found branch below.
                var dbModel = dbContext.TAB_KALENDER_TAG.FirstOrDefault(ds => ds.ID == kalenderTagModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbModel == null)
                {
                    _Log.Error(string.Format("Edit Kalendertag-Id {0} not found", kalenderTagModel.Id));
                    // A missing row returns null without raising the sync flag.
                    return null;
                }
                // Only these five fields are copied; Id, Mandant and audit values are kept from
                // the stored row, and the audit values are refreshed next.
                dbModel.DATUM = kalenderTagModel.Datum;
                dbModel.NAME = kalenderTagModel.Name;
                dbModel.REFID_SONDERTAG = kalenderTagModel.RefIdSondertag;
                dbModel.REFID_KALENDER = kalenderTagModel.RefIdKalender;
                dbModel.S_COMMENT = kalenderTagModel.Comment;
                dbContext.UpdateLastChangeAndModifier(dbModel);
                dbContext.SaveChanges();
            }

            // Reached only after a successful save, because the not-found case has already
            // returned.
            _GeraeteSyncService.SetOrAddIsSyncRequired(true, apModel);

            // Returns the joined view, so Sondertag and calendar display fields reflect the new
            // references.
            return GetKalenderTag(kalenderTagModel.Id, apModel);
        }

        /// <summary>
        /// Gibt alle <see cref="KalendertagModel"/>s zurück.
        /// </summary>
        /// <param name="refIdKalender">Kalender Id.</param>
        /// <param name="year">Jahr.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Liste der <see cref="KalendertagModel"/>s.</returns>
        public KalendertagModel[] GetAllKalenderTageForYear(Guid refIdKalender, int year, AuthPrincipalModel apModel)
        {
            // An empty calendar Id is rejected; otherwise the query would simply match no rows.
            if (refIdKalender == Guid.Empty) throw new ArgumentNullException(nameof(refIdKalender));
            // DateTime.MinValue.Year is 1, so only years below 1 are rejected; years in the far
            // future are accepted and return an empty array.
            if (year < DateTime.MinValue.Year) throw new ArgumentOutOfRangeException(nameof(year));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            var result = new List<KalendertagModel>();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The first join attaches the Sondertag and the second adds the calendar name;
                // both are inner joins, so a day whose Sondertag or calendar row is missing does
                // not appear.
                var result1 = dbContext.TAB_KALENDER_TAG.Join(
                    dbContext.TAB_SONDERTAG,
                    kalendertag => kalendertag.REFID_SONDERTAG,
                    sondertag => sondertag.ID,
                    (kalendertag, sondertag) => new { KalenderTag = kalendertag, Sondertag = sondertag })
                    .Join(
                        dbContext.TAB_KALENDER,
                        tagSondertag => tagSondertag.KalenderTag.REFID_KALENDER,
                        kalender => kalender.ID,
                        (tagSondertag, kalender) => new { KalenderTag = tagSondertag, KalenderName = kalender.NAME })
                    .Where(both =>
                        both.KalenderTag.KalenderTag.S_REFID_MANDANT == apModel.RefIdMandant
                        && both.KalenderTag.KalenderTag.REFID_KALENDER == refIdKalender
                        && both.KalenderTag.KalenderTag.DATUM.Year == year
                     );

                // ToArray runs the query once; the models are then built in memory.
                foreach (var item in result1.ToArray())
                {
                    // The same field-by-field projection is repeated in GetAllKalenderTageModels
                    // and GetKalenderTag, so a new model field has to be added in all three
                    // places.
                    var model = new KalendertagModel
                    {
                        Id = item.KalenderTag.KalenderTag.ID,
                        Datum = item.KalenderTag.KalenderTag.DATUM,
                        Name = item.KalenderTag.KalenderTag.NAME,
                        RefIdSondertag = item.KalenderTag.KalenderTag.REFID_SONDERTAG,
                        RefNameSondertag = item.KalenderTag.Sondertag.NAME,
                        RefSymbolSondertag = item.KalenderTag.Sondertag.SYMBOL,
                        RefFarbeVordergrundSondertag = item.KalenderTag.Sondertag.FARBE_VORDERGRUND,
                        RefFarbeHintergrundSondertag = item.KalenderTag.Sondertag.FARBE_HINTERGRUND,
                        RefIdKalender = item.KalenderTag.KalenderTag.REFID_KALENDER,
                        RefNameKalender = item.KalenderName,
                        Comment = item.KalenderTag.KalenderTag.S_COMMENT,
                        LastChange = item.KalenderTag.KalenderTag.S_LASTCHANGE,
                        LastModifier = item.KalenderTag.KalenderTag.S_LASTMODIFIER,
                        RefIdMandant = item.KalenderTag.KalenderTag.S_REFID_MANDANT,
                    };
                    result.Add(model);
                }
            }
            // An empty array, not null, is returned when nothing matches.
            return result.ToArray();
        }

        /// <summary>
        /// Gibt alle <see cref="KalendertagModel"/>s zurück.
        /// </summary>
        /// <param name="refIdKalender">Kalender Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Liste der <see cref="KalendertagModel"/>s.</returns>
        public KalendertagModel[] GetAllKalenderTage(Guid refIdKalender, AuthPrincipalModel apModel)
        {
            // This overload requires a principal and always restricts the result to its Mandant.
            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // RefIdMandant is passed on as a value, which turns on the Mandant filter in the
            // shared helper.
            return this.GetAllKalenderTageModels(refIdKalender, apModel.RefIdMandant);
        }

        /// <summary>
        /// Gibt alle <see cref="KalendertagModel"/>s zurück.
        /// </summary>
        /// <param name="refIdKalender">Kalender Id.</param>
        /// <returns>Liste der <see cref="KalendertagModel"/>s.</returns>
        public KalendertagModel[] GetAllKalenderTage(Guid refIdKalender)
        {
            // Without a Mandant argument the helper applies no Mandant filter, so this overload
            // returns the days of the calendar regardless of Mandant.
            return this.GetAllKalenderTageModels(refIdKalender);
        }

        /// <summary>
        /// Gibt alle <see cref="KalendertagModel"/>s zurück.
        /// </summary>
        /// <param name="refIdKalender">Kalender Id.</param>
        /// <param name="refIdMandant">Mandant-Refernez</param>
        /// <returns>Liste der <see cref="KalendertagModel"/>s.</returns>
        private KalendertagModel[] GetAllKalenderTageModels(Guid refIdKalender, Guid? refIdMandant = null)
        {
            // The calendar Id is mandatory; the Mandant is optional and only narrows the result.
            if (refIdKalender == Guid.Empty) throw new ArgumentNullException(nameof(refIdKalender));

            var result = new List<KalendertagModel>();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Uses the same two inner joins as the per-year query, so only days with an
                // existing Sondertag and calendar are returned.
                var result1 = dbContext.TAB_KALENDER_TAG.Join(
                    dbContext.TAB_SONDERTAG,
                    kalendertag => kalendertag.REFID_SONDERTAG,
                    sondertag => sondertag.ID,
                    (kalendertag, sondertag) => new { KalenderTag = kalendertag, Sondertag = sondertag })
                    .Join(
                        dbContext.TAB_KALENDER,
                        tagSondertag => tagSondertag.KalenderTag.REFID_KALENDER,
                        kalender => kalender.ID,
                        (tagSondertag, kalender) => new { KalenderTag = tagSondertag, KalenderName = kalender.NAME })
                    .Where(both => both.KalenderTag.KalenderTag.REFID_KALENDER == refIdKalender);

                // Both null and Guid.Empty mean no Mandant filter, so passing an empty Guid does
                // not restrict the result to zero rows.
                if (refIdMandant.HasValue && refIdMandant.Value != Guid.Empty)
                {
                    // Adding the filter before ToArray keeps it part of the database query rather
                    // than filtering in memory.
                    result1 = result1.Where(both => both.KalenderTag.KalenderTag.S_REFID_MANDANT == refIdMandant.Value);
                }

                // The query is run once here, and the models are projected in memory afterwards.
                var result2 = result1.ToArray();
                foreach (var item in result2)
                {
                    var model = new KalendertagModel
                    {
                        Id = item.KalenderTag.KalenderTag.ID,
                        Datum = item.KalenderTag.KalenderTag.DATUM,
                        Name = item.KalenderTag.KalenderTag.NAME,
                        RefIdSondertag = item.KalenderTag.KalenderTag.REFID_SONDERTAG,
                        RefNameSondertag = item.KalenderTag.Sondertag.NAME,
                        RefSymbolSondertag = item.KalenderTag.Sondertag.SYMBOL,
                        RefFarbeVordergrundSondertag = item.KalenderTag.Sondertag.FARBE_VORDERGRUND,
                        RefFarbeHintergrundSondertag = item.KalenderTag.Sondertag.FARBE_HINTERGRUND,
                        RefIdKalender = item.KalenderTag.KalenderTag.REFID_KALENDER,
                        RefNameKalender = item.KalenderName,
                        Comment = item.KalenderTag.KalenderTag.S_COMMENT,
                        LastChange = item.KalenderTag.KalenderTag.S_LASTCHANGE,
                        LastModifier = item.KalenderTag.KalenderTag.S_LASTMODIFIER,
                        RefIdMandant = item.KalenderTag.KalenderTag.S_REFID_MANDANT,
                    };
                    result.Add(model);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Gibt ein Kalendertag-Model zurück.
        /// </summary>
        /// <param name="kalenderTagId">Kalendertag-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das Kalendertag-Model.</returns>
        public KalendertagModel GetKalenderTag(Guid kalenderTagId, AuthPrincipalModel apModel)
        {
            // Rejects an empty Id before the principal check, so an empty Id throws even when no
            // principal is given.
            if (System.Guid.Empty == kalenderTagId) throw new ArgumentNullException(nameof(kalenderTagId));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Runs the joined query and takes the first row matching both Id and Mandant.
                var result1 = dbContext.TAB_KALENDER_TAG.Join(
                    dbContext.TAB_SONDERTAG,
                    kalendertag => kalendertag.REFID_SONDERTAG,
                    sondertag => sondertag.ID,
                    (kalendertag, sondertag) => new { KalenderTag = kalendertag, Sondertag = sondertag })
                    .Join(
                        dbContext.TAB_KALENDER,
                        tagSondertag => tagSondertag.KalenderTag.REFID_KALENDER,
                        kalender => kalender.ID,
                        (tagSondertag, kalender) => new { KalenderTag = tagSondertag, KalenderName = kalender.NAME })
                    .FirstOrDefault(both =>
                         both.KalenderTag.KalenderTag.ID == kalenderTagId
                         && both.KalenderTag.KalenderTag.S_REFID_MANDANT == apModel.RefIdMandant);

                // Because of the inner joins, a day that exists but whose Sondertag or calendar is
                // missing also ends up here.
                if (result1 == null)
                {
                    _Log.Error(string.Format("Kalendertag {0} not found in TAB_KALENDER_TAG", kalenderTagId));
                    // Add and edit return this value directly, so their callers can also receive
                    // null.
                    return null;
                }

                // The result carries both the stored references and the display values resolved
                // through the joins.
                return new KalendertagModel
                {
                    Id = result1.KalenderTag.KalenderTag.ID,
                    Datum = result1.KalenderTag.KalenderTag.DATUM,
                    Name = result1.KalenderTag.KalenderTag.NAME,
                    RefIdSondertag = result1.KalenderTag.KalenderTag.REFID_SONDERTAG,
                    RefNameSondertag = result1.KalenderTag.Sondertag.NAME,
                    RefSymbolSondertag = result1.KalenderTag.Sondertag.SYMBOL,
                    RefFarbeVordergrundSondertag = result1.KalenderTag.Sondertag.FARBE_VORDERGRUND,
                    RefFarbeHintergrundSondertag = result1.KalenderTag.Sondertag.FARBE_HINTERGRUND,
                    RefIdKalender = result1.KalenderTag.KalenderTag.REFID_KALENDER,
                    RefNameKalender = result1.KalenderName,
                    Comment = result1.KalenderTag.KalenderTag.S_COMMENT,
                    LastChange = result1.KalenderTag.KalenderTag.S_LASTCHANGE,
                    LastModifier = result1.KalenderTag.KalenderTag.S_LASTMODIFIER,
                    RefIdMandant = result1.KalenderTag.KalenderTag.S_REFID_MANDANT,
                };
            }
        }

        /// <summary>
        /// Gibt zurück ob das <see cref="KalendertagModel"/> mit den übergebenen Datum existiert.
        /// </summary>
        /// <param name="datum">Das geprüfte Datum.</param>
        /// <param name="refIdKalender">Refernez zum Kalender.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <param name="excludedId">Optional Id die explizit ignoriert werden soll.</param>
        /// <returns>True = Das Kalender existiert bereits.</returns>
        private bool ExistsKalendertagDatum(DateTime datum, Guid refIdKalender, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            // Opens its own context, so the check and the later insert or update run in separate
            // contexts.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matching is scoped by calendar and Mandant, so the same date may exist once in
                // each calendar.
                var model = dbContext.TAB_KALENDER_TAG.Where(ds => ds.DATUM == datum && ds.REFID_KALENDER == refIdKalender && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                // Null and Guid.Empty both mean "exclude nothing"; adding a new day passes no Id.
                if (excludedId != null && excludedId != Guid.Empty)
                {
                    model = model.Where(ds => ds.ID != excludedId.Value);
                }

                // Only existence matters, so FirstOrDefault stops at the first match instead of
                // loading all rows.
                var firstOrDefault = model.FirstOrDefault();
                return firstOrDefault != null;
            }
        }

        /// <summary>
        /// Generiert die Feiertage für ein interes Jahr und Kalender.
        /// </summary>
        /// <param name="refIdKalender">Referenze zum Kalender.</param>
        /// <param name="year">Das Jahr.</param>
        /// <param name="apModel">Authorization-Model</param>
        public void GenerateHolidays(Guid refIdKalender, int year, AuthPrincipalModel apModel)
        {
            // Same argument rules as GetAllKalenderTageForYear: a non-empty calendar Id and a year
            // of at least 1.
            if (refIdKalender == Guid.Empty) throw new ArgumentNullException(nameof(refIdKalender));
            if (year < DateTime.MinValue.Year) throw new ArgumentOutOfRangeException(nameof(year));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            _Log.Debug(string.Format("Feiertage für {0} generieren...", year));

            // Erst den Feirtags-Typ holen (wenn nicht vorhanden, dann anlegen)
            var sondertage = _SondertagService.GetAll(apModel);
            // Picks the first Sondertag of type Feiertag for the principal's Mandant; every
            // generated day points to this one type.
            var sondertag = sondertage.FirstOrDefault(s => s.Type == SondertagTypeEnum.Feiertag);
            if (sondertag == null)
            {
                // When no Feiertag type exists yet, one is created with the standard name, and the
                // list is then read again to obtain its Id.
                _SondertagService.Add(new SondertagModel()
                {
                    Name = ServiceText._Sondertag_Name_Feiertag,
                    Type = SondertagTypeEnum.Feiertag,
                }, apModel);
                // The Id is not taken from the Add call; the type is looked up again by its type
                // value.
                sondertag = _SondertagService.GetAll(apModel).FirstOrDefault(s => s.Type == SondertagTypeEnum.Feiertag);
            }

            // Service aufrufen und Kalendertage erzeugen.
            var holidays = _IDMClient.GenerateAllHoliday(year, "de-DE", "");

            // Entries where IsFeiertag is false are skipped, so only actual holidays become
            // calendar days.
            foreach (var holiday in holidays)
            {
                if (holiday.IsFeiertag)
                {
                    // Datum.Date strips the time of day, so the duplicate check compares values at
                    // midnight and stays consistent with previously generated days.
                    var kalenderTag = new KalendertagModel()
                    {
                        Datum = holiday.Datum.Date,
                        Name = holiday.Name,
                        RefIdSondertag = sondertag.Id,
                        RefIdKalender = refIdKalender,
                        RefIdMandant = apModel.RefIdMandant,
                    };
                    // Passing false makes existing dates log-and-skip, so generating the same year
                    // twice adds only the missing holidays; each day that is added also sets the
                    // sync flag.
                    this.AddKalenderTagModel(kalenderTag, false, apModel);
                }
            }
        }

        /// <summary>
        /// Fügt ein neues Kalender der Datenablage hinzu.
        /// </summary>
        /// <param name="kalenderModel">Kalender</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das neu angelegte Model.</returns>
        public KalenderModel Add(KalenderModel kalenderModel, AuthPrincipalModel apModel)
        {
            // Calendar add follows the day add: stamp the Mandant, reject a duplicate name, insert
            // under a new Guid, then re-read.
            if (kalenderModel == null) throw new ArgumentNullException(nameof(kalenderModel));

            if (apModel != null)
            {
                kalenderModel.RefIdMandant = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Names must be unique per Mandant; ExistsName also throws if the name is null, empty
            // or whitespace.
            if (ExistsName(kalenderModel, apModel))
            {
                throw new Exception(ServiceText._ErrorMsg_Kalender_Add_NameExistiertBereits + " '" + kalenderModel.Name + "'");
            }

            // Generated before the insert so that it can be excluded from the standard reset and
            // used for the re-read.
            var newId = Guid.NewGuid();
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var mappedModel = _Mapper.Map<TAB_KALENDER>(kalenderModel);
                mappedModel.ID = newId;
                dbContext.UpdateLastChangeAndModifier(mappedModel);
                dbContext.TAB_KALENDER.Add(mappedModel);
                dbContext.SaveChanges();

                // The reset runs after SaveChanges, so the new calendar is already stored when the
                // others are cleared.
                if (kalenderModel.IsStandard)
                {
                    // Andere auf False setzen!
                    this.SetAllIsNotStandard(newId, apModel);
                }
            }
            // Get also fills IsInUse, which the mapped entity alone does not carry.
            return Get(newId, apModel);
        }

        /// <summary>
        /// Ändert ein vorhandenes Kalender in der Datenablage.
        /// </summary>
        /// <param name="kalenderModel">Das Kalender-Model.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das neu geänderte Model.</returns>
        public KalenderModel Edit(KalenderModel kalenderModel, AuthPrincipalModel apModel)
        {
            if (kalenderModel == null) throw new ArgumentNullException(nameof(kalenderModel));

            if (apModel != null)
            {
                // As in Add, the stored Mandant cannot be changed through the model because it is
                // overwritten from the principal.
                kalenderModel.RefIdMandant = apModel.RefIdMandant;
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Excludes the calendar's own Id so that keeping its current name is allowed.
            if (ExistsName(kalenderModel, apModel, kalenderModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Kalender_Edit_NameExistiertBereits);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // A calendar belonging to another Mandant is treated as not found.
                var kalender = dbContext.TAB_KALENDER.FirstOrDefault(ds => ds.ID == kalenderModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (kalender == null)
                {
                    _Log.Error(string.Format("Edit Kalender-Id {0} not found", kalenderModel.Id));
                    return null;
                }
                // Only name, standard flag and comment are updated; every other column keeps its
                // stored value.
                kalender.NAME = kalenderModel.Name;
                kalender.ISSTANDARD = kalenderModel.IsStandard;
                kalender.S_COMMENT = kalenderModel.Comment;
                dbContext.UpdateLastChangeAndModifier(kalender);
                dbContext.SaveChanges();
                // SetAllIsNotStandard calls Edit on the other calendars with IsStandard set to
                // false, so this branch is not entered again and the calls do not recurse.
                if (kalenderModel.IsStandard)
                {
                    // Andere auf False setzen!
                    this.SetAllIsNotStandard(kalenderModel.Id, apModel);
                }
            }
            return Get(kalenderModel.Id, apModel);
        }

        /// <summary>
        /// Löscht ein Kalender aus der Datenablage.
        /// </summary>
        /// <param name="kalenderId">Kalender-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        public void Delete(Guid kalenderId, AuthPrincipalModel apModel)
        {
            // Deletes the calendar and its days in one SaveChanges, so both are committed
            // together.
            if (System.Guid.Empty == kalenderId) throw new ArgumentNullException(nameof(kalenderId));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The calendar is only marked as deleted here; nothing is written until
                // SaveChanges below.
                var model = dbContext.TAB_KALENDER.FirstOrDefault(ds => ds.ID == kalenderId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (model != null)
                    dbContext.Entry(model).State = System.Data.Entity.EntityState.Deleted;

                // Days are read through the Mandant-scoped joined query, so only days that have an
                // existing Sondertag and calendar row are marked for deletion.
                var kalendertage = this.GetAllKalenderTage(kalenderId, apModel);
                if (kalendertage != null)
                {
                    foreach (var kalendertag in kalendertage)
                    {
                        // Reuses the shared context, so these deletions join the same SaveChanges
                        // as the calendar itself.
                        this.DeleteKalenderTag(dbContext, kalendertag.Id, apModel);
                    }
                }

                // Unlike the single-day delete, this path does not set the device-sync flag.
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Gibt ein Kalender-Model zurück.
        /// </summary>
        /// <param name="kalenderId">Kalender-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Das Kalender-Model.</returns>
        public KalenderModel Get(Guid kalenderId, AuthPrincipalModel apModel)
        {
            // The principal is required even though only its Mandant is used, to scope the lookup.
            if (System.Guid.Empty == kalenderId) throw new ArgumentNullException(nameof(kalenderId));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            KalenderModel result = null;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matching on Id and Mandant means a foreign Id returns null just like a missing
                // one.
                var model = dbContext.TAB_KALENDER.Where(ds => ds.ID == kalenderId && ds.S_REFID_MANDANT == apModel.RefIdMandant).FirstOrDefault();
                if (model == null)
                {
                    _Log.Error(string.Format("Kalender {0} not found in TAB_KALENDER", kalenderId));
                    return null;
                }

                //ModelToModel
                result = _Mapper.Map<KalenderModel>(model);
            }

            //Zusatzdaten holen
            result.IsInUse = IsUsed(result.Id);

            return result;
        }


        /// <summary>
        /// Returns the Mandant's standard calendar without a principal, using only the Mandant Id;
        /// if several rows carry the flag, the first one returned by the database is used.
        /// </summary>
        public KalenderModel GetStandard(Guid refIdMandant)
        {
            // An empty Mandant Id is rejected rather than searched for.
            if (System.Guid.Empty == refIdMandant) throw new ArgumentNullException(nameof(refIdMandant));

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var model = dbContext.TAB_KALENDER.Where(ds => ds.ISSTANDARD == true && ds.S_REFID_MANDANT == refIdMandant).FirstOrDefault();
                if (model == null)
                {
                    // Having no standard calendar is logged as an error and reported as null, not
                    // thrown.
                    _Log.Error(@"StandardKalender not found in TAB_KALENDER");
                    return null;
                }

                //ModelToModel
                var result = _Mapper.Map<KalenderModel>(model);
                // IsUsed runs in a second context while this one is still open.
                result.IsInUse = IsUsed(result.Id);
                return result;
            }
        }

        /// <summary>
        /// Gibt alle <see cref="KalenderModel"/>s zurück.
        /// </summary>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>Liste der <see cref="KalenderModel"/>s.</returns>
        public KalenderModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Loads all calendars of the Mandant in a single query before mapping.
                var models = dbContext.TAB_KALENDER.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();

                // ModelsToModels
                KalenderModel[] result = _Mapper.Map<KalenderModel[]>(models);

                //Zusatzdaten holen
                foreach (var item in result)
                {
                    // Runs one TAB_TUERCONTROLLER query per calendar, so the number of queries
                    // grows with the number of calendars.
                    item.IsInUse = this.IsUsed(item.Id);
                }
                return result;
            }
        }

        /// <summary>
        /// Kopiert ein vorhandenes <see cref="KalenderModel"/>.
        /// </summary>
        /// <param name="kalenderId">Kalender-Id.</param>
        /// <param name="apModel">Authorization-Model</param>
        /// <returns>True = Kopie erfolgreich.</returns>
        public bool CopyKalender(Guid kalenderId, AuthPrincipalModel apModel)
        {
            // Copying creates a new calendar with a derived name and then copies every day of the
            // original into it.
            if (System.Guid.Empty == kalenderId) throw new ArgumentNullException(nameof(kalenderId));

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            // Get applies the Mandant scope, so a calendar from another Mandant cannot be copied
            // and false is returned.
            var origKalender = Get(kalenderId, apModel);
            if (origKalender == null) return false;

            var copiedKalender = (KalenderModel)origKalender.Clone();
            var newName = @"Kopie von " + origKalender.Name;
            // Names are cut to 50 characters: "Kopie von " adds 10, so a 45-character name gives
            // 55 characters and keeps only the first 50.
            copiedKalender.Name = newName.Length > 50 ? newName.Remove(50) : newName;
            // The copy is never standard, so Add does not reset the standard flag of the other
            // calendars.
            copiedKalender.IsStandard = false;
            // Add throws if the derived name already exists, e.g. when the same calendar is copied
            // a second time without renaming the first copy.
            copiedKalender = this.Add(copiedKalender, apModel);
            if (copiedKalender == null) return false;

            // Uses the Mandant-scoped overload, so only days that pass the joins and belong to the
            // caller's Mandant are copied.
            var kalendertage = this.GetAllKalenderTage(kalenderId, apModel);

            foreach (var item in kalendertage)
            {
                var copiedKalendertag = (KalendertagModel)item.Clone();
                // Points the cloned day at the new calendar; AddKalenderTag then assigns a fresh
                // Id and stamps the Mandant.
                copiedKalendertag.RefIdKalender = copiedKalender.Id;
                // Each copied day goes through the throwing add path and sets the sync flag once
                // per day.
                this.AddKalenderTag(copiedKalendertag, apModel);
            }

            // Returns true once the loop completes, including when the original calendar had no
            // days.
            return true;
        }

        /// <summary>
        /// Reports whether another calendar of the same Mandant already uses the model's name; the
        /// optional Id excludes the calendar itself when editing.
        /// </summary>
        private bool ExistsName(KalenderModel kalenderModel, AuthPrincipalModel apModel, Guid? excludedId = null)
        {
            // A blank or whitespace-only name is rejected here, so Add and Edit fail before any
            // write.
            if (string.IsNullOrWhiteSpace(kalenderModel.Name)) throw new ArgumentNullException("kalenderModel.Name");

            if (apModel != null)
            {
                // UserMandant OK
            }
            else
            {
                _Log.Error(@"User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // Compares with ==, so whether name matching is case-sensitive depends on the
                // database collation.
                var model = dbContext.TAB_KALENDER.Where(ds => ds.NAME == kalenderModel.Name && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                // As in ExistsKalendertagDatum, null and Guid.Empty both mean nothing is excluded.
                if (excludedId != null && excludedId != Guid.Empty)
                {
                    model = model.Where(ds => ds.ID != excludedId.Value);
                }

                var firstOrDefault = model.FirstOrDefault();
                return firstOrDefault != null;
            }
        }

        /// <summary>
        /// Gibt zurück ob das Kalender bereits verwendet wird.
        /// </summary>
        /// <param name="kalenderId">Kalender-Id.</param>
        /// <returns>True = Das Kalender wird bereits verwendet.</returns>
        private bool IsUsed(Guid kalenderId)
        {
            // A calendar counts as in use when at least one TAB_TUERCONTROLLER row references it.
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // The lookup is by calendar Id only, without a Mandant filter.
                var tuercontroller = dbContext.TAB_TUERCONTROLLER.Where(ds => ds.REFID_KALENDER == kalenderId);
                return tuercontroller.FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Setzt alle anderen Kalender auf "NotStandard".
        /// </summary>
        /// <param name="excludeId">Kalender-Id, welche ausgenommen werden soll.</param>
        /// <param name="apModel">Authorization-Model</param>
        private void SetAllIsNotStandard(Guid excludeId, AuthPrincipalModel apModel)
        {
            // GetAll returns the Mandant's calendars with IsInUse filled, and each model is then
            // fed back into Edit.
            var kalendern = GetAll(apModel);
            foreach (var item in kalendern)
            {
                // Skips the calendar that has just been made standard so that its flag stays set.
                if (item.Id == excludeId) continue;

                // Every other calendar is edited, including ones that are already non-standard,
                // and each Edit saves in its own context.
                item.IsStandard = false;
                this.Edit(item, apModel);
            }
        }
    }
}
