using Microsoft.EntityFrameworkCore;

namespace DataHub.Database.DBContext
{
    public class ReadOnlyDBContext : DataHubDBContext
    {
        #region Konstruktor
        public ReadOnlyDBContext(DbContextOptions<ReadOnlyDBContext> options)
            : base(options)
        {
            ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
        }
        #endregion
    }
}
