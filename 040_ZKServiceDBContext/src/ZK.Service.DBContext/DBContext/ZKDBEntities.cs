/*
 * Maps the access-control tables with Entity Framework 6 and carries, in C#, the logic of several
 * database functions and stored procedures: permission lists per person and door controller, the
 * Kreuzschliessplan columns and rows, person and Mandant deletion, Mandant copying, and event
 * inserts. Most reads first load all of one Mandant's rows of a table with ToArray and then filter
 * and join them in memory with Contains. Write methods stage adds, removals and changes on this
 * context's change tracker, often through the private helpers, and then flush everything with a
 * single SaveChanges call. That SaveChanges override logs and rethrows validation failures, and
 * UpdateLastChangeAndModifier stamps the audit columns on each entity the code adds or changes.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq;
using System.Web;

namespace ZK.Service.DBContext
{
    /// <summary>
    /// One instance owns one change tracker, so entities loaded, added or removed by the helpers
    /// stay pending until the public method that called them reaches SaveChanges.
    /// </summary>
    public class ZKDBEntities : DbContext
    {
        /// <summary>
        /// A single logger shared by all instances, used for found or not-found messages and for
        /// validation failures.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZKDBEntities));

        /// <summary>
        /// Runs once per AppDomain before the first instance is created, so ZKDBEntitiesInitializer
        /// is registered for this context type before any database access.
        /// </summary>
        static ZKDBEntities()
        {
            System.Data.Entity.Database.SetInitializer(new ZKDBEntitiesInitializer());
        }

        /// <summary>
        /// The "name=" form makes Entity Framework take the connection string named ZKDBEntities
        /// from the application configuration and fail if it is not there.
        /// </summary>
        public ZKDBEntities()
            : base("name=ZKDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this convention removal the entity TAB_PERSON would map to a pluralized
            // table name; with it, each DbSet below matches a table of the same name.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Every Guid property named ID becomes the key, and the database does not generate it,
            // so every insert in this class sets ID itself with Guid.NewGuid().
            modelBuilder.Properties<Guid>().Where(p => p.Name == "ID").Configure(p => p.IsKey().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None));
            // UHRZEIT is not mapped at all; its value reaches the database only through
            // UHRZEIT_TEXT, which is stored in the column named UHRZEIT.
            modelBuilder.Entity<TAB_ANLAGENEINSTELLUNG>().Ignore(t => t.UHRZEIT);
            modelBuilder.Entity<TAB_ANLAGENEINSTELLUNG>().Property(t => t.UHRZEIT_TEXT).HasColumnName("UHRZEIT");
        }

        /// <summary>
        /// Each set name equals its table name because of the convention removal above; the sets
        /// are virtual, so a derived context can override them.
        /// </summary>
        public virtual DbSet<TAB_SYSTEM> TAB_SYSTEM { get; set; }
        public virtual DbSet<TAB_MANDANT> TAB_MANDANT { get; set; }
        public virtual DbSet<TAB_SONDERTAG> TAB_SONDERTAG { get; set; }
        public virtual DbSet<TAB_KALENDER_TAG> TAB_KALENDER_TAG { get; set; }
        public virtual DbSet<TAB_ZEITZONE> TAB_ZEITZONE { get; set; }
        public virtual DbSet<TAB_EINGANGGRUPPE> TAB_EINGANGGRUPPE { get; set; }
        public virtual DbSet<TAB_TUERCONTROLLER> TAB_TUERCONTROLLER { get; set; }
        public virtual DbSet<TAB_EINGANG_EINGANGGRUPPE> TAB_EINGANG_EINGANGGRUPPE { get; set; }
        public virtual DbSet<TAB_BETRIEBSMODUS> TAB_BETRIEBSMODUS { get; set; }
        public virtual DbSet<TAB_PERSON_PERSONENGRUPPE> TAB_PERSON_PERSONENGRUPPE { get; set; }
        public virtual DbSet<TAB_ZEITLINIE> TAB_ZEITLINIE { get; set; }
        public virtual DbSet<TAB_PERSON_ZUTRITTSPROFIL> TAB_PERSON_ZUTRITTSPROFIL { get; set; }
        public virtual DbSet<TAB_ZUTRITTSPROFIL> TAB_ZUTRITTSPROFIL { get; set; }
        public virtual DbSet<TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE> TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE { get; set; }
        public virtual DbSet<TAB_EREIGNIS_RAW_STATUS> TAB_EREIGNIS_RAW_STATUS { get; set; }
        public virtual DbSet<TAB_RSAKEYVERWALTUNG> TAB_RSAKEYVERWALTUNG { get; set; }
        public virtual DbSet<TAB_KALENDER> TAB_KALENDER { get; set; }
        public virtual DbSet<TAB_VERWALTUNGSBEREICH> TAB_VERWALTUNGSBEREICH { get; set; }
        public virtual DbSet<TAB_VERWALTUNGSBEREICH_EINGANG> TAB_VERWALTUNGSBEREICH_EINGANG { get; set; }
        public virtual DbSet<TAB_PERSON> TAB_PERSON { get; set; }
        public virtual DbSet<TAB_TUERCONTROLLER_STATE> TAB_TUERCONTROLLER_STATE { get; set; }
        public virtual DbSet<TAB_GERAETE_SYNC> TAB_GERAETE_SYNC { get; set; }
        public virtual DbSet<TAB_DORDALIX_AUSWEISINFORMATIONEN> TAB_DORDALIX_AUSWEISINFORMATIONEN { get; set; }
        public virtual DbSet<TAB_EREIGNIS> TAB_EREIGNIS { get; set; }
        public virtual DbSet<TAB_ANWESENHEITSBEREICH> TAB_ANWESENHEITSBEREICH { get; set; }
        public virtual DbSet<TAB_PERSON_ANWESENHEITSBEREICH> TAB_PERSON_ANWESENHEITSBEREICH { get; set; }
        public virtual DbSet<TAB_EINGANG> TAB_EINGANG { get; set; }
        public virtual DbSet<TAB_PERSON_ANWESENHEITCHECKIN> TAB_PERSON_ANWESENHEITCHECKIN { get; set; }
        public virtual DbSet<TAB_ANLAGENEINSTELLUNG> TAB_ANLAGENEINSTELLUNG { get; set; }
        public virtual DbSet<TAB_PERSON_OFFLINEEINSTELLUNG> TAB_PERSON_OFFLINEEINSTELLUNG { get; set; }
        public virtual DbSet<TAB_BESUCH> TAB_BESUCH { get; set; }

        /// <summary>
        /// Inside a LINQ-to-Entities expression this attribute maps the call to the store function;
        /// when called directly, as here, the C# body runs and returns an in-memory IQueryable, so
        /// any further operators run in memory.
        /// </summary>
        [DbFunction("ZKDBEntities", "FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL")]
        public virtual IQueryable<FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result> FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL(Nullable<System.Guid> personId, Nullable<System.Guid> tuercontrollerId, string schemaVersion)
        {
            // Rows are collected in a list and returned as a queryable at the end, so an unknown
            // person gives an empty result, not null.
            var result = new List<FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result>();
            // A null personId matches no row, so it takes the empty-result path.
            var person = TAB_PERSON.FirstOrDefault(p => p.ID == personId);
            if (person == null)
            {
                return result.AsQueryable();
            }

            // Every later query is limited to the person's own Mandant.
            Guid refIdMandant = person.S_REFID_MANDANT;
            // Only the entries of this door controller count; these IDs drive every later filter.
            var eingaenge = TAB_EINGANG.Where(e => e.S_REFID_MANDANT == refIdMandant && e.REFID_TUERCONTROLLER == tuercontrollerId).ToArray();
            var eingangIds = eingaenge.Select(e => e.ID).ToArray();
            // All of the Mandant's entry-to-group links are loaded and then cut to links for this
            // controller's entries, giving the groups that contain at least one of them.
            var gruppenZuordnungen = TAB_EINGANG_EINGANGGRUPPE.Where(z => z.S_REFID_MANDANT == refIdMandant).ToArray()
                .Where(z => eingangIds.Contains(z.REFID_EINGANG)).ToArray();
            var gruppenIds = gruppenZuordnungen.Select(z => z.REFID_EINGANGGRUPPE).Distinct().ToArray();
            var gruppen = TAB_EINGANGGRUPPE.Where(g => g.S_REFID_MANDANT == refIdMandant).ToArray()
                .Where(g => gruppenIds.Contains(g.ID)).ToArray();
            // Ordinal compare of version strings, character by character: "3.1" and "3.0" enable
            // group targets, "2.5" does not, and a null schemaVersion compares lower, so groups
            // are then expanded into their entries.
            bool isEingangGruppeSupported = string.Compare(schemaVersion, SchemaVersionEingangGruppe, StringComparison.Ordinal) >= 0;

            // The person's profile assignments; their GUELTIGVON and GUELTIGBIS are copied into
            // every row built from them.
            var personZutrittsprofile = TAB_PERSON_ZUTRITTSPROFIL.Where(pz => pz.S_REFID_MANDANT == refIdMandant && pz.REFID_PERSON == person.ID).ToArray();
            var zutrittsprofile = TAB_ZUTRITTSPROFIL.Where(z => z.S_REFID_MANDANT == refIdMandant).ToArray();
            // Keeps profile assignments that point either straight at one of the controller's
            // entries or at a group holding one of them.
            var zuordnungen = TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(z => z.S_REFID_MANDANT == refIdMandant).ToArray()
                .Where(z => (z.REFID_EINGANG != null && eingangIds.Contains(z.REFID_EINGANG.Value))
                    || (z.REFID_EINGANGGRUPPE != null && gruppenIds.Contains(z.REFID_EINGANGGRUPPE.Value)))
                .ToArray();
            // All time lines of the Mandant, matched below to each assignment through
            // REFID_ZEITZONE.
            var zeitlinien = TAB_ZEITLINIE.Where(z => z.S_REFID_MANDANT == refIdMandant).ToArray();

            // Output is the cross product of profile, assignment, target and time line; for
            // example 1 profile, 1 group assignment expanded into 2 entries, and a Zeitzone with 3
            // time lines give 6 rows.
            foreach (var personZutrittsprofil in personZutrittsprofile)
            {
                // The profile row may be missing, in which case ZutrittProfilName is null.
                var zutrittsprofil = zutrittsprofile.FirstOrDefault(z => z.ID == personZutrittsprofil.REFID_ZUTRITTSPROFIL);
                foreach (var zuordnung in zuordnungen.Where(z => z.REFID_ZUTRITTSPROFIL == personZutrittsprofil.REFID_ZUTRITTSPROFIL))
                {
                    var ziele = new List<Tuple<string, int>>();
                    // A direct entry assignment yields that entry's token with GlobalIdTypEingang.
                    if (zuordnung.REFID_EINGANG != null)
                    {
                        ziele.AddRange(eingaenge.Where(e => e.ID == zuordnung.REFID_EINGANG).Select(e => Tuple.Create(e.EINGANGTOKEN, GlobalIdTypEingang)));
                    }
                    else if (isEingangGruppeSupported)
                    {
                        // From schema 3.0 on, the group is sent once as a single target with its
                        // own token and GlobalIdTypEingangGruppe.
                        ziele.AddRange(gruppen.Where(g => g.ID == zuordnung.REFID_EINGANGGRUPPE).Select(g => Tuple.Create(g.EINGANGGRUPPETOKEN, GlobalIdTypEingangGruppe)));
                    }
                    else
                    {
                        // For older schemas, the group is replaced by those of its member entries
                        // that belong to this controller, each as an entry target.
                        ziele.AddRange(gruppenZuordnungen.Where(g => g.REFID_EINGANGGRUPPE == zuordnung.REFID_EINGANGGRUPPE)
                            .Join(eingaenge, g => g.REFID_EINGANG, e => e.ID, (g, e) => Tuple.Create(e.EINGANGTOKEN, GlobalIdTypEingang)));
                    }

                    foreach (var ziel in ziele)
                    {
                        foreach (var zeitlinie in zeitlinien.Where(zl => zl.REFID_ZEITZONE == zuordnung.REFID_ZEITZONE))
                        {
                            // ID carries the assignment ID, so it repeats across the rows produced
                            // for one assignment.
                            result.Add(new FUNC_BL_BERECHTIGUNGPROFIL_PERSONZEITREGEL_Result
                            {
                                ID = zuordnung.ID,
                                RefGlobalToken = ziel.Item1,
                                GlobalIdTyp = ziel.Item2,
                                GueltigVon = personZutrittsprofil.GUELTIGVON,
                                GueltigBis = personZutrittsprofil.GUELTIGBIS,
                                RefId_Zeitzone = zuordnung.REFID_ZEITZONE,
                                Zeitlinie_Id = zeitlinie.ID,
                                Zeitlinie_Von = zeitlinie.VON,
                                Zeitlinie_Bis = zeitlinie.BIS,
                                Zeitlinie_Sondertage = zeitlinie.SONDERTAGE,
                                Zeitlinie_Wochentage = zeitlinie.WOCHENTAGE,
                                ZutrittProfilName = zutrittsprofil?.NAME,
                            });
                        }
                    }
                }
            }

            return result.AsQueryable();
        }

        /// <summary>
        /// Returns the time lines under which a person may use one entry or one entry group,
        /// through any of that person's profiles.
        /// </summary>
        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_PERSON, Nullable<System.Guid> rEFID_ENTRY_ENTITY, Nullable<bool> iS_EINGANGGRUPPE)
        {
            // The person's profile IDs within the Mandant; an unknown person gives an empty list
            // and so an empty result.
            var zutrittsprofilIds = TAB_PERSON_ZUTRITTSPROFIL.Where(pz => pz.S_REFID_MANDANT == mANDANT && pz.REFID_PERSON == rEFID_PERSON).ToArray()
                .Select(pz => pz.REFID_ZUTRITTSPROFIL).ToArray();
            // When iS_EINGANGGRUPPE is true, rEFID_ENTRY_ENTITY is compared with the group column;
            // false or null compares it with the entry column.
            var zeitzoneIds = TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(z => z.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(z => zutrittsprofilIds.Contains(z.REFID_ZUTRITTSPROFIL)
                    && (iS_EINGANGGRUPPE == true ? z.REFID_EINGANGGRUPPE == rEFID_ENTRY_ENTITY : z.REFID_EINGANG == rEFID_ENTRY_ENTITY))
                .Select(z => z.REFID_ZEITZONE).Distinct().ToArray();

            // Time lines of the matched Zeitzonen, sorted by VON; a Zeitzone reached through
            // several profiles is counted once thanks to the Distinct above.
            return TAB_ZEITLINIE.Where(zl => zl.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(zl => zeitzoneIds.Contains(zl.REFID_ZEITZONE))
                .OrderBy(zl => zl.VON)
                .Select(zl => new FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result
                {
                    RefIdZeitzone = zl.REFID_ZEITZONE,
                    Zeitlinie_Von = zl.VON,
                    Zeitlinie_Bis = zl.BIS,
                    Zeitlinie_Wochentage = zl.WOCHENTAGE,
                    Zeitlinie_Sondertage = zl.SONDERTAGE,
                })
                .ToArray()
                .AsQueryable();
        }

        /// <summary>
        /// Deletes every person of the Mandant with this token (there may be more than one), along
        /// with their dependent rows, in one SaveChanges.
        /// </summary>
        public virtual int SP_DELETE_PERSON(Nullable<System.Guid> rEFID_MANDANT, string pERSONTOKEN)
        {
            // S_REFID_MANDANT is compared with a nullable argument, so a null rEFID_MANDANT finds
            // nobody and the method returns 0.
            var personen = TAB_PERSON.Where(p => p.S_REFID_MANDANT == rEFID_MANDANT && p.REFTOKEN_PERSON == pERSONTOKEN).ToArray();
            if (personen.Length == 0)
            {
                _Log.Info($"SP_DELETE_PERSON: Person {pERSONTOKEN} nicht gefunden");
                // Nothing is staged on this path, and the device sync flag is not set.
                return 0;
            }

            foreach (var person in personen)
            {
                Guid personId = person.ID;
                // Each RemoveRange runs its query and marks the loaded rows deleted; nothing is
                // sent until SaveChanges below.
                TAB_PERSON_PERSONENGRUPPE.RemoveRange(TAB_PERSON_PERSONENGRUPPE.Where(x => x.REFID_PERSON == personId));
                TAB_PERSON_ZUTRITTSPROFIL.RemoveRange(TAB_PERSON_ZUTRITTSPROFIL.Where(x => x.REFID_PERSON == personId));
                TAB_PERSON_OFFLINEEINSTELLUNG.RemoveRange(TAB_PERSON_OFFLINEEINSTELLUNG.Where(x => x.REFID_PERSON == personId));
                TAB_PERSON_ANWESENHEITSBEREICH.RemoveRange(TAB_PERSON_ANWESENHEITSBEREICH.Where(x => x.REFID_PERSON == personId));
                TAB_PERSON_ANWESENHEITCHECKIN.RemoveRange(TAB_PERSON_ANWESENHEITCHECKIN.Where(x => x.REFID_PERSON == personId));
                TAB_BESUCH.RemoveRange(TAB_BESUCH.Where(x => x.REFID_PERSON == personId));
                // Events are kept for history; only their link to the person is cleared.
                foreach (var ereignis in TAB_EREIGNIS.Where(x => x.REFID_PERSON == personId).ToArray())
                {
                    ereignis.REFID_PERSON = null;
                }
                TAB_PERSON.Remove(person);
                _Log.Info($"SP_DELETE_PERSON: Person {pERSONTOKEN} geloescht");
            }

            // Marks the Mandant's devices for sync in the same save as the deletions.
            SetGeraeteSyncRequired(rEFID_MANDANT.GetValueOrDefault());
            // The return value is the number of entities written, counting deleted rows, modified
            // events and the sync row, not just persons.
            return SaveChanges();
        }
        /// <summary>
        /// One row per person of the Mandant who holds any profile assigned to an entry of this
        /// controller or to a group containing such an entry.
        /// </summary>
        [DbFunction("ZKDBEntities", "FUNC_BL_PERSONEN_BERECHTIGUNGEN")]
        public virtual IQueryable<FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result> FUNC_BL_PERSONEN_BERECHTIGUNGEN(Nullable<System.Guid> mANDANT, Nullable<System.Guid> tUERCONTROLLERID, string tUERCONTROLLERTYPCATEGORIE)
        {
            var eingangIds = TAB_EINGANG.Where(e => e.S_REFID_MANDANT == mANDANT && e.REFID_TUERCONTROLLER == tUERCONTROLLERID).ToArray()
                .Select(e => e.ID).ToArray();
            // Group IDs may repeat here; that only affects the Contains checks, not the result.
            var gruppenIds = TAB_EINGANG_EINGANGGRUPPE.Where(z => z.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(z => eingangIds.Contains(z.REFID_EINGANG))
                .Select(z => z.REFID_EINGANGGRUPPE).ToArray();
            var zutrittsprofilIds = TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(z => z.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(z => (z.REFID_EINGANG != null && eingangIds.Contains(z.REFID_EINGANG.Value))
                    || (z.REFID_EINGANGGRUPPE != null && gruppenIds.Contains(z.REFID_EINGANGGRUPPE.Value)))
                .Select(z => z.REFID_ZUTRITTSPROFIL).Distinct().ToArray();
            // Distinct person IDs across all profiles that reach the controller.
            var personIds = TAB_PERSON_ZUTRITTSPROFIL.Where(pz => pz.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(pz => zutrittsprofilIds.Contains(pz.REFID_ZUTRITTSPROFIL))
                .Select(pz => pz.REFID_PERSON).Distinct().ToArray();
            var offlineeinstellungen = TAB_PERSON_OFFLINEEINSTELLUNG.Where(o => o.S_REFID_MANDANT == mANDANT).ToArray();

            return TAB_PERSON.Where(p => p.S_REFID_MANDANT == mANDANT).ToArray()
                .Where(p => personIds.Contains(p.ID))
                .Select(p =>
                {
                    // If a person has several offline settings, the first one found is used.
                    var offlineeinstellung = offlineeinstellungen.FirstOrDefault(o => o.REFID_PERSON == p.ID);
                    // Without offline settings, REFID_ZEITZONE and the duration are null and both
                    // type fields are 0; a null controller ID is reported as Guid.Empty.
                    return new FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result
                    {
                        REFID_TUERCONTROLLER = tUERCONTROLLERID.GetValueOrDefault(),
                        ID = p.ID,
                        PERSONALNUMMER = p.PERSONALNUMMER,
                        REFTOKEN_PERSON = p.REFTOKEN_PERSON,
                        NACHNAME = p.NACHNAME,
                        VORNAME = p.VORNAME,
                        EINTRITT = p.EINTRITT,
                        AUSTRITT = p.AUSTRITT,
                        S_LASTCHANGE = p.S_LASTCHANGE,
                        S_LASTMODIFIER = p.S_LASTMODIFIER,
                        S_COMMENT = p.S_COMMENT,
                        S_REFID_MANDANT = p.S_REFID_MANDANT,
                        ISACTIVE = p.ISACTIVE,
                        ISIGNOREZUTRITTSWDHVERZOEGERUNG = p.ISIGNOREZUTRITTSWDHVERZOEGERUNG,
                        REFID_ZEITZONE = offlineeinstellung?.REFID_ZEITZONE,
                        ANREDE = p.ANREDE,
                        TITEL = p.TITEL,
                        TYPCATEGORIE = tUERCONTROLLERTYPCATEGORIE,
                        BERECHTIGUNGSGUELTIGKEIT_DAUER = offlineeinstellung?.BERECHTIGUNGSGUELTIGKEIT_DAUER,
                        BERECHTIGUNGSGUELTIGKEIT_TYP = offlineeinstellung?.BERECHTIGUNGSGUELTIGKEIT_TYP ?? 0,
                        ZEITZONE_TYP = offlineeinstellung?.ZEITZONE_TYP ?? 0,
                    };
                })
                .ToArray()
                .AsQueryable();
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_VERWALTUNGSBEREICH)
        {
            // Columns limited to and ordered by the given Verwaltungsbereich.
            return GetKreuzschliessplanSpalten(mANDANT, rEFID_VERWALTUNGSBEREICH).AsQueryable();
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT)
        {
            // Same columns as for all entries and groups, copied into the result type whose
            // RefIdEntryEntity is not nullable, so a missing ID becomes Guid.Empty.
            return GetKreuzschliessplanSpalten(mANDANT, null)
                .Select(s => new FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_OHNE_VERWALTUNGSBEREICH_Result
                {
                    IndexEntryEntity = s.IndexEntryEntity,
                    Name = s.Name,
                    RefIdEntryEntity = s.RefIdEntryEntity.GetValueOrDefault(),
                    IsEinganggruppe = s.IsEinganggruppe,
                    IsDauerfrei = s.IsDauerfrei,
                })
                .ToArray()
                .AsQueryable();
        }

        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT, Nullable<System.Guid> rEFID_VERWALTUNGSBEREICH)
        {
            // Rows are computed against the very same column list, so each IndexEntryEntity
            // matches the column index returned by the column function with the same arguments.
            return GetKreuzschliessplanZeilen(mANDANT, GetKreuzschliessplanSpalten(mANDANT, rEFID_VERWALTUNGSBEREICH)).AsQueryable();
        }
        [DbFunction("ZKDBEntities", "FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH")]
        public virtual IQueryable<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result> FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH(Nullable<System.Guid> mANDANT)
        {
            // Row values are copied field for field into the result type for the variant without a
            // Verwaltungsbereich.
            return GetKreuzschliessplanZeilen(mANDANT, GetKreuzschliessplanSpalten(mANDANT, null))
                .Select(z => new FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_OHNE_VERWALTUNGSBEREICH_Result
                {
                    IndexEntryEntity = z.IndexEntryEntity,
                    IndexPerson = z.IndexPerson,
                    EntryState = z.EntryState,
                    PersonToken = z.PersonToken,
                    RefIdPerson = z.RefIdPerson,
                    Personalnummer = z.Personalnummer,
                    Nachname = z.Nachname,
                    Vorname = z.Vorname,
                    Anrede = z.Anrede,
                    Titel = z.Titel,
                    PersonenGruppenString = z.PersonenGruppenString,
                })
                .ToArray()
                .AsQueryable();
        }

        /// <summary>
        /// Deletes a Mandant with all its master and movement data; both the out parameter and the
        /// return value carry the written row count, or -1 if the token is unknown.
        /// </summary>
        public virtual int SP_MANDANT_DELETE_BY_TOKEN(string mANDANT_TOKEN, ObjectParameter result)
        {
            var mandant = TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == mANDANT_TOKEN);
            if (mandant == null)
            {
                _Log.Error($"SP_MANDANT_DELETE_BY_TOKEN: Mandant {mANDANT_TOKEN} nicht gefunden");
                result.Value = -1;
                return -1;
            }

            // The combined list holds entities of many types, so each is removed through the set
            // of its own type.
            foreach (var row in LoadStammdatenForMandant(mandant.ID).Concat(LoadBewegungsdatenForMandant(mandant.ID)))
            {
                // GetObjectType turns a runtime proxy type back into the mapped entity type;
                // Set(type) needs the mapped type.
                Set(ObjectContext.GetObjectType(row.GetType())).Remove(row);
            }
            // These rows are tied to the Mandant by token, not by ID, so they are not part of the
            // loaders and are removed separately.
            TAB_DORDALIX_AUSWEISINFORMATIONEN.RemoveRange(TAB_DORDALIX_AUSWEISINFORMATIONEN.Where(d => d.MANDANTTOKEN == mANDANT_TOKEN));
            TAB_MANDANT.Remove(mandant);

            // One SaveChanges removes everything together; the count includes the Mandant row
            // itself.
            int count = SaveChanges();
            _Log.Info($"SP_MANDANT_DELETE_BY_TOKEN: Mandant {mANDANT_TOKEN} geloescht, {count} Zeilen");
            result.Value = count;
            return count;
        }

        /// <summary>
        /// Copies a Mandant's master data to a new Mandant under a new token; returns the written
        /// row count, or 0 when the source is missing or the new token is already taken.
        /// </summary>
        public virtual int SP_MANDANT_COPY_BY_TOKEN(string mANDANT_TOKEN, string nEW_MANDANT_TOKEN, string tOKEN_OFFSET, string mANDANT_NAME, string mANDANT_KURZNAME, Nullable<bool> iS_ACTIVE, string pERSON_DISPLAY_PATTERN)
        {
            var mandant = TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == mANDANT_TOKEN);
            if (mandant == null)
            {
                _Log.Error($"SP_MANDANT_COPY_BY_TOKEN: Mandant {mANDANT_TOKEN} nicht gefunden");
                return 0;
            }
            if (TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == nEW_MANDANT_TOKEN) != null)
            {
                _Log.Error($"SP_MANDANT_COPY_BY_TOKEN: Mandant {nEW_MANDANT_TOKEN} existiert bereits");
                return 0;
            }

            Guid newMandantId = Guid.NewGuid();
            // Null arguments fall back to the source Mandant's values; the new row's
            // S_REFID_MANDANT points to itself.
            var newMandant = new TAB_MANDANT
            {
                ID = newMandantId,
                NAME = mANDANT_NAME ?? mandant.NAME,
                KURZNAME = mANDANT_KURZNAME ?? mandant.KURZNAME,
                MANDANTTOKEN = nEW_MANDANT_TOKEN,
                ISACTIVE = iS_ACTIVE ?? mandant.ISACTIVE,
                PERSONDISPLAYPATTERN = pERSON_DISPLAY_PATTERN ?? mandant.PERSONDISPLAYPATTERN,
                S_COMMENT = mandant.S_COMMENT,
                S_REFID_MANDANT = newMandantId,
            };
            UpdateLastChangeAndModifier(newMandant);
            TAB_MANDANT.Add(newMandant);

            // Only master data is copied; events, presence and other movement data stay with the
            // source.
            var rows = LoadStammdatenForMandant(mandant.ID);
            // A first pass gives every source row a new ID, so references between copied rows can
            // be remapped in the second pass whatever order the rows come in.
            var idMap = new Dictionary<Guid, Guid>();
            foreach (dynamic row in rows)
            {
                // Bound at run time, so every loaded type needs a Guid property named ID.
                idMap[(Guid)row.ID] = Guid.NewGuid();
            }

            foreach (var row in rows)
            {
                var type = ObjectContext.GetObjectType(row.GetType());
                var copy = Activator.CreateInstance(type);
                // Every readable and writable property is copied; the branches below decide which
                // values change.
                foreach (var property in type.GetProperties().Where(p => p.CanRead && p.CanWrite))
                {
                    object value = property.GetValue(row);
                    // ID and REFID_ values that point at a copied row are swapped for the new ID;
                    // null and references to rows outside the copy keep their value.
                    if (property.Name == "ID" || property.Name.StartsWith("REFID_"))
                    {
                        if (value is Guid id && idMap.TryGetValue(id, out Guid newId))
                        {
                            value = newId;
                        }
                    }
                    else if (property.Name == "S_REFID_MANDANT")
                    {
                        // Every copy belongs to the new Mandant.
                        value = newMandantId;
                    }
                    else if (property.Name.Contains("TOKEN") && value is string token && token.Length > 0)
                    {
                        value = token + tOKEN_OFFSET;
                    }
                    property.SetValue(copy, value);
                }
                // The audit columns of each copy are overwritten with the current time and
                // modifier, not kept from the source.
                UpdateLastChangeAndModifier(copy);
                Set(type).Add(copy);
            }

            // The Mandant and all copies are inserted in one SaveChanges.
            int count = SaveChanges();
            _Log.Info($"SP_MANDANT_COPY_BY_TOKEN: Mandant {mANDANT_TOKEN} nach {nEW_MANDANT_TOKEN} kopiert, {count} Zeilen");
            return count;
        }

        /// <summary>
        /// Records an event given by IDs; the entry and person tokens stored on it are looked up
        /// from those IDs and stay null if the IDs are not found.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> SP_BL_INSERT_TAB_EREIGNIS(Nullable<System.DateTime> eREIGNIS_DATETIME, Nullable<int> eREIGNIS_TYPE, Nullable<System.Guid> rEFID_PERSON, Nullable<System.Guid> rEFID_EINGANG, string iDENTITYTOKEN, string iDENTMEDIUMTOKEN, string sERVICETOKEN, Nullable<System.Guid> rEFID_MANDANT, Nullable<bool> iS_MANUAL, Nullable<System.Guid> rEFID_ANWESENHEITSBEREICH, string cOMMENT)
        {
            var person = TAB_PERSON.FirstOrDefault(p => p.ID == rEFID_PERSON);
            var eingang = TAB_EINGANG.FirstOrDefault(e => e.ID == rEFID_EINGANG);

            // An explicitly passed Anwesenheitsbereich wins over the entry's own.
            var ereignis = new TAB_EREIGNIS
            {
                ID = Guid.NewGuid(),
                EREIGNIS_DATETIME = eREIGNIS_DATETIME.GetValueOrDefault(),
                EREIGNIS_TYPE = eREIGNIS_TYPE.GetValueOrDefault(),
                REFID_PERSON = rEFID_PERSON,
                REFID_EINGANG = rEFID_EINGANG,
                IDENTITYTOKEN = iDENTITYTOKEN,
                IDENTMEDIUMTOKEN = iDENTMEDIUMTOKEN,
                EINGANGTOKEN = eingang?.EINGANGTOKEN,
                PERSONTOKEN = person?.REFTOKEN_PERSON,
                REFTOKEN_SERVICE = sERVICETOKEN,
                IS_MANUAL = iS_MANUAL.GetValueOrDefault(),
                REFID_ANWESENHEITSBEREICH = rEFID_ANWESENHEITSBEREICH ?? eingang?.REFID_ANWESENHEITSBEREICH,
                S_COMMENT = cOMMENT,
                S_REFID_MANDANT = rEFID_MANDANT.GetValueOrDefault(),
            };

            // The flag is true only when the Anwesenheitsbereich was passed, which lets any event
            // type update presence.
            return InsertEreignis(ereignis, rEFID_ANWESENHEITSBEREICH != null);
        }

        /// <summary>
        /// Records an event coming with tokens instead of IDs, skipping events already stored.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> SP_BL_INSERT_TAB_EREIGNIS_FROM_DATAHUB(Nullable<System.DateTime> eREIGNIS_DATETIME, Nullable<int> eREIGNIS_TYPE, string pERSONTOKEN, string eINGANGTOKEN, string iDENTITYTOKEN, string iDENTMEDIUMTOKEN, string sERVICETOKEN, string dATASTORETOKEN, Nullable<System.Guid> rEFID_MANDANT, Nullable<System.DateTime> sENDED_DATETIME)
        {
            // The service's last-sent time is staged first, so it is saved on the duplicate path
            // and on the insert path alike.
            UpdateEreignisRawStatus(sERVICETOKEN, sENDED_DATETIME);

            // An event with the same datastore and service tokens counts as already stored.
            if (TAB_EREIGNIS.FirstOrDefault(e => e.REFTOKEN_DATASTORE == dATASTORETOKEN && e.REFTOKEN_SERVICE == sERVICETOKEN) != null)
            {
                // Only the raw status change is saved, and the caller still gets true.
                SaveChanges();
                return new ZKObjectResult<bool?>(new bool?[] { true });
            }

            // Tokens are resolved within the Mandant; unknown tokens leave the IDs null, while the
            // tokens themselves are still stored.
            var person = TAB_PERSON.FirstOrDefault(p => p.S_REFID_MANDANT == rEFID_MANDANT && p.REFTOKEN_PERSON == pERSONTOKEN);
            var eingang = TAB_EINGANG.FirstOrDefault(e => e.S_REFID_MANDANT == rEFID_MANDANT && e.EINGANGTOKEN == eINGANGTOKEN);

            var ereignis = new TAB_EREIGNIS
            {
                ID = Guid.NewGuid(),
                EREIGNIS_DATETIME = eREIGNIS_DATETIME.GetValueOrDefault(),
                EREIGNIS_TYPE = eREIGNIS_TYPE.GetValueOrDefault(),
                REFID_PERSON = person?.ID,
                REFID_EINGANG = eingang?.ID,
                IDENTITYTOKEN = iDENTITYTOKEN,
                IDENTMEDIUMTOKEN = iDENTMEDIUMTOKEN,
                EINGANGTOKEN = eINGANGTOKEN,
                PERSONTOKEN = pERSONTOKEN,
                REFTOKEN_DATASTORE = dATASTORETOKEN,
                REFTOKEN_SERVICE = sERVICETOKEN,
                IS_MANUAL = false,
                REFID_ANWESENHEITSBEREICH = eingang?.REFID_ANWESENHEITSBEREICH,
                S_REFID_MANDANT = rEFID_MANDANT.GetValueOrDefault(),
            };

            // Passing false means presence changes only for events of type
            // EreignisTypZutrittFreigeben.
            return InsertEreignis(ereignis, false);
        }

        #region Database functions

        /// <summary>
        /// Lowest schema version that takes entry groups as targets, compared as an ordinal string.
        /// </summary>
        private const string SchemaVersionEingangGruppe = "3.0";
        /// <summary>
        /// Values written to GlobalIdTyp to tell entry targets from group targets.
        /// </summary>
        private const int GlobalIdTypEingang = 0;
        private const int GlobalIdTypEingangGruppe = 1;
        /// <summary>
        /// The only event type that moves a person's presence when no Anwesenheitsbereich was
        /// passed explicitly.
        /// </summary>
        private const int EreignisTypZutrittFreigeben = 0;
        /// <summary>
        /// Bit tested in BETRIEBSMODUS to mark an entry or group as Dauerfrei.
        /// </summary>
        private const int BetriebsmodusDauerfreigabe = 1;
        /// <summary>
        /// Every Kreuzschliessplan row carries this state, because rows are only built for granted
        /// cells.
        /// </summary>
        private const int EntryStateBerechtigt = 1;

        /// <summary>
        /// Each AddRange runs one query, so every master-data row of the Mandant gets tracked; the
        /// list mixes entity types and is shared by the delete and copy methods.
        /// </summary>
        private List<object> LoadStammdatenForMandant(Guid refIdMandant)
        {
            var rows = new List<object>();
            rows.AddRange(TAB_SONDERTAG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_KALENDER.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_KALENDER_TAG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ZEITZONE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ZEITLINIE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_EINGANG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_EINGANGGRUPPE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_EINGANG_EINGANGGRUPPE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_TUERCONTROLLER.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_BETRIEBSMODUS.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON_PERSONENGRUPPE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON_ZUTRITTSPROFIL.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON_OFFLINEEINSTELLUNG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ZUTRITTSPROFIL.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_RSAKEYVERWALTUNG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_VERWALTUNGSBEREICH.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_VERWALTUNGSBEREICH_EINGANG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_GERAETE_SYNC.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ANWESENHEITSBEREICH.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_ANLAGENEINSTELLUNG.Where(x => x.S_REFID_MANDANT == refIdMandant));
            return rows;
        }

        /// <summary>
        /// Movement data is only used when deleting a Mandant; copying leaves it out.
        /// </summary>
        private List<object> LoadBewegungsdatenForMandant(Guid refIdMandant)
        {
            var rows = new List<object>();
            rows.AddRange(TAB_EREIGNIS.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_EREIGNIS_RAW_STATUS.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_TUERCONTROLLER_STATE.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON_ANWESENHEITSBEREICH.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_PERSON_ANWESENHEITCHECKIN.Where(x => x.S_REFID_MANDANT == refIdMandant));
            rows.AddRange(TAB_BESUCH.Where(x => x.S_REFID_MANDANT == refIdMandant));
            return rows;
        }

        /// <summary>
        /// Builds the ordered Kreuzschliessplan columns; a column's position in the returned array
        /// is its IndexEntryEntity.
        /// </summary>
        private FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result[] GetKreuzschliessplanSpalten(Guid? refIdMandant, Guid? refIdVerwaltungsbereich)
        {
            var eingaenge = TAB_EINGANG.Where(e => e.S_REFID_MANDANT == refIdMandant).ToArray();
            var gruppen = TAB_EINGANGGRUPPE.Where(g => g.S_REFID_MANDANT == refIdMandant).ToArray();
            // A BETRIEBSMODUS of 3 has bit 1 set and marks its target as Dauerfrei; 2 does not;
            // the target is the entry if set, otherwise the group.
            var dauerfreiIds = TAB_BETRIEBSMODUS.Where(b => b.S_REFID_MANDANT == refIdMandant).ToArray()
                .Where(b => (b.BETRIEBSMODUS & BetriebsmodusDauerfreigabe) == BetriebsmodusDauerfreigabe)
                .Select(b => b.REFID_EINGANG ?? b.REFID_EINGANGGRUPPE)
                .ToArray();

            IEnumerable<Tuple<Guid, string, bool>> spalten;
            if (refIdVerwaltungsbereich == null)
            {
                // Without a Verwaltungsbereich, all entries come first in POSITION then NAME
                // order, followed by all groups in the same order.
                spalten = eingaenge.OrderBy(e => e.POSITION).ThenBy(e => e.NAME).Select(e => Tuple.Create(e.ID, e.NAME, false))
                    .Concat(gruppen.OrderBy(g => g.POSITION).ThenBy(g => g.NAME).Select(g => Tuple.Create(g.ID, g.NAME, true)));
            }
            else
            {
                // With a Verwaltungsbereich, only its rows count, in SORTIERINDEX order; a row
                // with a group ID is a group column, otherwise an entry column, and a name not
                // found stays null.
                spalten = TAB_VERWALTUNGSBEREICH_EINGANG.Where(v => v.S_REFID_MANDANT == refIdMandant && v.REFID_VERWALTUNGSBEREICH == refIdVerwaltungsbereich).ToArray()
                    .OrderBy(v => v.SORTIERINDEX)
                    .Select(v => v.REFID_EINGANGGRUPPE != null
                        ? Tuple.Create(v.REFID_EINGANGGRUPPE.Value, gruppen.FirstOrDefault(g => g.ID == v.REFID_EINGANGGRUPPE)?.NAME, true)
                        : Tuple.Create(v.REFID_EINGANG.GetValueOrDefault(), eingaenge.FirstOrDefault(e => e.ID == v.REFID_EINGANG)?.NAME, false));
            }

            // The index is zero-based over the final order: 3 entries and 2 groups give the groups
            // indices 3 and 4.
            return spalten
                .Select((s, index) => new FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result
                {
                    IndexEntryEntity = index,
                    Name = s.Item2,
                    RefIdEntryEntity = s.Item1,
                    IsEinganggruppe = s.Item3 ? 1 : 0,
                    IsDauerfrei = dauerfreiIds.Contains(s.Item1) ? 1 : 0,
                })
                .ToArray();
        }

        /// <summary>
        /// Builds one row per granted person and column cell, using the given columns for indices.
        /// </summary>
        private FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result[] GetKreuzschliessplanZeilen(Guid? refIdMandant, FUNC_BL_KREUZSCHLIESSPLAN_GET_ENTRYENTITYCOLUMNS_MIT_VERWALTUNGSBEREICH_Result[] spalten)
        {
            var personen = TAB_PERSON.Where(p => p.S_REFID_MANDANT == refIdMandant).ToArray();
            var personengruppen = TAB_PERSON_PERSONENGRUPPE.Where(g => g.S_REFID_MANDANT == refIdMandant).ToArray();
            var personZutrittsprofile = TAB_PERSON_ZUTRITTSPROFIL.Where(pz => pz.S_REFID_MANDANT == refIdMandant).ToArray();
            var zuordnungen = TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE.Where(z => z.S_REFID_MANDANT == refIdMandant).ToArray();

            var zeilen = new List<FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result>();
            long indexPerson = 0;
            // People are ordered by NACHNAME, VORNAME and PERSONALNUMMER.
            foreach (var person in personen.OrderBy(p => p.NACHNAME).ThenBy(p => p.VORNAME).ThenBy(p => p.PERSONALNUMMER))
            {
                var zutrittsprofilIds = personZutrittsprofile.Where(pz => pz.REFID_PERSON == person.ID).Select(pz => pz.REFID_ZUTRITTSPROFIL).ToArray();
                // Targets of all the person's profiles; a group column is marked only by an
                // assignment to that group, not by assignments to its member entries.
                var zielIds = zuordnungen.Where(z => zutrittsprofilIds.Contains(z.REFID_ZUTRITTSPROFIL)).Select(z => z.REFID_EINGANG ?? z.REFID_EINGANGGRUPPE).ToArray();
                var zellen = spalten.Where(s => zielIds.Contains(s.RefIdEntryEntity)).ToArray();
                // People without any cell get no rows and do not use up an index, so IndexPerson
                // stays gap-free: if the first of three people has no cell, the other two get 0
                // and 1.
                if (zellen.Length == 0)
                {
                    continue;
                }

                // The person's group names, sorted and joined with ", ".
                string personenGruppen = string.Join(", ", personengruppen.Where(g => g.REFID_PERSON == person.ID).Select(g => g.GRUPPENNAME).OrderBy(n => n));
                zeilen.AddRange(zellen.Select(s => new FUNC_BL_KREUZSCHLIESSPLAN_GET_ROWS_MIT_VERWALTUNGSBEREICH_Result
                {
                    IndexEntryEntity = s.IndexEntryEntity,
                    IndexPerson = indexPerson,
                    EntryState = EntryStateBerechtigt,
                    PersonToken = person.REFTOKEN_PERSON,
                    RefIdPerson = person.ID,
                    Personalnummer = person.PERSONALNUMMER,
                    Nachname = person.NACHNAME,
                    Vorname = person.VORNAME,
                    Anrede = person.ANREDE,
                    Titel = person.TITEL,
                    PersonenGruppenString = personenGruppen,
                }));
                indexPerson++;
            }
            return zeilen.ToArray();
        }

        /// <summary>
        /// Adds the event, updates the person's presence when the rules allow, and saves everything
        /// staged so far, including changes staged by the caller.
        /// </summary>
        private ObjectResult<Nullable<bool>> InsertEreignis(TAB_EREIGNIS ereignis, bool isAnwesenheitsbereichGegeben)
        {
            // Insert time uses local server time, like the audit stamp.
            ereignis.INSERT_DATETIME = DateTime.Now;
            UpdateLastChangeAndModifier(ereignis);
            TAB_EREIGNIS.Add(ereignis);

            // Presence needs a person and an area, and either an explicitly passed area or an
            // event of type EreignisTypZutrittFreigeben.
            if (ereignis.REFID_PERSON != null && ereignis.REFID_ANWESENHEITSBEREICH != null
                && (isAnwesenheitsbereichGegeben || ereignis.EREIGNIS_TYPE == EreignisTypZutrittFreigeben))
            {
                Guid refIdPerson = ereignis.REFID_PERSON.Value;
                // A person has one presence row; it is created on first use.
                var anwesenheit = TAB_PERSON_ANWESENHEITSBEREICH.FirstOrDefault(a => a.REFID_PERSON == refIdPerson);
                if (anwesenheit == null)
                {
                    anwesenheit = new TAB_PERSON_ANWESENHEITSBEREICH
                    {
                        ID = Guid.NewGuid(),
                        REFID_PERSON = refIdPerson,
                        S_REFID_MANDANT = ereignis.S_REFID_MANDANT,
                    };
                    TAB_PERSON_ANWESENHEITSBEREICH.Add(anwesenheit);
                }
                // Only an event at or after the stored time moves the person, so an older event
                // that arrives late does not overwrite newer presence.
                if (anwesenheit.EREIGNIS_DATETIME <= ereignis.EREIGNIS_DATETIME)
                {
                    anwesenheit.EREIGNIS_DATETIME = ereignis.EREIGNIS_DATETIME;
                    anwesenheit.REFID_ANWESENHEITSBEREICH = ereignis.REFID_ANWESENHEITSBEREICH;
                    anwesenheit.IS_MANUAL = ereignis.IS_MANUAL;
                    UpdateLastChangeAndModifier(anwesenheit);
                }
            }

            // True when SaveChanges wrote at least one row, which is the case whenever the event
            // was added.
            return new ZKObjectResult<Nullable<bool>>(new Nullable<bool>[] { SaveChanges() > 0 });
        }

        /// <summary>
        /// Keeps one row per service token holding the latest sent time seen; it never moves
        /// backwards and is saved by the caller.
        /// </summary>
        private void UpdateEreignisRawStatus(string serviceToken, DateTime? sendedDateTime)
        {
            var rawStatus = TAB_EREIGNIS_RAW_STATUS.FirstOrDefault(r => r.SERVICETOKEN == serviceToken);
            if (rawStatus == null)
            {
                // A null sendedDateTime becomes DateTime.MinValue through GetValueOrDefault.
                rawStatus = new TAB_EREIGNIS_RAW_STATUS
                {
                    ID = Guid.NewGuid(),
                    SERVICETOKEN = serviceToken,
                    MAX_SENDED_DATETIME = sendedDateTime.GetValueOrDefault(),
                };
                TAB_EREIGNIS_RAW_STATUS.Add(rawStatus);
            }
            else if (rawStatus.MAX_SENDED_DATETIME < sendedDateTime.GetValueOrDefault())
            {
                rawStatus.MAX_SENDED_DATETIME = sendedDateTime.GetValueOrDefault();
            }
            // The audit columns are stamped even when the stored time did not change.
            UpdateLastChangeAndModifier(rawStatus);
        }

        /// <summary>
        /// Flags the Mandant's first sync row as requiring device sync, creating it if none exists;
        /// saving is left to the caller.
        /// </summary>
        private void SetGeraeteSyncRequired(Guid refIdMandant)
        {
            var geraeteSync = TAB_GERAETE_SYNC.FirstOrDefault(g => g.S_REFID_MANDANT == refIdMandant);
            if (geraeteSync == null)
            {
                geraeteSync = new TAB_GERAETE_SYNC
                {
                    ID = Guid.NewGuid(),
                    S_REFID_MANDANT = refIdMandant,
                };
                TAB_GERAETE_SYNC.Add(geraeteSync);
            }
            geraeteSync.IS_SYNC_REQUIRED = true;
            UpdateLastChangeAndModifier(geraeteSync);
        }

        #endregion Database functions

        #region NotDefault Implementation

        /// <summary>
        /// Accepts a full connection string or the "name=" form, bypassing the fixed name used by
        /// the parameterless constructor.
        /// </summary>
        public ZKDBEntities(string ConnectionString)
            : base(ConnectionString)
        { }

        /// <summary>
        /// Bound at run time, so any entity passed in must have S_LASTCHANGE and S_LASTMODIFIER, or
        /// a RuntimeBinderException is thrown.
        /// </summary>
        public void UpdateLastChangeAndModifier(dynamic entityObj)
        {
            entityObj.S_LASTCHANGE = DateTime.Now;
            // Outside an HTTP request there is no current context, so the fixed service name is
            // written as modifier.
            dynamic user = HttpContext.Current?.User;
            if (user == null)
            {
                entityObj.S_LASTMODIFIER = "ZK.Service";
            }
            else
            {
                entityObj.S_LASTMODIFIER = user.Identity.Name;
            }
        }

        // http://www.codeproject.com/Articles/450963/Entity-Framework-Detailed-Validation-Messages
        public override int SaveChanges()
        {
            // Only validation failures are caught; other exceptions from saving pass through
            // unchanged.
            try
            {
                return base.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                // Retrieve the error messages as a list of strings.
                var errorMessages = ex.EntityValidationErrors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage);

                // Join the list to a single string.
                var fullErrorMessage = string.Join("; ", errorMessages);

                // Combine the original exception message with the new one.
                var exceptionMessage = string.Concat(ex.Message, " The validation errors are: ", fullErrorMessage);

                // Throw a new DbEntityValidationException with the improved exception message.
                var res = new DbEntityValidationException(exceptionMessage, ex.EntityValidationErrors);
                // Logs the enriched exception; the new exception keeps the validation errors but
                // not the original as its inner exception.
                _Log.Error("", res);
                throw res;
            }
        }

        #endregion NotDefault Implementation
    }
}
