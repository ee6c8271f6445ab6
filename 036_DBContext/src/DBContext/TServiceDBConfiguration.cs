namespace TS.Management.Lib.DBContext
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    /// <summary>
    /// Entity-Framework-Konfiguration für TServiceDBEntities auf SQLite (System.Data.SQLite.EF6).
    /// </summary>
    public class TServiceDBConfiguration : DbConfiguration
    {
        /// <summary>
        /// Registers the SQLite EF6 provider in code under the invariant name
        /// System.Data.SQLite.EF6, instead of through config file provider entries.
        /// </summary>
        public TServiceDBConfiguration()
        {
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite.EF6", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new SQLiteProviderFactoryResolver());
        }

        private class SQLiteProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                // SQLite connections resolve to the SQLite factory directly. Any other connection
                // falls back to the ADO.NET factories registered on the machine.
                return connection is SQLiteConnection ? SQLiteProviderFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
