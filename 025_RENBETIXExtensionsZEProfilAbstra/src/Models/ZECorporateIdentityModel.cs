/*
 * Two logos held as Base64 strings, plus an IsActivated switch.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZECorporateIdentityModel
    {
        public bool IsActivated { get; set; }
        public string LogoPortalBase64 { get; set; }
        public string LogoKaroBase64 { get; set; }
    }
}
