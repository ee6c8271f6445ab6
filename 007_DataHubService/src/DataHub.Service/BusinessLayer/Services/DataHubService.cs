/*
 * Stores events and messages as rows of one table, where a direction value tells the two kinds
 * apart. The send methods stamp each batch with one strictly increasing UTC time from
 * CalcSafeDateTime and save through the write context. They then notify SignalR groups named
 * "type", "mandant/type" and "mandant/type/tag" (for messages, also "mandant/type/recipient"). The
 * query methods build filters on the read-only context and map rows through ToDataModels, which
 * marks Sended as UTC. CleanUp walks the configured rules and deletes old rows; a rule can keep
 * the newest row of each mandant/identity pair.
 */
using RENBETIX.Extensions.DataHub.Abstracts;
using DataHub.Database.DBContext;
using DataHub.Database.Entities;
using DataHub.Service.BusinessLayer.Interfaces;
using DataHub.Service.BusinessLayer.Models;
using DataHub.Service.Models;
using DataHub.Service.Settings;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DataHub.Service.BusinessLayer.Services
{
    /// <summary>
    /// Queries go through _readOnlyDbContext, while inserts and deletes go through _dbContext. A
    /// change to where a method reads or writes should keep to that split.
    /// </summary>
    public class DataHubService : IDataHubService
    {
        private readonly ILogger<DataHubService> _logger;
        private readonly IHubContext<NotificationHub> _hubContext;
        private readonly DataHubDBContext _dbContext;
        private readonly ReadOnlyDBContext _readOnlyDbContext;
        /// <summary>
        /// These per-type retention rules are read only by CleanUp. Each entry gives a Type, a
        /// Direction, KeepDays and KeepLatest.
        /// </summary>
        private readonly List<CleanUpSettings> _cleanUpSettings;

        public DataHubService(ILogger<DataHubService> logger, IHubContext<NotificationHub> hubContext, DataHubDBContext dbContext, ReadOnlyDBContext readOnlyDbContext, IOptions<List<CleanUpSettings>> cleanupSettings)
        {
            // A null logger, hub context, either context or settings value fails construction at
            // once with ArgumentNullException.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _hubContext = hubContext ?? throw new ArgumentNullException(nameof(hubContext));
            _dbContext = dbContext ?? throw new ArgumentNullException(nameof(dbContext));
            _readOnlyDbContext = readOnlyDbContext ?? throw new ArgumentNullException(nameof(readOnlyDbContext));
            _cleanUpSettings = cleanupSettings.Value ?? throw new ArgumentNullException(nameof(cleanupSettings));
        }

        /// <summary>
        /// This static field is shared by every instance in the process. It holds the last
        /// timestamp handed out, starting at the time the type is initialised.
        /// </summary>
        private static DateTime _LastSafe = DateTime.UtcNow;
        /// <summary>
        /// Guards every read and write of _LastSafe so that two callers can never receive the same
        /// timestamp.
        /// </summary>
        private static readonly object _LockObject = new object();

        /// <summary>
        /// Returns a UTC time strictly greater than every earlier result in this process. Under the
        /// lock it reads UtcNow and accepts it only if it lies past _LastSafe; otherwise it
        /// retries. For example, if the last result was 10:00:00.0000001 and the clock still reads
        /// that value, the loop spins until the clock reads later. If the system clock moves
        /// backwards, calls wait until it passes the last value again.
        /// </summary>
        public static DateTime CalcSafeDateTime()
        {
            while (true)
            {
                lock (_LockObject)
                {
                    DateTime dt = DateTime.UtcNow;
                    if (dt > _LastSafe) { _LastSafe = dt; return dt; }
                }
                // Yielding happens outside the lock, so other threads can take the lock while this
                // one waits for the clock to advance.
                System.Threading.Thread.Sleep(0);
            }
        }


        /// <summary>
        /// Speichert Events und benachrichtigt die Gruppen des Event-Typs, des Mandanten und der Tags.
        /// </summary>
        public async Task SendEvents(string fromIdentityToken, string eventType, List<DataHubSendEventsDataModel> eventData, string mandantToken = null, string notificationExcludeConnectionId = null)
        {
            // Null or empty strings are rejected, but whitespace-only ones pass. mandantToken is
            // required here even though it defaults to null.
            if (string.IsNullOrEmpty(fromIdentityToken))
            {
                throw new ArgumentNullException(nameof(fromIdentityToken));
            }

            if (string.IsNullOrEmpty(eventType))
            {
                throw new ArgumentNullException(nameof(eventType));
            }

            if (string.IsNullOrEmpty(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            // An empty list is allowed: no rows are added, yet every group notification below is
            // still sent, with an empty Tags list.
            if (eventData == null)
            {
                throw new ArgumentNullException(nameof(eventData));
            }

            // One timestamp covers the whole batch, so all rows of a call share the same Sended. A
            // later call gets a strictly greater value, so a client that passes the last Sended it
            // saw as eventFrom to GetEventsV2, which filters with ">", does not receive that batch
            // again.
            DateTime dtSended = CalcSafeDateTime();

            List<TabDataStore> dataModels = new List<TabDataStore>();

            foreach (var sendEvent in eventData)
            {
                // The Id is generated here and not by the database. The Direction marks the row as
                // an event, and Tag and DataTimeStamp are copied as given and may be null.
                dataModels.Add(new TabDataStore()
                {
                    Id = Guid.NewGuid(),
                    Sended = dtSended,
                    Identitytoken = fromIdentityToken,
                    Mandanttoken = mandantToken,
                    Direction = (int)DataDirectionEnum.Event,
                    Type = eventType,
                    Data = sendEvent.Data,
                    Tag = sendEvent.Tag,
                    DataTimeStamp = sendEvent.TimeStamp
                });
            }

            // Saving happens synchronously before any notification. If SaveChanges throws, no
            // group is told about data that was not stored.
            _dbContext.TabDataStores.AddRange(dataModels);
            _dbContext.SaveChanges();

            // nach erfolgreichem Speichern erhaltene Tags für die Notification aufbereiten
            // Duplikate entfernen!
            var tags = eventData.Where(t => !string.IsNullOrWhiteSpace(t.Tag)).Select(t => t.Tag).Distinct();

            // Broadcast to connected Clients
            var eventModel = new DataHubEventNotificationModel()
            {
                Tags = tags.ToList()
            };
            // GroupExcept leaves out the connection given in notificationExcludeConnectionId. The
            // plain event-type group receives the full tag list.
            await _hubContext.Clients
                    .GroupExcept(eventType, notificationExcludeConnectionId)
                    .SendAsync(eventType, eventModel)
                    .ConfigureAwait(false);
            _logger.LogTrace($"notification for Group '{eventType}' sent");

            // The mandant group "mandant/type" also receives the full tag list. Each tag then goes
            // to its own group.
            if (mandantToken != null)
            {
                await _hubContext.Clients
                        .GroupExcept($"{mandantToken}/{eventType}", notificationExcludeConnectionId)
                        .SendAsync(eventType, eventModel)
                        .ConfigureAwait(false);
                _logger.LogDebug($"notification for Group '{mandantToken}/{eventType}' sent");

                // Jeden Tag eigenständig an die Mandanten/Event/Tag-Gruppe senden
                // Sender soll die ihm bekannten Mandanten nutzen
                foreach (var tag in tags)
                {
                    // The same model instance is reused with its Tags replaced, so this loop must
                    // run after the two sends above. Each "mandant/type/tag" group sees only its
                    // own tag.
                    eventModel.Tags = new List<string>() { tag };
                    await _hubContext.Clients
                            .GroupExcept($"{mandantToken}/{eventType}/{tag}", notificationExcludeConnectionId)
                            .SendAsync(eventType, eventModel)
                            .ConfigureAwait(false);

                    _logger.LogTrace($"notification for Group '{mandantToken}/{eventType}/{tag}' sent");
                }
            }
        }

        /// <summary>
        /// Liefert Ereignisse als Array zurück die an einen Mandanten gesendet wurden.
        /// </summary>
        public DataModel[] GetEventsV2(string eventType, int? numberOfEvents, DateTime? eventFrom, string mandantToken = null, bool? latestOnly = false, string identityToken = null, List<string> tags = null, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null)
        {
            // Every other filter is optional and is added only when given. Whitespace-only strings
            // and empty tag lists count as "not given".
            if (string.IsNullOrWhiteSpace(eventType))
            {
                throw new ArgumentNullException(nameof(eventType));
            }

            TabDataStore[] dataModels;

            // Only event rows of the requested type are considered. Message rows are never
            // returned here.
            IQueryable<TabDataStore> query = _readOnlyDbContext.TabDataStores.Where(ds => ds.Type == eventType && ds.Direction == (int)DataDirectionEnum.Event);

            if (eventFrom.HasValue)
            {
                // A non-MinValue eventFrom is converted to UTC to match stored Sended values; a
                // value of Unspecified kind is treated as local time. MinValue stays unchanged
                // and, through the strict ">", matches every row.
                if (eventFrom.Value > DateTime.MinValue) eventFrom = eventFrom.Value.ToUniversalTime();
                query = query.Where(ds => ds.Sended > eventFrom.Value);
            }

            if (!string.IsNullOrWhiteSpace(mandantToken))
            {
                query = query.Where(ds => ds.Mandanttoken == mandantToken);
            }

            if (!string.IsNullOrWhiteSpace(identityToken))
            {
                query = query.Where(ds => ds.Identitytoken == identityToken);
            }

            // Tags Filter anwenden wenn übergeben.
            if (tags != null && tags.Any())
            {
                // A row with a null Tag never matches once a tag filter is given.
                query = query.Where(ds => tags.Contains(ds.Tag));
            }

            // DataTimeStamp Filter anwenden
            if (zeitspanneVon.HasValue && !zeitspanneBis.HasValue)
            {
                // With only a lower bound, the upper bound is the current UTC time. Both bounds
                // are exclusive, and rows without a DataTimeStamp are dropped.
                query = query.Where(ds => ds.DataTimeStamp != null && ds.DataTimeStamp > zeitspanneVon.Value && ds.DataTimeStamp < DateTime.UtcNow);
            }
            // With only zeitspanneBis given, neither branch applies and no DataTimeStamp filter is
            // added.
            if (zeitspanneVon.HasValue && zeitspanneBis.HasValue)
            {
                query = query.Where(ds => ds.DataTimeStamp != null && ds.DataTimeStamp > zeitspanneVon.Value && ds.DataTimeStamp < zeitspanneBis.Value);
            }

            // latestOnly wins over numberOfEvents. Because rows of one batch share Sended, which
            // row of the newest batch is returned is not fixed by this query.
            if (latestOnly.GetValueOrDefault(false))
            {
                var latest = query.OrderByDescending(ds => ds.Sended).FirstOrDefault();
                dataModels = latest != null ? new TabDataStore[] { latest } : new TabDataStore[0];
            }
            else if (numberOfEvents.HasValue)
            {
                // This returns the oldest N matching rows in ascending Sended order, which lets a
                // caller page forward by passing the last Sended as eventFrom. Without a count,
                // the full result comes back in no stated order.
                dataModels = query.OrderBy(r => r.Sended).Take(numberOfEvents.Value).ToArray();
            }
            else
            {
                dataModels = query.ToArray();
            }

            return ToDataModels(dataModels);
        }

        /// <summary>
        /// Liefert Ereignisse als Array zurück.
        /// </summary>
        public DataModel[] GetEvents(int numberOfEvents, DateTime eventFrom)
        {
            // This applies the same UTC conversion as GetEventsV2. It returns the oldest
            // numberOfEvents events of every type and mandant after eventFrom.
            if (eventFrom > DateTime.MinValue) eventFrom = eventFrom.ToUniversalTime();
            TabDataStore[] dataModels = _readOnlyDbContext.TabDataStores.Where(ds => ds.Sended > eventFrom && ds.Direction == (int)DataDirectionEnum.Event).OrderBy(r => r.Sended).Take(numberOfEvents).ToArray();
            return ToDataModels(dataModels);
        }

        /// <summary>
        /// Liefert ein Event anhand der angegebenen Id.
        /// </summary>
        public DataModel GetEventById(Guid id)
        {
            // There is no direction filter, so a message row is also returned for its Id.
            // DataTimeStamp is not mapped and keeps its default.
            var result = _readOnlyDbContext.TabDataStores.FirstOrDefault(ds => ds.Id == id);
            if (result is null) return null;

            return new DataModel
            {
                Id = result.Id,
                IdentityToken = result.Identitytoken,
                Type = result.Type,
                Sended = DateTime.SpecifyKind(result.Sended, DateTimeKind.Utc),
                Data = result.Data,
                MandantToken = result.Mandanttoken,
                Tag = result.Tag
            };
        }

        /// <summary>
        /// Liefert Statistik für einen Mandanten.
        /// </summary>
        public List<DataHubStatistikModel> GetStatistik(string mandantToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            // Offsets are converted to UTC for comparison with stored Sended values. Both bounds
            // are inclusive.
            DateTime earliestSendedDateTime = earliestSended.UtcDateTime;
            DateTime latestSendedDateTime = latestSended.UtcDateTime;

            // Rows of both directions are grouped per type. The null IdentityToken marks these
            // entries as per-type totals.
            var qEvents = _readOnlyDbContext.TabDataStores.Where(ds => ds.Mandanttoken == mandantToken && ds.Sended >= earliestSendedDateTime && ds.Sended <= latestSendedDateTime).GroupBy(ds => ds.Type)
                .Select(de => new DataHubStatistikModel()
                {
                    Type = de.Key,
                    IdentityToken = null,
                    SendedEarliest = de.Min(ds => ds.Sended),
                    SendedLatest = de.Max(ds => ds.Sended),
                    SendedNumberinInterval = de.Count()
                });

            // This second grouping counts per type and identity. For example, three rows of type X
            // from identities a, a and b give [X, null, 3] from the first query and [X, a, 2] and
            // [X, b, 1] from this one.
            var qMessages = _readOnlyDbContext.TabDataStores.Where(ds => ds.Mandanttoken == mandantToken && ds.Sended >= earliestSendedDateTime && ds.Sended <= latestSendedDateTime).GroupBy(ds => new { ds.Type, ds.Identitytoken })
                .Select(de => new DataHubStatistikModel()
                {
                    Type = de.Key.Type,
                    IdentityToken = de.Key.Identitytoken,
                    SendedEarliest = de.Min(ds => ds.Sended),
                    SendedLatest = de.Max(ds => ds.Sended),
                    SendedNumberinInterval = de.Count()
                });
            // The two queries run as separate round trips and are joined in memory, with the type
            // totals first.
            var returnresults = qEvents.ToList().Concat(qMessages.ToList());

            return returnresults.ToList();
        }

        /// <summary>
        /// Liefert Details für einen Mandanten.
        /// </summary>
        public List<DataModel> GetStatistikDetails(string mandantToken, string type, string identityToken, DateTimeOffset earliestSended, DateTimeOffset latestSended)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            if (string.IsNullOrWhiteSpace(type))
            {
                throw new ArgumentNullException(nameof(type));
            }

            DateTime earliestSendedDateTime = earliestSended.UtcDateTime;
            DateTime latestSendedDateTime = latestSended.UtcDateTime;

            List<DataModel> returnvalues = new List<DataModel>();

            // Only null selects all identities; an empty string filters for identity "". Results
            // come newest first, with MandantToken, Tag and DataTimeStamp left unset and Sended
            // passed through without SpecifyKind.
            if (identityToken == null)
            {
                returnvalues = _readOnlyDbContext.TabDataStores
                        .Where(ds => ds.Mandanttoken == mandantToken && ds.Sended >= earliestSendedDateTime && ds.Sended <= latestSendedDateTime && ds.Type == type)
                        .OrderByDescending(ds => ds.Sended)
                        .Select(de => new DataModel()
                        {
                            Id = de.Id,
                            Type = de.Type,
                            IdentityToken = de.Identitytoken,
                            Sended = de.Sended,
                            Data = de.Data
                        })
                        .ToList();
            }
            else
            {
                returnvalues = _readOnlyDbContext.TabDataStores
                        .Where(ds => ds.Mandanttoken == mandantToken && ds.Sended >= earliestSendedDateTime && ds.Sended <= latestSendedDateTime && ds.Type == type && ds.Identitytoken == identityToken)
                        .OrderByDescending(ds => ds.Sended)
                        .Select(de => new DataModel()
                        {
                            Id = de.Id,
                            Type = de.Type,
                            IdentityToken = de.Identitytoken,
                            Sended = de.Sended,
                            Data = de.Data
                        })
                        .ToList();
            }


            return returnvalues;
        }

        /// <summary>
        /// Sendet Nachricht an einen Adressaten.
        /// </summary>
        public async Task SendMessages(string toIdentityToken, string messageType, List<DataHubSendMessagesDataModel> messageData, string mandantToken = null)
        {
            // Unlike SendEvents, whitespace-only strings are rejected here and mandantToken is
            // optional. An empty messageData list still triggers the notifications.
            if (string.IsNullOrWhiteSpace(toIdentityToken))
            {
                throw new ArgumentNullException(nameof(toIdentityToken));
            }

            if (string.IsNullOrWhiteSpace(messageType))
            {
                throw new ArgumentNullException(nameof(messageType));
            }

            if (messageData == null)
            {
                throw new ArgumentNullException(nameof(messageData));
            }

            // Each stored row records the recipient in Identitytoken, with Direction set to
            // Message. The whole batch shares one timestamp, as in SendEvents.
            DateTime dtSended = CalcSafeDateTime();

            List<TabDataStore> dataModels = new();
            foreach (var message in messageData)
            {
                dataModels.Add(new TabDataStore()
                {
                    Id = Guid.NewGuid(),
                    Sended = dtSended,
                    Identitytoken = toIdentityToken,
                    Mandanttoken = mandantToken,
                    Direction = (int)DataDirectionEnum.Message,
                    Type = messageType,
                    Data = message.Data,
                    Tag = message.Tag,
                    DataTimeStamp = message.TimeStamp
                });
            }

            _dbContext.TabDataStores.AddRange(dataModels);
            _dbContext.SaveChanges();

            // Broadcast to connected Clients
            await _hubContext.Clients.Group(messageType).SendAsync(messageType).ConfigureAwait(false);

            // Wenn die Nachricht an einen Mandanten gesendet wird dann soll auch ein Notification generiert werden
            if (mandantToken != null)
            {
                // Only when a mandant is given are the mandant, recipient and tag groups notified.
                // Without a mandant, tags trigger no notification.
                await _hubContext.Clients.Group(mandantToken + "/" + messageType).SendAsync(messageType).ConfigureAwait(false);
                await _hubContext.Clients.Group($"{mandantToken}/{messageType}/{toIdentityToken}").SendAsync(messageType).ConfigureAwait(false);

                // erhaltene Tags der Message für die Notification aufbereiten
                // Duplikate entfernen!
                var tags = messageData.Where(t => !string.IsNullOrWhiteSpace(t.Tag)).Select(t => t.Tag).Distinct();
                // Tags are deduplicated as in SendEvents, so each distinct tag group is notified
                // once per call.
                foreach (var tag in tags)
                {
                    await _hubContext.Clients.Group($"{mandantToken}/{messageType}/{tag}").SendAsync(messageType).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Liefert Nachrichten als Array zurück.
        /// </summary>
        public DataModel[] GetMessages(string fromIdentityToken, string messageType, DateTime? messageFrom, string mandantToken = null, bool? latestOnly = false, DateTime? zeitspanneVon = null, DateTime? zeitspanneBis = null)
        {
            // This selects messages addressed to the given identity and type. The mandant filter
            // applies only when a mandant is given.
            if (string.IsNullOrWhiteSpace(fromIdentityToken))
            {
                throw new ArgumentNullException(nameof(fromIdentityToken));
            }

            if (string.IsNullOrWhiteSpace(messageType))
            {
                throw new ArgumentNullException(nameof(messageType));
            }

            IQueryable<TabDataStore> query = _readOnlyDbContext.TabDataStores.Where(ds => ds.Direction == (int)DataDirectionEnum.Message);

            if (!string.IsNullOrWhiteSpace(mandantToken))
            {
                query = query.Where(ds => ds.Mandanttoken == mandantToken);
            }

            query = query.Where(ds => ds.Type == messageType && ds.Identitytoken == fromIdentityToken);

            if (messageFrom != null)
            {
                DateTime messageFromValue = messageFrom.GetValueOrDefault();
                // MinValue stays unconverted and so matches all rows; other values become UTC
                // before the strict ">" comparison.
                if (messageFromValue > DateTime.MinValue) messageFromValue = messageFromValue.ToUniversalTime();
                query = query.Where(ds => ds.Sended > messageFromValue);
            }

            // DataTimeStamp Filter anwenden
            if (zeitspanneVon.HasValue && !zeitspanneBis.HasValue)
            {
                query = query.Where(ds => ds.DataTimeStamp != null && ds.DataTimeStamp > zeitspanneVon.Value && ds.DataTimeStamp < DateTime.UtcNow);
            }
            if (zeitspanneVon.HasValue && zeitspanneBis.HasValue)
            {
                query = query.Where(ds => ds.DataTimeStamp != null && ds.DataTimeStamp > zeitspanneVon.Value && ds.DataTimeStamp < zeitspanneBis.Value);
            }

            TabDataStore[] dataModels;
            // There is no count limit here. Without latestOnly, every matching message is returned
            // in no stated order.
            if (latestOnly.GetValueOrDefault(false))
            {
                var latest = query.OrderByDescending(ds => ds.Sended).FirstOrDefault();
                dataModels = latest != null ? new TabDataStore[] { latest } : new TabDataStore[0];
            }
            else
            {
                dataModels = query.ToArray();
            }

            return ToDataModels(dataModels);
        }

        /// <summary>
        /// Deletes rows of one type and direction whose Sended is strictly before the cutoff,
        /// optionally for one mandant only. RemoveRange enumerates the query, loading the rows
        /// before SaveChanges deletes them.
        /// </summary>
        private void DeleteDataModels(string dataModelType, DateTime eventsAelterAls, string mandantToken = null, DataDirectionEnum direction = DataDirectionEnum.Event)
        {
            if (string.IsNullOrWhiteSpace(dataModelType))
            {
                throw new ArgumentNullException(nameof(dataModelType));
            }

            _logger.LogDebug($"DeleteDataModels DataModelType '{dataModelType}' OlderThan '{eventsAelterAls}' ...");

            IQueryable<TabDataStore> deleteRecords = _dbContext.TabDataStores.Where(ds => ds.Sended < eventsAelterAls && ds.Direction == (int)direction && ds.Type == dataModelType);
            if (!string.IsNullOrWhiteSpace(mandantToken))
            {
                deleteRecords = deleteRecords.Where(ds => ds.Mandanttoken == mandantToken);
            }

            _dbContext.TabDataStores.RemoveRange(deleteRecords);
            _dbContext.SaveChanges();

            _logger.LogInformation("DataModels deleted DataModelType '" + dataModelType + "'");
        }

        /// <summary>
        /// Löscht alle Ereignisse für den übergebenen Mandanten. Falls nur ein EventType angegeben ist werden nur diese Ereignisse gelöscht.
        /// </summary>
        public void DeleteEventsForMandant(string mandantToken, string eventType = null)
        {
            // A null or whitespace eventType removes every event of the mandant. Message rows are
            // never touched.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            _logger.LogDebug($"Delete Events for MandantToken '{mandantToken}' EventType '{eventType}' ...");

            IQueryable<TabDataStore> deleteRecords = _dbContext.TabDataStores.Where(ds => ds.Mandanttoken == mandantToken && ds.Direction == (int)DataDirectionEnum.Event);
            if (!string.IsNullOrWhiteSpace(eventType))
            {
                deleteRecords = deleteRecords.Where(ds => ds.Type == eventType);
            }

            _dbContext.TabDataStores.RemoveRange(deleteRecords);
            _dbContext.SaveChanges();

            _logger.LogInformation("Events deleted for MandantToken '" + mandantToken + "' EventType '" + eventType + "'");
        }

        /// <summary>
        /// Löscht alle Nachrichten für den übergebenen Mandanten. Falls nur ein MessageType angegeben ist werden nur diese Nachrichten gelöscht.
        /// </summary>
        public void DeleteMessagesForMandant(string mandantToken, string messageType = null)
        {
            // As with events, a missing messageType removes all of the mandant's messages, and
            // event rows stay.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            _logger.LogInformation("Delete Messages for MandantToken '" + mandantToken + "' MessageType '" + messageType + "' ...");

            IQueryable<TabDataStore> deleteRecords = _dbContext.TabDataStores.Where(ds => ds.Mandanttoken == mandantToken && ds.Direction == (int)DataDirectionEnum.Message);
            if (!string.IsNullOrWhiteSpace(messageType))
            {
                deleteRecords = deleteRecords.Where(ds => ds.Type == messageType);
            }

            _dbContext.TabDataStores.RemoveRange(deleteRecords);
            _dbContext.SaveChanges();

            _logger.LogInformation("Messages deleted for MandantToken '" + mandantToken + "' MessageType '" + messageType + "'");
        }

        /// <summary>
        /// Liefert eine Nachricht für den Mandant, sofer sie gefunden wurde.
        /// </summary>
        public DataModel GetMessage(Guid refIdDataStore, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            // A row that exists but belongs to another mandant, or is an event, yields null just
            // like a missing Id.
            var tabDataStore = _readOnlyDbContext.TabDataStores.FirstOrDefault(ds => ds.Mandanttoken == mandantToken && ds.Direction == (int)DataDirectionEnum.Message && ds.Id == refIdDataStore);
            if (tabDataStore is null) return null;

            // DataTimeStamp is not mapped here and keeps its default.
            DataModel result = new DataModel
            {
                Id = tabDataStore.Id,
                IdentityToken = tabDataStore.Identitytoken,
                Type = tabDataStore.Type,
                Sended = DateTime.SpecifyKind(tabDataStore.Sended, DateTimeKind.Utc),
                Data = tabDataStore.Data,
                MandantToken = tabDataStore.Mandanttoken,
                Tag = tabDataStore.Tag
            };
            return result;
        }

        public void CleanUp()
        {
            // Each rule is applied and saved on its own. An exception in one rule stops the
            // remaining rules.
            foreach (var cleanupSettings in _cleanUpSettings)
            {
                // KeepDays 0 logs a warning and deletes nothing for that type.
                if (cleanupSettings.KeepDays == 0)
                {
                    _logger.LogWarning("CleanUp: Type " + cleanupSettings.Type + " mit KeepDays 0 konfiguriert");
                }
                else
                {
                    // The cutoff is local midnight today minus KeepDays. For example, KeepDays 7
                    // keeps everything sent since midnight seven days ago, and a negative value
                    // moves the cutoff into the future.
                    var olderThan = DateTime.Today.AddDays(-cleanupSettings.KeepDays);
                    // This query is not run on its own. It yields the Id of the newest row per
                    // mandant/identity pair and is used below as a subquery in Contains.
                    if (cleanupSettings.KeepLatest)
                    {
                        // Liste der letzte Ereignisse je Gruppe ermitteln
                        var latestByGroup = _dbContext.TabDataStores
                            .Where(d => d.Type == cleanupSettings.Type && d.Direction == (int)cleanupSettings.Direction)
                            .Select(d => new { d.Mandanttoken, d.Identitytoken })
                            .Distinct()
                            .Select(k => _dbContext.TabDataStores
                                .Where(d2 => d2.Mandanttoken == k.Mandanttoken && d2.Identitytoken == k.Identitytoken && d2.Type == cleanupSettings.Type && d2.Direction == (int)cleanupSettings.Direction)
                                .OrderByDescending(d => d.Sended).First().Id);

                        // älter als Anzahl Aufbewahrung
                        var oldestnotLatest = _dbContext.TabDataStores
                            .Where(d => d.Type == cleanupSettings.Type && d.Direction == (int)cleanupSettings.Direction && d.Sended < olderThan && !latestByGroup.Contains(d.Id))
                            .ToList();

                        _dbContext.TabDataStores.RemoveRange(oldestnotLatest);
                        _dbContext.SaveChanges();
                    }
                    else
                    {
                        // löschen
                        DeleteDataModels(cleanupSettings.Type, olderThan, null, cleanupSettings.Direction);
                    }
                }
            }
        }


        /// <summary>
        /// Sended is marked as UTC without shifting its value, since stored times come from
        /// CalcSafeDateTime in UTC. Callers pass already materialised arrays, so this mapping runs
        /// in memory.
        /// </summary>
        private DataModel[] ToDataModels(IEnumerable<TabDataStore> dataStoreEntities)
        {
            DataModel[] dataModels = dataStoreEntities.Select(de => new DataModel
            {
                Id = de.Id,
                IdentityToken = de.Identitytoken,
                Type = de.Type,
                Sended = DateTime.SpecifyKind(de.Sended, DateTimeKind.Utc),
                Data = de.Data,
                MandantToken = de.Mandanttoken,
                Tag = de.Tag,
                DataTimeStamp = de.DataTimeStamp
            }).ToArray();

            return dataModels;
        }
    }
}
