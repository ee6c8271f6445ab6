using System.Collections.Generic;

namespace Authentication.Service.NSwag
{
    /// <summary>
    /// All request classes go through JsonConvert with default settings. Property names are sent as
    /// written, such as AppKey rather than appKey, and unset strings are sent as null, not left
    /// out. Nested in several requests; a null ApplicationInfo is sent as null.
    /// </summary>
    public class ApplicationInfoModel
    {
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
    }

    /// <summary>
    /// The three DeleteAll requests are separate types with the same shape. Since KeepDays is an
    /// int, an unset value goes out as 0.
    /// </summary>
    public class AuthSessionRequestDeleteAll
    {
        public int KeepDays { get; set; }
    }

    public class AuthenticateObjectRequestDeleteAll
    {
        public int KeepDays { get; set; }
    }

    public class AuthenticateTransferRequestDeleteAll
    {
        public int KeepDays { get; set; }
    }

    public class AuthenticationRequestAddApplicationAuthentication
    {
        public string AppKey { get; set; }
        public string AppName { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestAddIDPUser
    {
        public string AuthToken { get; set; }
        public string Email { get; set; }
        public string MandantToken { get; set; }
        public string ProviderToken { get; set; }
    }

    public class AuthenticationRequestAddMATAuthentication
    {
        public string AuthToken { get; set; }
        public string MandantAccessTokenSecret { get; set; }
        public string MandantToken { get; set; }
    }

    public class AuthenticationRequestAddWindowsUser
    {
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
        public string Username { get; set; }
    }

    /// <summary>
    /// Same fields as AuthenticationRequestAssignMandantToken but a separate type, so each action
    /// keeps its own request class.
    /// </summary>
    public class AuthenticationRequestAssignAnmeldung
    {
        public string AuthProviderTokenID { get; set; }
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
    }

    public class AuthenticationRequestAssignMandantToken
    {
        public string AuthProviderTokenID { get; set; }
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
    }

    public class AuthenticationRequestAssignMandantTokenForAuthToken
    {
        public string AuthToken { get; set; }
        public string AuthTokenForModel { get; set; }
        public string MandantToken { get; set; }
    }

    /// <summary>
    /// Shared by AuthenticateApplication and AuthenticateApplicationV2.
    /// </summary>
    public class AuthenticationRequestAuthenticateApplication
    {
        public string AppKey { get; set; }
        public string AppName { get; set; }
        public ApplicationInfoModel ApplicationInfo { get; set; }
    }

    public class AuthenticationRequestAuthenticateDevice
    {
        public string HardwareDeviceKey { get; set; }
        public string MandantToken { get; set; }
    }

    /// <summary>
    /// Shared by AuthenticateMAT, AuthenticateMATV2 and AuthenticateMATV3.
    /// </summary>
    public class AuthenticationRequestAuthenticateMAT
    {
        public ApplicationInfoModel ApplicationInfo { get; set; }
        public string MandantAccessTokenSecret { get; set; }
        public string MandantToken { get; set; }
    }

    /// <summary>
    /// AuthenticationType is an int and UsesIntegratedWindowsAuth is a bool, so leaving them unset
    /// sends 0 and false rather than null.
    /// </summary>
    public class AuthenticationRequestAuthenticateProviderV2
    {
        public string AuthToken { get; set; }
        public int AuthenticationType { get; set; }
        public string ProviderToken { get; set; }
        public string ProviderType { get; set; }
        public string UserEMail { get; set; }
        public string UserFirstName { get; set; }
        public string UserKey { get; set; }
        public string UserLastName { get; set; }
        public string UserPwd { get; set; }
        public bool UsesIntegratedWindowsAuth { get; set; }
    }

    public class AuthenticationRequestAuthenticateUser
    {
        public ApplicationInfoModel ApplicationInfo { get; set; }
        public string AuthProviderTokenID { get; set; }
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
    }

    public class AuthenticationRequestDeleteAuthentication
    {
        public string AuthToken { get; set; }
        public string DeleteAuthToken { get; set; }
    }

    public class AuthenticationRequestDeleteInconsistentAuthenticationData
    {
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestDeleteUser
    {
        public string AuthToken { get; set; }
        public string DeleteAuthToken { get; set; }
    }

    public class AuthenticationRequestDisableApplication
    {
        public string AppKey { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestDisableAuthUser
    {
        public string AuthToken { get; set; }
        public string AuthUserToken { get; set; }
    }

    public class AuthenticationRequestDisableMAT
    {
        public string AuthToken { get; set; }
        public string MATAuthToken { get; set; }
    }

    public class AuthenticationRequestEnableApplication
    {
        public string AppKey { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestEnableAuthUser
    {
        public string AuthToken { get; set; }
        public string AuthUserToken { get; set; }
    }

    public class AuthenticationRequestEnableMAT
    {
        public string AuthToken { get; set; }
        public string MATAuthToken { get; set; }
    }

    public class AuthenticationRequestExistsMATAuthentication
    {
        public string AuthToken { get; set; }
        public string MandantAccessTokenSecret { get; set; }
    }

    /// <summary>
    /// Shared by GenerateTransferToken, GenerateTransferTokenV2 and GenerateTransferTokenVOidc.
    /// </summary>
    public class AuthenticationRequestGenerateTransferToken
    {
        public string AuthToken { get; set; }
        public string AuthTokenForTransfer { get; set; }
        public string State { get; set; }
    }

    public class AuthenticationRequestGetAllMandantTokenForAuthToken
    {
        public string AuthToken { get; set; }
        public string AuthTokenForModel { get; set; }
    }

    public class AuthenticationRequestGetAllMandantTokens
    {
        public string AuthProviderTokenID { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestGetAuthenticationLogonUrl
    {
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestGetAuthenticationModel
    {
        public string AuthToken { get; set; }
        public string AuthTokenForModel { get; set; }
    }

    public class AuthenticationRequestGetAuthenticationModelById
    {
        public string AuthProviderTokenID { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestGetAuthenticationToken
    {
        public string AuthToken { get; set; }
        public string TransferToken { get; set; }
    }

    /// <summary>
    /// Shared by GetJWTFromAuthToken and GetJWTFromAuthTokenV2.
    /// </summary>
    public class AuthenticationRequestGetJWTFromAuthToken
    {
        public string AppAuthToken { get; set; }
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestGetJWTToken
    {
        public string AppAuthToken { get; set; }
        public string TransferToken { get; set; }
    }

    /// <summary>
    /// Unlike AuthenticationRequestGetJWTToken, this type carries no AppAuthToken.
    /// </summary>
    public class AuthenticationRequestGetJWTTokenV2
    {
        public string TransferToken { get; set; }
    }

    public class AuthenticationRequestGetMandantTokenForDevice
    {
        public string HardwareDeviceKey { get; set; }
    }

    /// <summary>
    /// AppType is an int, so an unset value is sent as 0.
    /// </summary>
    public class AuthenticationRequestGetProviders
    {
        public string AppAuthToken { get; set; }
        public int AppType { get; set; }
    }

    public class AuthenticationRequestIsAuthenticationTokenValid
    {
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestIsIDPAvailable
    {
        public string AuthToken { get; set; }
    }

    public class AuthenticationRequestProcessEinladung
    {
        public string AuthToken { get; set; }
        public string EinladungToken { get; set; }
        public string RefIdAuthProvider { get; set; }
    }

    public class AuthenticationRequestRefreshJWTToken
    {
        public string AppAuthToken { get; set; }
        public string JWTToken { get; set; }
    }

    /// <summary>
    /// The token property is Jwt here but JWTToken in AuthenticationRequestRefreshJWTToken, so the
    /// JSON names differ between the two actions.
    /// </summary>
    public class AuthenticationRequestRefreshJWTTokenV2
    {
        public string Jwt { get; set; }
    }

    public class AuthenticationRequestUpdateMATAuthentication
    {
        public string AuthObjAuthToken { get; set; }
        public string AuthToken { get; set; }
        public string MandantAccessTokenSecret { get; set; }
    }

    public class MandantRequestDeleteByToken
    {
        public string AuthToken { get; set; }
        public string MandantToken { get; set; }
    }

    /// <summary>
    /// Has no AuthToken, unlike MandantRequestDeleteByToken; only the header token from
    /// ApiClientBase goes along.
    /// </summary>
    public class MandantRequestDeleteByTokenV2
    {
        public string MandantToken { get; set; }
    }

    public class AuthenticationModelV2
    {
    }

    public class ProviderInfoModel
    {
    }
}
