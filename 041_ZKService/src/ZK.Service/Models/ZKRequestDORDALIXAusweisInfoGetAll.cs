/*
 * Request data pairing an integer project code with a mandant token string.
 */
namespace ZK.Service.Models
{
    public class ZKRequestDORDALIXAusweisInfoGetAll
    {
        public int ProjectCode { get; set; }

        public string MandantToken { get; set; }
    }
}
