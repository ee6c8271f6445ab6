/*
 * Queries one or more DataHub instances for the current user and merges their answers. Subclasses
 * supply the instances for a mandant token through the abstract GetDataHubServices(string). Each
 * public query then builds a DataHubV2Client per instance, using a fresh HttpClient from the
 * factory. Except in GetEvents, which takes the credential as arguments, the credential comes from
 * the current HttpContext user: an identity of type "Jwt" forwards its "JWTToken" claim, and any
 * other type forwards its "AuthToken" claim. Statistics are combined per type and identity token,
 * details are sorted newest first, and GetEvents skips instances that throw.
 */
using AutoMapper;
using DataHub.Client;
using DataHub.Service.NSwag;
using DataHub.WebApp.BusinessLayer.Interfaces;
using DataHub.WebApp.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;

namespace DataHub.WebApp.BusinessLayer.Services
{
	public abstract class DataHubClientService : IDataHubClientService
	{
		#region Protected Felder

		protected readonly ILogger<DataHubClientService> _Logger;
		protected readonly IHttpClientFactory _httpClientFactory;
		protected readonly IHttpContextAccessor _httpContextAccessor;
		protected readonly IMapper _mapper;

		#endregion Protected Felder

		#region Public Konstruktoren

		public DataHubClientService(ILogger<DataHubClientService> logger, IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor, IMapper mapper)
		{
			_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
			_httpContextAccessor = httpContextAccessor ?? throw new ArgumentNullException(nameof(httpContextAccessor));
			_mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		#endregion Public Konstruktoren

		#region Public Methoden

		public DataHubServiceModel[] GetDataHubServices()
		{
			// Principals from the API handlers carry no MandantToken claim, so for them this
			// throws; only AuthTokenAuthenticationHandler adds it.
			var mandantToken = _httpContextAccessor.HttpContext.User.FindFirst("MandantToken")?.Value;
			if (mandantToken == null)
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			return GetDataHubServices(mandantToken);
		}

		public List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
		{
			if (mandantToken == null)
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			// Decides both which claim GetAuthToken returns and the isJwt flag handed to every
			// client.
			var isJwt = _httpContextAccessor.HttpContext.User.Identity.AuthenticationType == "Jwt";
			var authToken = GetAuthToken(isJwt);

			var statistikModels = new List<DataHubStatistikModel>();
			DataHubServiceModel[] serviceModels = GetDataHubServices(mandantToken);

			// Calls run one after another with no exception handling, so an error from any
			// instance propagates out of GetStatistik.
			foreach (var serviceModel in serviceModels)
			{
				var client = new DataHubV2Client(new Uri(serviceModel.ConnectionUrl), _httpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authToken, isJwt);
				statistikModels.AddRange(client.GetStatistik(mandantToken, earliestSended, latestSended));
			}

			// Rows from all instances with the same Type and IdentityToken merge into one: the
			// minimum SendedEarliest, the maximum SendedLatest, and the summed count. For example,
			// (A, t1, 10:00–11:00, 3) and (A, t1, 09:30–10:30, 2) give (A, t1, 09:30–11:00, 5).
			var result = statistikModels.GroupBy(ds => new { ds.Type, ds.IdentityToken })
							   .Select(de => new DataHubStatistikModel
							   {
								   Type = de.Key.Type,
								   IdentityToken = de.Key.IdentityToken,
								   SendedEarliest = de.Min(ds => ds.SendedEarliest),
								   SendedLatest = de.Max(ds => ds.SendedLatest),
								   SendedNumberinInterval = de.Sum(ds => ds.SendedNumberinInterval)

							   }).ToList();

			return result;
		}

		public List<DataHubDetailsModel> GetStatistikDetails(string mandantToken, string type, DateTimeOffset earliestSended, DateTimeOffset latestSended, string? identityToken = null)
		{
			if (mandantToken == null)
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			if (type == null)
			{
				throw new ArgumentNullException(nameof(type));
			}

			var isJwt = _httpContextAccessor.HttpContext.User.Identity.AuthenticationType == "Jwt";
			var authToken = GetAuthToken(isJwt);

			List<DataHubDetailsModel> statistikModels = new List<DataHubDetailsModel>();
			DataHubServiceModel[] serviceModels = GetDataHubServices(mandantToken);

			foreach (DataHubServiceModel service in serviceModels)
			{
				var client = new DataHubV2Client(new Uri(service.ConnectionUrl), _httpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authToken, isJwt);
				// A null identityToken is passed through to the query unchanged.
				List<DataModel> statistikDetails = client.GetStatistikDetails(mandantToken, type, identityToken, earliestSended, latestSended);
				var statistikDetailsModels = _mapper.Map<List<DataHubDetailsModel>>(statistikDetails);
				// Stamps each detail with the instance it came from; GetEventById needs such a
				// ConnectionUrl to address a single instance.
				statistikDetailsModels = statistikDetailsModels.Select(e =>
				{
					e.DataHubServiceModel = service;
					return e;
				}).ToList();
				statistikModels.AddRange(statistikDetailsModels);
			}

			// The sort is stable, so rows with equal Sended values keep the order in which their
			// instances were queried.
			var result = statistikModels.OrderByDescending(ds => ds.Sended).ToList();
			return result;
		}

		/// <summary>
		/// Addresses one instance directly by URL instead of resolving the mandant's instance list;
		/// the credential still comes from the current user.
		/// </summary>
		public DataModel GetEventById(string dataHubConnectionUrl, Guid id)
		{
			var isJwt = _httpContextAccessor.HttpContext.User.Identity.AuthenticationType == "Jwt";
			var authToken = GetAuthToken(isJwt);

			var client = new DataHubV2Client(new Uri(dataHubConnectionUrl), _httpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authToken, isJwt);
			var result = client.GetEventById(id);

			return result;
		}

		/// <summary>
		/// The credential and its kind come from the parameters rather than the HttpContext user. A
		/// whitespace-only token, mandant or event type throws just as null does.
		/// </summary>
		public DataModel[] GetEvents(string authenticationToken, bool isJWT, string mandantToken, string eventType, DateTime zeitspanneVon, DateTime? zeitspanneBis = null, List<string>? tags = null)
		{
			if (string.IsNullOrWhiteSpace(authenticationToken))
			{
				throw new ArgumentNullException(nameof(authenticationToken));
			}

			if (string.IsNullOrWhiteSpace(mandantToken))
			{
				throw new ArgumentNullException(nameof(mandantToken));
			}

			if (string.IsNullOrWhiteSpace(eventType))
			{
				throw new ArgumentNullException(nameof(eventType));
			}

			var dataModels = new List<DataModel>();
			DataHubServiceModel[] dataHubServices = GetDataHubServices(mandantToken);

			foreach (DataHubServiceModel dataHubServiceModel in dataHubServices)
			{
				// Only per-instance calls are guarded; an exception from GetDataHubServices still
				// propagates. A failing instance is logged and skipped, so the result may be
				// partial or empty.
				try
				{
					var client = new DataHubV2Client(new Uri(dataHubServiceModel.ConnectionUrl), _httpClientFactory.CreateClient(Startup.RenbetixHttpClientName), authenticationToken, isJWT);
					// A null zeitspanneBis or tags is passed through to the query as given.
					var result = client.GetEvents(eventType, null, mandantToken, false, null, tags, zeitspanneVon, zeitspanneBis, null);

					dataModels.AddRange(result);
				}
				catch (Exception e)
				{
					_Logger.LogError(e, "Cant get events from dataHub " + dataHubServiceModel.ConnectionUrl);
				}
			}

			return dataModels.ToArray();
		}

		#endregion Public Methoden

		#region Protected Methoden

		/// <summary>
		/// Maps a mandant token to its DataHub instances; every public query depends on it.
		/// </summary>
		protected abstract DataHubServiceModel[] GetDataHubServices(string mandantToken);

		#endregion Protected Methoden

		#region Private Methoden

		/// <summary>
		/// Throws when the selected claim is absent, for example an identity of type "Jwt" without
		/// a "JWTToken" claim.
		/// </summary>
		private string GetAuthToken(bool isJwt)
		{
			string authToken = null;
			if (isJwt)
			{
				authToken = _httpContextAccessor.HttpContext.User.FindFirst("JWTToken")?.Value;
			}
			else
			{
				authToken = _httpContextAccessor.HttpContext.User.FindFirst("AuthToken")?.Value;
			}

			if (authToken == null)
			{
				throw new ArgumentNullException(nameof(authToken));
			}

			return authToken;
		}

		#endregion Private Methoden
	}
}
