/*
 * Registers the signing-key handler and the JWT validation handler as singletons, so one instance
 * of each, with its cached key and validation parameters, serves the whole container.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Handlers;
using Microsoft.Extensions.DependencyInjection;

namespace RENBETIX.Extensions.Authentication.Extensions
{
  public static partial class ServiceCollectionExtensions
  {
    public static IServiceCollection AddRENBETIXAuthentication(this IServiceCollection serviceCollection)
    {
      serviceCollection.AddSingleton<IPublicSigningKeyGetHandler, PublicSigningKeyGetHandler>();
      serviceCollection.AddSingleton<IJWTTokenValidateHandler, JWTTokenValidateHandler>();

      return serviceCollection;
    }
  }
}
