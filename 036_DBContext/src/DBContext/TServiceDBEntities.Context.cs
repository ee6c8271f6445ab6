/*
 * Entity Framework 6 context for the service database. It binds to the connection string named
 * TServiceDBEntities, gives every entity set an explicit key, and turns validation failures on
 * save into one readable message. The static constructor registers TServiceDBEntitiesInitializer
 * before the first instance is created, so every context of this type uses that database
 * initialization strategy. The model turns off table name pluralization and store-generated
 * identity keys. As a result, tables are named exactly like the entity types, and integer key
 * values are sent as set in code instead of being generated by the database.
 */
namespace TS.Management.Lib.DBContext
{
    using log4net;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Validation;
    using System.Linq;
    
    public class TServiceDBEntities : DbContext
    {
        /// <summary>
        /// Runs once per app domain, before the first instance or static member is used, so the
        /// initializer is set before EF touches the database.
        /// </summary>
        static TServiceDBEntities()
        {
            Database.SetInitializer(new TServiceDBEntitiesInitializer());
        }

        /// <summary>
        /// The "name=" form requires a connection string entry called TServiceDBEntities in the
        /// config; EF throws if it is missing rather than creating a database by convention.
        /// </summary>
        public TServiceDBEntities()
            : base("name=TServiceDBEntities")
        {
        }
    
        /// <summary>
        /// EF builds the model once per app domain on first use and caches it, so changes here take
        /// effect only after a restart.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Keeps table names equal to the entity type names; for example, entity Log maps to
            // table Log instead of Logs.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Without this, a single integer key such as AccessProfileID would be treated as a
            // database identity. With it removed, the value set on the entity is inserted, and
            // that is 0 if code never assigns it.
            modelBuilder.Conventions.Remove<StoreGeneratedIdentityKeyConvention>();

            modelBuilder.Entity<AccessProfiles>().HasKey(e => e.AccessProfileID);
            // Composite key: one row per combination of access profile, area zone and time zone.
            // The key order follows the anonymous type, which matters for Find.
            modelBuilder.Entity<AreaTimes>().HasKey(e => new { e.AccessProfileID, e.AreaZoneID, e.TimeZoneID });
            modelBuilder.Entity<AreaZones>().HasKey(e => e.AreaZoneID);
            modelBuilder.Entity<CalendarHoliday>().HasKey(e => e.CalendarHolidayID);
            modelBuilder.Entity<Calendars>().HasKey(e => e.CalendarID);
            // CardReaders, Doors, Hardware and the terminal tables are all keyed by DeviceID, so
            // each holds at most one row per device.
            modelBuilder.Entity<CardReaders>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<CurrentJobs>().HasKey(e => e.CurrentJobID);
            modelBuilder.Entity<Doors>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<EnteredAreaZonesEntrances>().HasKey(e => new { e.EntranceID, e.AreaZoneID });
            modelBuilder.Entity<Entrances>().HasKey(e => e.EntranceID);
            modelBuilder.Entity<Hardware>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<Holidays>().HasKey(e => e.HolidayID);
            // ID cards are identified by their CardCode string. Presence uses the same key, so
            // there is at most one presence row per card.
            modelBuilder.Entity<IDCards>().HasKey(e => e.CardCode);
            modelBuilder.Entity<IDCardSetStates>().HasKey(e => new { e.CardCode, e.DeviceID });
            modelBuilder.Entity<IdCardsSelectListEntries>().HasKey(e => new { e.CardCode, e.SelectListEntryID });
            modelBuilder.Entity<Log>().HasKey(e => e.ID);
            modelBuilder.Entity<LogDataCheck>().HasKey(e => e.ID);
            // The message text itself is the key, so inserting the same message twice fails on
            // save; LogMethods works the same way with Method.
            modelBuilder.Entity<LogMessages>().HasKey(e => e.Message);
            modelBuilder.Entity<LogMethods>().HasKey(e => e.Method);
            modelBuilder.Entity<Presence>().HasKey(e => e.CardCode);
            modelBuilder.Entity<SchedulerJobs>().HasKey(e => e.SchedulerJobID);
            // Keyed by SchedulerJobID like SchedulerJobs itself, so each job has at most one state
            // row.
            modelBuilder.Entity<SchedulerJobStates>().HasKey(e => e.SchedulerJobID);
            modelBuilder.Entity<SelectListEntries>().HasKey(e => e.SelectListEntryID);
            modelBuilder.Entity<SelectLists>().HasKey(e => e.SelectListID);
            modelBuilder.Entity<SelectListsSelectListEntries>().HasKey(e => new { e.SelectListID, e.SelectListEntryID });
            modelBuilder.Entity<SelectListsTerminals>().HasKey(e => new { e.DeviceID, e.SelectListID });
            modelBuilder.Entity<StructureFields>().HasKey(e => new { e.StructureID, e.FieldPos });
            modelBuilder.Entity<Structures>().HasKey(e => e.StructureID);
            modelBuilder.Entity<SubTasksNowToDo>().HasKey(e => e.SubTaskID);
            modelBuilder.Entity<TE>().HasKey(e => e.TEventID);
            modelBuilder.Entity<TerminalAuthentication>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<Terminals>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<TerminalStates>().HasKey(e => e.DeviceID);
            modelBuilder.Entity<TimeZoneIntervals>().HasKey(e => e.TimeIntervalID);
            modelBuilder.Entity<TimeZones>().HasKey(e => e.TimeZoneID);
            modelBuilder.Entity<TEExtended>().HasKey(e => new { e.TEventID, e.FieldName });
            // One row per device and hub connection URL, so a device can appear once for each hub
            // it sends to.
            modelBuilder.Entity<TerminalStateDataHubs>().HasKey(e => new { e.DeviceID, e.ConnectionUrl });
            // The two ignored properties are left out of the mapping; they are neither loaded from
            // nor written to the database.
            modelBuilder.Entity<TerminalStateDataHubs>().Ignore(e => e.TELastMaxSendedDataHub);
            modelBuilder.Entity<TerminalStateDataHubs>().Ignore(e => e.LastSendMessage);
        }
    
        /// <summary>
        /// Each set exposes one mapped table; DbContext assigns these properties when the context
        /// is constructed.
        /// </summary>
        public virtual DbSet<AccessProfiles> AccessProfiles { get; set; }
        public virtual DbSet<AreaTimes> AreaTimes { get; set; }
        public virtual DbSet<AreaZones> AreaZones { get; set; }
        public virtual DbSet<CalendarHoliday> CalendarHoliday { get; set; }
        public virtual DbSet<Calendars> Calendars { get; set; }
        public virtual DbSet<CardReaders> CardReaders { get; set; }
        public virtual DbSet<CurrentJobs> CurrentJobs { get; set; }
        public virtual DbSet<Doors> Doors { get; set; }
        public virtual DbSet<EnteredAreaZonesEntrances> EnteredAreaZonesEntrances { get; set; }
        public virtual DbSet<Entrances> Entrances { get; set; }
        public virtual DbSet<Hardware> Hardware { get; set; }
        public virtual DbSet<Holidays> Holidays { get; set; }
        public virtual DbSet<IDCards> IDCards { get; set; }
        public virtual DbSet<IDCardSetStates> IDCardSetStates { get; set; }
        public virtual DbSet<IdCardsSelectListEntries> IdCardsSelectListEntries { get; set; }
        public virtual DbSet<Log> Log { get; set; }
        public virtual DbSet<LogDataCheck> LogDataCheck { get; set; }
        public virtual DbSet<LogMessages> LogMessages { get; set; }
        public virtual DbSet<LogMethods> LogMethods { get; set; }
        public virtual DbSet<Presence> Presence { get; set; }
        public virtual DbSet<SchedulerJobs> SchedulerJobs { get; set; }
        public virtual DbSet<SchedulerJobStates> SchedulerJobStates { get; set; }
        public virtual DbSet<SelectListEntries> SelectListEntries { get; set; }
        public virtual DbSet<SelectLists> SelectLists { get; set; }
        public virtual DbSet<SelectListsSelectListEntries> SelectListsSelectListEntries { get; set; }
        public virtual DbSet<SelectListsTerminals> SelectListsTerminals { get; set; }
        public virtual DbSet<StructureFields> StructureFields { get; set; }
        public virtual DbSet<Structures> Structures { get; set; }
        public virtual DbSet<SubTasksNowToDo> SubTasksNowToDo { get; set; }
        public virtual DbSet<TE> TE { get; set; }
        public virtual DbSet<TerminalAuthentication> TerminalAuthentication { get; set; }
        public virtual DbSet<Terminals> Terminals { get; set; }
        public virtual DbSet<TerminalStates> TerminalStates { get; set; }
        public virtual DbSet<TimeZoneIntervals> TimeZoneIntervals { get; set; }
        public virtual DbSet<TimeZones> TimeZones { get; set; }
        public virtual DbSet<TEExtended> TEExtended { get; set; }
        public virtual DbSet<TerminalStateDataHubs> TerminalStateDataHubs { get; set; }

        /// <summary>
        /// Setzt das Property LastTSUpdate von entityObj auf DateTime.Now.
        /// </summary>
        /// <param name="entityObj"></param>
        public void UpdateLastChangeAndModifier(object entityObj)
        {
            // Bound at runtime: an object without a writable DateTime-compatible LastTSUpdate
            // member, or a null argument, raises a RuntimeBinderException. The value is local
            // time, and nothing is saved here.
            dynamic dbEnt = entityObj;
            dbEnt.LastTSUpdate = DateTime.Now;
        }


        /// <summary>
        /// Bei einem Validierungsfehler kann diese Überschreibung DbEntityValidationExceptions
        /// in andere DbEntityValidationExceptions verwandeln, die eine aussagekräftigere Fehlermeldung haben.
        /// </summary>
        public override int SaveChanges()
        {
            // Only validation errors are rewritten; update or concurrency exceptions pass through
            // unchanged.
            try
            {
                // Returns the number of state entries written to the database.
                return base.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                // Flattens the errors of all failing entities into one list. For example, one
                // entity missing a required name and another with an overlong code become "Name
                // required; Code too long".
                var sErrors = ex.EntityValidationErrors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage);
                string sCombinedErrors = string.Join("; ", sErrors);
                // The original EntityValidationErrors are passed on, so callers can still inspect
                // the errors per entity and per property.
                DbEntityValidationException newExc = new DbEntityValidationException(ex.Message + " The validation errors are: " + sCombinedErrors, ex.EntityValidationErrors);
                // Logged at Fatal level with an empty message before being rethrown to the caller.
                _Log.Fatal("", newExc);
                throw newExc;
            }
        }


        #region Logs
        /// <summary>
        /// A single static logger is shared by all context instances.
        /// </summary>
        static ILog _Log = log4net.LogManager.GetLogger(typeof(TServiceDBEntities));
        #endregion Logs
    }
}
