using System;
using System.Linq;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.Licence;
using TService;
using Xunit;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// Rules of the terminal adapters around the licence and unparsed terminal events.
    /// </summary>
    [Collection(DataHubServiceFixture.Collection)]
    public class TerminalAdapterRuleTests
    {
        private readonly DataHubServiceFixture _Hub;

        public TerminalAdapterRuleTests(DataHubServiceFixture hub)
        {
            _Hub = hub;
        }

        [Fact]
        public void WithoutLicence_BookingsAreStoredUnparsed_AndParsedOnceLicensed()
        {
            var terminal = new MobileAppTerminal(6, _Hub.Service.BaseUrl);
            // The empty licence leaves the adapter unlicensed, so the booking sent next is
            // received but cannot be parsed.
            terminal.Adapter.CheckTerminalLicence(new TSLicence());
            terminal.SendBookings(new BuchungModel { Typ = BuchungsTypeEnum.Gehen, PersonToken = "P006", ZeitstempelDTO = new DateTimeOffset(2026, 3, 2, 17, 0, 0, TimeSpan.Zero) });

            terminal.Adapter.ReceiveTerminalEvents();
            terminal.Adapter.TerminalEventsParse();
            // Snapshot taken before the second licence check, so it shows the events as the
            // unlicensed parse left them.
            var unlicensed = terminal.TerminalEvents.GetAll();
            // The second licence check runs after the last ID card's validity is set to yesterday.
            // The parse that follows is expected to turn the stored booking into a Go event.
            terminal.IdCards.Last().ValidUntil = DateTime.Now.AddDays(-1);
            terminal.Adapter.CheckTerminalLicence(new TSLicence());
            terminal.Adapter.TerminalEventsParse();

            // Unlicensed, the booking stays a DataHubTEUnparsed event, followed by an Info event.
            Assert.Equal(new[] { TEventTypes.DataHubTEUnparsed, TEventTypes.Info }, unlicensed.Select(e => e.TEventType).ToArray());
            Assert.Equal(TEStorageStates.Unparsed, unlicensed[0].TEStorageState);
            var parsed = terminal.TerminalEvents.GetAll()[0];
            // The booking's PersonToken P006 is expected to resolve to card C006.
            Assert.Equal((TEventTypes.Go, "C006", TEStorageStates.Complete), (parsed.TEventType, parsed.CardCode, parsed.TEStorageState));
        }

        [Fact]
        public void UnknownPerson_IsStoredUnparsed()
        {
            var terminal = new MobileAppTerminal(1, _Hub.Service.BaseUrl);
            terminal.Adapter.CheckTerminalLicence(new TSLicence());
            // No card of this terminal is expected to resolve P999, so the event cannot be parsed
            // even with a licence check done.
            terminal.SendBookings(new BuchungModel { Typ = BuchungsTypeEnum.Kommen, PersonToken = "P999", ZeitstempelDTO = DateTimeOffset.Now });

            terminal.Adapter.ReceiveTerminalEvents();

            var stored = terminal.TerminalEvents.GetAll().Single();
            Assert.Equal((TEventTypes.DataHubTEUnparsed, TEStorageStates.Unparsed), (stored.TEventType, stored.TEStorageState));
        }
    }
}
