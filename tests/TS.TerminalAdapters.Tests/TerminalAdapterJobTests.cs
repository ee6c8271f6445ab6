using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.Licence;
using TService;
using Xunit;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// The jobs of the terminal adapters, as the TService host runs them against a started DataHub.Service.
    /// </summary>
    [Collection(DataHubServiceFixture.Collection)]
    public class TerminalAdapterJobTests
    {
        private readonly DataHubServiceFixture _Hub;

        public TerminalAdapterJobTests(DataHubServiceFixture hub)
        {
            _Hub = hub;
        }

        [Fact]
        public void ReceiveTerminalEvents_ParsesTheTerminalsBookingsIntoTerminalEvents()
        {
            // Two valid cards: C001/P001 and C002/P002.
            var terminal = new MobileAppTerminal(2, _Hub.Service.BaseUrl);
            terminal.Adapter.CheckTerminalLicence(new TSLicence());
            var kommen = new DateTimeOffset(2026, 3, 2, 8, 15, 0, TimeSpan.Zero);
            // One booking is identified by person token (P001 resolves to C001), the other
            // directly by card key.
            terminal.SendBookings(new BuchungModel { Typ = BuchungsTypeEnum.Kommen, PersonToken = "P001", ZeitstempelDTO = kommen },
                                  new BuchungModel { Typ = BuchungsTypeEnum.Pause, IdentmediumToken = "C002", ZeitstempelDTO = kommen.AddHours(4) });

            var result = terminal.Adapter.ReceiveTerminalEvents();
            // A second receive must return NoEvents: bookings already fetched are not delivered
            // again.
            var again = terminal.Adapter.ReceiveTerminalEvents();

            Assert.Equal(TSGetTEResult.Successful, result);
            Assert.Equal(TSGetTEResult.NoEvents, again);
            var events = terminal.TerminalEvents.GetAll().OrderBy(e => e.TEventTime).ToArray();
            // HH:mm formats the offset-zero clock time, so the four-hour shift gives 12:15.
            Assert.Equal(new[] { ("C001", TEventTypes.Come, "08:15"), ("C002", TEventTypes.Pause, "12:15") },
                         events.Select(e => (e.CardCode, e.TEventType, e.TEventTime.ToString("HH:mm"))).ToArray());
            Assert.All(events, e => Assert.Equal(TEStorageStates.Complete, e.TEStorageState));
        }

        [Fact]
        public void SendBaseData_SendsTheTimeRecordingProfileAsDataHubMessageToTheTerminal()
        {
            var terminal = new MobileAppTerminal(3, _Hub.Service.BaseUrl);

            // The second call sends only init data with nothing changed and must still succeed
            // without a second message.
            var result = terminal.Adapter.SendBaseData(TSSetHardwareDefToDeviceActions.SendInitData | TSSetHardwareDefToDeviceActions.SendIDCards);
            var unchanged = terminal.Adapter.SendBaseData(TSSetHardwareDefToDeviceActions.SendInitData);

            Assert.Equal(TSSetToDeviceResult.Successful, result);
            Assert.Equal(TSSetToDeviceResult.Successful, unchanged);
            var message = terminal.DataHub.GetMessages(terminal.Terminal.SerialNumber, nameof(ZeiterfassungsprofilModel), null, MobileAppTerminal.MandantToken).Single();
            var profil = JsonConvert.DeserializeObject<ZeiterfassungsprofilModel>(message.Data);
            var xml = Encoding.UTF8.GetString(Convert.FromBase64String(profil.Data));
            Assert.All(new[] { "P001", "P002", "P003", "C003" }, token => Assert.Contains(token, xml));
            // The last data sent for a card is recorded per device in this exact text form.
            Assert.Equal("Key='C002' Label='C002' Typ='Transponder'", terminal.IdCardService.GetIdCardState(terminal.Terminal.DeviceId, "C002").LastSendData);
            Assert.NotNull(terminal.Adapter.State.HWDefLastCompleteOk);
        }

        /// <summary>
        /// Five valid cards in the group are still licensed, six are not, and State.IsLicensed must
        /// agree with the result.
        /// </summary>
        [Theory]
        [InlineData(5, true)]
        [InlineData(6, false)]
        public void CheckTerminalLicence_LicensedWhileTheTerminalGroupHasAtMostFiveValidIdCards(int validIdCards, bool licensed)
        {
            var terminal = new MobileAppTerminal(validIdCards);

            Assert.Equal(licensed, terminal.Adapter.CheckTerminalLicence(new TSLicence()));
            Assert.Equal(licensed, terminal.Adapter.State.IsLicensed);
        }
    }
}
