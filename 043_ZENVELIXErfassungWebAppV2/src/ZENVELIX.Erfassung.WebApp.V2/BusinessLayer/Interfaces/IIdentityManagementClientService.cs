using IdentityManagement.Service.NSwag;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IIdentityManagementClientService
    {
        IdmServiceModel[] GetServicesByCategoryForMandantV2(string jwt, string serviceCategory, string mandantToken);

        IdmUserIdentityModel GetUserIdentityV2(string jwt, string authTokenForUserIdentity);

        string GetServiceUrlByToken(string serviceToken);

        bool HasWebAppService(string jwt, string mandantToken);
    }
}
