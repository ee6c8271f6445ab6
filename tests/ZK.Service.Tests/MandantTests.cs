using Backend.Tests;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace ZK.Service.Tests
{
    [Collection(ZkServiceCollection.Name)]
    public class MandantTests
    {
        private readonly ZkServiceFixture _Zk;

        public MandantTests(ZkServiceFixture zk) => _Zk = zk;

        [DatabaseFact]
        public async Task Health_Check_antwortet_und_eine_andere_Datenbankversion_wird_abgewiesen()
        {
            var (status, _) = await _Zk.Call(HttpMethod.Post, "api/Health/Check");
            // The health check is expected to answer 204 with no body.
            Assert.Equal(HttpStatusCode.NoContent, status);

            // A separate database file, so the wrong version never touches the fixture's shared
            // database.
            var database = Path.Combine(Path.GetTempPath(), $"zk-service-test-{Guid.NewGuid():N}.db");
            try
            {
                // Pooling=False closes the file with the connection, so the service can open it
                // and File.Delete succeeds afterwards.
                using (var connection = new SqliteConnection($"Data Source={database};Pooling=False"))
                {
                    connection.Open();
                    var command = connection.CreateCommand();
                    // The full schema script runs, then the stored version is set to 0.9, which
                    // the service must reject.
                    command.CommandText = File.ReadAllText(Path.Combine(Net48AppHost.RepoRoot, "040_ZKServiceDBContext/src/ZK.Service.DBContext/DBContext/ZKDBEntities.sql"))
                        + ";\nUPDATE TAB_SYSTEM SET DB_SCHEMA_VERSION = '0.9';";
                    command.ExecuteNonQuery();
                }
                // A second service instance with its own AuthSecret; the authToken header below
                // has to match it.
                using (var zk = ZkServiceHost.Start(new Dictionary<string, string> { ["AuthSecret"] = "s3cret" }, database))
                using (var http = new HttpClient())
                {
                    var answer = await zk.SendUntilAnswered(http, () =>
                    {
                        var request = new HttpRequestMessage(HttpMethod.Post, zk.BaseUrl + "/api/Health/Check") { Content = new StringContent("") };
                        request.Headers.Add("authToken", "s3cret");
                        return request;
                    });

                    Assert.Equal(HttpStatusCode.InternalServerError, answer.StatusCode);
                    Assert.Equal("Datenbankversion ZKDB falsch.", await answer.Content.ReadAsStringAsync());
                }
            }
            finally
            {
                File.Delete(database);
            }
        }

        [DatabaseFact]
        public async Task IsMandantActive_kennt_den_InitialMandant_ohne_Anmeldung()
        {
            // A new client that shares only the base address, so no login the fixture adds is sent
            // along.
            using (var http = new HttpClient { BaseAddress = _Zk.Http.BaseAddress })
            {
                Assert.Equal("true", await http.GetStringAsync("api/ZK/IsMandantActive?mandantToken=InitialMandant"));
                Assert.Equal("false", await http.GetStringAsync("api/ZK/IsMandantActive?mandantToken=Unbekannt"));
            }
        }

        [DatabaseFact]
        public async Task Mandant_Sync_legt_Mandanten_mit_den_Vorlagen_an_Copy_und_DeleteByToken_verwalten_sie()
        {
            var neu = new[]
            {
                new { MandantToken = "Sync.Mandant.1", Name = "Sync Eins", Kurzname = "SY1", IsActive = true, PersonDisplayPattern = "{0}, {1}" },
                new { MandantToken = "Sync.Mandant.2", Name = "Sync Zwei", Kurzname = "SY2", IsActive = false, PersonDisplayPattern = "{1} {0}" }
            };
            // Without the script MAT, Sync answers 401.
            var refused = await _Zk.Refused(HttpStatusCode.Unauthorized, "api/Mandant/Sync", neu);
            Assert.Contains("admin not authorized", refused);

            var messages = (await _Zk.Post("api/Mandant/Sync", neu, _Zk.ScriptMatJwt)).AsArray().Select(m => (string)m).ToArray();
            Assert.Contains("Neuer Mandant Sync.Mandant.1 hinzugefügt", messages);
            Assert.Contains("Neuer Mandant Sync.Mandant.2 hinzugefügt", messages);
            // Each new mandant gets the templates, so two mandants produce two messages of each
            // kind.
            Assert.Equal(2, messages.Count(m => m == "Sondertag [Feiertag] wird hinzugefügt."));
            Assert.Equal(2, messages.Count(m => m == "Zeitzone [Werktags] wird hinzugefügt."));
            Assert.DoesNotContain(messages, m => m.StartsWith("Fehler"));

            // Syncing an existing mandant again only updates it; the other mandant stays and
            // remains inactive.
            messages = (await _Zk.Post("api/Mandant/Sync", new[] { neu[0] }, _Zk.ScriptMatJwt)).AsArray().Select(m => (string)m).ToArray();
            Assert.Equal(new[] { "Mandant Sync.Mandant.1 aktualisiert" }, messages);
            Assert.NotEqual(Guid.Empty, (Guid)await _Zk.Post("api/Mandant/GetIdByToken?mandantToken=Sync.Mandant.2"));
            Assert.Equal("false", (await _Zk.Get("api/ZK/IsMandantActive?mandantToken=Sync.Mandant.2")).ToJsonString());

            var copy = new { MandantToken = "Sync.Mandant.1", NewMandantToken = "Kopie.Mandant", TokenOffset = "K", MandantName = "Kopie", MandantKurzname = "KOP", IsActive = true, PersonDisplayPattern = "{0}" };
            await _Zk.Post("api/Mandant/Copy", copy, _Zk.ScriptMatJwt);
            Assert.Equal("true", (await _Zk.Get("api/ZK/IsMandantActive?mandantToken=Kopie.Mandant")).ToJsonString());

            await _Zk.Refused(HttpStatusCode.Unauthorized, "api/Mandant/DeleteByToken?mandantToken=Kopie.Mandant");
            var deleted = await _Zk.Post("api/Mandant/DeleteByToken?mandantToken=Kopie.Mandant", null, _Zk.ScriptMatJwt);
            Assert.True((bool)deleted["Success"]);
            // An unknown token gives Guid.Empty, not an error.
            Assert.Equal(Guid.Empty, (Guid)await _Zk.Post("api/Mandant/GetIdByToken?mandantToken=Kopie.Mandant"));
            // Deleting the same token again reports Success false instead of failing.
            Assert.False((bool)(await _Zk.Post("api/Mandant/DeleteByToken?mandantToken=Kopie.Mandant", null, _Zk.ScriptMatJwt))["Success"]);
        }
    }
}
