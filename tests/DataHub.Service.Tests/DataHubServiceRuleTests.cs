using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using DataHub.Database;
using DataHub.Database.DBContext;
using DataHub.Database.Entities;
using DataHub.Service.BusinessLayer.Interfaces;
using DataHub.Service.BusinessLayer.Models;
using DataHub.Service.BusinessLayer.Services;
using DataHub.Service.Settings;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DataHub.Service.Tests
{
    /// <summary>
    /// The rules the read and clean-up jobs rest on: time-span filter, latestOnly, CleanUp per CleanUpSettings.
    /// </summary>
    public class DataHubServiceRuleTests : IClassFixture<DataHubServiceFixture>
    {
        private const string Secret = DataHubServiceFixture.AuthSecret;
        private readonly DataHubServiceFixture _Hub;

        public DataHubServiceRuleTests(DataHubServiceFixture hub)
        {
            _Hub = hub;
        }

        /// <summary>
        /// Sorted, so the assertions don't depend on the order of the response.
        /// </summary>
        private static string[] Data(JsonNode list) => list.AsArray().Select(e => (string)e["Data"]).OrderBy(d => d).ToArray();

        [Fact]
        public async Task TimeSpanFilter_UsesDataTimeStampUpToNowWhenNoEndIsGiven()
        {
            var type = "T" + Guid.NewGuid().ToString("N");
            // Two days ahead is after now, so without ZeitspanneBis this entry falls outside.
            var future = DateTimeOffset.UtcNow.AddDays(2).ToString("o");
            await _Hub.Post("api/DataHubV2/SendEvents", new
            {
                FromIdentityToken = "id1", EventType = type, MandantToken = "M1",
                EventData = new object[] { new { Data = "past", TimeStamp = "2026-01-10T00:00:00+02:00" }, new { Data = "future", TimeStamp = future }, new { Data = "none" } }
            }, authToken: Secret);
            await _Hub.Post("api/DataHubV2/SendMessages", new
            {
                ToIdentityToken = "id1", MessageType = type, MandantToken = "M1",
                MessageData = new object[] { new { Data = "past", TimeStamp = "2026-01-10T00:00:00Z" }, new { Data = "future", TimeStamp = future } }
            }, authToken: Secret);

            var eventsFrom = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, ZeitspanneVon = "2026-01-01T00:00:00Z" }, authToken: Secret);
            // The past event's +02:00 stamp is the same instant as this 22:00Z lower bound. It is
            // expected outside, so an entry exactly on the start bound is not returned and the
            // offset is honoured. The "none" entry has no TimeStamp and is expected in neither
            // result.
            var eventsBetween = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, ZeitspanneVon = "2026-01-09T22:00:00Z", ZeitspanneBis = "2027-01-01T00:00:00Z" }, authToken: Secret);
            // Messages sent with ToIdentityToken "id1" are read here with FromIdentityToken "id1".
            var messagesFrom = await _Hub.Post("api/DataHubV2/GetMessages", new { FromIdentityToken = "id1", MessageType = type, ZeitspanneVon = "2026-01-01T00:00:00Z" }, authToken: Secret);

            Assert.Equal(new[] { "past" }, Data(eventsFrom.Body));
            Assert.Equal(new[] { "future" }, Data(eventsBetween.Body));
            Assert.Equal(new[] { "past" }, Data(messagesFrom.Body));
        }

        [Fact]
        public async Task LatestOnly_ReturnsOnlyTheLastSentEntry()
        {
            var type = "T" + Guid.NewGuid().ToString("N");
            // One request per entry, sent in sequence, so "last" is the last sent.
            foreach (var data in new[] { "first", "second", "last" })
            {
                await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = type, MandantToken = "M1", EventData = new[] { new { Data = data } } }, authToken: Secret);
                await _Hub.Post("api/DataHubV2/SendMessages", new { ToIdentityToken = "id1", MessageType = type, MandantToken = "M1", MessageData = new[] { new { Data = data } } }, authToken: Secret);
            }

            var latestEvent = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, MandantToken = "M1", LatestOnly = true }, authToken: Secret);
            var latestMessage = await _Hub.Post("api/DataHubV2/GetMessages", new { FromIdentityToken = "id1", MessageType = type, MandantToken = "M1", LatestOnly = true }, authToken: Secret);
            // NumberOfEvents 2 returns the first two sent, not the newest two.
            var firstTwo = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, NumberOfEvents = 2 }, authToken: Secret);

            Assert.Equal(new[] { "last" }, Data(latestEvent.Body));
            Assert.Equal(new[] { "last" }, Data(latestMessage.Body));
            Assert.Equal(new[] { "first", "second" }, Data(firstTwo.Body));
        }

        [Fact]
        public async Task CleanUp_DeletesPerTypeDirectionKeepDaysAndKeepLatest()
        {
            // Own database file, so clean-up cannot delete rows that tests on the shared fixture
            // rely on.
            var file = Path.Combine(Path.GetTempPath(), $"datahub-cleanup-{Guid.NewGuid():N}.db");
            var services = new ServiceCollection();
            services.AddLogging();
            services.AddSignalR();
            services.AddDataHubDatabaseSqlite($"Data Source={file};Pooling=False");
            // Delete removes Events older than 10 days and leaves Messages. KeepLatest also
            // removes entries older than 10 days but keeps the newest one. KeepDays 0 on KeepAll
            // removes nothing. Types without a rule are left alone.
            services.Configure<List<CleanUpSettings>>(settings => settings.AddRange(new[]
            {
                new CleanUpSettings { Type = "Delete", KeepDays = 10, Direction = DataDirectionEnum.Event },
                new CleanUpSettings { Type = "KeepLatest", KeepDays = 10, KeepLatest = true },
                new CleanUpSettings { Type = "KeepAll", KeepDays = 0 },
            }));
            services.AddScoped<IDataHubService, DataHubService>();
            try
            {
                using (var provider = services.BuildServiceProvider())
                using (var scope = provider.CreateScope())
                {
                    var db = scope.ServiceProvider.GetRequiredService<DataHubDBContext>();
                    // Creates the schema in the new, empty file.
                    db.Database.Migrate();
                    // 20 days back is past the 10 KeepDays of each rule.
                    var old = DateTime.UtcNow.AddDays(-20);
                    TabDataStore Row(string type, string identity, DataDirectionEnum direction, DateTime sended, string data) => new TabDataStore
                    {
                        Id = Guid.NewGuid(), Type = type, Identitytoken = identity, Mandanttoken = "M1", Direction = (int)direction, Sended = sended, Data = data
                    };
                    db.TabDataStores.AddRange(
                        Row("Delete", "id1", DataDirectionEnum.Event, old, "delete-old-event"),
                        Row("Delete", "id1", DataDirectionEnum.Message, old, "delete-old-message"),
                        Row("Delete", "id1", DataDirectionEnum.Event, DateTime.UtcNow, "delete-new-event"),
                        Row("KeepLatest", "id1", DataDirectionEnum.Event, old.AddDays(-1), "keeplatest-older"),
                        Row("KeepLatest", "id1", DataDirectionEnum.Event, old, "keeplatest-latest-id1"),
                        Row("KeepLatest", "id2", DataDirectionEnum.Event, old, "keeplatest-latest-id2"),
                        Row("KeepLatest", "id1", DataDirectionEnum.Message, old.AddDays(-1), "keeplatest-old-message"),
                        Row("KeepAll", "id1", DataDirectionEnum.Event, old, "keepall-old"),
                        Row("Other", "id1", DataDirectionEnum.Event, old, "other-old"));
                    db.SaveChanges();

                    scope.ServiceProvider.GetRequiredService<IDataHubService>().CleanUp();

                    var left = scope.ServiceProvider.GetRequiredService<ReadOnlyDBContext>().TabDataStores.Select(d => d.Data).OrderBy(d => d).ToArray();
                    // From KeepLatest only "keeplatest-older" goes. It is an older id1 Event,
                    // while the latest id1 Event, the id2 Event and the only id1 Message each stay
                    // as the newest of their identity and direction.
                    Assert.Equal(new[] { "delete-new-event", "delete-old-message", "keepall-old", "keeplatest-latest-id1", "keeplatest-latest-id2", "keeplatest-old-message", "other-old" }, left);
                }
            }
            finally
            {
                // SQLite may leave -wal and -shm files next to the database, so these are removed
                // as well.
                foreach (var f in new[] { file, file + "-wal", file + "-shm" }) if (File.Exists(f)) File.Delete(f);
            }
        }
    }
}
