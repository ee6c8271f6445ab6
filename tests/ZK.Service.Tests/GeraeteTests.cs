using Backend.Tests;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Schema;
using Xunit;
using static ZK.Service.Tests.ZkServiceFixture;

namespace ZK.Service.Tests
{
    /// <summary>Door-controller device API, permission-profile export and push through DataHub, events and their import</summary>
    [Collection(ZkServiceCollection.Name)]
    public class GeraeteTests
    {
        private readonly ZkServiceFixture _Zk;

        public GeraeteTests(ZkServiceFixture zk) => _Zk = zk;

        [DatabaseFact]
        public async Task Berechtigungsprofil_Export_signiert_mit_Personen_und_Identmedien()
        {
            // With a null external token, no DataHub identity is registered; the export alone does
            // not need one.
            var tor = await TuercontrollerMitBerechtigten("Export Tor", null);
            // Fetched first so that Profil can check the signature on each export below.
            var publicKey = (string)await _Zk.Post("api/RsaKeyVerwaltung/GetPublicRsaKey");

            var profil = Profil((string)await _Zk.Post($"api/Tuercontroller/ExportBerechtigungProfil?tuercontrollerId={Id(tor)}"), publicKey);
            var text = profil.ToString();
            // A plain text search over the whole document, so a match in any element or attribute
            // counts.
            Assert.Contains("0004711", text);
            Assert.Contains("0815", text);
            Assert.DoesNotContain("M-EB 1002", text);

            // The requested schema version must come back on the root, and Profil then validates
            // against that version's schema.
            var v7 = Profil((string)await _Zk.Get($"api/ZK/ExportBerechtigungProfil?requestedSchemaVersion=7.0&tuercontrollerToken=TC.Export.Tor&mandantToken={MandantToken}&useEncryption=true"), publicKey);
            Assert.Equal("7.0", (string)v7.Root.Attribute("Version"));
            // An unknown controller token yields a JSON empty string, not null or an error status.
            Assert.Equal("\"\"", (await _Zk.Get($"api/ZK/ExportBerechtigungProfil?requestedSchemaVersion=7.0&tuercontrollerToken=TC.Unbekannt&mandantToken={MandantToken}&useEncryption=true")).ToJsonString());
        }

        [DatabaseFact]
        public async Task Berechtigungsprofil_und_Passwort_Reset_gehen_ueber_DataHub_an_den_Tuercontroller()
        {
            // The external token addresses the DataHub messages; the reset message below is looked
            // up by this same identity token.
            var tor = await TuercontrollerMitBerechtigten("Sync Tor", "DC-SYNC-1");

            Assert.Equal("true", (await _Zk.Post($"api/Tuercontroller/SyncBerechtigungProfil?tuercontrollerId={Id(tor)}")).ToJsonString());
            Assert.Equal("true", (await _Zk.Post("api/Tuercontroller/SyncBerechtigungProfilByToken?tuercontrollerToken=TC.Sync.Tor")).ToJsonString());
            Assert.Equal("false", (await _Zk.Post("api/Tuercontroller/SyncBerechtigungProfilByToken?tuercontrollerToken=TC.Unbekannt")).ToJsonString());

            // There were two syncs above, by id and by token, yet exactly one history entry is
            // expected.
            var history = (await _Zk.Post($"api/TuercontrollerBerechtigungprofilHistory/GetAllForTuercontroller?tuercontrollerId={Id(tor)}")).AsArray();
            var gesendet = Assert.Single(history);
            var berechtigungprofil = await _Zk.Post($"api/TuercontrollerBerechtigungprofilHistory/GetBerechtigungprofil?refIdDataStore={(Guid)gesendet["RefIdDataStore"]}&dataHubUrl={Uri.EscapeDataString((string)gesendet["DataHubUrl"])}");
            // The copy held by DataHub is checked for schema and content only, with a null key so
            // the signature is not verified.
            Assert.Contains("0004711", Profil((string)berechtigungprofil["Data"], null).ToString());

            await _Zk.Post($"api/Tuercontroller/ResetGeraetePassword?tuercontrollerId={Id(tor)}");
            var reset = await _Zk.DataHubCall("api/DataHubV2/GetMessages", new { FromIdentityToken = "DC-SYNC-1", MessageType = "PasswordResetMessageModel", MandantToken });
            Assert.Single(reset.AsArray());
        }

        [DatabaseFact]
        public async Task Geraete_API_fuer_Tuercontroller_mit_dem_MAT_des_Geraets()
        {
            var (tor, _) = await _Zk.Tuercontroller("Geraet Tor", "TCK", "Geraet Eingang");
            // Device endpoints are called with the terminal MAT JWT instead of the fixture's
            // default login.
            var mat = _Zk.TerminalMatJwt;

            Assert.Equal("\"DC-4711\"", (await _Zk.Post("api/ZK/AddExternalTokenForTuercontroller?tuercontrollerToken=TC.Geraet.Tor&externalToken=DC-4711", null, mat)).ToJsonString());
            Assert.Equal("Geraet Tor", (string)(await _Zk.Post("api/ZK/GetTuercontrollerV2?tuercontrollerToken=TC.Geraet.Tor", null, mat))["Name"]);
            Assert.Contains("TC.Geraet.Tor", (await _Zk.Post("api/ZK/GetAllTuercontrollerV2", null, mat)).AsArray().Select(t => (string)t["TuercontrollerToken"]));

            await _Zk.Post("api/ZK/AddOrUpdateTuercontrollerStateV2?tuercontrollerToken=TC.Geraet.Tor&hostAdress=10.1.2.3&firmwareVersion=8.6.0.12&schemaVersion=8.0&externalToken=DC-4711", null, mat);
            // A state report for an unregistered token must not create a controller, so the lookup
            // below returns null.
            await _Zk.Post("api/ZK/AddOrUpdateTuercontrollerStateV2?tuercontrollerToken=TC.Nicht.Registriert&hostAdress=10.1.2.4&firmwareVersion=8.6.0&schemaVersion=8.0&externalToken=DC-0", null, mat);
            Assert.Null(await _Zk.Post("api/ZK/GetTuercontrollerV2?tuercontrollerToken=TC.Nicht.Registriert", null, mat));
            var status = await _Zk.Get($"api/TuercontrollerStatus/GetLastest?tuercontrollerId={Id(tor)}");
            Assert.Equal("10.1.2.3", (string)status["Host"]);
            Assert.Equal("8.6.0", (string)(await _Zk.Get("api/Tuercontroller/GetByToken?tuercontrollerToken=TC.Geraet.Tor"))["FirmwareVersion"]);

            Assert.Equal("\"MAT.Geraet.2\"", (await _Zk.Post("api/ZK/AddMATForTuercontrollerV2?tuercontrollerToken=TC.Geraet.Tor&mandantAccessToken=MAT.Geraet.2&externalToken=DC-4711", null, mat)).ToJsonString());
            // Removing the external token keeps the MAT; a separate call removes that.
            await _Zk.Post("api/ZK/DeleteExternalTokenForTuercontroller?tuercontrollerToken=TC.Geraet.Tor", null, mat);
            var ohneToken = await _Zk.Get("api/Tuercontroller/GetByToken?tuercontrollerToken=TC.Geraet.Tor");
            Assert.Null((string)ohneToken["ExternalToken"]);
            // JsonObject lookups are case-sensitive, so "RefTokenMat" here and "RefTokenMAT" below
            // must match each endpoint's own casing.
            Assert.Equal("MAT.Geraet.2", (string)ohneToken["RefTokenMat"]);
            await _Zk.Post("api/ZK/DeleteMATForTuercontrollerV2?tuercontrollerToken=TC.Geraet.Tor", null, mat);
            Assert.Null((string)(await _Zk.Post("api/ZK/GetTuercontrollerV2?tuercontrollerToken=TC.Geraet.Tor", null, mat))["RefTokenMAT"]);

            Assert.Contains("PUBLIC KEY", (string)await _Zk.Post("api/ZK/GetRsaPublicKey", null, mat));
        }

        [DatabaseFact]
        public async Task Ereignisse_aus_DataHub_importieren_lesen_und_loeschen()
        {
            // The range 2000 to 2100 makes GetAll return every stored event.
            var alle = new { Von = "2000-01-01T00:00:00", Bis = "2100-01-01T00:00:00" };
            JsonArray ereignisse = null;
            // Polls up to 60 times, one second apart, until the event with ImportedIdentMedium is
            // stored. The "!= true" also covers the first pass, when the list is still null.
            for (var i = 0; i < 60 && ereignisse?.Any(e => (string)e["IdentmediumToken"] == ImportedIdentMedium) != true; i++)
            {
                if (i > 0) await Task.Delay(1000);
                ereignisse = (await _Zk.Post("api/Ereignis/GetAll", alle)).AsArray();
            }
            Assert.Contains(ereignisse, e => (string)e["IdentmediumToken"] == ImportedIdentMedium && (string)e["RefTokenService"] == "DataHub.Service");

            var (_, eingaenge) = await _Zk.Tuercontroller("Ereignis Tor", "TCK", "Ereignis Eingang");
            var max = await _Zk.Person("Person.1");
            var eingangToken = (string)eingaenge[0]["EingangToken"];
            // Fixed times, so the delete cutoff of 08:02 falls between the 08:00 and 08:05 events.
            var sended = new DateTimeOffset(2026, 3, 3, 8, 0, 0, TimeSpan.Zero);
            var daten = new[]
            {
                DataModel(sended, "TCEreignisModel", new { EreignisLogId = 10, EreignisLogTyp = 0, EreignisZeit = "2026-03-03T08:00:00", PersonToken = "Person.1", IdentMediumKey = "0004711", RefEingangToken = eingangToken }),
                DataModel(sended.AddMinutes(5), "TCEreignisModel", new { EreignisLogId = 11, EreignisLogTyp = 0, EreignisZeit = "2026-03-03T08:05:00", PersonToken = "Person.1", IdentMediumKey = "0004711", RefEingangToken = eingangToken }),
                DataModel(sended.AddMinutes(6), "BuchungModel", new { PersonToken = "Person.1" })
            };
            // Of the three messages, only the two TCEreignisModel ones count as imported; the
            // BuchungModel one is left out.
            Assert.Equal("2", (await _Zk.Post("api/Ereignis/ImportEventFromDataHub?serviceToken=Import.Service", daten)).ToJsonString());
            // The same array, with the same message Ids, is sent again. The count of 2 below shows
            // that nothing is stored twice.
            await _Zk.Post("api/Ereignis/ImportEventFromDataHub?serviceToken=Import.Service", daten);
            // The latest Sended among imported events is 08:05, not the skipped 08:06.
            // Substring(0, 19) cuts off any fraction or offset.
            Assert.Equal("2026-03-03T08:05:00", ((string)(await _Zk.Post("api/Ereignis/GetEreignisRawStatus?serviceToken=Import.Service"))["LastSendendDateTime"]).Substring(0, 19));

            var importiert = (await _Zk.Post("api/Ereignis/GetAll", alle)).AsArray().Where(e => (string)e["RefTokenService"] == "Import.Service").ToArray();
            Assert.Equal(2, importiert.Length);
            // The person is resolved from PersonToken, and the controller and entrance names from
            // RefEingangToken.
            Assert.All(importiert, e => Assert.Equal(Id(max), (Guid)e["RefIdPerson"]));
            Assert.All(importiert, e => Assert.Equal("Ereignis Tor", (string)e["RefNameTuercontroller"]));
            Assert.Equal("Ereignis Eingang", (string)(await _Zk.Post($"api/Ereignis/Get?ereignisId={Id(importiert[0])}"))["RefNameEingang"]);
            // InsertedSince filters on insert time, so events dated 2026 still fall within the
            // last hour.
            Assert.Equal(2, (await _Zk.Post("api/ZK/GetEreignisse", new { InsertedSince = DateTime.Now.AddHours(-1) }, _Zk.TerminalMatJwt)).AsArray().Count(e => (string)e["RefTokenService"] == "Import.Service"));

            // The cutoff removes the 08:00 event and keeps 08:05, and it also removes the event
            // imported from DataHub earlier.
            await _Zk.Post("api/Ereignis/Delete?ereignisseAelterAls=2026-03-03T08:02:00");
            var verbleibend = (await _Zk.Post("api/Ereignis/GetAll", alle)).AsArray();
            Assert.Equal(new[] { "2026-03-03T08:05:00" }, verbleibend.Where(e => (string)e["RefTokenService"] == "Import.Service").Select(e => ((string)e["EreignisDatetime"]).Substring(0, 19)));
            Assert.DoesNotContain(verbleibend, e => (string)e["IdentmediumToken"] == ImportedIdentMedium);
        }

        private async Task<JsonNode> TuercontrollerMitBerechtigten(string name, string externalToken)
        {
            var (tor, eingaenge) = await _Zk.Tuercontroller(name, "TCK", name + " Eingang");
            if (externalToken != null)
            {
                // The token must match the one Tuercontroller gave: "Sync Tor" becomes
                // "TC.Sync.Tor".
                await _Zk.Post($"api/ZK/AddExternalTokenForTuercontroller?tuercontrollerToken=TC.{name.Replace(' ', '.')}&externalToken={externalToken}", null, _Zk.TerminalMatJwt);
            }
            var profil = await _Zk.Post("api/Zutrittsprofil/Add", new { Name = name + " Profil", Kuerzel = "EP" });
            await _Zk.Post("api/ZutrittsprofilEingangZeitzone/AssignEingangZeitzone", new { RefIdZutrittsprofil = Id(profil), RefIdZeitzone = await _Zk.Zeitzone("Immer"), RefIdEingang = Id(eingaenge[0]) });
            var personen = new[] { Id(await _Zk.Person("Person.1")), Id(await _Zk.Person("Person.2")) };
            await _Zk.Post("api/PersonZutrittsprofil/AssignZutrittsprofil", new { RefIdZutrittsprofil = Id(profil), SelectedPersonen = personen });
            return tor;
        }

        /// <summary>The profile document of a signed export (4 bytes length, document, signature), its signature checked with the public key, validated against its schema</summary>
        private static XDocument Profil(string base64, string publicKey)
        {
            var buffer = Convert.FromBase64String(base64);
            // Big-endian length: bytes 00 00 01 2C give 300, so the document is bytes 4 to 303 and
            // the signature runs from 304 to the end.
            var length = (buffer[0] << 24) | (buffer[1] << 16) | (buffer[2] << 8) | buffer[3];
            var dokument = buffer.AsSpan(4, length).ToArray();
            if (publicKey != null)
            {
                using (var rsa = RSA.Create())
                {
                    rsa.ImportFromPem(publicKey);
                    // The signature covers only the document bytes, using SHA-256 with PKCS#1 v1.5
                    // padding.
                    Assert.True(rsa.VerifyData(dokument, buffer.AsSpan(4 + length).ToArray(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                }
            }
            var xml = XDocument.Load(new MemoryStream(dokument));
            // Only the major version picks the schema: "7.0" gives BerechtigungsprofilV7.xsd.
            var version = ((string)xml.Root.Attribute("Version")).Split('.')[0];
            var schemas = new XmlSchemaSet();
            schemas.Add(null, Path.Combine(Net48AppHost.RepoRoot, "019_RENBETIXExtensionsBerechtigungsP/src/XmlSchemas/TC/RENBETIX.Extensions.BerechtigungsProfil/XmlSchemas/TC", $"BerechtigungsprofilV{version}.xsd"));
            // The handler gets warnings as well as errors, so either one fails the test.
            xml.Validate(schemas, (s, e) => Assert.Fail(e.Message));
            return xml;
        }

        /// <summary>
        /// A new Guid is created per call; resending the same array therefore repeats the same Ids.
        /// </summary>
        private static object DataModel(DateTimeOffset sended, string type, object data) =>
            new { Id = Guid.NewGuid(), IdentityToken = "DC-EREIGNIS", Type = type, Data = JsonSerializer.Serialize(data), Sended = sended, MandantToken };
    }
}
