using System;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Xunit;
using static ZK.Service.Tests.ZkServiceFixture;

namespace ZK.Service.Tests
{
    /// <summary>Master-data, person and access-profile jobs, each as a user of mandant InitialMandant</summary>
    [Collection(ZkServiceCollection.Name)]
    public class StammdatenTests
    {
        private readonly ZkServiceFixture _Zk;

        public StammdatenTests(ZkServiceFixture zk) => _Zk = zk;

        [DatabaseFact]
        public async Task Kalender_Sondertage_Zeitzonen_und_Geraetesync()
        {
            var urlaub = await _Zk.Post("api/Sondertag/Add", new { Name = "Betriebsurlaub", Type = 4, Symbol = "B" });
            await _Zk.Post("api/Sondertag/Add", new { Name = "Inventur", Type = 8, Symbol = "I" });
            // The refusal quotes the rejected name in its message.
            Assert.Contains("'Feiertag'", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Sondertag/Add", new { Name = "Feiertag", Type = 16 }));
            // At least 4, not exactly 4, because other tests in this collection share the
            // database.
            Assert.True((await _Zk.Post("api/Sondertag/GetAll")).AsArray().Count >= 4);

            var kalender = await _Zk.Post("api/Kalender/Add", new { Name = "Werk Nord", IsStandard = true });
            await _Zk.Post("api/Kalender/AddKalenderTag", new { Datum = "2026-08-14T00:00:00", Name = "Sommerpause", RefIdSondertag = Id(urlaub), RefIdKalender = Id(kalender) });
            // Easter 2026 falls on April 5, so Good Friday is 2026-04-03. Heiligabend and
            // Fronleichnam must not be generated.
            await _Zk.Post($"api/Kalender/GenerateHolidays?refIdKalender={Id(kalender)}&year=2026");
            var tage = (await _Zk.Post($"api/Kalender/GetAllKalenderTageForYear?refIdKalender={Id(kalender)}&year=2026")).AsArray();
            Assert.Contains(tage, t => (string)t["Name"] == "Karfreitag" && ((string)t["Datum"]).StartsWith("2026-04-03"));
            Assert.Contains(tage, t => (string)t["Name"] == "Sommerpause");
            Assert.DoesNotContain(tage, t => (string)t["Name"] == "Heiligabend" || (string)t["Name"] == "Fronleichnam");
            // A second day on a date the calendar already holds is refused, and the message names
            // the date.
            Assert.Contains("2026-08-14", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Kalender/AddKalenderTag",
                new { Datum = "2026-08-14T00:00:00", Name = "doppelt", RefIdSondertag = Id(urlaub), RefIdKalender = Id(kalender) }));
            // The copy is named "Kopie von" plus the original name and carries the same number of
            // days.
            Assert.Equal("true", (await _Zk.Post($"api/Kalender/CopyKalender?kalenderId={Id(kalender)}")).ToJsonString());
            var kopie = (await _Zk.Post("api/Kalender/GetAll")).AsArray().Single(k => (string)k["Name"] == "Kopie von Werk Nord");
            Assert.Equal(tage.Count, (await _Zk.Post($"api/Kalender/GetAllKalenderTage?refIdKalender={Id(kopie)}")).AsArray().Count);

            var zeitzone = await _Zk.Post("api/Zeitzone/Add", new { Name = "Frühschicht" });
            // Two lines on one zone. The count of 2 below shows that the refused third line is not
            // stored.
            await _Zk.Post("api/Zeitlinie/Add", new { RefIdZeitzone = Id(zeitzone), Von = "06:00", Bis = "14:00", Wochentage = 62, Sondertage = 0 });
            await _Zk.Post("api/Zeitlinie/Add", new { RefIdZeitzone = Id(zeitzone), Von = "08:00", Bis = "12:00", Wochentage = 64, Sondertage = 4 });
            // 18:00 to 07:00 is refused rather than treated as spanning midnight.
            Assert.Equal("Von muss kleiner als bis sein.", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Zeitlinie/Add",
                new { RefIdZeitzone = Id(zeitzone), Von = "18:00", Bis = "07:00", Wochentage = 1 }));
            Assert.Equal(2, (await _Zk.Post($"api/Zeitzone/Get?zeitzoneId={Id(zeitzone)}"))["Zeitlinien"].AsArray().Count);

            // After the changes above, a device sync is pending; setting the flag echoes the new
            // value back.
            Assert.Equal("true", (await _Zk.Post("api/GeraeteSync/IsSyncRequired")).ToJsonString());
            Assert.Equal("false", (await _Zk.Post("api/GeraeteSync/SetOrAddIsSyncRequired?isSyncRequired=false")).ToJsonString());

            Assert.NotNull(await _Zk.Post("api/Anlageneinstellung/Get"));
            // Edit without Stunden is refused; with Stunden it echoes the stored value.
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Anlageneinstellung/Edit", new { AnlageType = 1, BerechtigungsgueltigkeitType = 0 });
            Assert.Equal(8, (int)(await _Zk.Post("api/Anlageneinstellung/Edit", new { AnlageType = 1, BerechtigungsgueltigkeitType = 0, Stunden = 8 }))["Stunden"]);
        }

        [DatabaseFact]
        public async Task Tuercontroller_Eingaenge_Gruppen_und_Verwaltungsbereiche()
        {
            var tor = await _Zk.Post("api/Tuercontroller/Add", new { Name = "Topologie Tor", TuercontrollerToken = "TC.Topologie.Tor", TypCategorie = "TCK", Montageort = "Nord" });
            var lager = await _Zk.Post("api/Tuercontroller/Add", new { Name = "Topologie Lager", TuercontrollerToken = "TC.Topologie.Lager", TypCategorie = "DORDALIX" });
            // The name alone must be unique; the refusal comes even with a different token.
            Assert.Contains("'Topologie Tor'", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Tuercontroller/Add",
                new { Name = "Topologie Tor", TuercontrollerToken = "TC.Topologie.Anderes", TypCategorie = "TCK" }));
            // Adding a controller creates its MAT in IdentityManagement, scoped to this mandant;
            // deleting it at the end removes the MAT again.
            var mat = await _Zk.IdentityManagement("GetMATByToken", new { matToken = (string)lager["RefTokenMat"], IsJWT = false });
            Assert.Equal(HttpStatusCode.OK, mat.Status);
            Assert.Contains(MandantToken, mat.Text);
            // Add sent no firmware, yet the controller comes back with a version filled in.
            Assert.False(string.IsNullOrEmpty((string)tor["FirmwareVersion"]));
            Assert.Contains((string)lager["SchemaVersion"], (await _Zk.Get("api/Tuercontroller/GetAllBerechtigungprofilSchemaVersionen")).AsArray().Select(v => (string)v));

            var eingangTor = await _Zk.Post("api/Eingang/Add", new { Name = "Topologie Eingang Tor", Kuerzel = "ETO", RefIdTuercontroller = Id(tor), Typ = "Online" });
            var eingangLager = await _Zk.Post("api/Eingang/Add", new { Name = "Topologie Eingang Lager", Kuerzel = "ELA", RefIdTuercontroller = Id(lager), Typ = "Online" });
            // The type category is found through the entrance's controller.
            Assert.Equal("\"TCK\"", (await _Zk.Post($"api/TuercontrollerTypCategorie/GetTypCategorieForEingang?eingangId={Id(eingangTor)}")).ToJsonString());

            var immer = await _Zk.Zeitzone("Immer");
            await _Zk.Post("api/Betriebsmodus/Add", new { RefIdZeitzone = immer, RefIdEingang = Id(eingangTor), Betriebsmodus = 1, GueltigVon = "2026-06-01T00:00:00", GueltigBis = "2026-06-30T00:00:00" });
            await _Zk.Post("api/Betriebsmodus/Add", new { RefIdZeitzone = immer, RefIdEingang = Id(eingangLager), Betriebsmodus = 2 });
            // A Bis before Von is refused with this message.
            Assert.Contains("Bis Datum ist früher als Von Datum.", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Betriebsmodus/Add",
                new { RefIdZeitzone = immer, RefIdEingang = Id(eingangTor), Betriebsmodus = 2, GueltigVon = "2026-06-30T00:00:00", GueltigBis = "2026-06-01T00:00:00" }));
            var modi = (await _Zk.Post("api/Betriebsmodus/GetAll")).AsArray();
            Assert.Contains(modi, m => (string)m["RefIdEingang"] == Id(eingangTor).ToString() && (int)m["Betriebsmodus"] == 1 && ((string)m["GueltigBis"]).StartsWith("2026-06-30"));
            Assert.Contains(modi, m => (string)m["RefIdEingang"] == Id(eingangLager).ToString() && (int)m["Betriebsmodus"] == 2);

            var gruppe = await _Zk.Post("api/Einganggruppe/Add", new { Name = "Topologie Gruppe", Kuerzel = "TG", Typ = "Online" });
            await _Zk.Post("api/EingangEinganggruppe/AssignEingaenge", new[] { new { RefIdEingang = Id(eingangTor), RefIdEinganggruppe = Id(gruppe) } });
            // Adding the Lager entrance to the group that already holds the Tor entrance is
            // refused, and the group keeps one member.
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/EingangEinganggruppe/AssignEingaenge", new[] { new { RefIdEingang = Id(eingangLager), RefIdEinganggruppe = Id(gruppe) } });
            Assert.Single((await _Zk.Post($"api/EingangEinganggruppe/GetAllForEinganggruppe?einganggruppeId={Id(gruppe)}")).AsArray());

            var bereich = await _Zk.Post("api/Verwaltungsbereich/Add", new { Name = "Topologie Bereich", Kuerzel = "TB" });
            await _Zk.Post("api/VerwaltungsbereichEingang/AssignEingang", new { RefIdVerwaltungsbereich = Id(bereich), RefIdEingang = Id(eingangTor), SortierIndex = 0 });
            await _Zk.Post("api/VerwaltungsbereichEingang/AssignEingang", new { RefIdVerwaltungsbereich = Id(bereich), RefIdEinganggruppe = Id(gruppe), SortierIndex = 1 });
            // The Tor entrance is already in this area, both directly and through the group, so it
            // is refused.
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/VerwaltungsbereichEingang/AssignEingang", new { RefIdVerwaltungsbereich = Id(bereich), RefIdEingang = Id(eingangTor), SortierIndex = 2 });
            // Indices 0 and 1 are taken and the refused assignment stored none, so the next index
            // is 2.
            Assert.Equal("2", (await _Zk.Post($"api/VerwaltungsbereichEingang/GetNextSortierIndexForVerwaltungsbereich?verwaltungsbereichId={Id(bereich)}")).ToJsonString());

            await _Zk.Post($"api/Tuercontroller/Delete?tuercontollerId={Id(lager)}");
            Assert.Equal(HttpStatusCode.NoContent, (await _Zk.IdentityManagement("GetMATByToken", new { matToken = (string)lager["RefTokenMat"], IsJWT = false })).Status);
        }

        [DatabaseFact]
        public async Task Zutrittsprofile_mit_Eingaengen_Zeitzonen_und_Personen()
        {
            var (_, eingaenge) = await _Zk.Tuercontroller("Profil Tor", "TCK", "Profil Eingang Ost", "Profil Eingang West");
            var immer = await _Zk.Zeitzone("Immer");
            var werkstatt = await _Zk.Post("api/Zutrittsprofil/Add", new { Name = "Werkstatt", Kuerzel = "WS" });
            await _Zk.Post("api/Zutrittsprofil/Add", new { Name = "Buero", Kuerzel = "BU" });
            // Profile names must be unique; the refusal quotes the name.
            Assert.Contains("'Werkstatt'", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Zutrittsprofil/Add", new { Name = "Werkstatt" }));

            foreach (var eingang in eingaenge)
            {
                await _Zk.Post("api/ZutrittsprofilEingangZeitzone/AssignEingangZeitzone", new { RefIdZutrittsprofil = Id(werkstatt), RefIdZeitzone = immer, RefIdEingang = Id(eingang) });
            }
            var doppelt = new { RefIdZutrittsprofil = Id(werkstatt), RefIdZeitzone = immer, RefIdEingang = Id(eingaenge[0]) };
            // CheckForDuplicate reports an existing profile, zone and entrance triple. Assigning
            // that triple again is refused, and the count stays 2.
            Assert.Equal("true", (await _Zk.Post("api/ZutrittsprofilEingangZeitzone/CheckForDuplicate", doppelt)).ToJsonString());
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/ZutrittsprofilEingangZeitzone/AssignEingangZeitzone", doppelt);
            Assert.Equal(2, (await _Zk.Post($"api/ZutrittsprofilEingangZeitzone/GetAll?zutrittsprofilId={Id(werkstatt)}")).AsArray().Count);

            var max = await _Zk.Person("Person.1");
            var erika = await _Zk.Person("Person.2");
            await _Zk.Post("api/PersonZutrittsprofil/AssignZutrittsprofil", new { RefIdZutrittsprofil = Id(werkstatt), SelectedPersonen = new[] { Id(max), Id(erika) } });
            Assert.Contains((await _Zk.Post($"api/PersonZutrittsprofil/GetAllForPerson?personId={Id(max)}")).AsArray(), p => (Guid)p["RefIdZutrittsprofil"] == Id(werkstatt));
            // The use count equals the two persons assigned above. Note the plural in
            // "RefIdZutrittsprofile" that this endpoint uses.
            Assert.Equal(2, (int)(await _Zk.Post("api/Zutrittsprofil/GetAllAnzahlUsed")).AsArray().Single(a => (Guid)a["RefIdZutrittsprofile"] == Id(werkstatt))["Anzahl"]);

            var berechtigungen = (await _Zk.Post($"api/ZutrittBerechtigung/GetPersonZutrittBerechtigungForPerson?personId={Id(erika)}")).AsArray();
            // Sorted by name because the response order is not fixed.
            Assert.Equal(new[] { "Profil Eingang Ost", "Profil Eingang West" },
                berechtigungen.Where(b => (Guid)b["RefIdZutrittsprofil"] == Id(werkstatt)).Select(b => (string)b["Eingang"]["Name"]).OrderBy(n => n));
            // This checks every entitlement of Person.2, not only this profile's. Other tests must
            // give Person.2 only the "Immer" zone.
            Assert.All(berechtigungen, b => Assert.Equal("Immer", (string)b["Zeitzone"]["Name"]));
        }

        [DatabaseFact]
        public async Task Personen_aus_IdentityManagement_bearbeiten_abgleichen_und_loeschen()
        {
            var otto = await _Zk.Post("api/Person/Add", new { PersonToken = "Person.3", PersonalNummer = "1003", Vorname = "Otto", Nachname = "Ehemalig", IsActiveInZK = true });
            Assert.Contains("Verwaltung", otto["PersonenGruppen"].AsArray().Select(g => (string)g));
            // PersonalNummer 1003 is already taken by Person.3, so the add is refused.
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Person/Add", new { PersonToken = "Person.X", PersonalNummer = "1003", Nachname = "Doppelt" });
            var erika = await _Zk.Person("Person.2");
            Assert.Contains("Werkstor", erika["PersonenGruppen"].AsArray().Select(g => (string)g));

            var edit = new { Id = Id(erika), PersonToken = "Person.2", PersonalNummer = "1002", IsActiveInZK = true, Comment = "Schichtleitung", Eintritt = "2021-04-01T00:00:00" };
            Assert.Equal("Schichtleitung", (string)(await _Zk.Post("api/Person/Edit", edit))["Comment"]);
            Assert.Equal("Schichtleitung", (string)(await _Zk.Post($"api/Person/Get?personId={Id(erika)}"))["Comment"]);

            var alle = (await _Zk.Post("api/Person/GetAll")).AsArray().Select(p => (string)p["PersonToken"]).ToArray();
            // GetAllByUser returns only the persons this user sees: Person.3 shows up in GetAll
            // but not here.
            var aktuelle = (await _Zk.Post("api/Person/GetAllByUser")).AsArray().Select(p => (string)p["PersonToken"]).ToArray();
            Assert.Contains("Person.3", alle);
            Assert.Contains("Person.2", aktuelle);
            Assert.DoesNotContain("Person.3", aktuelle);
            Assert.Contains("Person.2", (await _Zk.Post("api/Person/GetActualPersonenByUser")).AsArray().Select(p => (string)p["PersonToken"]));

            var sync = new[] { new { PersonToken = "Person.2", PersonalNummer = "1002", Vorname = "Erika", Nachname = "Neumann", PersonenGruppenV2 = new[] { new { Name = "Produktion", Category = "Abteilung" } } } };
            // Person sync needs the script MAT; an empty answer means no error messages.
            await _Zk.Refused(HttpStatusCode.Unauthorized, "api/Person/Sync", sync);
            Assert.Empty((await _Zk.Post("api/Person/Sync", sync, _Zk.ScriptMatJwt)).AsArray());
            var abgeglichen = await _Zk.Post("api/Person/GetByToken?personToken=Person.2");
            Assert.Equal("Neumann", (string)abgeglichen["Nachname"]);
            // The sync replaces the person's groups, so the old group is gone.
            Assert.DoesNotContain("Werkstor", abgeglichen["PersonenGruppen"].AsArray().Select(g => (string)g));

            // An empty array means nothing failed; the person can no longer be found afterwards.
            Assert.Empty((await _Zk.Post("api/Person/Delete?personenToken=Person.3")).AsArray());
            Assert.Null(await _Zk.Post("api/Person/GetByToken?personToken=Person.3"));
        }

        [DatabaseFact]
        public async Task RSA_Schluessel_und_DORDALIX_Ausweisregister()
        {
            // Delete first, so Create below starts from no key. A second Create answers false
            // because a key already exists.
            await _Zk.Post("api/RsaKeyVerwaltung/Delete");
            Assert.Null(await _Zk.Post("api/RsaKeyVerwaltung/Get"));
            Assert.Equal("true", (await _Zk.Post("api/RsaKeyVerwaltung/Create")).ToJsonString());
            Assert.Equal("false", (await _Zk.Post("api/RsaKeyVerwaltung/Create")).ToJsonString());
            Assert.True((bool)(await _Zk.Post("api/RsaKeyVerwaltung/Get"))["IsKeyAlreadyGenerated"]);
            Assert.Contains("PUBLIC KEY", (string)await _Zk.Post("api/RsaKeyVerwaltung/GetPublicRsaKey"));

            var erste = await _Zk.Post("api/KFSPUBLICAusweisInfo/AddV2", new { Uid = "04A1B2C3", ProjectCode = 7, KeyGeneration = 0, AnzeigeName = "Karte 1", MandantToken });
            var zweite = await _Zk.Post("api/KFSPUBLICAusweisInfo/AddV2", new { Uid = "04D4E5F6", ProjectCode = 7, KeyGeneration = 0, AnzeigeName = "Karte 2", MandantToken });
            // Each card gets its own key id.
            Assert.NotEqual((string)erste["KeyIdHexString"], (string)zweite["KeyIdHexString"]);
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/KFSPUBLICAusweisInfo/AddV2", new { Uid = "04000000", ProjectCode = 20000, MandantToken });

            await _Zk.Post("api/KFSPUBLICAusweisInfo/UpdateAnzeigeNameV2", new { Uid = "04D4E5F6", ProjectCode = 7, AnzeigeName = "Karte Pforte", MandantToken });
            // Replace keeps the key id, moves it to the new Uid and raises KeyGeneration from 0 to
            // 1; the old Uid disappears from the list.
            var ersetzt = await _Zk.Post("api/KFSPUBLICAusweisInfo/ReplaceV2", new { Uid = "04FFFFFF", ProjectCode = 7, KeyIdHexString = (string)erste["KeyIdHexString"], AnzeigeName = "Karte 1 neu", MandantToken });
            Assert.Equal(1, (int)ersetzt["KeyGeneration"]);
            var alle = (await _Zk.Post("api/KFSPUBLICAusweisInfo/GetAllV2", new { ProjectCode = 7, MandantToken })).AsArray();
            Assert.Equal(new[] { "04D4E5F6", "04FFFFFF" }, alle.Select(a => (string)a["Uid"]).OrderBy(u => u));
            Assert.Equal("Karte Pforte", (string)(await _Zk.Post("api/KFSPUBLICAusweisInfo/GetByUidV2", new { Uid = "04D4E5F6", ProjectCode = 7, MandantToken }))["AnzeigeName"]);
        }

        [DatabaseFact]
        public async Task Anwesenheit_und_Besuch_mit_Gastausweis()
        {
            var halle = await _Zk.Post("api/Anwesenheitsbereich/Add", new { Name = "Halle", IsVisibleDashboard = true });
            await _Zk.Post("api/Anwesenheitsbereich/Add", new { Name = "Kantine", IsVisibleDashboard = false });
            Assert.Contains("'Halle'", await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Anwesenheitsbereich/Add", new { Name = "Halle" }));

            var max = await _Zk.Person("Person.1");
            // Dated a minute back, so it counts as the latest event for Person.1 at the end of
            // this test.
            Assert.Equal("true", (await _Zk.Post("api/Anwesenheit/AddEreignisZutrittFreigeben",
                new { RefIdPerson = Id(max), EreignisDatetime = DateTimeOffset.Now.AddMinutes(-1), RefIdAnwesenheitsbereich = Id(halle), IsManual = true })).ToJsonString());

            var gast = await _Zk.Person("Person.Gast.1");
            var profil = await _Zk.Post("api/Zutrittsprofil/Add", new { Name = "Besucher.Guests", Kuerzel = "BG" });
            // The guest badge is available before the visit, taken during it, and free again after
            // checkout.
            Assert.Contains("Person.Gast.1", (await _Zk.Post("api/Person/GetAvailableGastausweise")).AsArray().Select(p => (string)p["PersonToken"]));
            var besuch = new { Nachname = "Besucherin", Vorname = "Bea", Firma = "Lieferant GmbH", RefIdPerson = Id(gast), RefIdZutrittsprofil = Id(profil), GueltigVon = DateTime.Now, GueltigBis = DateTime.Now.AddHours(8) };
            // The same visit on Person.1 instead of the guest badge is refused.
            await _Zk.Refused(HttpStatusCode.InternalServerError, "api/Besuch/Add", new { besuch.Nachname, RefIdPerson = Id(max), besuch.RefIdZutrittsprofil, besuch.GueltigVon, besuch.GueltigBis });
            var angemeldet = await _Zk.Post("api/Besuch/Add", besuch);
            // CheckInUser is the logged-in user.
            Assert.Equal("admin", (string)angemeldet["CheckInUser"]);
            Assert.DoesNotContain("Person.Gast.1", (await _Zk.Post("api/Person/GetAvailableGastausweise")).AsArray().Select(p => (string)p["PersonToken"]));
            // Registering the visit gives the guest person the visit's access profile.
            Assert.Contains((await _Zk.Post($"api/PersonZutrittsprofil/GetAllForPerson?personId={Id(gast)}")).AsArray(), p => (Guid)p["RefIdZutrittsprofil"] == Id(profil));

            await _Zk.Post($"api/Besuch/Checkout?besuchId={Id(angemeldet)}");
            // A second checkout of the same visit is refused, but the visit stays in GetAll.
            await _Zk.Refused(HttpStatusCode.InternalServerError, $"api/Besuch/Checkout?besuchId={Id(angemeldet)}");
            Assert.Contains(Id(angemeldet), (await _Zk.Post("api/Besuch/GetAll")).AsArray().Select(b => Id(b)));
            Assert.Contains("Person.Gast.1", (await _Zk.Post("api/Person/GetAvailableGastausweise")).AsArray().Select(p => (string)p["PersonToken"]));

            var anwesenheit = (await _Zk.Post("api/Anwesenheit/GetAll")).AsArray().Single(a => (string)a["PersonToken"] == "Person.1");
            Assert.Equal(Id(halle), (Guid)anwesenheit["LetztesEreignis"]["RefIdAnwesenheitsbereich"]);
        }

        [DatabaseFact]
        public async Task Kreuzschliessplan_eines_Verwaltungsbereichs()
        {
            var (_, eingaenge) = await _Zk.Tuercontroller("Plan Tor", "TCK", "Plan Eingang Nord", "Plan Eingang Sued");
            var bereich = await _Zk.Post("api/Verwaltungsbereich/Add", new { Name = "Plan Bereich", Kuerzel = "PB" });
            for (var i = 0; i < eingaenge.Length; i++)
            {
                // The loop index serves as SortierIndex, so the entrances take indices 0 and 1.
                await _Zk.Post("api/VerwaltungsbereichEingang/AssignEingang", new { RefIdVerwaltungsbereich = Id(bereich), RefIdEingang = Id(eingaenge[i]), SortierIndex = i });
            }
            var profil = await _Zk.Post("api/Zutrittsprofil/Add", new { Name = "Plan Profil", Kuerzel = "PP" });
            await _Zk.Post("api/ZutrittsprofilEingangZeitzone/AssignEingangZeitzone", new { RefIdZutrittsprofil = Id(profil), RefIdZeitzone = await _Zk.Zeitzone("Werktags"), RefIdEingang = Id(eingaenge[0]) });
            var max = await _Zk.Person("Person.1");
            await _Zk.Post("api/PersonZutrittsprofil/AssignZutrittsprofil", new { RefIdZutrittsprofil = Id(profil), SelectedPersonen = new[] { Id(max) } });

            var plan = await _Zk.Post($"api/Kreuzschliessplan/GetData?refIdVerwaltungsbereich={Id(bereich)}");
            Assert.Equal(new[] { "Plan Eingang Nord", "Plan Eingang Sued" }, plan["EntryEntityColumns"].AsArray().Select(c => (string)c["Name"]).OrderBy(n => n));
            Assert.Contains("Person.1", plan["PersonRows"].AsArray().Select(r => (string)r["PersonToken"]));
            // Only the entrance given through the profile yields a cell with this state for
            // Person.1.
            Assert.Single(plan["Cells"].AsArray(), c => (string)c["PersonToken"] == "Person.1" && (int)c["EntryState"] == 1);
            // An empty area id is refused rather than answered with an empty plan.
            await _Zk.Refused(HttpStatusCode.InternalServerError, $"api/Kreuzschliessplan/GetData?refIdVerwaltungsbereich={Guid.Empty}");

            var zeitlinien = (await _Zk.Post($"api/Kreuzschliessplan/GetBerechtigungDetails?refIdEntryEntity={Id(eingaenge[0])}&refIdPerson={Id(max)}&isEinganggruppe=false")).AsArray();
            Assert.Single(zeitlinien);
            // The value comes from the single time line of the "Werktags" zone assigned above.
            Assert.Equal(62, (int)zeitlinien[0]["Wochentage"]);
        }
    }
}
