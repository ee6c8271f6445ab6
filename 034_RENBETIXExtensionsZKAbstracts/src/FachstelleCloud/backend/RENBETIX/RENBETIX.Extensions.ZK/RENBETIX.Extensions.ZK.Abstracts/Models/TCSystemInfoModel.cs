/*
 * Plain data holder for a device's identification and firmware details, plus a flag and a value
 * for an RSA public key.
 */
namespace RENBETIX.Extensions.ZK.Abstracts.Models
{
    public class TCSystemInfoModel
    {
        public string GeraeteTyp { get; set; }
        public string SerienNummer { get; set; }
        public string FirmwareVersion { get; set; }
        public string Hersteller { get; set; }
        public bool IsRsaKeyUsed { get; set; }
        public string RsaPublicKey { get; set; }
    }
}
