// Stand-in for the absent package Notification.Client: SignalR client of the notification hub of DataHub.Service.
using Microsoft.AspNetCore.SignalR.Client;
using RENBETIX.Extensions.Notification.Abstracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Notification.Client
{
    public class NotificationHubClient
    {
        #region Private Felder

        private readonly Uri _ServiceUrl;
        private readonly HubConnection _HubConnection;

        #endregion

        #region Konstruktor

        public NotificationHubClient(Uri serviceUrl, string token, string zwToken)
        {
            _ServiceUrl = serviceUrl ?? throw new ArgumentNullException(nameof(serviceUrl));
            _HubConnection = new HubConnectionBuilder()
                .WithUrl(GetHubUrl(serviceUrl, token, zwToken))
                .Build();
        }

        #endregion

        #region Public Methoden

        public string GetServiceUrl()
        {
            return _ServiceUrl.OriginalString;
        }

        /// <summary>
        /// Ruft <paramref name="callback"/> für Benachrichtigungen vom Typ <paramref name="notificationType"/> auf,
        /// höchstens einmal je <paramref name="notificationIntervalInMs"/>; dazwischen eintreffende werden zu einem Aufruf zusammengefasst.
        /// </summary>
        public void RegisterNotificationCallback<T>(string notificationType, Func<T, Task> callback, int notificationIntervalInMs)
        {
            if (string.IsNullOrWhiteSpace(notificationType)) throw new ArgumentNullException(nameof(notificationType));
            if (callback == null) throw new ArgumentNullException(nameof(callback));

            var notificationThrottle = new NotificationThrottle<T>(callback, TimeSpan.FromMilliseconds(notificationIntervalInMs));
            _HubConnection.On<T>(notificationType, notificationThrottle.Notify);
        }

        public Task Start()
        {
            return _HubConnection.StartAsync();
        }

        public Task Stop()
        {
            return _HubConnection.StopAsync();
        }

        public Task JoinGroup(string groupName)
        {
            return _HubConnection.InvokeAsync("JoinGroup", groupName);
        }

        public Task LeaveGroup(string groupName)
        {
            return _HubConnection.InvokeAsync("LeaveGroup", groupName);
        }

        #endregion

        #region Private Methoden

        private static Uri GetHubUrl(Uri serviceUrl, string token, string zwToken)
        {
            var query = new List<string>();
            if (!string.IsNullOrWhiteSpace(token))
            {
                query.Add(GlobalConst.NotificationHubClientIdentifierKey + "=" + Uri.EscapeDataString(token));
            }
            if (!string.IsNullOrWhiteSpace(zwToken))
            {
                query.Add(GlobalConst.NotificationHubClientIdentifierZWKey + "=" + Uri.EscapeDataString(zwToken));
            }

            var hubUrl = new UriBuilder(new Uri(new Uri(serviceUrl.AbsoluteUri.TrimEnd('/') + "/"), GlobalConst.NotificationHubEndpointName));
            hubUrl.Query = string.Join("&", query);
            return hubUrl.Uri;
        }

        #endregion

        #region NotificationThrottle

        private class NotificationThrottle<T>
        {
            private readonly Func<T, Task> _Callback;
            private readonly TimeSpan _Interval;
            private readonly object _LockObject = new object();
            private DateTime _LastCallUtc = DateTime.MinValue;
            private bool _CallPending;
            private T _LatestNotification;

            public NotificationThrottle(Func<T, Task> callback, TimeSpan interval)
            {
                _Callback = callback;
                _Interval = interval;
            }

            public Task Notify(T notification)
            {
                TimeSpan wait;
                lock (_LockObject)
                {
                    _LatestNotification = notification;
                    if (_CallPending)
                    {
                        return Task.CompletedTask;
                    }
                    _CallPending = true;
                    wait = _LastCallUtc + _Interval - DateTime.UtcNow;
                }

                _ = Task.Run(async () =>
                {
                    if (wait > TimeSpan.Zero)
                    {
                        await Task.Delay(wait).ConfigureAwait(false);
                    }

                    T latestNotification;
                    lock (_LockObject)
                    {
                        latestNotification = _LatestNotification;
                        _CallPending = false;
                        _LastCallUtc = DateTime.UtcNow;
                    }
                    await _Callback(latestNotification).ConfigureAwait(false);
                });
                return Task.CompletedTask;
            }
        }

        #endregion
    }
}
