using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using DataHub.Client;
using DataHub.Service.NSwag;
using Newtonsoft.Json;
using RENBETIX.Extensions.ZEProfil.Abstracts.Models;
using RENBETIX.Extensions.ZW.Abstracts.Enums;
using RENBETIX.Extensions.ZW.Abstracts.Models;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// DataHub.Service (AuthSecret, temporary SQLite file) holding bookings and a time-recording profile,
    /// and DataHub.WebApp in its AuthToken mode pointing at it.
    /// </summary>
    public class WebAppFixture : IDisposable
    {
        public const string Secret = "s3cret";

        public const string ProfileXml = "<Zeiterfassungsprofil><Person>P1</Person></Zeiterfassungsprofil>";

        private readonly string _DatabaseFile = Path.Combine(Path.GetTempPath(), $"datahub-webapp-test-{Guid.NewGuid():N}.db");

        /// <summary>
        /// A failed Start is cleaned up here, because xUnit never disposes a fixture whose
        /// constructor threw.
        /// </summary>
        public WebAppFixture()
        {
            try
            {
                Start();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Start()
        {
            // Started before the WebApp, which needs the Service URL.
            Service = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"), new Dictionary<string, string>
            {
                ["AuthSecret"] = Secret,
                ["AuthenticationServiceUrl"] = "http://127.0.0.1:9",
                ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DatabaseFile}"
            });
            WebApp = new ProgramProcess(ProgramProcess.Program("008_DataHubWebApp/src/DataHub.WebApp", "DataHub.WebApp"), new Dictionary<string, string>
            {
                ["DataHubSettings__AuthToken"] = Secret,
                ["DataHubSettings__MandantToken"] = MandantToken,
                ["DataHubSettings__DataHubServiceUrl"] = Service.BaseUrl + "/"
            });

            // A single "now" keeps the offsets of all seeded bookings consistent with each other.
            var now = DateTimeOffset.UtcNow;
            using (var http = new HttpClient())
            {
                // The shared secret is passed where the JWT fixture passes a JWT.
                var client = new DataHubV2Client(new Uri(Service.BaseUrl), http, Secret, false);
                // P1 books at -30 and -5 minutes on Terminal.1, and P2 at -10 minutes on
                // Terminal.2. All of these lie inside Last60Minutes.
                client.SendEvents("Terminal.1", "BuchungModel", new List<DataHubSendEventsDataModel> { Booking("P1", now.AddMinutes(-30), "Kommen"), Booking("P1", now.AddMinutes(-5), "Gehen") }, MandantToken);
                client.SendEvents("Terminal.2", "BuchungModel", new List<DataHubSendEventsDataModel> { Booking("P2", now.AddMinutes(-10), "Kommen") }, MandantToken);
                client.SendMessages("User.1", "ZeiterfassungsprofilModel", new List<DataHubSendMessagesDataModel>
                {
                    new DataHubSendMessagesDataModel { Data = JsonConvert.SerializeObject(ZeiterfassungsprofilModel.Create(Encoding.UTF8.GetBytes(ProfileXml), false)), TimeStamp = now }
                }, MandantToken);
            }
        }

        /// <summary>
        /// Fresh for each fixture: "M" plus the first 10 hex digits of a GUID, for example
        /// "M3f2a9c1b0d".
        /// </summary>
        public string MandantToken { get; } = "M" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public ProgramProcess Service { get; private set; }

        public ProgramProcess WebApp { get; private set; }

        /// <summary>
        /// Typ is always Kommen, so tests tell bookings apart only by AnzeigeName. Tag carries the
        /// person token.
        /// </summary>
        public static DataHubSendEventsDataModel Booking(string personToken, DateTimeOffset zeitstempel, string anzeigeName) => new DataHubSendEventsDataModel
        {
            Data = JsonConvert.SerializeObject(new BuchungModel { PersonToken = personToken, ZeitstempelDTO = zeitstempel, Typ = BuchungsTypeEnum.Kommen, AnzeigeName = anzeigeName }),
            Tag = personToken,
            TimeStamp = zeitstempel
        };

        /// <summary>Query of the overview's details link for the last 60 minutes</summary>
        public static string Last60Minutes()
        {
            var now = DateTimeOffset.UtcNow;
            // The window reaches one minute past now so bookings stamped at the moment of the call
            // are included. The "o" format of a UTC time ends in "+00:00"; unescaped, the '+'
            // would be read as a space.
            return $"sendedInterval=last60min&earliestSended={Uri.EscapeDataString(now.AddHours(-1).ToString("o"))}&latestSended={Uri.EscapeDataString(now.AddMinutes(1).ToString("o"))}";
        }

        public void Dispose()
        {
            WebApp?.Dispose();
            Service?.Dispose();
            foreach (var file in new[] { _DatabaseFile, _DatabaseFile + "-wal", _DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }
}
