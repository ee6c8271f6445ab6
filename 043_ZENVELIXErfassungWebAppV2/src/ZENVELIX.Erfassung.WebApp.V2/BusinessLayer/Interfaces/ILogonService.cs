using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface ILogonService
    {
        int AuthCookieValidity { get; }

        string GetLogonUrl();

        AuthUserModel GetAuthUser(string transfertoken);

        AuthUserModelValidationResult GetAuthUserModelFromJWT(string jwt);
    }
}
