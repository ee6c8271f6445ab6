/*
 * Contract for the authentication client, which the Unity setup registers as one shared instance.
 */
namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IAuthenticationClientService
{
    string AuthenticateMATV2(string deviceKey, string mandantToken);
    string GetAuthenticationLogonUrlV2();
    string GetJWTTokenV2(string transferToken);
    int AuthCookieValidity { get; }
}
