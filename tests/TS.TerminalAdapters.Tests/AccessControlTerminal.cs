using System;
using System.Linq;
using System.Net.Http;
using DataHub.Client;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Services;
using RENBETIX.TService.Identity.Client;
using RENBETIX.TService.PersistenceLayer.Service;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.Interfaces.Models;
using TS.TerminalAdapters.TerminalAdapters;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// One access-control terminal (CTITC2 door controller or CTIKFS2 DORDALIX card system) as the TService host sets it up:
    /// its adapter, the host's services, two entrances and the given number of valid ID cards.
    /// </summary>
    public sealed class AccessControlTerminal
    {
        /// <summary>
        /// DeviceId 11 ties the terminal, its two entrances and the card state lookups together.
        /// </summary>
        public AccessControlTerminal(TSDeviceTypes deviceType, int validIdCards, string dataHubServiceUrl)
        {
            // Only CTITC2 gets a serial number, random per instance, so tests sharing the one
            // DataHub.Service never see each other's events or messages.
            Terminal = new TerminalModel
            {
                DeviceId = 11,
                DeviceType = deviceType,
                Protocol = "DataHub",
                SerialNumber = deviceType == TSDeviceTypes.CTITC2 ? "TC-" + Guid.NewGuid().ToString("N").Substring(0, 10) : null,
                TGroup = 4,
                ConnectionType = EnumTerminalConnectionTypes.DataHub
            };
            // Cards C001.. belong to persons P001.. in TGroup 4, the terminal's group.
            IdCardService = new IdCardService(Enumerable.Range(1, validIdCards)
                                                        .Select(i => new IdCardModel { CardCode = $"C{i:000}", PersonToken = $"P{i:000}", PersonName = $"Person {i}", TGroup = 4 }));
            var terminalService = new TerminalService(new[] { Terminal });
            // Readers 31 and 32 reappear as ReaderNo in parsed events.
            var entranceService = new EntranceService(new[]
            {
                new EntranceModel { EntranceId = 21, DeviceId = 11, RefDoorDeviceId = 1, RefReaderDeviceId = 31 },
                new EntranceModel { EntranceId = 22, DeviceId = 11, RefDoorDeviceId = 2, RefReaderDeviceId = 32 }
            });
            var berechtigungsprofilService = new BerechtigungsprofilService(terminalService, IdCardService, entranceService);
            // Activator picks the constructor from these argument types, so order and types must
            // match the CTITC2 and CTIKFS2 constructors.
            var args = new object[]
            {
                IdCardService, terminalService, TerminalEvents, Terminal, entranceService, berechtigungsprofilService,
                new IdentityManagementClientFactoryService(), null, new SelectListService(new SelectListModel[0]),
                new MappingTEExtendedService(new MappingTEExtendedModel[0]), new DeviceAuthenticationV2Service(),
                new DataHubConnectionService(dataHubServiceUrl, MobileAppTerminal.MandantToken, DataHubServiceFixture.AuthSecret)
            };
            Adapter = (DataHubTerminalAdapter)Activator.CreateInstance(deviceType == TSDeviceTypes.CTITC2 ? typeof(CTITC2) : typeof(CTIKFS2), args);
            DataHub = new DataHubV2Client(new Uri(dataHubServiceUrl), new HttpClient(), DataHubServiceFixture.AuthSecret, false);
            Adapter.Init();
        }

        public TerminalModel Terminal { get; }

        public IdCardService IdCardService { get; }

        public TerminalEventService TerminalEvents { get; } = new TerminalEventService();

        public DataHubTerminalAdapter Adapter { get; }

        public DataHubV2Client DataHub { get; }

        /// <summary>
        /// The door controller's part: it sends its events as DataHub events under its identity.
        /// </summary>
        public void SendControllerEvents(params TCEreignisModel[] ereignisse)
        {
            // Sends under the terminal's serial number, which only CTITC2 has.
            DataHub.SendEvents(Terminal.SerialNumber,
                               nameof(TCEreignisModel),
                               ereignisse.Select(e => new DataHubSendEventsDataModel { Data = JsonConvert.SerializeObject(e), TimeStamp = DateTimeOffset.UtcNow }).ToList(),
                               MobileAppTerminal.MandantToken);
        }
    }
}
