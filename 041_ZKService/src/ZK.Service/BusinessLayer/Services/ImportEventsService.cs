/*
 * Runs a cancellable background import of events from data hub services into the Ereignis service.
 * Start hands three things to the injected import runner: a cancellation token, a callback that
 * lists the data hub services, and a callback that imports from one of them. ImportEvents resumes
 * from the last sent time stored for each service token. It fetches events with a cached
 * application JWT and passes any non-empty batch to the Ereignis service. Stop cancels the task
 * and waits for it; it does nothing unless Start ran first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RENBETIX.Extensions.Authentication.Abstracts;
using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using DataHub.Service.NSwag;
using IdentityManagement.Service.NSwag;
using log4net;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Services
{
    public class ImportEventsService : IImportEventsService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ImportEventsService));

        private readonly IDataHubClientService _DataHubClientService;
        private readonly IEreignisService _EreignisService;
        private readonly IIdentityManagementClientService _IdentityManagementClientService;
        private readonly RENBETIX.Extensions.Abstracts.Interfaces.IImportEventsService _ImportEventsService;
        private readonly IApplicationAuthenticationGetCachedJwtHandler _ApplicationAuthenticationGetCachedJwtHandler;

        private Task _ImportEventsTask;
        private CancellationTokenSource _TaskCancellationToken;

        public ImportEventsService(
            IApplicationAuthenticationGetCachedJwtHandler applicationAuthenticationGetCachedJwtHandler,
            IDataHubClientService dataHubClientService,
            IEreignisService ereignisService,
            IIdentityManagementClientService identityManagementClientService,
            RENBETIX.Extensions.Abstracts.Interfaces.IImportEventsService importEventsService
        )
        {
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
            _EreignisService = ereignisService ?? throw new ArgumentNullException(nameof(ereignisService));
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
            _ImportEventsService = importEventsService ?? throw new ArgumentNullException(nameof(importEventsService));
            _ApplicationAuthenticationGetCachedJwtHandler = applicationAuthenticationGetCachedJwtHandler ?? throw new ArgumentNullException(nameof(applicationAuthenticationGetCachedJwtHandler));
        }

        public void Start()
        {
            // Calling Start twice without Stop replaces the stored token and task, so Stop can
            // then reach only the latest one.
            _TaskCancellationToken = new CancellationTokenSource();
            _ImportEventsTask = _ImportEventsService.RunImportEvents(
                _TaskCancellationToken.Token,
                GetDataHubServices,
                ImportEvents,
                "TCEreignisModel");
        }

        public void Stop()
        {
            // Calling Stop before Start, or a second time, returns at once, because the finally
            // block below has already cleared both fields.
            if (_TaskCancellationToken == null) { return; }
            if (_ImportEventsTask == null) { return; }

            try
            {
                _TaskCancellationToken.Cancel();
                // Wait blocks until the running import has ended after cancellation. An exception
                // from the task surfaces here, typically wrapped in AggregateException, and the
                // finally block still clears both fields.
                _ImportEventsTask.Wait();
            }
            finally
            {
                _TaskCancellationToken = null;
                _ImportEventsTask = null;
            }
        }

        private IdmServiceModel[] GetDataHubServices()
        {
            // Services are looked up on every call under the literal mandant token
            // "InitialMandant", not under any caller's mandant.
            return _IdentityManagementClientService.GetDataHubServicesForMandantToken("InitialMandant");
        }

        private void ImportEvents(IdmServiceModel dataHubService, int? maxEvents)
        {
            EreignisRawStatusModel ereignisRawStatus = _EreignisService.GetEreignisRawStatus(dataHubService.ServiceToken);
            // When no status is stored, or it has no time, null is passed as fromTime. maxEvents
            // is passed through unchanged from the runner.
            DateTime? fromTime = ereignisRawStatus?.LastSendendDateTime;

            string accessToken = _ApplicationAuthenticationGetCachedJwtHandler.GetCachedJwt();
            DataModel[] rawEvents = _DataHubClientService.GetEvents(accessToken, new Uri(dataHubService.ConnectionUrl), "TCEreignisModel", fromTime, maxEvents);

            // A null or empty result returns early, so the Ereignis service is only called with at
            // least one event.
            if (rawEvents == null || rawEvents.Length == 0)
            {
                return;
            }

            _EreignisService.ImportEventsFromDataHub(dataHubService.ServiceToken, rawEvents);
        }
    }
}
