// Stands in for the models of the TService host's DataHub component (RENBETIX.TService.ComponentDataHub.Interfaces.Models, absent): a terminal's DataHub connection and its sign-in.
using IdentityManagement.Service.NSwag;

namespace RENBETIX.TService.ComponentDataHub.Interfaces.Models
{
    public class AuthPrincipalModel
    {
        public string AuthToken { get; set; }

        public bool IsJWT { get; set; }

        public string MandantToken { get; set; }
    }

    public class DataHubConnectionModel
    {
        public AuthPrincipalModel AuthPrincipalModel { get; set; }

        public IdmServiceModel[] DataHubServices { get; set; }

        public string MandantToken { get; set; }

        public string DeviceAuthSecret { get; set; }

        public string SerialNumber { get; private set; }

        public void InitSerialNumber(string defaultSerialNumber)
        {
            if (string.IsNullOrWhiteSpace(SerialNumber))
            {
                SerialNumber = defaultSerialNumber;
            }
        }

        public void OverrideSerialNumber(string serialNumber)
        {
            SerialNumber = serialNumber;
        }
    }
}
