using log4net;
using System.Data.Entity;
using System.IO;
using System.Linq;

namespace ZK.Service.DBContext
{
    /// <summary>
    /// Legt Tabellen und Grunddaten (ZKDBEntities.sql) an, wenn die Datenbank noch keine Tabelle TAB_SYSTEM hat.
    /// </summary>
    public class ZKDBEntitiesInitializer : IDatabaseInitializer<ZKDBEntities>
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ZKDBEntitiesInitializer));

        public const string SchemaResourceName = "ZK.Service.DBContext.ZKDBEntities.sql";

        public void InitializeDatabase(ZKDBEntities context)
        {
            if (context.Database.SqlQuery<long>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'TAB_SYSTEM'").Single() > 0)
            {
                return;
            }

            string sql;
            using (var stream = typeof(ZKDBEntitiesInitializer).Assembly.GetManifestResourceStream(SchemaResourceName))
            using (var reader = new StreamReader(stream))
            {
                sql = reader.ReadToEnd();
            }

            _Log.Info("Datenbank ZK leer. Tabellen und Grunddaten werden angelegt ...");
            context.Database.ExecuteSqlCommand(sql);
            _Log.Info("Datenbank ZK angelegt.");
        }
    }
}
