using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using DataHub.Client;
using DataHub.Service.NSwag;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;
using RENBETIX.TService.BusinessLayer.Interface;
using RENBETIX.TService.ComponentDataHub.Services;
using RENBETIX.TService.Identity.Client;
using RENBETIX.TService.Licence;
using RENBETIX.TService.PersistenceLayer.Service;
using TService;
using TS.TerminalAdapters.Interfaces.Enums;
using TS.TerminalAdapters.TerminalAdapters;

namespace TerminalAdapterExample
{
    /// <summary>
    /// Does the TService host's part for one RENBETIX Mobile App terminal: creates its adapter, connects it to a running DataHub.Service,
    /// receives the terminal's bookings as terminal events, sends the terminal its base data and checks the terminal licence.
    /// Arguments: [DataHub.Service URL] [AuthSecret] [MandantToken].
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var dataHubServiceUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5150";
            var authSecret = args.Length > 1 ? args[1] : "s3cret";
            var mandantToken = args.Length > 2 ? args[2] : "InitialMandant";

            BasicConfigurator.Configure(LogManager.GetRepository(Assembly.GetEntryAssembly()));
            ((log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository(Assembly.GetEntryAssembly())).Root.Level = log4net.Core.Level.Warn;

            #region Terminal, Ausweise und Dienste des Hosts

            var terminal = new TerminalModel
            {
                DeviceId = 1,
                DeviceType = TSDeviceTypes.RENBETIXMobileApp,
                Protocol = "DataHub",
                SerialNumber = $"MobileApp-{Guid.NewGuid():N}".Substring(0, 20),
                TGroup = 1,
                ConnectionType = EnumTerminalConnectionTypes.DataHub
            };
            var idCards = Enumerable.Range(1, 6)
                                    .Select(i => new IdCardModel { CardCode = $"C{i:000}", PersonToken = $"P{i:000}", PersonName = $"Person {i}", TGroup = 1 })
                                    .ToList();
            var sechsteKarte = idCards.Last();
            sechsteKarte.ValidUntil = DateTime.Now.AddDays(-1);

            var idCardService = new IdCardService(idCards);
            var terminalService = new TerminalService(new[] { terminal });
            var terminalEventService = new TerminalEventService();

            var adapter = new RENBETIXMobileApp(idCardService,
                                                terminalService,
                                                terminalEventService,
                                                terminal,
                                                new ZeiterfassungsprofilService(terminalService, idCardService),
                                                new SelectListService(new SelectListModel[0]),
                                                new IdentityManagementClientFactoryService(),
                                                null,
                                                new MappingTEExtendedService(new MappingTEExtendedModel[0]),
                                                new DeviceAuthenticationV2Service(),
                                                new DataHubConnectionService(dataHubServiceUrl, mandantToken, authSecret));
            adapter.Init();
            Console.WriteLine($"Terminal {terminal.DeviceId} ({terminal.DeviceType}), Identität '{terminal.SerialNumber}', DataHub.Service {dataHubServiceUrl}");

            #endregion

            #region Lizenz mit 5 gültigen Ausweisen

            var licence = new TSLicence();
            Console.WriteLine($"Lizenz bei {idCardService.GetAllValidForTerminalGroup(terminal.TGroup).Length} gültigen Ausweisen: {adapter.CheckTerminalLicence(licence)}");

            #endregion

            #region Buchungen des Terminals empfangen

            var dataHub = new DataHubV2Client(new Uri(dataHubServiceUrl), new HttpClient(), authSecret, false);
            SendeBuchungen(dataHub, terminal.SerialNumber, mandantToken,
                           new BuchungModel { Typ = BuchungsTypeEnum.Kommen, PersonToken = "P001", ZeitstempelDTO = DateTimeOffset.Now.Date.AddHours(8) },
                           new BuchungModel { Typ = BuchungsTypeEnum.Gehen, IdentmediumToken = "C002", ZeitstempelDTO = DateTimeOffset.Now.Date.AddHours(16).AddMinutes(30) });

            Console.WriteLine($"ReceiveTerminalEvents: {adapter.ReceiveTerminalEvents()}");
            ZeigeTerminalereignisse(terminalEventService);

            #endregion

            #region Basisdaten als DataHub-Nachricht senden

            Console.WriteLine($"SendBaseData: {adapter.SendBaseData(TSSetHardwareDefToDeviceActions.SendInitData | TSSetHardwareDefToDeviceActions.SendIDCards)}");
            var nachricht = dataHub.GetMessages(terminal.SerialNumber, nameof(ZeiterfassungsprofilModel), null, mandantToken, true).Single();
            var profil = JsonConvert.DeserializeObject<ZeiterfassungsprofilModel>(nachricht.Data);
            var xml = Encoding.UTF8.GetString(Convert.FromBase64String(profil.Data));
            Console.WriteLine($"DataHub-Nachricht '{nachricht.Type}' an '{nachricht.IdentityToken}' vom {nachricht.Sended:u}: ZEProfil-XML mit {xml.Split("<ZEMitarbeiter ").Length - 1} Mitarbeitern, {xml.Length} Zeichen");
            Console.WriteLine($"Sendezustand C001: {idCardService.GetIdCardState(terminal.DeviceId, "C001").LastSendData}");

            #endregion

            #region Lizenz mit 6 gültigen Ausweisen

            sechsteKarte.ValidUntil = null;
            Console.WriteLine($"Lizenz bei {idCardService.GetAllValidForTerminalGroup(terminal.TGroup).Length} gültigen Ausweisen: {adapter.CheckTerminalLicence(licence)}");
            SendeBuchungen(dataHub, terminal.SerialNumber, mandantToken,
                           new BuchungModel { Typ = BuchungsTypeEnum.Kommen, PersonToken = "P006", ZeitstempelDTO = DateTimeOffset.Now.Date.AddHours(9) });
            Console.WriteLine($"ReceiveTerminalEvents: {adapter.ReceiveTerminalEvents()}");
            adapter.TerminalEventsParse();
            ZeigeTerminalereignisse(terminalEventService);

            sechsteKarte.ValidUntil = DateTime.Now.AddDays(-1);
            Console.WriteLine($"Lizenz bei {idCardService.GetAllValidForTerminalGroup(terminal.TGroup).Length} gültigen Ausweisen: {adapter.CheckTerminalLicence(licence)}");
            adapter.TerminalEventsParse();
            Console.WriteLine("TerminalEventsParse:");
            ZeigeTerminalereignisse(terminalEventService);

            #endregion

            return 0;
        }

        #region Hilfsmethoden

        /// <summary>
        /// Der Teil des Terminals: die App sendet ihre Buchungen als DataHub-Ereignisse unter ihrer Identität.
        /// </summary>
        private static void SendeBuchungen(DataHubV2Client dataHub, string identity, string mandantToken, params BuchungModel[] buchungen)
        {
            dataHub.SendEvents(identity,
                               nameof(BuchungModel),
                               buchungen.Select(b => new DataHubSendEventsDataModel { Data = JsonConvert.SerializeObject(b), TimeStamp = b.ZeitstempelDTO }).ToList(),
                               mandantToken);
            Console.WriteLine($"{buchungen.Length} Buchung(en) von '{identity}' an den DataHub gesendet");
        }

        private static void ZeigeTerminalereignisse(TerminalEventService terminalEventService)
        {
            foreach (var te in terminalEventService.GetAll())
            {
                Console.WriteLine($"  TE {te.TEventId}: {te.TEventType,-17} Karte={te.CardCode,-4} Zeit={(te.TEventType == TEventTypes.DataHubTEUnparsed ? "-" : te.TEventTime.ToString("yyyy-MM-dd HH:mm")),-16} {te.TEStorageState,-8} {te.ExtendedValues?.FirstOrDefault()?.FieldValue}");
            }
        }

        #endregion
    }
}
