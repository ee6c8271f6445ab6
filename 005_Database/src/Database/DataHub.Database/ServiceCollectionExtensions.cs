using DataHub.Database.DBContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace DataHub.Database
{
    public static class ServiceCollectionExtensions
    {
        public const string SqliteMigrationsAssembly = "DataHub.Database.Migrations.Sqlite";

        public static IServiceCollection AddDataHubDatabaseSqlite(this IServiceCollection services, string connectionString)
        {
            services.AddDbContext<DataHubDBContext>(options =>
                options.UseSqlite(connectionString, o => o.MigrationsAssembly(SqliteMigrationsAssembly)));
            services.AddDbContext<ReadOnlyDBContext>(options =>
                options.UseSqlite(connectionString));

            return services;
        }
    }
}
