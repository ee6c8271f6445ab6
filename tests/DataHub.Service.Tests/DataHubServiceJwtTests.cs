using Backend.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using DataHub.Database.DBContext;
using DataHub.Database.Entities;
using DataHub.Service.BusinessLayer.Models;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace DataHub.Service.Tests
{
    /// <summary>
    /// DataHub.Service without AuthSecret, checking tokens against the Authentication stand-in (stubs/IdentityServices).
    /// </summary>
    public class DataHubServiceJwtFixture : DataHubServiceFixture
    {
        /// <summary>
        /// Clean-up rule type for this fixture. With KeepDays 1, the five-day-old row in the
        /// clean-up test is expired, while the entry sent during that test stays.
        /// </summary>
        public const string CleanUpType = "CleanUpType";

        /// <summary>
        /// The identity process is created here and handed to the private constructor, so its
        /// BaseUrl can go into the configuration passed to the base constructor.
        /// </summary>
        public DataHubServiceJwtFixture() : this(new ProgramProcess(ProgramProcess.Program("stubs/IdentityServices", "IdentityServices"), new Dictionary<string, string>()))
        {
        }

        /// <summary>
        /// These keys set up the first CleanUpSettings entry. It applies only to Event entries of
        /// CleanUpType.
        /// </summary>
        private DataHubServiceJwtFixture(ProgramProcess identityServices) : base(new Dictionary<string, string>
        {
            ["AuthenticationServiceUrl"] = identityServices.BaseUrl,
            ["CleanUpSettings__0__Type"] = CleanUpType,
            ["CleanUpSettings__0__KeepDays"] = "1",
            ["CleanUpSettings__0__Direction"] = "Event"
        })
        {
            IdentityServices = identityServices;
        }

        public ProgramProcess IdentityServices { get; }

        public async Task<string> Authenticate(string method, object request)
        {
            using (var http = new HttpClient { BaseAddress = new Uri(IdentityServices.BaseUrl) })
            using (var response = await http.PostAsJsonAsync("api/Authentication/" + method, request))
            {
                // Throws here, so a failed login shows up at the token call and not as a later 401
                // from the service.
                response.EnsureSuccessStatusCode();
                // The token comes back as a JSON string, so it is read as string and not as raw
                // content, which would keep the quotes.
                return await response.Content.ReadFromJsonAsync<string>();
            }
        }

        public Task<string> ApplicationJwt() => Authenticate("AuthenticateApplicationV2", new { AppKey = "ZK.Service.AppKey", AppName = "ZK.Service" });

        public Task<string> ScriptMatJwt() => Authenticate("AuthenticateMATV2", new { MandantAccessTokenSecret = "Script.MAT.Secret", MandantToken = "InitialMandant" });

        public override void Dispose()
        {
            base.Dispose();
            IdentityServices.Dispose();
        }
    }

    public class DataHubServiceJwtTests : IClassFixture<DataHubServiceJwtFixture>
    {
        private readonly DataHubServiceJwtFixture _Hub;

        public DataHubServiceJwtTests(DataHubServiceJwtFixture hub)
        {
            _Hub = hub;
        }

        [Fact]
        public async Task EventsWithJwt_V1InRequestAndV2InHeader()
        {
            var jwt = await _Hub.ApplicationJwt();
            // Each run uses its own type, so entries from other tests in the shared fixture
            // database don't change the counts.
            var type = "T" + Guid.NewGuid().ToString("N");

            // V1 takes the JWT in the body and needs IsAuthTokenJWT. V2 takes it in the header.
            // Each read expects 2, one entry written through each version.
            var sendV1 = await _Hub.Post("api/DataHub/SendEventV2", new { AuthToken = jwt, IsAuthTokenJWT = true, FromIdentityToken = "id1", EventType = type, EventData = "a", MandantToken = "M1" });
            var sendV2 = await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = type, MandantToken = "M1", EventData = new[] { new { Data = "b" } } }, jwt: jwt);
            var readV1 = await _Hub.Post("api/DataHub/GetAllEventsV5", new { AuthToken = jwt, IsAuthTokenJWT = true, EventType = type, MandantToken = "M1" });
            var readV2 = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = type }, jwt: jwt);

            // A V1 send answers 204, a V2 send answers 200.
            Assert.Equal(HttpStatusCode.NoContent, sendV1.Status);
            Assert.Equal(HttpStatusCode.OK, sendV2.Status);
            Assert.Equal(2, readV1.Body.AsArray().Count);
            Assert.Equal(2, readV2.Body.AsArray().Count);
        }

        [Fact]
        public async Task CleanUp_WithScriptMatJwtDeletesOldEntriesAndIsRefusedOtherwise()
        {
            // Pooling=False closes the connection when the context is disposed, so it doesn't stay
            // open on the file the service also uses.
            var options = new DbContextOptionsBuilder<DataHubDBContext>().UseSqlite($"Data Source={_Hub.DatabaseFile};Pooling=False").Options;
            using (var db = new DataHubDBContext(options))
            {
                // Written directly because Sended cannot be set through the API. Five days is
                // older than KeepDays 1.
                db.TabDataStores.Add(new TabDataStore
                {
                    Id = Guid.NewGuid(), Type = DataHubServiceJwtFixture.CleanUpType, Identitytoken = "id1", Mandanttoken = "M1",
                    Direction = (int)DataDirectionEnum.Event, Sended = DateTime.UtcNow.AddDays(-5), Data = "old"
                });
                db.SaveChanges();
            }
            await _Hub.Post("api/DataHubV2/SendEvents", new { FromIdentityToken = "id1", EventType = DataHubServiceJwtFixture.CleanUpType, MandantToken = "M1", EventData = new[] { new { Data = "new" } } }, jwt: await _Hub.ApplicationJwt());

            var withoutToken = await _Hub.Post("api/DataHubV2/CleanUp");
            var withApplicationJwt = await _Hub.Post("api/DataHubV2/CleanUp", jwt: await _Hub.ApplicationJwt());
            // Read after both refused calls, so the 2 entries show that neither refused call
            // deleted anything.
            var readBefore = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = DataHubServiceJwtFixture.CleanUpType }, jwt: await _Hub.ApplicationJwt());
            var withScriptMat = await _Hub.Post("api/DataHubV2/CleanUp", jwt: await _Hub.ScriptMatJwt());
            var readAfter = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = DataHubServiceJwtFixture.CleanUpType }, jwt: await _Hub.ApplicationJwt());

            // No token gives 401. A valid application JWT without clean-up permission gives 403.
            // Only the script MAT token may clean up.
            Assert.Equal(HttpStatusCode.Unauthorized, withoutToken.Status);
            Assert.Equal(HttpStatusCode.Forbidden, withApplicationJwt.Status);
            Assert.Equal(2, readBefore.Body.AsArray().Count);
            Assert.Equal(HttpStatusCode.OK, withScriptMat.Status);
            Assert.Equal(new[] { "new" }, readAfter.Body.AsArray().Select(e => (string)e["Data"]).ToArray());
        }

        [Fact]
        public async Task Authentication_RefusesUnknownTokensAndForeignSignedJwt()
        {
            var jwt = await _Hub.ApplicationJwt();
            var parts = jwt.Split('.');
            // Header and payload stay valid. Only the signature is reversed, so it no longer
            // matches.
            var tampered = parts[0] + "." + parts[1] + "." + new string(parts[2].Reverse().ToArray());

            // "unknown" is neither the AuthSecret nor a JWT.
            var v1UnknownAuthToken = await _Hub.Post("api/DataHub/GetAllEventsV5", new { AuthToken = "unknown", EventType = "T" });
            var v1TamperedJwt = await _Hub.Post("api/DataHub/GetAllEventsV5", new { AuthToken = tampered, IsAuthTokenJWT = true, EventType = "T" });
            var v2TamperedJwt = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = "T" }, jwt: tampered);
            var v2UnknownAuthToken = await _Hub.Post("api/DataHubV2/GetEvents", new { EventType = "T" }, authToken: "unknown");

            Assert.Equal(HttpStatusCode.Unauthorized, v1UnknownAuthToken.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, v1TamperedJwt.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, v2TamperedJwt.Status);
            Assert.Equal(HttpStatusCode.Unauthorized, v2UnknownAuthToken.Status);
        }
    }
}
