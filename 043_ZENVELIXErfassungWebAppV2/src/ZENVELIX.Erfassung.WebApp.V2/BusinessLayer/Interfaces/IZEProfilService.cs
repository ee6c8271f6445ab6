using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IZEProfilService
    {
        ZEProfilResultModel GetZEProfil(AuthUserModel authUserModel, DateTime? latestSended, string userIdentity, string fromDataHubUrl);
    }
}
