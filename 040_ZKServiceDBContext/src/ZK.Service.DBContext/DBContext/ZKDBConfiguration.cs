using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;

namespace ZK.Service.DBContext
{
    /// <summary>
    /// EF-Konfiguration für ZKDBEntities: ordnet SQLite-Verbindungen ihre ProviderFactory zu.
    /// </summary>
    public class ZKDBConfiguration : DbConfiguration
    {
        public ZKDBConfiguration()
        {
            SetProviderFactoryResolver(new ZKDBProviderFactoryResolver());
        }
    }

    /// <summary>
    /// Liefert für SQLiteConnection die SQLiteFactory (die Verbindung selbst gibt keine ProviderFactory zurück).
    /// </summary>
    public class ZKDBProviderFactoryResolver : IDbProviderFactoryResolver
    {
        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            if (connection is SQLiteConnection)
            {
                return SQLiteFactory.Instance;
            }
            return DbProviderFactories.GetFactory(connection);
        }
    }
}
