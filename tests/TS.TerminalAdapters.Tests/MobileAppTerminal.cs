using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using DataHub.Client;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.BusinessLayer.Service;
using RENBETIX.TService.ComponentDataHub.Services;
using RENBETIX.TService.Identity.Client;
using RENBETIX.TService.PersistenceLayer.Service;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.TerminalAdapters;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// One RENBETIX Mobile App terminal as the TService host sets it up: its adapter, the host's services and the given number of valid ID cards.
    /// </summary>
    public sealed class MobileAppTerminal
    {
        /// <summary>
        /// Mandant used for every DataHub call in these tests.
        /// </summary>
        public const string MandantToken = "InitialMandant";

        /// <summary>
        /// Runs before any adapter is created, so logs go to a temporary directory.
        /// </summary>
        static MobileAppTerminal()
        {
            TSEnvironment.LogDirPath = Path.Combine(Path.GetTempPath(), "ta-tests-log");
        }

        /// <summary>
        /// The default hub URL serves tests that never reach the hub, such as the licence check.
        /// </summary>
        public MobileAppTerminal(int validIdCards, string dataHubServiceUrl = "http://127.0.0.1:9")
        {
            // A random serial number keeps this terminal's identity on the shared hub apart from
            // other tests.
            Terminal = new TerminalModel
            {
                DeviceId = 7,
                DeviceType = TSDeviceTypes.RENBETIXMobileApp,
                Protocol = "DataHub",
                SerialNumber = "MobileApp-" + Guid.NewGuid().ToString("N").Substring(0, 10),
                TGroup = 3,
                ConnectionType = EnumTerminalConnectionTypes.DataHub
            };
            // TGroup 3 matches the terminal's group, so these cards count towards its licence.
            IdCards = Enumerable.Range(1, validIdCards)
                                .Select(i => new IdCardModel { CardCode = $"C{i:000}", PersonToken = $"P{i:000}", PersonName = $"Person {i}", TGroup = 3 })
                                .ToArray();
            IdCardService = new IdCardService(IdCards);
            var terminalService = new TerminalService(new[] { Terminal });
            Adapter = new RENBETIXMobileApp(IdCardService,
                                            terminalService,
                                            TerminalEvents,
                                            Terminal,
                                            new ZeiterfassungsprofilService(terminalService, IdCardService),
                                            new SelectListService(new SelectListModel[0]),
                                            new IdentityManagementClientFactoryService(),
                                            null,
                                            new MappingTEExtendedService(new MappingTEExtendedModel[0]),
                                            new DeviceAuthenticationV2Service(),
                                            new DataHubConnectionService(dataHubServiceUrl, MandantToken, DataHubServiceFixture.AuthSecret));
            DataHub = new DataHubV2Client(new Uri(dataHubServiceUrl), new HttpClient(), DataHubServiceFixture.AuthSecret, false);
            Adapter.Init();
        }

        public TerminalModel Terminal { get; }

        public IdCardModel[] IdCards { get; }

        public IdCardService IdCardService { get; }

        public TerminalEventService TerminalEvents { get; } = new TerminalEventService();

        public RENBETIXMobileApp Adapter { get; }

        public DataHubV2Client DataHub { get; }

        /// <summary>
        /// The app's part: it sends its bookings as DataHub events under the terminal's identity.
        /// </summary>
        public void SendBookings(params BuchungModel[] buchungen)
        {
            // Each booking's time is sent as its event timestamp.
            DataHub.SendEvents(Terminal.SerialNumber,
                               nameof(BuchungModel),
                               buchungen.Select(b => new DataHubSendEventsDataModel { Data = JsonConvert.SerializeObject(b), TimeStamp = b.ZeitstempelDTO }).ToList(),
                               MandantToken);
        }
    }
}
