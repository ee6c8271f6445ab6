using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using IdentityManagement.Service.NSwag;
using Notification.Client;
using RENBETIX.Extensions.DataHub.Abstracts;
using RENBETIX.Extensions.Services;
using Xunit;

namespace DataHub.Service.Tests
{
    /// <summary>
    /// The jobs of DataHub.Service, called over HTTP as its clients call them, authenticated with the AuthSecret.
    /// </summary>
    public class DataHubServiceJobTests : IClassFixture<DataHubServiceFixture>
    {
        private const string Secret = DataHubServiceFixture.AuthSecret;
        private readonly DataHubServiceFixture _Hub;

        public DataHubServiceJobTests(DataHubServiceFixture hub)
        {
            _Hub = hub;
        }

        private static string NewToken(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 12);

        private static string[] Data(JsonNode list) => list.AsArray().Select(e => (string)e["Data"]).OrderBy(d => d).ToArray();

        [Fact]
        public async Task PublishEventsV1_StoresEventsOfTheMandant()
        {
            var type = NewToken("T");
            var send = await _Hub.Post("api/DataHub/SendEventV2", new { AuthToken = Secret, FromIdentityToken = "id1", EventType = type, EventData = "a", MandantToken = "M1", Tag = "t1" });
            var sendMany = await _Hub.Post("api/DataHub/SendEvents", new { AuthToken = Secret, FromIdentityToken = "id2", EventType = type, EventData = new[] { "b", "c" }, MandantToken = "M1" });

            var read = await _Hub.Post("api/DataHub/GetAllEventsV5", new { AuthToken = Secret, EventType = type, MandantToken = "M1" });

            Assert.Equal(HttpStatusCode.NoContent, send.Status);
            Assert.Equal(HttpStatusCode.NoContent, sendMany.Status);
            Assert.Equal(new[] { "a", "b", "c" }, Data(read.Body));
            Assert.Equal("t1", (string)read.Body.AsArray().Single(e => (string)e["Data"] == "a")["Tag"]);
        }

        [Fact]
        public async Task PublishEventsV2_StoresEventsWithTimeStamp()
        {
            var type = NewToken("T");
            var send = await _Hub.Post("api/DataHubV2/SendEvents", new
            {
                FromIdentityToken = "id1", EventType = type, MandantToken = "M1",
                EventData = new[] { new { Data = "a", Tag = "t1", TimeStamp = "2026-01-01T10:00:00+01:00" } }
            }, authToken: Secret);

            var read = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, MandantToken = "M1" }, authToken: Secret);

            Assert.Equal(HttpStatusCode.OK, send.Status);
            var stored = read.Body.AsArray().Single();
            Assert.Equal("a", (string)stored["Data"]);
            Assert.Equal(DateTimeOffset.Parse("2026-01-01T09:00:00Z"), DateTimeOffset.Parse((string)stored["DataTimeStamp"]));
        }

        [Fact]
        public async Task ReadEvents_EveryVariantReturnsThePublishedEvents()
        {
            var type = NewToken("T");
            var mandant = NewToken("M");
            var before = DateTime.UtcNow.AddSeconds(-5);
            var beforeAsString = before.ToString("yyyyMMddHH:mm:ss.fffffff");
            await _Hub.Post("api/DataHubV2/SendEvents", new
            {
                FromIdentityToken = "id1", EventType = type, MandantToken = mandant,
                EventData = new[] { new { Data = "a", TimeStamp = "2026-03-01T00:00:00Z" }, new { Data = "b", TimeStamp = "2026-05-01T00:00:00Z" } }
            }, authToken: Secret);

            var v1 = new (HttpMethod Method, string Action, object Body)[]
            {
                (HttpMethod.Put, "GetAllEventsV2", new { AuthToken = Secret, EventType = type, MandantToken = mandant }),
                (HttpMethod.Post, "GetAllEventsV3", new { AuthToken = Secret, EventType = type, MandantToken = mandant, EventFrom = before }),
                (HttpMethod.Post, "GetAllEventsV4", new { AuthToken = Secret, EventType = type, MandantToken = mandant }),
                (HttpMethod.Post, "GetAllEventsV5", new { AuthToken = Secret, EventType = type, MandantToken = mandant, IdentityToken = "id1" }),
                (HttpMethod.Post, "GetEventsV2", new { AuthToken = Secret, EventType = type, NumberOfEvents = 10, EventFrom = before }),
                (HttpMethod.Post, "GetEventsV3", new { AuthToken = Secret, EventType = type, NumberOfEvents = 10, EventFrom = before }),
                (HttpMethod.Post, "GetEventsV4", new { AuthToken = Secret, EventType = type, NumberOfEvents = 10, EventFrom = before, IdentityToken = "id1" }),
                (HttpMethod.Put, "GetAllEventsAsStringV2", new { AuthToken = Secret, EventType = type, MandantToken = mandant, EventFrom = beforeAsString }),
                (HttpMethod.Post, "GetAllEventsAsStringV3", new { AuthToken = Secret, EventType = type, MandantToken = mandant, EventFrom = beforeAsString }),
                (HttpMethod.Post, "GetAllEventsAsStringV4", new { AuthToken = Secret, EventType = type, MandantToken = mandant }),
                (HttpMethod.Post, "GetAllEventsAsStringV5", new { AuthToken = Secret, EventType = type, MandantToken = mandant, IdentityToken = "id1" }),
            };
            foreach (var call in v1)
            {
                var result = await _Hub.Send(call.Method, "api/DataHub/" + call.Action, call.Body);
                Assert.True(new[] { "a", "b" }.SequenceEqual(Data(result.Body)), call.Action);
            }

            var byQuery = await _Hub.Send(HttpMethod.Put, $"api/DataHub/GetAllEvents?authToken={Secret}&eventType={type}");
            Assert.Equal(new[] { "a", "b" }, Data(byQuery.Body));

            var allTypes = await _Hub.Post("api/DataHub/GetEvents", new { AuthToken = Secret, NumberOfEvents = 100000, EventFrom = before });
            Assert.Contains("a", allTypes.Body.AsArray().Where(e => (string)e["Type"] == type).Select(e => (string)e["Data"]));

            var inTimeSpan = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, MandantToken = mandant, ZeitspanneVon = "2026-02-01T00:00:00Z", ZeitspanneBis = "2026-04-01T00:00:00Z" }, authToken: Secret);
            Assert.Equal(new[] { "a" }, Data(inTimeSpan.Body));

            var id = (string)inTimeSpan.Body[0]["Id"];
            var byIdV1 = await _Hub.Post("api/DataHub/GetEventById", new { AuthToken = Secret, Id = id });
            var byIdV2 = await _Hub.Post("api/DataHubV2/GetEventById", new { Id = id }, authToken: Secret);
            var unknownId = await _Hub.Post("api/DataHubV2/GetEventById", new { Id = Guid.NewGuid() }, authToken: Secret);
            Assert.Equal("a", (string)byIdV1.Body["Data"]);
            Assert.Equal("a", (string)byIdV2.Body["Data"]);
            Assert.Equal(HttpStatusCode.NoContent, unknownId.Status);
        }

        [Fact]
        public async Task Messages_SentToAnIdentityAreReadByIt()
        {
            var type = NewToken("T");
            var mandant = NewToken("M");
            var sendQuery = await _Hub.Post($"api/DataHub/SendMessage?authToken={Secret}&toIdentityToken=id1&messageType={type}&messageData=a");
            var sendV1 = await _Hub.Post("api/DataHub/SendMessageV2", new { AuthToken = Secret, ToIdentityToken = "id1", MessageType = type, MessageData = "b", MandantToken = mandant });
            var sendV2 = await _Hub.Post("api/DataHubV2/SendMessages", new { ToIdentityToken = "id1", MessageType = type, MandantToken = mandant, MessageData = new[] { new { Data = "c" } } }, authToken: Secret);

            var allOfIdentity = await _Hub.Send(HttpMethod.Put, $"api/DataHub/GetAllMessages?authToken={Secret}&fromIdentityToken=id1&messageType={type}");
            var ofMandantV2 = await _Hub.Send(HttpMethod.Put, "api/DataHub/GetAllMessagesV2", new { AuthToken = Secret, FromIdentityToken = "id1", MessageType = type, MandantToken = mandant });
            var latestV3 = await _Hub.Post("api/DataHub/GetAllMessagesV3", new { AuthToken = Secret, FromIdentityToken = "id1", MessageType = type, MandantToken = mandant, LatestOnly = true });
            var ofMandant = await _Hub.Post("api/DataHubV2/GetMessages", new { FromIdentityToken = "id1", MessageType = type, MandantToken = mandant }, authToken: Secret);
            var id = (string)ofMandant.Body.AsArray().Single(m => (string)m["Data"] == "b")["Id"];
            var oneV1 = await _Hub.Post("api/DataHub/GetMessage", new { AuthToken = Secret, MessageToken = id, MandantToken = mandant });
            var oneV2 = await _Hub.Post("api/DataHubV2/GetMessage", new { Id = id, MandantToken = mandant }, authToken: Secret);

            Assert.Equal(HttpStatusCode.NoContent, sendQuery.Status);
            Assert.Equal(HttpStatusCode.NoContent, sendV1.Status);
            Assert.Equal(HttpStatusCode.OK, sendV2.Status);
            Assert.Equal(new[] { "a", "b", "c" }, Data(allOfIdentity.Body));
            Assert.Equal(new[] { "b", "c" }, Data(ofMandantV2.Body));
            Assert.Equal(new[] { "c" }, Data(latestV3.Body));
            Assert.Equal(new[] { "b", "c" }, Data(ofMandant.Body));
            Assert.Equal("b", (string)oneV1.Body["Data"]);
            Assert.Equal("b", (string)oneV2.Body["Data"]);
        }

        [Fact]
        public async Task DeleteForMandant_RemovesOnlyThatMandantsEventsAndMessages()
        {
            var type = NewToken("T");
            foreach (var mandant in new[] { "MDEL", "MKEEP" })
            {
                await _Hub.Post("api/DataHub/SendEventV2", new { AuthToken = Secret, FromIdentityToken = "id1", EventType = type, EventData = "e", MandantToken = mandant });
                await _Hub.Post("api/DataHub/SendMessageV2", new { AuthToken = Secret, ToIdentityToken = "id1", MessageType = type, MessageData = "m", MandantToken = mandant });
            }

            var deleteEvents = await _Hub.Post("api/DataHub/DeleteEventsForMandant", new { AuthToken = Secret, MandantToken = "MDEL", EventType = type });
            var deleteMessages = await _Hub.Post("api/DataHub/DeleteMessagesForMandant", new { AuthToken = Secret, MandantToken = "MDEL", MessageType = type });

            Assert.Equal(HttpStatusCode.NoContent, deleteEvents.Status);
            Assert.Equal(HttpStatusCode.NoContent, deleteMessages.Status);
            foreach (var (mandant, expected) in new[] { ("MDEL", 0), ("MKEEP", 1) })
            {
                var events = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type, MandantToken = mandant }, authToken: Secret);
                var messages = await _Hub.Post("api/DataHubV2/GetMessages", new { FromIdentityToken = "id1", MessageType = type, MandantToken = mandant }, authToken: Secret);
                Assert.Equal(expected, events.Body.AsArray().Count);
                Assert.Equal(expected, messages.Body.AsArray().Count);
            }
        }

        [Fact]
        public async Task Statistik_CountsPerTypeAndIdentityWithDetails()
        {
            var type = NewToken("T");
            var mandant = NewToken("M");
            await _Hub.Post("api/DataHub/SendEvents", new { AuthToken = Secret, FromIdentityToken = "id1", EventType = type, EventData = new[] { "a", "b" }, MandantToken = mandant });
            await _Hub.Post("api/DataHub/SendEventV2", new { AuthToken = Secret, FromIdentityToken = "id2", EventType = type, EventData = "c", MandantToken = mandant });
            var interval = new { SendedEarliest = DateTimeOffset.UtcNow.AddHours(-1), SendedLatest = DateTimeOffset.UtcNow.AddHours(1) };

            var statistikV1 = await _Hub.Post("api/DataHub/GetStatistik", new { AuthToken = Secret, MandantToken = mandant, interval.SendedEarliest, interval.SendedLatest });
            var statistikV2 = await _Hub.Post("api/DataHubV2/GetStatistik", new { MandantToken = mandant, interval.SendedEarliest, interval.SendedLatest }, authToken: Secret);
            var detailsV1 = await _Hub.Post("api/DataHub/GetStatistikDetails", new { AuthToken = Secret, MandantToken = mandant, Type = type, interval.SendedEarliest, interval.SendedLatest });
            var detailsV2 = await _Hub.Post("api/DataHubV2/GetStatistikDetails", new { MandantToken = mandant, Type = type, IdentityToken = "id1", interval.SendedEarliest, interval.SendedLatest }, authToken: Secret);

            foreach (var statistik in new[] { statistikV1.Body, statistikV2.Body })
            {
                var counts = statistik.AsArray().Select(s => ((string)s["IdentityToken"], (int)s["SendedNumberinInterval"])).OrderBy(s => s.Item1).ToArray();
                Assert.Equal(new[] { ((string)null, 3), ("id1", 2), ("id2", 1) }, counts);
            }
            Assert.Equal(new[] { "a", "b", "c" }, Data(detailsV1.Body));
            Assert.Equal(new[] { "a", "b" }, Data(detailsV2.Body));
        }

        [Fact]
        public async Task NotificationHub_ClientInGroupIsNotifiedOfNewEvent()
        {
            var type = NewToken("T");
            var notified = new TaskCompletionSource<DataHubEventNotificationModel>(TaskCreationOptions.RunContinuationsAsynchronously);
            var client = new NotificationHubClient(new Uri(_Hub.Service.BaseUrl), null, null);
            client.RegisterNotificationCallback<DataHubEventNotificationModel>(type, m => { notified.TrySetResult(m); return Task.CompletedTask; }, 0);
            await client.Start();
            try
            {
                await client.JoinGroup($"M1/{type}/t1");
                await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = type, MandantToken = "M1", EventData = new[] { new { Data = "a", Tag = "t1" } } }, authToken: Secret);

                var notification = await notified.Task.WaitAsync(TimeSpan.FromSeconds(15));
                Assert.Equal(new[] { "t1" }, notification.Tags);
            }
            finally
            {
                await client.Stop();
            }
        }

        [Fact]
        public async Task ImportEvents_RunStartedAgainAfterCancel_ImportsOnNotificationThroughTheNewRun()
        {
            var type = NewToken("T");
            var dataHub = new IdmServiceModel { ConnectionUrl = _Hub.Service.BaseUrl };
            var importEventsService = new ImportEventsService();
            var firstRunNotified = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var secondRunNotified = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            using (var firstRun = new CancellationTokenSource())
            {
                var firstCycle = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                var run = importEventsService.RunImportEvents(firstRun.Token, () => new[] { dataHub },
                    (s, maxEvents) => (maxEvents == null ? firstRunNotified : firstCycle).TrySetResult(true), type);
                await firstCycle.Task.WaitAsync(TimeSpan.FromSeconds(15));
                firstRun.Cancel();
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => run);
            }

            using (var secondRun = new CancellationTokenSource())
            {
                var secondCycle = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                var run = importEventsService.RunImportEvents(secondRun.Token, () => new[] { dataHub },
                    (s, maxEvents) => (maxEvents == null ? secondRunNotified : secondCycle).TrySetResult(true), type);
                try
                {
                    await secondCycle.Task.WaitAsync(TimeSpan.FromSeconds(15));
                    await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = type, MandantToken = "M1", EventData = new[] { new { Data = "a" } } }, authToken: Secret);

                    await secondRunNotified.Task.WaitAsync(TimeSpan.FromSeconds(15));
                    Assert.False(firstRunNotified.Task.IsCompleted);
                }
                finally
                {
                    secondRun.Cancel();
                    await Assert.ThrowsAnyAsync<OperationCanceledException>(() => run);
                }
            }
        }

        [Fact]
        public async Task Authentication_RefusesMissingOrWrongTokens()
        {
            var type = NewToken("T");
            var v1Wrong = await _Hub.Post("api/DataHub/SendEventV2", new { AuthToken = "wrong", FromIdentityToken = "id1", EventType = type, EventData = "a", MandantToken = "M1" });
            var v2Missing = await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = type, MandantToken = "M1", EventData = new[] { new { Data = "a" } } });
            var v2Wrong = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type }, authToken: "wrong");
            var cleanUpWithSecret = await _Hub.Post("api/DataHubV2/CleanUp", authToken: Secret);
            var stored = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type }, authToken: Secret);

            Assert.False(((int)v1Wrong.Status) < 300);
            Assert.Equal(HttpStatusCode.Unauthorized, v2Missing.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, v2Wrong.Status);
            Assert.Equal(HttpStatusCode.Forbidden, cleanUpWithSecret.Status);
            Assert.Empty(stored.Body.AsArray());
        }
    }
}
