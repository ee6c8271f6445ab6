using System;
using System.Net.Http;
using Authentication.Client.Models;
using Microsoft.Extensions.DependencyInjection;

namespace Authentication.Client.Extensions;

public static partial class ServiceCollectionExtensions
{
    /// <summary>
    /// Adds the authentication clients (see <see cref="AddRENBETIXAuthenticationClients{THttpClientBuilder, THttpClientHandler}"/>),
    /// calling the Authentication service at the url that <paramref name="configure"/> sets
    /// </summary>
    public static IServiceCollection AddRENBETIXAuthenticationClient(this IServiceCollection services, Action<IServiceProvider, AuthenticationClientConfigurationModel> configure)
    {
        // Checked at registration, so a missing delegate fails at startup rather than when the
        // first client is resolved.
        if (configure == null) throw new ArgumentNullException(nameof(configure));

        // AuthenticationHttpClientBuilder takes this delegate in its constructor and gets it from
        // the container through this singleton. If this method is called twice, the last delegate
        // registered is the one resolved.
        services.AddSingleton(configure);
        services.AddRENBETIXAuthenticationClients<AuthenticationHttpClientBuilder, HttpClientHandler>();

        return services;
    }
}
