using System;
using System.Linq;
using Newtonsoft.Json;
using RENBETIX.Extensions.BerechtigungsProfil;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.TService.Licence;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using Xunit;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// The jobs of the access-control adapters CTITC2 and CTIKFS2, as the TService host runs them against a started DataHub.Service.
    /// </summary>
    [Collection(DataHubServiceFixture.Collection)]
    public class AccessControlAdapterTests
    {
        private readonly DataHubServiceFixture _Hub;

        public AccessControlAdapterTests(DataHubServiceFixture hub)
        {
            _Hub = hub;
        }

        [Fact]
        public void CTITC2_ReceiveTerminalEvents_ParsesTheControllersEventsIntoTerminalEvents()
        {
            // Two valid cards: C001/P001 and C002/P002.
            var terminal = new AccessControlTerminal(TSDeviceTypes.CTITC2, 2, _Hub.Service.BaseUrl);
            terminal.Adapter.CheckTerminalLicence(new TSLicence());
            // The first event is matched by person token (P001 to C001), the second by card key.
            // P999 has no card, so it must stay unparsed.
            terminal.SendControllerEvents(
                new TCEreignisModel { PersonToken = "P001", EreignisZeit = "2026-03-02T08:15:00Z", EreignisLogTyp = (int)EnumCTITCEventTypes.ZutrittFreigeben, RefEingangToken = "21" },
                new TCEreignisModel { IdentMediumKey = "C002", EreignisZeit = "2026-03-02T08:16:30Z", EreignisLogTyp = (int)EnumCTITCEventTypes.ZutrittVerweigern, RefEingangToken = "22" },
                new TCEreignisModel { PersonToken = "P999", EreignisZeit = "2026-03-02T08:17:00Z", EreignisLogTyp = (int)EnumCTITCEventTypes.ZutrittFreigeben });

            var result = terminal.Adapter.ReceiveTerminalEvents();

            Assert.Equal(TSGetTEResult.Successful, result);
            var events = terminal.TerminalEvents.GetAll();
            var parsed = events.Where(e => e.TEStorageState == TEStorageStates.ParseSuccess).OrderBy(e => e.TEventTime).ToArray();
            // The entrance token "21" maps to entrance 21 and its reader 31, as set up in
            // AccessControlTerminal.
            Assert.Equal(new[] { ("C001", TESubTypes.Accessed, 21, 31), ("C002", TESubTypes.AccessRejected, 22, 32) },
                         parsed.Select(e => (e.CardCode, e.TESubType, e.RefEntranceId.Value, e.ReaderNo.Value)).ToArray());
            // The Z time keeps offset zero and its seconds.
            Assert.Equal(new DateTimeOffset(2026, 3, 2, 8, 16, 30, TimeSpan.Zero), parsed[1].TEventTime);
            Assert.All(parsed, e => Assert.Equal(TEventTypes.TTuer, e.TEventType));
            Assert.Equal(TEventTypes.DataHubTEUnparsed, events.Single(e => e.TEStorageState == TEStorageStates.Unparsed).TEventType);
        }

        [Theory]
        [InlineData(TSDeviceTypes.CTITC2)]
        [InlineData(TSDeviceTypes.CTIKFS2)]
        public void SendBaseData_SendsThePermissionProfileAsDataHubMessageToItsIdentity_OnceWhileUnchanged(TSDeviceTypes deviceType)
        {
            var terminal = new AccessControlTerminal(deviceType, 3, _Hub.Service.BaseUrl);
            // CTIKFS2 has no serial number, so its messages go to the fixed identity "DORDALIX".
            var identity = terminal.Terminal.SerialNumber ?? "DORDALIX";

            var result = terminal.Adapter.SendBaseData(TSSetHardwareDefToDeviceActions.SendInitData);
            // Sending again with unchanged data still reports success but adds no second message;
            // Single below depends on that.
            var unchanged = terminal.Adapter.SendBaseData(TSSetHardwareDefToDeviceActions.SendInitData);

            Assert.Equal((TSSetToDeviceResult.Successful, TSSetToDeviceResult.Successful), (result, unchanged));
            var message = terminal.DataHub.GetMessages(identity, nameof(BerechtigungprofilModel), null, MobileAppTerminal.MandantToken).Single();
            var model = JsonConvert.DeserializeObject<BerechtigungprofilModel>(message.Data);
            // The message data is the Base64 of the profile document, which must pass schema
            // validation.
            var profil = BerechtigungsprofilDokument.Load(Convert.FromBase64String(model.Data), true).Berechtigungsprofil;
            Assert.Equal("8.0", profil.Version);
            Assert.Equal(new[] { "21", "22" }, profil.Eingaenge.Select(e => e.Token));
            // Each valid card becomes one person with exactly that card as its only ident medium.
            Assert.Equal(new[] { "P001:C001", "P002:C002", "P003:C003" }, profil.Personen.Select(p => $"{p.Token}:{p.IdentMedien.Single().Key}"));
            Assert.All(profil.Personen, p => Assert.Equal(new[] { "21", "22" }, p.PersonenZeitRegeln.Select(r => r.RefToken)));
            Assert.StartsWith("Key='C002'", terminal.IdCardService.GetIdCardState(terminal.Terminal.DeviceId, "C002").LastSendData);
        }
    }
}
