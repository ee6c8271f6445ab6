/*
 * Registers the user-profile services: one cache instance shared by the whole application, and a
 * new profile lookup handler for each request scope.
 */
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Handlers;
using Microsoft.Extensions.DependencyInjection;

namespace RENBETIX.Extensions.UserProfile.Extensions
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddRENBETIXExtensionsUserProfile(this IServiceCollection serviceCollection)
        {
            // Singleton lifetime means every scoped lookup handler reads and writes the same cache
            // list.
            serviceCollection.AddSingleton<IUserProfileCacheHandler, UserProfileCacheHandler>();
            serviceCollection.AddScoped<IUserProfileGetHandler, UserProfileGetHandler>();
            return serviceCollection;
        }
    }
}
