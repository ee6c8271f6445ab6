using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace DataHub.Database.Extensions
{
    public static class MigrationBuilderExtensions
    {
        public static OperationBuilder<SqlOperation> CreateLogin(this MigrationBuilder migrationBuilder, string login, string password)
        {
            return migrationBuilder.Sql(
                $"IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'{login}') " +
                $"CREATE LOGIN [{login}] WITH PASSWORD = N'{password.Replace("'", "''")}'");
        }

        public static OperationBuilder<SqlOperation> CreateUser(this MigrationBuilder migrationBuilder, string user, string login)
        {
            return migrationBuilder.Sql(
                $"IF NOT EXISTS (SELECT * FROM sys.database_principals WHERE name = N'{user}') " +
                $"CREATE USER [{user}] FOR LOGIN [{login}];\r\n" +
                $"ALTER ROLE [db_datareader] ADD MEMBER [{user}];\r\n" +
                $"ALTER ROLE [db_datawriter] ADD MEMBER [{user}]");
        }
    }
}
