using Xunit;

namespace ZK.Service.Tests
{
    /// <summary>
    /// A test that needs ZK.Service's database: skipped where the EF6 SQLite provider's native library cannot load.
    /// </summary>
    public sealed class DatabaseFactAttribute : FactAttribute
    {
        public const string SkipReason = "ZK.Service's database cannot open here: the EF6 SQLite provider's native library (SQLite.Interop) ships for linux-x64 only";

        public DatabaseFactAttribute()
        {
            // Setting Skip here makes xUnit report the test as skipped instead of failing when the
            // database cannot open.
            if (!ZkServiceHost.DatabaseAvailable) Skip = SkipReason;
        }
    }
}
