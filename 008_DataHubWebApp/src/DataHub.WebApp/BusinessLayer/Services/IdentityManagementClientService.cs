/*
 * Asks the identity management service for the services of one category that belong to a mandant.
 * The category comes from the "ServiceCategory" configuration key, the service address from
 * IIdentityManagementUrlResolverClientService, and the bearer credential from the current user's
 * "JWTToken" claim. The call therefore works only inside a request authenticated with a JWT. Each
 * missing input throws ArgumentNullException before the identity management client is created.
 */
using DataHub.Client;
using DataHub.WebApp.BusinessLayer.Interfaces;
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Security.Claims;

namespace DataHub.WebApp.BusinessLayer.Services
{
	public class IdentityManagementClientService : IIdentityManagementClientService
	{
		#region Private Felder

		private readonly ILogger<IdentityManagementClientService> _Logger;
		private readonly IHttpClientFactory _HttpClientFactory;
		private readonly IConfiguration _configuration;
		private readonly IHttpContextAccessor _httpContextAccessor;
		private readonly IIdentityManagementUrlResolverClientService _IDMUrlResolverService;

		#endregion Private Felder

		#region Public Konstruktoren

		public IdentityManagementClientService(ILogger<IdentityManagementClientService> logger,
			IIdentityManagementUrlResolverClientService identityManagementUrlResolverClientService,
			IHttpClientFactory httpClientFactory,
			IConfiguration configuration, IHttpContextAccessor httpContextAccessor)
		{
			_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_IDMUrlResolverService = identityManagementUrlResolverClientService ?? throw new ArgumentNullException(nameof(identityManagementUrlResolverClientService));
			_HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
			_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
			_httpContextAccessor = httpContextAccessor ?? throw new ArgumentNullException(nameof(httpContextAccessor));
		}

		#endregion Public Konstruktoren

		#region Public Methoden

		public IdmServiceModel[] GetServicesByCategoryForMandant(string mandantToken)
		{
			// Whitespace-only mandant tokens are rejected along with null ones.
			if (string.IsNullOrWhiteSpace(mandantToken))
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			// Checked for null only; an empty configured category passes through to the query.
			var serviceCategory = _configuration["ServiceCategory"];
			if (serviceCategory == null)
			{
				throw new ArgumentNullException(nameof(serviceCategory));
			}

			var uri = GetIDMServiceURL();

			// Read from the current request's principal, so this fails for principals of the
			// cookie or API token schemes, which carry no such claim.
			var jwt = _httpContextAccessor.HttpContext.User.FindFirst("JWTToken")?.Value;
			if (jwt == null)
			{
				throw new ArgumentNullException(nameof(jwt));
			}

			var authToken = jwt;
			// Each call builds a new client with a fresh HttpClient from the factory, using the
			// same named client as the DataHub queries.
			var client = new IdentityManagementClient(uri, _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authToken, true);
			var serviceModel = client.GetServicesByCategoryForMandantV2(serviceCategory, mandantToken, false);
			return serviceModel;
		}

		#endregion Public Methoden

		#region Private Methoden

		/// <summary>
		/// The resolver returns the address it read from configuration when it was constructed. The
		/// null check here covers resolvers that can return null.
		/// </summary>
		private Uri GetIDMServiceURL()
		{
			var serviceUrl = _IDMUrlResolverService.GetIdmServiceConnection();
			if (serviceUrl == null)
			{
				_Logger.LogError("configuration: IdentityManagementServiceConnection nicht gefunden");
				throw new ArgumentNullException("IdentityManagementServiceConnection");
			}

			// The Uri constructor throws UriFormatException for a relative or malformed address.
			return new Uri(serviceUrl);
		}

		#endregion Private Methoden
	}
}
