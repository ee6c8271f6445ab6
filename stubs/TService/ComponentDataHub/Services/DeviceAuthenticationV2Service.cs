// Stands in for RENBETIX.TService.ComponentDataHub's DeviceAuthenticationV2Service of the TService host (absent): signs a terminal's connection in
// with its device secret, which DataHub.Service takes as its authToken (AuthSecret mode).
using RENBETIX.TService.ComponentDataHub.Interfaces;
using RENBETIX.TService.ComponentDataHub.Interfaces.Models;

namespace RENBETIX.TService.ComponentDataHub.Services
{
    public class DeviceAuthenticationV2Service : IDeviceAuthenticationV2Service
    {
        public bool TryAuthenticate(DataHubConnectionModel dataHubConnectionModel)
        {
            if (dataHubConnectionModel == null
                || string.IsNullOrWhiteSpace(dataHubConnectionModel.DeviceAuthSecret)
                || string.IsNullOrWhiteSpace(dataHubConnectionModel.MandantToken))
            {
                return false;
            }

            dataHubConnectionModel.AuthPrincipalModel = new AuthPrincipalModel
            {
                AuthToken = dataHubConnectionModel.DeviceAuthSecret,
                IsJWT = false,
                MandantToken = dataHubConnectionModel.MandantToken
            };
            return true;
        }
    }
}
