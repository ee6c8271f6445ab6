using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces
{
    public interface IAuthenticationClientService
    {
        string GetAuthenticationLogonUrl();

        string GetJWTToken(string transferToken);

        JWTValidationResult ValidateJWT(string jwt);

        string RefreshJWTToken(string jwt);

        int GetAuthCookieValidity();
    }
}
