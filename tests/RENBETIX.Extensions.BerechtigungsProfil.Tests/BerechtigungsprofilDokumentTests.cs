using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.BerechtigungsProfil.Results;
using Xunit;

namespace RENBETIX.Extensions.BerechtigungsProfil.Tests
{
    public class BerechtigungsprofilDokumentTests
    {
        #region Profil wie ZK.Service (BerechtigungsprofilService.CreateBerechtigungsprofilDokument)

        /// <summary>
        /// Builds the sample profile shared by all tests for the given schema version. Calendar
        /// days are added out of date order and persons out of token order, so the round trips also
        /// check how Load orders them. P-4711 carries the fields that only newer versions write.
        /// </summary>
        private static Berechtigungsprofil CreateProfil(string schemaVersion)
        {
            var profil = new Berechtigungsprofil
            {
                LastChange = DateTime.Now,
                Version = schemaVersion,
                Name = "TC Haupthaus",
                Standort = "Foyer",
            };

            profil.Kalender.Add(new Sondertag { Datum = "2030-12-25", SondertagesTyp = EnumSondertage.Feiertag });
            // Added after 2030-12-25 on purpose: the round-trip test expects Load to return the
            // calendar sorted by date, with the Feiertag at index 1.
            profil.Kalender.Add(new Sondertag { Datum = "2030-12-24", SondertagesTyp = EnumSondertage.HalberFeiertag });

            foreach (var (token, name, nummer) in new[] { ("E-01", "Haupteingang", 1), ("E-02", "Lager", 2) })
            {
                var eingang = new Eingang { Token = token, GlobalName = name, DordalixId = nummer };
                eingang.EingangZeitRegeln.Add(new EingangZeitRegel
                {
                    Betriebsmodus = EnumBetriebsmodus.Dauerfreigabe,
                    GueltigVon = "2030-01-01T00:00:00",
                    Wochentage = EnumWochentage.Montag | EnumWochentage.Dienstag | EnumWochentage.Mittwoch | EnumWochentage.Donnerstag | EnumWochentage.Freitag,
                    Sondertage = EnumSondertage.Unknown,
                    ZeitVon = "07:00",
                    ZeitBis = "18:00",
                    Quelle = "Bürozeit",
                });
                profil.Eingaenge.Add(eingang);
            }

            profil.EingangGruppen.Add(new EingangGruppe
            {
                Token = "G-01",
                GlobalName = "Alle Eingänge",
                DordalixId = 1,
                RefEingangTokens = profil.Eingaenge.Select(e => e.Token).Distinct().ToList(),
            });

            var person = new Person
            {
                Token = "P-4711",
                GueltigVon = "2030-01-01T00:00:00",
                GueltigBis = "2031-06-30T23:59:59",
                Name = "Erika Mustermann",
                Berechtigungsgueltigkeit = new Berechtigungsgueltigkeit
                {
                    DauerTyp = EnumBerechtigungsgueltigkeitDauerTyp.TageUhrzeit,
                    Dauer = new TimeSpan(2, 18, 0, 0),
                },
            };
            // Wochentage All and an end of "24:00" both come back as null after Save and Load; the
            // round-trip test relies on that.
            person.PersonenZeitRegeln.Add(new PersonZeitRegel
            {
                RefToken = "G-01",
                TypToken = EnumTypToken.EingangGruppe,
                ZeitVon = "06:00",
                ZeitBis = "24:00",
                Wochentage = EnumWochentage.All,
                Sondertage = EnumSondertage.Feiertag | EnumSondertage.HalberFeiertag,
                Quelle = "Mitarbeiter",
            });
            person.IdentMedien.Add(new IdentMedium { Key = "04A1B2C3", Label = "Ausweis", Typ = EnumIdentMediumTyp.Ident, IgnoreZutrittsWiederholverzoegerung = true });
            person.IdentMedien.Add(new IdentMedium { Key = "1234", Typ = EnumIdentMediumTyp.Pin });
            profil.Personen.Add(person);

            // Minimal person with no validity dates, used to check that a forbidding rule
            // (IstVerbot) on a single entrance survives the round trip.
            profil.Personen.Add(new Person { Token = "P-0815", Name = "Max Muster" });
            profil.Personen[1].IdentMedien.Add(new IdentMedium { Key = "04FFEE01", Typ = EnumIdentMediumTyp.Ident });
            profil.Personen[1].PersonenZeitRegeln.Add(new PersonZeitRegel { RefToken = "E-02", TypToken = EnumTypToken.Eingang, IstVerbot = true });

            return profil;
        }

        /// <summary>
        /// Joins all validation messages so a failing assertion shows why Save or Load refused.
        /// </summary>
        private static string Texte(System.Collections.Generic.IEnumerable<ValidationMessage> messages)
        {
            return string.Join(Environment.NewLine, messages.Select(m => m.Message));
        }

        #endregion

        [Fact]
        public void Save_ProfilWieZK_LaedtMitSchemaValidierungGleichenInhalt()
        {
            SaveResult saveResult = BerechtigungsprofilDokument.Save(CreateProfil("8.0"));

            Assert.True(saveResult.IsSuccess, Texte(saveResult.Messages));
            // true switches on schema validation, so the saved document must also be valid against
            // its own version's schema.
            LoadResult loadResult = BerechtigungsprofilDokument.Load(saveResult.Dokument, true);
            Assert.True(loadResult.Berechtigungsprofil != null, Texte(loadResult.Messages));

            Berechtigungsprofil profil = loadResult.Berechtigungsprofil;
            Assert.Equal("8.0", profil.Version);
            Assert.Equal("TC Haupthaus", profil.Name);
            Assert.Equal(new[] { "2030-12-24", "2030-12-25" }, profil.Kalender.Select(k => k.Datum));
            Assert.Equal(EnumSondertage.Feiertag, profil.Kalender[1].SondertagesTyp);

            Eingang eingang = profil.Eingaenge.Single(e => e.Token == "E-01");
            EingangZeitRegel ezr = eingang.EingangZeitRegeln.Single();
            Assert.Equal(EnumBetriebsmodus.Dauerfreigabe, ezr.Betriebsmodus);
            // 62 is the value the Monday-to-Friday combination set in CreateProfil must come back
            // as.
            Assert.Equal((EnumWochentage)62, ezr.Wochentage);
            Assert.Equal(EnumSondertage.Unknown, ezr.Sondertage);
            Assert.Equal(("07:00", "18:00"), (ezr.ZeitVon, ezr.ZeitBis));
            Assert.Equal(new[] { "E-01", "E-02" }, profil.EingangGruppen.Single().RefEingangTokens);

            Person person = profil.Personen.Single(p => p.Token == "P-4711");
            Assert.Equal(EnumBerechtigungsgueltigkeitDauerTyp.TageUhrzeit, person.Berechtigungsgueltigkeit.DauerTyp);
            Assert.Equal(new TimeSpan(2, 18, 0, 0), person.Berechtigungsgueltigkeit.Dauer);
            PersonZeitRegel pzr = person.PersonenZeitRegeln.Single();
            Assert.Equal(EnumTypToken.EingangGruppe, pzr.TypToken);
            // Full-range values (all weekdays, end 24:00) are not kept as such; they come back as
            // null.
            Assert.Null(pzr.Wochentage);
            Assert.Null(pzr.ZeitBis);
            Assert.Equal(EnumSondertage.Feiertag | EnumSondertage.HalberFeiertag, pzr.Sondertage);
            IdentMedium ausweis = person.IdentMedien.Single(im => im.Key == "04A1B2C3");
            Assert.Equal(EnumIdentMediumTyp.Ident, ausweis.Typ);
            Assert.True(ausweis.IgnoreZutrittsWiederholverzoegerung);
            Assert.True(profil.Personen.Single(p => p.Token == "P-0815").PersonenZeitRegeln.Single().IstVerbot);
        }

        [Theory]
        [InlineData("1.0")]
        [InlineData("2.0")]
        [InlineData("3.0")]
        [InlineData("4.0")]
        [InlineData("5.0")]
        [InlineData("6.0")]
        [InlineData("7.0")]
        [InlineData("8.0")]
        public void Save_JeSchemaVersion_SchreibtNurDieAttributeDerVersion(string schemaVersion)
        {
            // Invariant culture so "8.0" parses as 8 even where the current culture uses a comma
            // as decimal separator.
            double version = double.Parse(schemaVersion, System.Globalization.CultureInfo.InvariantCulture);

            SaveResult saveResult = BerechtigungsprofilDokument.Save(CreateProfil(schemaVersion));

            Assert.True(saveResult.IsSuccess, Texte(saveResult.Messages));
            XElement root = XDocument.Load(new MemoryStream(saveResult.Dokument)).Root;
            // Matched by attribute value because the person's key attribute is named differently
            // per version: GlobalId before 3.0, Token from 3.0.
            XElement xPerson = root.Element("Personen").Elements("Person").First(p => p.Attributes().Any(a => a.Value == "P-4711"));
            // Version thresholds: Name from 2.0, Token and EingangGruppen from 3.0, Standort from
            // 6.0, Berechtigungsgueltigkeit from 8.0.
            Assert.Equal(version >= 3, xPerson.Attribute("Token") != null);
            Assert.Equal(version < 3, xPerson.Attribute("GlobalId") != null);
            Assert.Equal(version >= 2, xPerson.Attribute("Name") != null);
            Assert.Equal(version >= 3, root.Element("EingangGruppen") != null);
            Assert.Equal(version >= 6, root.Attribute("Standort") != null);
            Assert.Equal(version >= 8, xPerson.Element("Berechtigungsgueltigkeit") != null);

            LoadResult loadResult = BerechtigungsprofilDokument.Load(saveResult.Dokument, true);
            Assert.True(loadResult.Berechtigungsprofil != null, Texte(loadResult.Messages));
            // Whatever order they were added in, persons come back ordered by token in every
            // version.
            Assert.Equal(new[] { "P-0815", "P-4711" }, loadResult.Berechtigungsprofil.Personen.Select(p => p.Token));
            // Index 1 is P-4711 after loading; its rule keeps the group token G-01 even in
            // versions that write no EingangGruppen element.
            Assert.Equal("G-01", loadResult.Berechtigungsprofil.Personen[1].PersonenZeitRegeln.Single().RefToken);
        }

        [Fact]
        public void Save_DoppelterEingangToken_FehlerNurInDerselbenRegion()
        {
            Berechtigungsprofil profil = CreateProfil("8.0");
            // A duplicate entrance token inside one profile must fail Save with no document and an
            // error naming the token.
            profil.Eingaenge[1].Token = "E-01";

            SaveResult saveResult = BerechtigungsprofilDokument.Save(profil);

            Assert.False(saveResult.IsSuccess);
            Assert.Null(saveResult.Dokument);
            Assert.Contains(saveResult.Messages, m => m.Level == EnumValidationMessageLevel.Error && m.Message.Contains("'E-01'"));

            // Merging two profiles with identical tokens is accepted; both E-01 entrances are
            // kept, and the result lists the given region.
            SaveResult addUpResult = BerechtigungsprofilDokument.AddUpBerechtigungsprofile(CreateProfil("8.0"), CreateProfil("8.0"), "DORDALIX");

            Assert.True(addUpResult.IsSuccess, Texte(addUpResult.Messages));
            LoadResult loadResult = BerechtigungsprofilDokument.Load(addUpResult.Dokument, true);
            Assert.Equal(new[] { "DORDALIX" }, loadResult.Berechtigungsprofil.AvailableRegions);
            Assert.Equal(2, loadResult.Berechtigungsprofil.Eingaenge.Count(e => e.Token == "E-01"));

            // For 4.0 profiles the merge yields no document and exactly one message, which names
            // 5.0.
            SaveResult zuAlt = BerechtigungsprofilDokument.AddUpBerechtigungsprofile(CreateProfil("4.0"), CreateProfil("4.0"), "DORDALIX");
            Assert.Null(zuAlt.Dokument);
            Assert.Contains("5.0", zuAlt.Messages.Single().Message);
        }

        [Fact]
        public void Load_DokumentVerletztSchemaOderRegel_GibtKeinProfil()
        {
            // A Token attribute on Person is only valid from 3.0, so this 2.0 document must fail
            // schema validation.
            byte[] tokenInV2 = Encoding.UTF8.GetBytes(
                "<Berechtigungsprofil Version=\"2.0\"><Personen><Person Token=\"P-1\"><IdentMedien /><PersonZeitRegeln /></Person></Personen><Kalender /></Berechtigungsprofil>");

            LoadResult schemaResult = BerechtigungsprofilDokument.Load(tokenInV2, true);

            Assert.Null(schemaResult.Berechtigungsprofil);
            Assert.Contains(schemaResult.Messages, m => m.Level == EnumValidationMessageLevel.Error && m.Message.Contains("Token"));

            // Betriebsmodus 7 is rejected by a rule check whose error names both the value and the
            // entrance token.
            byte[] betriebsmodus7 = Encoding.UTF8.GetBytes(
                "<Berechtigungsprofil Version=\"8.0\"><Eingaenge><Eingang GlobalName=\"Tor\" Token=\"E-9\"><EingangZeitRegeln><EingangZeitRegel Betriebsmodus=\"7\" /></EingangZeitRegeln></Eingang></Eingaenge><EingangGruppen /><Kalender /></Berechtigungsprofil>");

            LoadResult regelResult = BerechtigungsprofilDokument.Load(betriebsmodus7, true);

            Assert.Null(regelResult.Berechtigungsprofil);
            Assert.Contains(regelResult.Messages, m => m.Level == EnumValidationMessageLevel.Error && m.Message.Contains("'7'") && m.Message.Contains("'E-9'"));

            // Without a Version attribute Load has no schema to check against and must return no
            // profile.
            LoadResult ohneVersion = BerechtigungsprofilDokument.Load(Encoding.UTF8.GetBytes("<Berechtigungsprofil><Kalender /></Berechtigungsprofil>"), true);

            Assert.Null(ohneVersion.Berechtigungsprofil);
            Assert.Contains(ohneVersion.Messages, m => m.Level == EnumValidationMessageLevel.Error);
        }

        /// <summary>
        /// Picks the highest schema version whose firmware threshold is at or below the given
        /// firmware. Examples: null gives 1.0, 6.1.9 gives 6.0, and 9.0.0 gives 8.0, the newest.
        /// </summary>
        [Theory]
        [InlineData(null, "1.0")]
        [InlineData("1.9.3", "2.0")]
        [InlineData("3.18.0.77", "4.0")]
        [InlineData("6.1.9", "6.0")]
        [InlineData("9.0.0", "8.0")]
        public void GetXsdSchemaVersionForFirmwareVersion_NimmtHoechsteVersionBisZurFirmware(string firmware, string schemaVersion)
        {
            Assert.Equal(schemaVersion, BerechtigungsprofilDokument.GetXsdSchemaVersionForFirmwareVersion(firmware));
        }
    }
}
