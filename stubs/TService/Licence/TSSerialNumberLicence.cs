// Stands in for RENBETIX.TService.Licence.Models.TSSerialNumberLicence of the TService host (absent): the licence of one terminal serial number. No instance can be made here.
namespace RENBETIX.TService.Licence.Models
{
    public class TSSerialNumberLicence
    {
        private TSSerialNumberLicence()
        {
        }

        public string SerialNumber { get; }

        public int MaxCountIdCard { get; }
    }
}
