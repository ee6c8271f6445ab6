/*
 * Provides the identity management address from the "IdentityManagementServiceConnection"
 * configuration key. It also resolves the authentication service's address from identity
 * management on demand. The key is required: the constructor logs and throws when it is absent, so
 * a constructed instance always holds a non-null connection string. The authentication service URL
 * is found by asking identity management for the service registered under the
 * AuthenticationServiceServiceToken setting, then cached in this instance.
 */
using DataHub.Client;
using DataHub.WebApp.BusinessLayer.Interfaces;
using DataHub.WebApp.Settings;
using IdentityManagement.Client;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;

namespace DataHub.WebApp.BusinessLayer.Services
{
	public class IdentityManagementUrlResolverClientService : IIdentityManagementUrlResolverClientService
	{

		#region Private Felder

		private readonly ILogger<IdentityManagementUrlResolverClientService> _Logger;
		private readonly ServiceTokenSettings _ServiceTokenSettings;
		private readonly IHttpClientFactory _HttpClientFactory;
		private readonly string _IdentityManagmentServiceConnection;
		/// <summary>
		/// Cache for GetAuthenticationServiceUrl; it stays null until a lookup yields a URL.
		/// </summary>
		private string _AuthenticationServiceUrl;

		#endregion Private Felder

		#region Public Konstruktoren

		public IdentityManagementUrlResolverClientService(ILogger<IdentityManagementUrlResolverClientService> logger,
			IHttpClientFactory httpClientFactory, IOptions<ServiceTokenSettings> serviceTokenSettings,
			 IConfiguration configuration)
		{
			_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
			_ServiceTokenSettings = serviceTokenSettings?.Value ?? throw new ArgumentNullException(nameof(serviceTokenSettings));

			// Read once here; later configuration changes are not seen by this instance.
			_IdentityManagmentServiceConnection = configuration["IdentityManagementServiceConnection"];
			if (_IdentityManagmentServiceConnection == null)
			{
				_Logger.LogError("configuration: IdentityManagementServiceConnection nicht gefunden");
				throw new ArgumentNullException("IdentityManagementServiceConnection");
			}
		}

		#endregion Public Konstruktoren

		#region Public Methoden

		public string GetIdmServiceConnection()
		{
			return _IdentityManagmentServiceConnection;
		}

		public string GetAuthenticationServiceUrl()
		{
			// A null or blank value is treated as not yet resolved, so every call repeats the
			// lookup until identity management returns a URL.
			if (string.IsNullOrWhiteSpace(_AuthenticationServiceUrl))
			{
				// Unlike the client in IdentityManagementClientService, this one is built without
				// a token argument.
				var client = new IdentityManagementClient(new Uri(_IdentityManagmentServiceConnection), _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName));
				var idmService = client.GetService(_ServiceTokenSettings.AuthenticationServiceServiceToken);
				// A null service leaves the cache null, and the next call queries again.
				_AuthenticationServiceUrl = idmService?.ConnectionUrl;
			}

			return _AuthenticationServiceUrl;
		}

		#endregion Public Methoden
	}
}
