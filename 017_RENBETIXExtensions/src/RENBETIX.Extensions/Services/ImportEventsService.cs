using RENBETIX.Extensions.Abstracts.Interfaces;
using RENBETIX.Extensions.DataHub.Abstracts;
using IdentityManagement.Service.NSwag;
using log4net;
using Notification.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENBETIX.Extensions.Services
{
    public class ImportEventsService : IImportEventsService
    {
        private List<NotificationHubClient> _ActiveNotificationHubConnections = new List<NotificationHubClient>();
        private SemaphoreSlim _ImportEventsSemaphore;
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ImportEventsService));
        private readonly int _NotificationIntervalInSec = 10;
        private readonly int _ImportEventsIntervalInMin = 10;
        private readonly int _MaxEventsToImport = 1000;

        public Task RunImportEvents(CancellationToken ct,
            Func<IdmServiceModel[]> getDataHubServices,
            Action<IdmServiceModel, int?> importEvents,
            string eventType)
        {
            var excexutionInterval = TimeSpan.FromMinutes(_ImportEventsIntervalInMin);
            return Task.Run(async () =>
            {
                _ImportEventsSemaphore = new SemaphoreSlim(1, 1);
                try
                {
                    while (!ct.IsCancellationRequested)
                    {
                        try
                        {
                            IdmServiceModel[] dataHubServiceModels = null;
                            try
                            {
                                dataHubServiceModels = getDataHubServices();
                                if (dataHubServiceModels == null || dataHubServiceModels.Length == 0)
                                {
                                    _Log.Error("No DataHubUrls found in IDM");
                                    await Task.Delay(excexutionInterval, ct).ConfigureAwait(false);
                                    continue;
                                }
                            }
                            catch (Exception ex) when (!(ex is OperationCanceledException))
                            {
                                _Log.Error("Error while trying to get dataHub Service Urls", ex);
                                await Task.Delay(excexutionInterval, ct).ConfigureAwait(false);
                                continue;
                            }
                            try
                            {
                                await UpdateNotifications(dataHubServiceModels, eventType, importEvents)
                                    .ConfigureAwait(false);
                            }
                            catch (Exception ex)
                            {
                                _Log.Error("Error while trying to update notifications", ex);
                            }

                            foreach (var dataHubService in dataHubServiceModels)
                            {
                                try
                                {
                                    ImportEvents(importEvents, dataHubService, _MaxEventsToImport);
                                }
                                catch (Exception ex)
                                {
                                    _Log.Error("Error while trying to import events from dataHub " + dataHubService.ConnectionUrl, ex);
                                }
                            }
                        }
                        catch (Exception ex) when (!(ex is OperationCanceledException))
                        {
                            _Log.Error($"Fehler beim Importieren der DataHub Events", ex);
                        }
                        await Task.Delay(excexutionInterval, ct).ConfigureAwait(false);
                    }
                }
                finally
                {
                    await StopAllNotificationHubConnections()
                        .ConfigureAwait(false);
                    _ImportEventsSemaphore.Dispose();
                }
            });
        }

        private async Task UpdateNotifications(IdmServiceModel[] dataHubServices,
            string eventType,
            Action<IdmServiceModel, int?> importEvents)
        {
            var dataHubServiceUrls = dataHubServices.Select(s => s.ConnectionUrl);
            await RemoveUnusedNotificationHubConnections(dataHubServiceUrls)
                .ConfigureAwait(false);
            var activeNotificationHubUrls = _ActiveNotificationHubConnections
                .Select(c => c.GetServiceUrl());
            foreach (var dataHubService in dataHubServices)
            {
                try
                {
                    await AddIfNotExistsNotificationHubConnection(activeNotificationHubUrls, dataHubService, eventType, importEvents)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _Log.Error("Error while trying to update seetings for dataHub ServiceUrl " + dataHubService.ConnectionUrl, ex);
                }
            }
        }

        private async Task AddIfNotExistsNotificationHubConnection(IEnumerable<string> activeNotificationHubUrls,
            IdmServiceModel dataHubService, string eventType, Action<IdmServiceModel, int?> importEvents)
        {
            try
            {
                if (activeNotificationHubUrls.Contains(dataHubService.ConnectionUrl))
                    return;

                var notificationClient = new NotificationHubClient(new Uri(dataHubService.ConnectionUrl), null, null);
                notificationClient
                    .RegisterNotificationCallback<DataHubEventNotificationModel>(eventType,
                    async (DataHubEventNotificationModel m) =>
                    {
                        ImportEvents(importEvents, dataHubService);
                    }, _NotificationIntervalInSec * 1000);
                await notificationClient.Start()
                    .ConfigureAwait(false);
                await notificationClient.JoinGroup(eventType)
                    .ConfigureAwait(false);
                _ActiveNotificationHubConnections.Add(notificationClient);
            }
            catch (Exception ex)
            {
                _Log.Error("Error while trying to set notification callback for dataHub ServiceUrl " + dataHubService.ConnectionUrl, ex);
            }
        }

        private async Task RemoveUnusedNotificationHubConnections(IEnumerable<string> dataHubServiceUrls)
        {
            if (_ActiveNotificationHubConnections == null)
                return;

            if (dataHubServiceUrls == null)
                return;

            try
            {
                var newActiveConnections = new List<NotificationHubClient>();
                try
                {
                    foreach (var notificationHubConnection in _ActiveNotificationHubConnections)
                    {
                        if (!dataHubServiceUrls.Contains(notificationHubConnection.GetServiceUrl()))
                        {
                            await notificationHubConnection.Stop()
                                .ConfigureAwait(false);
                            continue;
                        }
                        newActiveConnections.Add(notificationHubConnection);
                    }
                }
                finally
                {
                    _ActiveNotificationHubConnections = newActiveConnections;
                }
            }
            catch (Exception ex)
            {
                _Log.Error("Error while removing unused NotificationHubConnections for dataHubs", ex);
            }
        }

        private async Task StopAllNotificationHubConnections()
        {
            try
            {
                foreach (var connection in _ActiveNotificationHubConnections)
                {
                    await connection.Stop()
                        .ConfigureAwait(false);
                }
                _ActiveNotificationHubConnections.Clear();
            }
            catch (Exception ex)
            {
                _Log.Error("Error while stopping all NotificationHubConnections for dataHubs", ex);
            }
        }
        

        private void ImportEvents(Action<IdmServiceModel, int?> importEvents, IdmServiceModel dataHubService, int? maxEvents = null)
        {
            try
            {
                //wenn der semaphore 0 ist, dann ist ein importeevents bereits am laufen
                if(_ImportEventsSemaphore.CurrentCount <= 0)
                {
                    _Log.Info("ImportEvents already in progress. Skip. DataHub '" + dataHubService .ConnectionUrl + "'");
                    return;
                }
                _ImportEventsSemaphore.Wait();
                try
                {
                    importEvents(dataHubService, maxEvents);
                }
                finally
                {
                    _ImportEventsSemaphore.Release();
                }
            }
            catch (Exception ex)
            {
                _Log.Error("ImportEvents DataHubService '" + dataHubService?.ConnectionUrl + "'", ex);
            }
        }
    }
}
