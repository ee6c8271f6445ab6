// Stands in for the maker's IdentityManagement.Client package (registration of the typed clients with their builder).
using System.Net.Http;
using IdentityManagement.Client.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace IdentityManagement.Client.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Adds <see cref="UserProfileClient"/>; <typeparamref name="THttpClientBuilder"/> sets its base address and the caller's JWT
        /// </summary>
        public static IServiceCollection AddRENBETIXIdentityManagementClients<THttpClientBuilder, THttpClientHandler>(this IServiceCollection services)
            where THttpClientBuilder : class, IIdentityManagementHttpClientBuilder
            where THttpClientHandler : HttpClientHandler
        {
            services.AddScoped<IIdentityManagementHttpClientBuilder, THttpClientBuilder>();
            services.AddHttpClientWithBuilder<UserProfileClient, UserProfileClient, IIdentityManagementHttpClientBuilder, THttpClientHandler>();
            return services;
        }
    }
}
