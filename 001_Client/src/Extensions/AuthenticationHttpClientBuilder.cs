using System;
using Authentication.Client.Interfaces;
using Authentication.Client.Models;
using RENBETIX.Extensions.ClientCore.HttpClientBuilder;

namespace Authentication.Client.Extensions;

/// <summary>
/// Sets the base address of the authentication clients from <see cref="AuthenticationClientConfigurationModel.AuthenticationServiceUrl"/>
/// </summary>
internal class AuthenticationHttpClientBuilder : BaseHttpClientBuilder, IAuthenticationHttpClientBuilder
{
    /// <summary>
    /// Stores only the delegate; configure is not called until OnCustomizeFunc runs, so a missing
    /// service URL surfaces when a client is built, not when services are registered.
    /// </summary>
    public AuthenticationHttpClientBuilder(Action<IServiceProvider, AuthenticationClientConfigurationModel> configure)
    {
        if (configure == null) throw new ArgumentNullException(nameof(configure));

        // Each invocation creates a fresh model and calls configure again, so nothing is cached
        // between clients.
        OnCustomizeFunc = (serviceProvider, httpClient, baseConfiguration) =>
        {
            var model = new AuthenticationClientConfigurationModel();
            configure(serviceProvider, model);

            // Every call to configure must set the URL; null throws here instead of passing on an
            // empty base address.
            if (model.AuthenticationServiceUrl == null) throw new ArgumentNullException(nameof(model.AuthenticationServiceUrl));

            baseConfiguration.BaseAddress = model.AuthenticationServiceUrl.ToString();
            return baseConfiguration;
        };
    }
}
