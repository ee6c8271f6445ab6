/*
 * Supplies DataHubClientService with its DataHub instances by asking identity management for the
 * services registered for a mandant. It copies each entry's Name and ConnectionUrl into a
 * DataHubServiceModel. A null or empty answer is logged and turned into an ArgumentNullException,
 * so the base queries never continue with zero instances.
 */
using AutoMapper;
using DataHub.WebApp.BusinessLayer.Interfaces;
using DataHub.WebApp.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace DataHub.WebApp.BusinessLayer.Services
{
	public class DataHubJwtClientService : DataHubClientService
	{
		#region Private Felder

		private readonly IIdentityManagementClientService _IdentityManagementClientService;

		#endregion Private Felder

		#region Public Konstruktoren

		public DataHubJwtClientService(ILogger<DataHubJwtClientService> logger, IIdentityManagementClientService identityManagementClientService, IHttpClientFactory httpClientFactory, Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor,
 IMapper mapper)
			: base(logger, httpClientFactory, httpContextAccessor, mapper)
		{
			_IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
		}

		#endregion Public Konstruktoren

		#region Protected Methoden

		protected override DataHubServiceModel[] GetDataHubServices(string mandantToken)
		{
			if (mandantToken == null)
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			var dataHubServices = new List<DataHubServiceModel>();

			// IdentityManagementClientService sends the current user's "JWTToken" claim with this
			// lookup and throws without it. As a result, this subclass works only for
			// JWT-authenticated principals.
			IdentityManagement.Service.NSwag.IdmServiceModel[] idmServiceModels = _IdentityManagementClientService.GetServicesByCategoryForMandant(mandantToken);
			if (idmServiceModels == null || idmServiceModels.Length == 0)
			{
				_Logger.LogError("No dataHubUrls found in IDM.");
				throw new ArgumentNullException(nameof(idmServiceModels));
			}

			// Only Name and ConnectionUrl are carried over; every other field of the identity
			// management model is dropped.
			dataHubServices = idmServiceModels.Select(u => new DataHubServiceModel
			{
				Name = u.Name,
				ConnectionUrl = u.ConnectionUrl
			}).ToList();

			return dataHubServices.ToArray();
		}

		#endregion Protected Methoden
	}
}
