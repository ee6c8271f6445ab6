/*
 * Two colour strings plus an IsActivated switch.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZECorporateDesignModel
    {
        public bool IsActivated { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondaryColor { get; set; }
    }
}
