/*
 * Request data with a string UID, an integer project code and a mandant token, with no validation
 * here.
 */
namespace ZK.Service.Models
{
    public class ZKRequestDORDALIXAusweisInfoGetByUid
    {
        public string Uid { get; set; }

        public int ProjectCode { get; set; }

        public string MandantToken { get; set; }
    }
}
