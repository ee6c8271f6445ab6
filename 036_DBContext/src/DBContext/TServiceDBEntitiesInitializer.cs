namespace TS.Management.Lib.DBContext
{
    using System.Data.Entity;
    using System.IO;
    using System.Linq;
    using log4net;

    /// <summary>
    /// Legt beim ersten Zugriff die Tabellen aus TServiceDBEntities.sql an, wenn die Datenbank noch leer ist.
    /// </summary>
    public class TServiceDBEntitiesInitializer : IDatabaseInitializer<TServiceDBEntities>
    {
        /// <summary>
        /// Creates the schema from the embedded TServiceDBEntities.sql script, only when the
        /// database has no tables at all.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(TServiceDBEntitiesInitializer));

        public void InitializeDatabase(TServiceDBEntities context)
        {
            // Any existing table, including tables EF does not know about, leaves the schema
            // untouched. Tables added later are therefore never created here.
            if (context.Database.SqlQuery<long>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'").Single() > 0)
            {
                return;
            }

            // The resource name must match the default namespace plus the file name. An unknown
            // name yields a null stream, and StreamReader then throws ArgumentNullException.
            using (var stream = typeof(TServiceDBEntities).Assembly.GetManifestResourceStream("TS.Management.Lib.DBContext.TServiceDBEntities.sql"))
            using (var reader = new StreamReader(stream))
            {
                // The whole script runs as one command, so it must be valid as a single SQLite
                // batch.
                context.Database.ExecuteSqlCommand(reader.ReadToEnd());
            }
            _Log.Info("Datenbankschema angelegt.");
        }
    }
}
