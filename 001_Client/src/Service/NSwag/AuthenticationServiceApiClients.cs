using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Authentication.Service.NSwag
{
    public partial class AuthenticationApiClient : ApiClientBase
    {
        /// <summary>
        /// "Authentication" is the controller segment, so every call here goes to
        /// {BaseUrl}/api/Authentication/{action}. The action string passed to Post must match the
        /// server action exactly; the C# method name plays no part. The class is partial, so more
        /// members may be declared elsewhere.
        /// </summary>
        public AuthenticationApiClient(HttpClient httpClient) : base(httpClient, "Authentication")
        {
        }

        /// <summary>
        /// Each action comes as a pair. The blocking form uses CancellationToken.None and cannot be
        /// cancelled; the Async form takes an optional token. A string result must arrive as a JSON
        /// string: "\"abc\"" gives abc, while a bare abc fails with ApiException.
        /// </summary>
        public string AddApplicationAuthentication(AuthenticationRequestAddApplicationAuthentication body) => Post<string>("AddApplicationAuthentication", body);
        public Task<string> AddApplicationAuthenticationAsync(AuthenticationRequestAddApplicationAuthentication body, CancellationToken cancellationToken = default) => PostAsync<string>("AddApplicationAuthentication", body, cancellationToken);
        public string AddIDPUser(AuthenticationRequestAddIDPUser body) => Post<string>("AddIDPUser", body);
        public Task<string> AddIDPUserAsync(AuthenticationRequestAddIDPUser body, CancellationToken cancellationToken = default) => PostAsync<string>("AddIDPUser", body, cancellationToken);
        public string AddMATAuthentication(AuthenticationRequestAddMATAuthentication body) => Post<string>("AddMATAuthentication", body);
        public Task<string> AddMATAuthenticationAsync(AuthenticationRequestAddMATAuthentication body, CancellationToken cancellationToken = default) => PostAsync<string>("AddMATAuthentication", body, cancellationToken);
        public string AddWindowsUser(AuthenticationRequestAddWindowsUser body) => Post<string>("AddWindowsUser", body);
        public Task<string> AddWindowsUserAsync(AuthenticationRequestAddWindowsUser body, CancellationToken cancellationToken = default) => PostAsync<string>("AddWindowsUser", body, cancellationToken);
        /// <summary>
        /// Void actions still check the status code but discard the response text, so their answer
        /// is never parsed.
        /// </summary>
        public void AssignAnmeldung(AuthenticationRequestAssignAnmeldung body) => Post("AssignAnmeldung", body);
        public Task AssignAnmeldungAsync(AuthenticationRequestAssignAnmeldung body, CancellationToken cancellationToken = default) => PostAsync("AssignAnmeldung", body, cancellationToken);
        public void AssignMandantToken(AuthenticationRequestAssignMandantToken body) => Post("AssignMandantToken", body);
        public Task AssignMandantTokenAsync(AuthenticationRequestAssignMandantToken body, CancellationToken cancellationToken = default) => PostAsync("AssignMandantToken", body, cancellationToken);
        public string AssignMandantTokenForAuthToken(AuthenticationRequestAssignMandantTokenForAuthToken body) => Post<string>("AssignMandantTokenForAuthToken", body);
        public Task<string> AssignMandantTokenForAuthTokenAsync(AuthenticationRequestAssignMandantTokenForAuthToken body, CancellationToken cancellationToken = default) => PostAsync<string>("AssignMandantTokenForAuthToken", body, cancellationToken);
        public string AuthenticateApplication(AuthenticationRequestAuthenticateApplication body) => Post<string>("AuthenticateApplication", body);
        public Task<string> AuthenticateApplicationAsync(AuthenticationRequestAuthenticateApplication body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateApplication", body, cancellationToken);
        /// <summary>
        /// AuthenticateApplication and AuthenticateApplicationV2 send the same request type. Only
        /// the action name differs, so one body object can go to either.
        /// </summary>
        public string AuthenticateApplicationV2(AuthenticationRequestAuthenticateApplication body) => Post<string>("AuthenticateApplicationV2", body);
        public Task<string> AuthenticateApplicationV2Async(AuthenticationRequestAuthenticateApplication body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateApplicationV2", body, cancellationToken);
        public string AuthenticateDevice(AuthenticationRequestAuthenticateDevice body) => Post<string>("AuthenticateDevice", body);
        public Task<string> AuthenticateDeviceAsync(AuthenticationRequestAuthenticateDevice body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateDevice", body, cancellationToken);
        public string AuthenticateMAT(AuthenticationRequestAuthenticateMAT body) => Post<string>("AuthenticateMAT", body);
        public Task<string> AuthenticateMATAsync(AuthenticationRequestAuthenticateMAT body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateMAT", body, cancellationToken);
        /// <summary>
        /// AuthenticateMAT, V2 and V3 share AuthenticationRequestAuthenticateMAT. Only V3 parses
        /// the answer into AuthenticationResponseAuthenticateMAT; the other two expect a JSON
        /// string.
        /// </summary>
        public string AuthenticateMATV2(AuthenticationRequestAuthenticateMAT body) => Post<string>("AuthenticateMATV2", body);
        public Task<string> AuthenticateMATV2Async(AuthenticationRequestAuthenticateMAT body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateMATV2", body, cancellationToken);
        public AuthenticationResponseAuthenticateMAT AuthenticateMATV3(AuthenticationRequestAuthenticateMAT body) => Post<AuthenticationResponseAuthenticateMAT>("AuthenticateMATV3", body);
        public Task<AuthenticationResponseAuthenticateMAT> AuthenticateMATV3Async(AuthenticationRequestAuthenticateMAT body, CancellationToken cancellationToken = default) => PostAsync<AuthenticationResponseAuthenticateMAT>("AuthenticateMATV3", body, cancellationToken);
        public string AuthenticateProviderV2(AuthenticationRequestAuthenticateProviderV2 body) => Post<string>("AuthenticateProviderV2", body);
        public Task<string> AuthenticateProviderV2Async(AuthenticationRequestAuthenticateProviderV2 body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateProviderV2", body, cancellationToken);
        public string AuthenticateUser(AuthenticationRequestAuthenticateUser body) => Post<string>("AuthenticateUser", body);
        public Task<string> AuthenticateUserAsync(AuthenticationRequestAuthenticateUser body, CancellationToken cancellationToken = default) => PostAsync<string>("AuthenticateUser", body, cancellationToken);
        public void DeleteAuthentication(AuthenticationRequestDeleteAuthentication body) => Post("DeleteAuthentication", body);
        public Task DeleteAuthenticationAsync(AuthenticationRequestDeleteAuthentication body, CancellationToken cancellationToken = default) => PostAsync("DeleteAuthentication", body, cancellationToken);
        public void DeleteInconsistentAuthenticationData(AuthenticationRequestDeleteInconsistentAuthenticationData body) => Post("DeleteInconsistentAuthenticationData", body);
        public Task DeleteInconsistentAuthenticationDataAsync(AuthenticationRequestDeleteInconsistentAuthenticationData body, CancellationToken cancellationToken = default) => PostAsync("DeleteInconsistentAuthenticationData", body, cancellationToken);
        public void DeleteUser(AuthenticationRequestDeleteUser body) => Post("DeleteUser", body);
        public Task DeleteUserAsync(AuthenticationRequestDeleteUser body, CancellationToken cancellationToken = default) => PostAsync("DeleteUser", body, cancellationToken);
        /// <summary>
        /// A bool answer must be the JSON literal true or false. A JSON null cannot become bool and
        /// fails with ApiException, so false never stands in for a missing answer.
        /// </summary>
        public bool DisableApplication(AuthenticationRequestDisableApplication body) => Post<bool>("DisableApplication", body);
        public Task<bool> DisableApplicationAsync(AuthenticationRequestDisableApplication body, CancellationToken cancellationToken = default) => PostAsync<bool>("DisableApplication", body, cancellationToken);
        public bool DisableAuthUser(AuthenticationRequestDisableAuthUser body) => Post<bool>("DisableAuthUser", body);
        public Task<bool> DisableAuthUserAsync(AuthenticationRequestDisableAuthUser body, CancellationToken cancellationToken = default) => PostAsync<bool>("DisableAuthUser", body, cancellationToken);
        public bool DisableMAT(AuthenticationRequestDisableMAT body) => Post<bool>("DisableMAT", body);
        public Task<bool> DisableMATAsync(AuthenticationRequestDisableMAT body, CancellationToken cancellationToken = default) => PostAsync<bool>("DisableMAT", body, cancellationToken);
        public bool EnableApplication(AuthenticationRequestEnableApplication body) => Post<bool>("EnableApplication", body);
        public Task<bool> EnableApplicationAsync(AuthenticationRequestEnableApplication body, CancellationToken cancellationToken = default) => PostAsync<bool>("EnableApplication", body, cancellationToken);
        public bool EnableAuthUser(AuthenticationRequestEnableAuthUser body) => Post<bool>("EnableAuthUser", body);
        public Task<bool> EnableAuthUserAsync(AuthenticationRequestEnableAuthUser body, CancellationToken cancellationToken = default) => PostAsync<bool>("EnableAuthUser", body, cancellationToken);
        public bool EnableMAT(AuthenticationRequestEnableMAT body) => Post<bool>("EnableMAT", body);
        public Task<bool> EnableMATAsync(AuthenticationRequestEnableMAT body, CancellationToken cancellationToken = default) => PostAsync<bool>("EnableMAT", body, cancellationToken);
        public bool ExistsMATAuthentication(AuthenticationRequestExistsMATAuthentication body) => Post<bool>("ExistsMATAuthentication", body);
        public Task<bool> ExistsMATAuthenticationAsync(AuthenticationRequestExistsMATAuthentication body, CancellationToken cancellationToken = default) => PostAsync<bool>("ExistsMATAuthentication", body, cancellationToken);
        /// <summary>
        /// The three transfer-token actions share AuthenticationRequestGenerateTransferToken and
        /// differ only in the action name.
        /// </summary>
        public string GenerateTransferToken(AuthenticationRequestGenerateTransferToken body) => Post<string>("GenerateTransferToken", body);
        public Task<string> GenerateTransferTokenAsync(AuthenticationRequestGenerateTransferToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GenerateTransferToken", body, cancellationToken);
        public string GenerateTransferTokenV2(AuthenticationRequestGenerateTransferToken body) => Post<string>("GenerateTransferTokenV2", body);
        public Task<string> GenerateTransferTokenV2Async(AuthenticationRequestGenerateTransferToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GenerateTransferTokenV2", body, cancellationToken);
        public string GenerateTransferTokenVOidc(AuthenticationRequestGenerateTransferToken body) => Post<string>("GenerateTransferTokenVOidc", body);
        public Task<string> GenerateTransferTokenVOidcAsync(AuthenticationRequestGenerateTransferToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GenerateTransferTokenVOidc", body, cancellationToken);
        /// <summary>
        /// A JSON null answer comes back as a null collection, not an empty one. Only [] gives an
        /// empty collection.
        /// </summary>
        public ICollection<string> GetAllMandantTokenForAuthToken(AuthenticationRequestGetAllMandantTokenForAuthToken body) => Post<ICollection<string>>("GetAllMandantTokenForAuthToken", body);
        public Task<ICollection<string>> GetAllMandantTokenForAuthTokenAsync(AuthenticationRequestGetAllMandantTokenForAuthToken body, CancellationToken cancellationToken = default) => PostAsync<ICollection<string>>("GetAllMandantTokenForAuthToken", body, cancellationToken);
        public ICollection<string> GetAllMandantTokens(AuthenticationRequestGetAllMandantTokens body) => Post<ICollection<string>>("GetAllMandantTokens", body);
        public Task<ICollection<string>> GetAllMandantTokensAsync(AuthenticationRequestGetAllMandantTokens body, CancellationToken cancellationToken = default) => PostAsync<ICollection<string>>("GetAllMandantTokens", body, cancellationToken);
        /// <summary>
        /// Parameterless actions pass null, which SendAsync turns into an empty JSON content. The
        /// answer must be a JSON number, for example 30 gives 30, and a JSON null fails with
        /// ApiException.
        /// </summary>
        public int GetAuthCookieValidity() => Post<int>("GetAuthCookieValidity", null);
        public Task<int> GetAuthCookieValidityAsync(CancellationToken cancellationToken = default) => PostAsync<int>("GetAuthCookieValidity", null, cancellationToken);
        public string GetAuthenticationLogonUrl(AuthenticationRequestGetAuthenticationLogonUrl body) => Post<string>("GetAuthenticationLogonUrl", body);
        public Task<string> GetAuthenticationLogonUrlAsync(AuthenticationRequestGetAuthenticationLogonUrl body, CancellationToken cancellationToken = default) => PostAsync<string>("GetAuthenticationLogonUrl", body, cancellationToken);
        /// <summary>
        /// Unlike GetAuthenticationLogonUrl, this version sends no request object at all.
        /// </summary>
        public string GetAuthenticationLogonUrlV2() => Post<string>("GetAuthenticationLogonUrlV2", null);
        public Task<string> GetAuthenticationLogonUrlV2Async(CancellationToken cancellationToken = default) => PostAsync<string>("GetAuthenticationLogonUrlV2", null, cancellationToken);
        public AuthenticationModelV2 GetAuthenticationModelByIdV2(AuthenticationRequestGetAuthenticationModelById body) => Post<AuthenticationModelV2>("GetAuthenticationModelByIdV2", body);
        public Task<AuthenticationModelV2> GetAuthenticationModelByIdV2Async(AuthenticationRequestGetAuthenticationModelById body, CancellationToken cancellationToken = default) => PostAsync<AuthenticationModelV2>("GetAuthenticationModelByIdV2", body, cancellationToken);
        public AuthenticationModelV2 GetAuthenticationModelV2(AuthenticationRequestGetAuthenticationModel body) => Post<AuthenticationModelV2>("GetAuthenticationModelV2", body);
        public Task<AuthenticationModelV2> GetAuthenticationModelV2Async(AuthenticationRequestGetAuthenticationModel body, CancellationToken cancellationToken = default) => PostAsync<AuthenticationModelV2>("GetAuthenticationModelV2", body, cancellationToken);
        public string GetAuthenticationToken(AuthenticationRequestGetAuthenticationToken body) => Post<string>("GetAuthenticationToken", body);
        public Task<string> GetAuthenticationTokenAsync(AuthenticationRequestGetAuthenticationToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GetAuthenticationToken", body, cancellationToken);
        /// <summary>
        /// GetJWTFromAuthToken and its V2 send the same request type.
        /// </summary>
        public string GetJWTFromAuthToken(AuthenticationRequestGetJWTFromAuthToken body) => Post<string>("GetJWTFromAuthToken", body);
        public Task<string> GetJWTFromAuthTokenAsync(AuthenticationRequestGetJWTFromAuthToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GetJWTFromAuthToken", body, cancellationToken);
        public string GetJWTFromAuthTokenV2(AuthenticationRequestGetJWTFromAuthToken body) => Post<string>("GetJWTFromAuthTokenV2", body);
        public Task<string> GetJWTFromAuthTokenV2Async(AuthenticationRequestGetJWTFromAuthToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GetJWTFromAuthTokenV2", body, cancellationToken);
        /// <summary>
        /// GetJWTTokenV2 uses its own request type carrying only TransferToken, with no
        /// AppAuthToken.
        /// </summary>
        public string GetJWTToken(AuthenticationRequestGetJWTToken body) => Post<string>("GetJWTToken", body);
        public Task<string> GetJWTTokenAsync(AuthenticationRequestGetJWTToken body, CancellationToken cancellationToken = default) => PostAsync<string>("GetJWTToken", body, cancellationToken);
        public string GetJWTTokenV2(AuthenticationRequestGetJWTTokenV2 body) => Post<string>("GetJWTTokenV2", body);
        public Task<string> GetJWTTokenV2Async(AuthenticationRequestGetJWTTokenV2 body, CancellationToken cancellationToken = default) => PostAsync<string>("GetJWTTokenV2", body, cancellationToken);
        public string GetMandantTokenForDevice(AuthenticationRequestGetMandantTokenForDevice body) => Post<string>("GetMandantTokenForDevice", body);
        public Task<string> GetMandantTokenForDeviceAsync(AuthenticationRequestGetMandantTokenForDevice body, CancellationToken cancellationToken = default) => PostAsync<string>("GetMandantTokenForDevice", body, cancellationToken);
        /// <summary>
        /// AppType in the request is an int, so leaving it unset sends 0.
        /// </summary>
        public ICollection<ProviderInfoModel> GetProviders(AuthenticationRequestGetProviders body) => Post<ICollection<ProviderInfoModel>>("GetProviders", body);
        public Task<ICollection<ProviderInfoModel>> GetProvidersAsync(AuthenticationRequestGetProviders body, CancellationToken cancellationToken = default) => PostAsync<ICollection<ProviderInfoModel>>("GetProviders", body, cancellationToken);
        public string GetValidationCert() => Post<string>("GetValidationCert", null);
        public Task<string> GetValidationCertAsync(CancellationToken cancellationToken = default) => PostAsync<string>("GetValidationCert", null, cancellationToken);
        public bool IsAuthenticationTokenValid(AuthenticationRequestIsAuthenticationTokenValid body) => Post<bool>("IsAuthenticationTokenValid", body);
        public Task<bool> IsAuthenticationTokenValidAsync(AuthenticationRequestIsAuthenticationTokenValid body, CancellationToken cancellationToken = default) => PostAsync<bool>("IsAuthenticationTokenValid", body, cancellationToken);
        public bool IsIDPAvailable(AuthenticationRequestIsIDPAvailable body) => Post<bool>("IsIDPAvailable", body);
        public Task<bool> IsIDPAvailableAsync(AuthenticationRequestIsIDPAvailable body, CancellationToken cancellationToken = default) => PostAsync<bool>("IsIDPAvailable", body, cancellationToken);
        public bool ProcessEinladung(AuthenticationRequestProcessEinladung body) => Post<bool>("ProcessEinladung", body);
        public Task<bool> ProcessEinladungAsync(AuthenticationRequestProcessEinladung body, CancellationToken cancellationToken = default) => PostAsync<bool>("ProcessEinladung", body, cancellationToken);
        /// <summary>
        /// RefreshJWTTokenV2 sends the token under "Jwt" and no AppAuthToken, while this version
        /// sends it as "JWTToken" together with AppAuthToken.
        /// </summary>
        public string RefreshJWTToken(AuthenticationRequestRefreshJWTToken body) => Post<string>("RefreshJWTToken", body);
        public Task<string> RefreshJWTTokenAsync(AuthenticationRequestRefreshJWTToken body, CancellationToken cancellationToken = default) => PostAsync<string>("RefreshJWTToken", body, cancellationToken);
        public string RefreshJWTTokenV2(AuthenticationRequestRefreshJWTTokenV2 body) => Post<string>("RefreshJWTTokenV2", body);
        public Task<string> RefreshJWTTokenV2Async(AuthenticationRequestRefreshJWTTokenV2 body, CancellationToken cancellationToken = default) => PostAsync<string>("RefreshJWTTokenV2", body, cancellationToken);
        public string UpdateMATAuthentication(AuthenticationRequestUpdateMATAuthentication body) => Post<string>("UpdateMATAuthentication", body);
        public Task<string> UpdateMATAuthenticationAsync(AuthenticationRequestUpdateMATAuthentication body, CancellationToken cancellationToken = default) => PostAsync<string>("UpdateMATAuthentication", body, cancellationToken);
    }

    public partial class MandantApiClient : ApiClientBase
    {
        /// <summary>
        /// Calls go to {BaseUrl}/api/Mandant/{action}. The body of DeleteByTokenV2 has no AuthToken
        /// field, so the only token it sends is the header built from AuthenticationToken, when
        /// that is set.
        /// </summary>
        public MandantApiClient(HttpClient httpClient) : base(httpClient, "Mandant")
        {
        }

        /// <summary>
        /// Both versions expect a JSON array of strings; a JSON null answer gives a null
        /// collection.
        /// </summary>
        public ICollection<string> DeleteByToken(MandantRequestDeleteByToken body) => Post<ICollection<string>>("DeleteByToken", body);
        public Task<ICollection<string>> DeleteByTokenAsync(MandantRequestDeleteByToken body, CancellationToken cancellationToken = default) => PostAsync<ICollection<string>>("DeleteByToken", body, cancellationToken);
        public ICollection<string> DeleteByTokenV2(MandantRequestDeleteByTokenV2 body) => Post<ICollection<string>>("DeleteByTokenV2", body);
        public Task<ICollection<string>> DeleteByTokenV2Async(MandantRequestDeleteByTokenV2 body, CancellationToken cancellationToken = default) => PostAsync<ICollection<string>>("DeleteByTokenV2", body, cancellationToken);
    }

    public partial class AuthSessionApiClient : ApiClientBase
    {
        /// <summary>
        /// This client and the two below all have an action named DeleteAll. Only the controller
        /// segment tells them apart: api/AuthSession/DeleteAll, api/AuthenticateObject/DeleteAll,
        /// api/AuthenticateTransfer/DeleteAll.
        /// </summary>
        public AuthSessionApiClient(HttpClient httpClient) : base(httpClient, "AuthSession")
        {
        }

        /// <summary>
        /// KeepDays is an int, so a request created without setting it sends 0.
        /// </summary>
        public void DeleteAll(AuthSessionRequestDeleteAll body) => Post("DeleteAll", body);
        public Task DeleteAllAsync(AuthSessionRequestDeleteAll body, CancellationToken cancellationToken = default) => PostAsync("DeleteAll", body, cancellationToken);
    }

    public partial class AuthenticateObjectApiClient : ApiClientBase
    {
        /// <summary>
        /// Same action name as the other DeleteAll clients; the "AuthenticateObject" segment alone
        /// selects the target.
        /// </summary>
        public AuthenticateObjectApiClient(HttpClient httpClient) : base(httpClient, "AuthenticateObject")
        {
        }

        public void DeleteAll(AuthenticateObjectRequestDeleteAll body) => Post("DeleteAll", body);
        public Task DeleteAllAsync(AuthenticateObjectRequestDeleteAll body, CancellationToken cancellationToken = default) => PostAsync("DeleteAll", body, cancellationToken);
    }

    public partial class AuthenticateTransferApiClient : ApiClientBase
    {
        /// <summary>
        /// Same action name as the other DeleteAll clients; the "AuthenticateTransfer" segment
        /// alone selects the target.
        /// </summary>
        public AuthenticateTransferApiClient(HttpClient httpClient) : base(httpClient, "AuthenticateTransfer")
        {
        }

        public void DeleteAll(AuthenticateTransferRequestDeleteAll body) => Post("DeleteAll", body);
        public Task DeleteAllAsync(AuthenticateTransferRequestDeleteAll body, CancellationToken cancellationToken = default) => PostAsync("DeleteAll", body, cancellationToken);
    }
}
