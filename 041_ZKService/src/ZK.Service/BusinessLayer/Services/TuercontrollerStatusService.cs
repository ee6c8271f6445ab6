/*
 * Finds the latest known status of a door controller. It loads the controller and takes a device
 * token: the stored ExternalToken, or one looked up in IDM by the controller's MAT. It then asks
 * every DataHub service registered for the mandant for TCEreignisModel events and heartbeat
 * events. The newest heartbeat becomes the status model, with the controller id, name and schema
 * version added. If no heartbeat is found, a database state row is used instead, and LastChange is
 * finally raised to the newest status event time.
 */
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using IdentityManagement.Client.Models;
using log4net;
using Newtonsoft.Json;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Services
{
	public class TuercontrollerStatusService : ITuercontrollerStatusService
	{
		#region - Fields -
		private readonly IMapper _Mapper;
		private readonly ITuercontrollerService _TuercontrollerService;
		private readonly IIdentityManagementClientService _IdmClientService;
		private readonly IDataHubClientService _DataHubClientService;
		private readonly IDBContextFactory _DBContextFactory;
		#endregion

		#region - Construction -
		public TuercontrollerStatusService(
			  IMapper mapper
			, ITuercontrollerService tuercontrollerService
			, IIdentityManagementClientService idmClientService
			, IDataHubClientService dataHubClientService
			, IDBContextFactory dbContextFactory
			)
		{
			_Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
			_TuercontrollerService = tuercontrollerService ?? throw new ArgumentNullException(nameof(tuercontrollerService));
			_IdmClientService = idmClientService ?? throw new ArgumentNullException(nameof(idmClientService));
			_DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
			_DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
		}
		#endregion

		#region - Public Methods -
		/// <summary>
		/// Returns null when the controller has no MAT or no token can be found. The result can
		/// also be null when neither DataHub nor the database has any state.
		/// </summary>
		public TuercontrollerStatusModel GetLastest(Guid refIdTuercontroller, AuthPrincipalModel apModel)
		{
			// An empty Guid is rejected, and it is reported as ArgumentNullException.
			if (Guid.Empty == refIdTuercontroller)
				throw new ArgumentNullException(nameof(refIdTuercontroller));

			var model = _TuercontrollerService.Get(refIdTuercontroller, apModel);
			// The null-conditional also covers a controller that was not found; the warning then
			// logs an empty MAT.
			if (string.IsNullOrWhiteSpace(model?.RefTokenMat))
			{
				_Log.Warn($"Tuercontroller-MAT '{model?.RefTokenMat}' not exists.");
				return null;
			}

			// The IDM lookup runs only when ExternalToken is null or empty. A whitespace-only
			// ExternalToken is taken as is and then rejected by the next check.
			var token = string.IsNullOrEmpty(model.ExternalToken) ? _IdmClientService.GetDeviceIdentityTokenByMAT(model.RefTokenMat, true) : model.ExternalToken;
			if (string.IsNullOrWhiteSpace(token))
			{
				_Log.Warn($"DeviceIdentity not found in IDM for Tuercontroller-MAT '{model.RefTokenMat}'");
				return null;
			}

			TuercontrollerStatusModel result = null;
			// Holds the newest Sended time of the status events across all services, and is
			// applied to the result at the end.
			DateTimeOffset? lastChange = null;

			var idmServices = _IdmClientService.GetDataHubServicesForMandantToken(apModel.MandantToken);
			if (idmServices == null || idmServices.Length == 0)
			{
				_Log.Warn($"No DataHubUrls found in IDM for Mandant '{apModel.MandantToken}' Tuercontroller-MAT '{model.RefTokenMat}'");
			}
			else
			{
				var modelTypeName = nameof(HeartbeatModel);
				var producerLocal = true;
				foreach (var idmService in idmServices)
				{
					// Each service has its own try block, so one DataHub that fails or holds bad
					// JSON is logged and the loop goes on with the next service.
					try
					{
						// vom TC gemeldeter Status aus TCE
						var uri = new Uri(idmService.ConnectionUrl);
						var statusItems = _DataHubClientService.GetEvents(apModel, uri, "TCEreignisModel", null, producerLocal, token);
						// im Idm wird der letzte Heartbeat bei jedem (unberechtigten)Tap auf den TC aktualisiert => ZKZUTRITT-1494
						if (statusItems != null && statusItems.Count() > 0)
						{
							// Only the first item of each service's list is read; the maximum
							// across services is kept. Example: service A gives 10:00 and service
							// B gives 10:05, so lastChange becomes 10:05.
							var lastChangeStatusItem = statusItems[0].Sended;
							if (!lastChange.HasValue || lastChangeStatusItem > lastChange)
								lastChange = lastChangeStatusItem;
						}

						// das ist eher der Online-Status
						var heartbeatItems = _DataHubClientService.GetEvents(apModel, uri, modelTypeName, null, producerLocal, token);
						// A null heartbeat list skips only the heartbeat part; the status event
						// time for this service was already recorded.
						if (heartbeatItems == null)
							continue;
						foreach (var hbItem in heartbeatItems)
						{
							// Das Element ist aktueller, als der letzte
							var lastChangeHeartbeatItem = hbItem.Sended.ToLocalTime();
							// The check uses >=, so an item with the same time replaces the
							// earlier result and the last one seen wins. result lives outside the
							// service loop, so the comparison spans all services. DateTimeOffset
							// compares instants, so ToLocalTime changes only the offset that is
							// stored.
							if (result == null || lastChangeHeartbeatItem.CompareTo(result.LastChange) >= 0)
							{
								var hbModel = JsonConvert.DeserializeObject<HeartbeatModel>(hbItem.Data);
								result = _Mapper.Map<TuercontrollerStatusModel>(hbModel);
								result.LastChange = lastChangeHeartbeatItem;
								// Fills in the controller's id and name, which the mapped
								// heartbeat does not carry.
								CompleteTuercontrollerStatusModel(result, model);

								// Achtung Abewärtskompatibilität zur DCF-Firmware < 3.21.0 Fix for ZKZUTRITT-1247
								if (hbModel.Values != null && hbModel.Values.TryGetValue("BerechtigungsprofilSchemaVersion", out var schemaVersion))
									result.SchemaVersion = schemaVersion;
							}
						}
					}
					catch(Exception exp)
					{
						_Log.Error($"Error GetHeartbeat from DataHub '{idmService.ConnectionUrl}' Tuercontroller-MAT '{model.RefTokenMat}',", exp);
					}
				}
			}

			// The database fallback runs only when no service gave any heartbeat.
			if (result == null)
			{
				// Achtung Abewärtskompatibilität zur DCF-Firmware < 3.21.0
				result = GetTuercontrollerState(model, apModel);
			}

			if (result != null)
			{
				// Status events can be newer than the heartbeat. Example: heartbeat at 10:00 and
				// status event at 10:07 give LastChange 10:07.
				if (lastChange.HasValue && lastChange > result.LastChange)
					result.LastChange = lastChange.Value;
			}

			return result;
		}
		#endregion

		#region - Private Methods -
		/// <summary>
		/// A null status model throws, but a null controller leaves the model unchanged.
		/// </summary>
		private void CompleteTuercontrollerStatusModel(TuercontrollerStatusModel tuercontrollerStatusbeatModel, TuercontrollerModel tuercontrollerModel)
		{
			if (tuercontrollerStatusbeatModel == null)
				throw new ArgumentNullException(nameof(tuercontrollerStatusbeatModel));

			if (tuercontrollerModel == null)
				return;

			tuercontrollerStatusbeatModel.RefIdTuercontroller = tuercontrollerModel.Id;
			tuercontrollerStatusbeatModel.RefNameTuercontroller = tuercontrollerModel.Name;
		}

		// Achtung Abwärtskompatibilität DCF-Firmware < 3.21.0
		[Obsolete("Abwärtskompatibilität DCF-Firmware < 3.21.0")]
		private TuercontrollerStatusModel GetTuercontrollerState(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel)
		{
			if (apModel == null)
				throw new ArgumentNullException(nameof(apModel));

			if (tuercontrollerModel == null)
				throw new ArgumentNullException(nameof(tuercontrollerModel));

			// The context is disposed once the single query and mapping finish.
			using (var context = _DBContextFactory.CreateDBContext())
			{
				// Picks the first state row that matches both the controller and the caller's
				// mandant.
				var entity = context.TAB_TUERCONTROLLER_STATE
					.Where(ds => ds.REFID_TUERCONTROLLER == tuercontrollerModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant)
					.FirstOrDefault();

				var result = _Mapper.Map<TuercontrollerStatusModel>(entity);

				// If mapping gives null, for example when no row matched, the completion step is
				// skipped and null is returned.
				if (result != null)
					CompleteTuercontrollerStatusModel(result, tuercontrollerModel);

				return result;
			}
		}
		#endregion

		#region - Fields -
		/// <summary>
		/// A static logger shared by all instances.
		/// </summary>
		private static readonly ILog _Log = LogManager.GetLogger(typeof(TuercontrollerStatusService));
		#endregion
	}
}
