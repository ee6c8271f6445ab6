using System.Collections.Generic;
using System.Linq;
using DataHub.Database.Migrations.MsSqlServer.Migrations;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Xunit;

namespace DataHub.Service.Tests
{
    /// <summary>
    /// The SQL Server migrations of the DataHub database, read as the operations EF runs for them.
    /// </summary>
    public class MsSqlServerMigrationTests
    {
        [Fact]
        public void RemoveTabSystem_RolledBack_RecreatesTheTableOfInitialCreateV2()
        {
            var restored = Columns(new RemoveTabSystem().DownOperations);
            var created = Columns(new InitialCreateV2().UpOperations);

            Assert.Equal(created, restored);
        }

        private static string[] Columns(IReadOnlyList<MigrationOperation> operations) => operations
            .OfType<CreateTableOperation>().Single(t => t.Name == "TAB_System").Columns
            .Select(c => $"{c.Name} {c.ColumnType} {c.ClrType.Name} null={c.IsNullable} max={c.MaxLength} default={c.DefaultValue}")
            .ToArray();
    }
}
