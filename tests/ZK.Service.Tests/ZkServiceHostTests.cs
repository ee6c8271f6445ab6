using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace ZK.Service.Tests
{
    public class ZkServiceHostTests
    {
        [Fact]
        public async Task Start_im_IdentityManagement_Modus_laeuft_bis_zur_Pruefung_der_Datenbankversion()
        {
            var settings = ZkServiceFixture.IdmSettings("http://127.0.0.1:9");
            // The folder does not exist, so the database cannot open, and startup fails at the
            // version check instead of later.
            var unreachableDatabase = Path.Combine(Path.GetTempPath(), "zk-service-test-missing-folder", "ZK.db");
            using (var zk = ZkServiceHost.Start(settings, unreachableDatabase))
            using (var http = new HttpClient())
            {
                // The first request is what runs Application_Start.
                var answer = await http.PostAsync(zk.BaseUrl + "/api/Health/Check", new StringContent(""));
                var page = await answer.Content.ReadAsStringAsync();

                // The startup failure shows up as a 500 page whose stack trace names the failing
                // calls.
                Assert.Equal(HttpStatusCode.InternalServerError, answer.StatusCode);
                Assert.Contains("ZK.Service.WebApiApplication.Application_Start", page);
                Assert.Contains("ZK.Service.BusinessLayer.Services.SystemService.CheckDbVersion", page);
                Assert.Contains("System.Data.SQLite", page);
            }
        }
    }
}
