/*
 * Sets up an HTTP client for the authentication service by assigning a customize callback in the
 * constructor. Each time the callback runs it resolves the URL resolver service from the library's
 * configured container, asks it for the authentication service and copies that service's
 * connection URL into the base configuration's base address, then returns the configuration. The
 * container lookup happens on every callback call, not when the builder is created. A missing
 * resolver, a missing service model or a blank URL throws ArgumentNullException, so no base
 * address is set.
 */
using Authentication.Client.Interfaces;
using RENBETIX.Extensions.ClientCore.Abstracts.Models;
using RENBETIX.Extensions.ClientCore.HttpClientBuilder;
using System;
using TS.Management.Lib.App_Start;
using TS.Management.Lib.BusinessLayer.Interfaces;
using Unity;

namespace TS.Management.Lib.HttpClientBuilders
{
    internal class AuthenticationHttpClientBuilder : BaseHttpClientBuilder, IAuthenticationHttpClientBuilder
    {
        public AuthenticationHttpClientBuilder()
        {
            OnCustomizeFunc = (serviceProvider, Client, baseConfiguration) =>
            {
                IIdentityManagementUrlResolverClientService idmUrlResolverService = UnityLibConfig.GetConfiguredContainer().Resolve<IIdentityManagementUrlResolverClientService>();
                if (idmUrlResolverService == null) throw new ArgumentNullException(nameof(idmUrlResolverService));

                var authServiceModel = idmUrlResolverService.GetAuthenticationService();
                if (authServiceModel == null) throw new ArgumentNullException("Could not get AuthServiceModel");

                // IsNullOrWhiteSpace also rejects a URL made only of spaces, such as "   ", not
                // just null or "".
                if (string.IsNullOrWhiteSpace(authServiceModel.ConnectionUrl)) throw new ArgumentNullException("AuthenticationServiceUrl null or empty");

                baseConfiguration.BaseAddress = authServiceModel.ConnectionUrl;

                return baseConfiguration;
            };
        }
    }
}
