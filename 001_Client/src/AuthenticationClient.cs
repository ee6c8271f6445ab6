using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Authentication.Client.Interfaces;
using Authentication.Service.NSwag;
using RENBETIX.Extensions.ClientCore.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Authentication.Client
{
    /// <summary>
    /// Wraps the generated AuthenticationApiClient. Each public method checks its arguments, builds
    /// the matching request object and forwards it, returning the service result unchanged. The
    /// string checks use IsNullOrWhiteSpace, so null, empty and whitespace-only values all throw
    /// ArgumentNullException before any request is sent. ActivatorUtilitiesConstructor makes
    /// dependency injection choose the HttpClient and IServiceProvider constructor over the
    /// obsolete one.
    /// </summary>
    public class AuthenticationClient 
    {
        /// <summary>
        /// Assigned once in a constructor and never replaced, so every call goes to the base URL
        /// fixed there.
        /// </summary>
        private readonly AuthenticationApiClient _Client;

        /// <summary>
        /// Optional reference to the assembly of this application's main executable. 
        /// When specified, this value is used to determine the application name.
        /// Otherwise, <see cref="Assembly.GetEntryAssembly"/> is used.
        /// </summary>
        public static Assembly EntryAssembly { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationClient"/> class.
        /// </summary>
        /// <param name="httpClient">The HTTP client.</param>
        /// <param name="serviceProvider">Dependency Injection für modifikation be Client</param>
        /// <exception cref="System.ArgumentNullException">httpClient or serviceProvider</exception>
        [ActivatorUtilitiesConstructor]
        public AuthenticationClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            // Both arguments are checked before the customization runs, so a null never reaches
            // CustomizeHttpClient.
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            // Customize httpClient, e.g. add HeaderTokens
            serviceProvider.CustomizeHttpClient<AuthenticationClient, IAuthenticationHttpClientBuilder>(httpClient);

            // The customization above has already run by this point. BaseUrl is therefore read
            // from httpClient after any change the customization made, including a change to
            // BaseAddress. BaseAddress must be set by then, because a null BaseAddress throws
            // NullReferenceException here. BaseUrl is read once as a string, so a later change to
            // httpClient.BaseAddress does not move this client to another address.
            _Client = new AuthenticationApiClient(httpClient) { BaseUrl = httpClient.BaseAddress.ToString() };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationClient"/> class.
        /// </summary>
        /// <param name="connectionAuthenticationService">The authentication service uri.</param>
        /// <param name="httpClient">The HTTP client.</param>
        /// <exception cref="System.ArgumentNullException">connectionAuthenticationService</exception>
        [Obsolete("Use constructor with httpClient instead")]
        public AuthenticationClient(Uri connectionAuthenticationService, HttpClient httpClient)
        {
            if (connectionAuthenticationService == null) throw new ArgumentNullException(nameof(connectionAuthenticationService));
            
            // The base URL comes from connectionAuthenticationService, not from
            // httpClient.BaseAddress. httpClient is passed on without a null check and without the
            // registered customization being applied.
            _Client = new AuthenticationApiClient(httpClient) { BaseUrl = connectionAuthenticationService.ToString() };
        }


        /// <summary>
        /// Unlike AuthenticateApplicationV2, this request carries no ApplicationInfo.
        /// </summary>
        [Obsolete("verwendet authToken. Use AuthenticateApplicationV2 instead")]
        public string AuthenticateApplication(string appKey, string appName)
        {
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));
            if (string.IsNullOrWhiteSpace(appName)) throw new ArgumentNullException(nameof(appName));

            var request = new AuthenticationRequestAuthenticateApplication
            {
                AppKey = appKey,
                AppName = appName,
            };
            return _Client.AuthenticateApplication(request);
        }

        /// <summary>Creates an application authentication token.</summary>
        /// <returns></returns>
        [Obsolete]
        public Task<string> AuthenticateApplicationAsync(string appKey, string appName)
        {
            // This method is not async, so a failed check throws directly to the caller instead of
            // returning a faulted task. The same holds for the other Task-returning methods that
            // check their arguments.
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));
            if (string.IsNullOrWhiteSpace(appName)) throw new ArgumentNullException(nameof(appName));

            var request = new AuthenticationRequestAuthenticateApplication
            {
                AppKey = appKey,
                AppName = appName,
            };
            return _Client.AuthenticateApplicationAsync(request);
        }

        /// <summary>Creates an application authentication token.</summary>
        /// <returns></returns>
        public string AuthenticateApplicationV2(string appKey, string appName)
        {
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));
            if (string.IsNullOrWhiteSpace(appName)) throw new ArgumentNullException(nameof(appName));

            var request = new AuthenticationRequestAuthenticateApplication
            {
                AppKey = appKey,
                AppName = appName,
                ApplicationInfo = GetApplicationInfoModel()
            };
            return _Client.AuthenticateApplicationV2(request);
        }

        public string AuthenticateUser(string authToken, string authProviderTokenID, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authProviderTokenID)) throw new ArgumentNullException(nameof(authProviderTokenID));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAuthenticateUser
            {
                AuthToken = authToken,
                AuthProviderTokenID = authProviderTokenID,
                MandantToken = mandantToken,
                ApplicationInfo = GetApplicationInfoModel()
            };

            // Unlike AssignAnmeldung and AssignMandantToken, this request also carries the
            // application info.
            return _Client.AuthenticateUser(request);
        }

        public void AssignAnmeldung(string authToken, string authProviderTokenID, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authProviderTokenID)) throw new ArgumentNullException(nameof(authProviderTokenID));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAssignAnmeldung
            {
                AuthToken = authToken,
                AuthProviderTokenID = authProviderTokenID,
                MandantToken = mandantToken
            };

            _Client.AssignAnmeldung(request);
        }

        public void AssignMandantToken(string authToken, string authProviderTokenID, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authProviderTokenID)) throw new ArgumentNullException(nameof(authProviderTokenID));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAssignMandantToken
            {
                AuthToken = authToken,
                AuthProviderTokenID = authProviderTokenID,
                MandantToken = mandantToken
            };

            _Client.AssignMandantToken(request);
        }

        public string AssignMandantTokenForAuthToken(string authToken, string authenticationTokenForModel, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authenticationTokenForModel)) throw new ArgumentNullException(nameof(authenticationTokenForModel));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAssignMandantTokenForAuthToken
            {
                AuthToken = authToken,
                AuthTokenForModel = authenticationTokenForModel,
                MandantToken = mandantToken
            };

            return _Client.AssignMandantTokenForAuthToken(request);
        }

        public string[] GetAllMandantTokens(string authToken, string authProviderTokenID)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authProviderTokenID)) throw new ArgumentNullException(nameof(authProviderTokenID));

            var request = new AuthenticationRequestGetAllMandantTokens
            {
                AuthToken = authToken,
                AuthProviderTokenID = authProviderTokenID
            };

            return _Client.GetAllMandantTokens(request).ToArray();
        }

        public string[] GetAllMandantTokenForAuthToken(string authToken, string authTokenForModel)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForModel)) throw new ArgumentNullException(nameof(authTokenForModel));

            var request = new AuthenticationRequestGetAllMandantTokenForAuthToken
            {
                AuthToken = authToken,
                AuthTokenForModel = authTokenForModel
            };

            return _Client.GetAllMandantTokenForAuthToken(request).ToArray();
        }

        /// <summary>
        /// Authenticates the user for specified authentication service provider. See <seealso cref="AuthenticationType"/>
        /// </summary>
        /// <param name="authToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="authenticationType">Type of the authentication service provider.</param>
        /// <param name="providerType">The authentication service provider type.</param>
        /// <param name="providerToken">The authentication service provider token.</param>
        /// <param name="userKey">The user key.</param>
        /// <param name="userLastName">The authentication user last name.</param>
        /// <param name="userFirstName">The authentication user first name.</param>
        /// <param name="userEMail">The authentication user e-mail.</param>
        /// <param name="userPwd">The user password, only for type UserPassword.</param>
        /// <param name="usesIntegratedWindowsAuth">Indicates if the current user uses integrated windows authentication.</param>
        public string AuthenticateProvider(string authToken,
            AuthenticationType authenticationType, string providerType, string providerToken, string userKey,
            string userLastName = null, string userFirstName = null, string userEMail = null, string userPwd = "", bool usesIntegratedWindowsAuth = false)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            // providerToken may be blank only for AuthenticationType.Windows, and every other type
            // requires it. providerType is never checked and is sent as given.
            if (authenticationType != AuthenticationType.Windows && string.IsNullOrWhiteSpace(providerToken)) throw new ArgumentNullException(nameof(providerToken));

            if (string.IsNullOrWhiteSpace(userKey)) throw new ArgumentNullException(nameof(userKey));

            // The method name has no V2 suffix, but it builds the V2 request and calls the V2
            // endpoint.
            var request = new AuthenticationRequestAuthenticateProviderV2
            {
                AuthToken = authToken,
                ProviderType = providerType,
                ProviderToken = providerToken,
                AuthenticationType = (int)authenticationType,
                UserKey = userKey,
                UserPwd = userPwd,
                UserLastName = userLastName,
                UserFirstName = userFirstName,
                UserEMail = userEMail,
                UsesIntegratedWindowsAuth = usesIntegratedWindowsAuth
            };
            return _Client.AuthenticateProviderV2(request);
        }

        /// <summary>Authenticate mandant and hardware device</summary>
        /// <param name="hwDeviceKey">The hw device key.</param>
        /// <param name="mandantToken">The mandant associated with the hw device.</param>
        [Obsolete("verwendet authToken. Use AuthenticateMATV2 instead")]
        public string AuthenticateDevice(string hwDeviceKey, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(hwDeviceKey)) throw new ArgumentNullException(nameof(hwDeviceKey));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            // Only the device key and the mandant token are sent, with no auth token.
            var request = new AuthenticationRequestAuthenticateDevice
            {
                HardwareDeviceKey = hwDeviceKey,
                MandantToken = mandantToken,
            };
            return _Client.AuthenticateDevice(request);
        }

        [Obsolete("verwendet authToken")]
        public bool IsAuthenticationTokenValid(string authToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            var request = new AuthenticationRequestIsAuthenticationTokenValid
            {
                AuthToken = authToken
            };
            return _Client.IsAuthenticationTokenValid(request);
        }

        public AuthenticationModelV2 GetAuthenticationModel(string authToken, string authTokenForModel)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForModel)) throw new ArgumentNullException(nameof(authTokenForModel));

            var request = new AuthenticationRequestGetAuthenticationModel
            {
                AuthToken = authToken,
                AuthTokenForModel = authTokenForModel,
            };
            // Calls the V2 endpoint and returns AuthenticationModelV2, although the method name
            // has no suffix.
            return _Client.GetAuthenticationModelV2(request);
        }

        public AuthenticationModelV2 GetAuthenticationModelById(string authToken, string authProviderTokenID)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authProviderTokenID)) throw new ArgumentNullException(nameof(authProviderTokenID));

            var request = new AuthenticationRequestGetAuthenticationModelById
            {
                AuthToken = authToken,
                AuthProviderTokenID = authProviderTokenID,
            };
            // Calls the V2 endpoint and returns AuthenticationModelV2, although the method name
            // has no suffix.
            return _Client.GetAuthenticationModelByIdV2(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        [Obsolete("verwendet authToken. Use GenerateTransferTokenV2")]
        public string GenerateTransferToken(string authToken, string authTokenForTransfer)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));

            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer
            };
            // This method shares its request type with GenerateTransferTokenV2, and the two differ
            // only in the endpoint called.
            return _Client.GenerateTransferToken(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        public string GenerateTransferTokenV2(string authToken, string authTokenForTransfer)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));

            // State is left unset here. Only the Oidc variants fill it.
            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer
            };
            return _Client.GenerateTransferTokenV2(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        [Obsolete("verwendet authToken. Use GenerateTransferTokenV2Async")]
        public Task<string> GenerateTransferTokenAsync(string authToken, string authTokenForTransfer)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));

            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer
            };
            return _Client.GenerateTransferTokenAsync(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        public Task<string> GenerateTransferTokenV2Async(string authToken, string authTokenForTransfer)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));

            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer
            };
            return _Client.GenerateTransferTokenV2Async(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        public string GenerateTransferTokenVOidc(string authToken, string authTokenForTransfer, string state)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));
            // The Oidc variants also require state, which the other transfer-token methods never
            // send.
            if (string.IsNullOrWhiteSpace(state)) throw new ArgumentNullException(nameof(state));

            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer,
                State = state
            };
            return _Client.GenerateTransferTokenVOidc(request);
        }

        /// <summary>Creates a transfer token. The token is used to pass authentication data from the anonymous website to the authenticated website.</summary>
        /// <returns></returns>
        public Task<string> GenerateTransferTokenVOidcAsync(string authToken, string authTokenForTransfer, string state)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authTokenForTransfer)) throw new ArgumentNullException(nameof(authTokenForTransfer));
            if (string.IsNullOrWhiteSpace(state)) throw new ArgumentNullException(nameof(state));

            var request = new AuthenticationRequestGenerateTransferToken
            {
                AuthToken = authToken,
                AuthTokenForTransfer = authTokenForTransfer,
                State = state
            };
            return _Client.GenerateTransferTokenVOidcAsync(request);
        }

        /// <summary>
        /// Gets the new authentication token.
        /// </summary>
        /// <param name="authToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="transferToken">The transfer token which is received as URL parameter from authentication service after successful authentication.</param>
        /// <returns>The newly created authentication token.</returns>
        [Obsolete]
        public string GetAuthenticationToken(string authToken, string transferToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            var request = new AuthenticationRequestGetAuthenticationToken
            {
                AuthToken = authToken,
                TransferToken = transferToken
            };
            return _Client.GetAuthenticationToken(request);
        }

        /// <summary>
        /// Gets the new authentication token.
        /// </summary>
        /// <param name="authToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="transferToken">The transfer token which is received as URL parameter from authentication service after successful authentication.</param>
        /// <returns>The newly created authentication token.</returns>
        [Obsolete]
        public Task<string> GetAuthenticationTokenAsync(string authToken, string transferToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            var request = new AuthenticationRequestGetAuthenticationToken
            {
                AuthToken = authToken,
                TransferToken = transferToken
            };
            return _Client.GetAuthenticationTokenAsync(request);
        }

        /// <summary>Gets the authentication logon URL.</summary>
        /// <param name="authToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <returns>The URL of authentication service which can be used for client side authentication.</returns>
        [Obsolete]
        public string GetAuthenticationLogonUrl(string authToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            var request = new AuthenticationRequestGetAuthenticationLogonUrl
            {
                AuthToken = authToken,
            };

            return _Client.GetAuthenticationLogonUrl(request);
        }

        /// <summary>Gets the authentication logon URL.</summary>
        /// <returns>The URL of authentication service which can be used for client side authentication.</returns>
        public string GetAuthenticationLogonUrlV2()
        {
            // Takes no token. Unlike the obsolete variant, the request carries nothing.
            return _Client.GetAuthenticationLogonUrlV2();
        }

        /// <summary>
        /// Deletes the specified user from database.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="deletedAuthToken">The authentication token of the requested user to be deleted.</param>
        public void DeleteUser(string authToken, string deletedAuthToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(deletedAuthToken)) throw new ArgumentNullException(nameof(deletedAuthToken));

            var request = new AuthenticationRequestDeleteUser
            {
                AuthToken = authToken,
                DeleteAuthToken = deletedAuthToken
            };
            _Client.DeleteUser(request);
        }

        /// <summary>Delete inconsistent authentication data.</summary>
        public void DeleteInconsistentAuthenticationData(string authToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            var request = new AuthenticationRequestDeleteInconsistentAuthenticationData
            {
                AuthToken = authToken
            };
            _Client.DeleteInconsistentAuthenticationData(request);
        }

        /// <summary>
        /// Deletes the specified authentication from database.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="deletedAuthToken">The authentication token of the requested user to be deleted.</param>
        public void DeleteAuthentication(string authToken, string deletedAuthToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(deletedAuthToken)) throw new ArgumentNullException(nameof(deletedAuthToken));

            var request = new AuthenticationRequestDeleteAuthentication
            {
                AuthToken = authToken,
                DeleteAuthToken = deletedAuthToken
            };
            _Client.DeleteAuthentication(request);
        }

        /// <summary>
        /// Enables the specified application.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="appKey">The application key.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool EnableApplication(string authToken, string appKey)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));

            var request = new AuthenticationRequestEnableApplication
            {
                AuthToken = authToken,
                AppKey = appKey,
            };
            return _Client.EnableApplication(request);
        }

        /// <summary>
        /// Disables the specified application.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="appKey">The application key.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool DisableApplication(string authToken, string appKey)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));

            var request = new AuthenticationRequestDisableApplication
            {
                AuthToken = authToken,
                AppKey = appKey,
            };
            return _Client.DisableApplication(request);
        }

        /// <summary>
        /// Adds the new application authentication. Only persistent if the authentication service is configured to manage relations. If not then the created application authentication token is empty and the created relation exists only until service restart.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="appKey">The application key.</param>
        /// <param name="appName">The application name.</param>
        /// <returns>The authentication token which was generated for the new application.</returns>
        public string AddApplicationAuthentication(string authToken, string appKey, string appName)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(appKey)) throw new ArgumentNullException(nameof(appKey));
            if (string.IsNullOrWhiteSpace(appName)) throw new ArgumentNullException(nameof(appName));

            var request = new AuthenticationRequestAddApplicationAuthentication
            {
                AuthToken = authToken,
                AppKey = appKey,
                AppName = appName
            };
            // The returned string is passed on unchecked, so an empty token reaches the caller as
            // is.
            return _Client.AddApplicationAuthentication(request);
        }

        /// <summary>
        /// Adds the MAT authentication.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret for MAT authentication.</param>
        /// <param name="mandantToken">The mandant token which is from secret access token..</param>
        /// <returns>The new created authentication token for MAT.</returns>
        public string AddMATAuthentication(string authToken, string mandantAccessTokenSecret, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAddMATAuthentication
            {
                AuthToken = authToken,
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
            };
            return _Client.AddMATAuthentication(request);
        }

        /// <summary>
        /// Enables the specified MAT.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="matAuthToken">The MAT authentication token.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool EnableMAT(string authToken, string matAuthToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(matAuthToken)) throw new ArgumentNullException(nameof(matAuthToken));

            var request = new AuthenticationRequestEnableMAT
            {
                AuthToken = authToken,
                MATAuthToken = matAuthToken
            };
            return _Client.EnableMAT(request);
        }

        /// <summary>
        /// Disables the specified MAT.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="matAuthToken">The MAT authentication token.</param>
        public bool DisableMAT(string authToken, string matAuthToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(matAuthToken)) throw new ArgumentNullException(nameof(matAuthToken));

            var request = new AuthenticationRequestDisableMAT
            {
                AuthToken = authToken,
                MATAuthToken = matAuthToken
            };
            return _Client.DisableMAT(request);
        }

        /// <summary>
        /// Enables the authentication for specified user.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="authUserToken">The user authentication token.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool EnableAuthUser(string authToken, string authUserToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authUserToken)) throw new ArgumentNullException(nameof(authUserToken));

            var request = new AuthenticationRequestEnableAuthUser
            {
                AuthToken = authToken,
                AuthUserToken = authUserToken,
            };
            return _Client.EnableAuthUser(request);
        }

        /// <summary>
        /// Disables the authentication for specified user.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/> or was used previously during <see cref="AuthenticateProvider"/> call.</param>
        /// <param name="authUserToken">The user authentication token.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool DisableAuthUser(string authToken, string authUserToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authUserToken)) throw new ArgumentNullException(nameof(authUserToken));

            var request = new AuthenticationRequestDisableAuthUser
            {
                AuthToken = authToken,
                AuthUserToken = authUserToken,
            };
            return _Client.DisableAuthUser(request);
        }

        /// <summary>
        /// Gets the enabled providers.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="appType">The type of application which requests the enabled providers.</param>
        /// <returns>Collection of enabled providers.</returns>
        public ProviderInfoModel[] GetProviders(string appAuthToken, AuthenticationAppType appType)
        {
            if (string.IsNullOrWhiteSpace(appAuthToken)) throw new ArgumentNullException(nameof(appAuthToken));

            var request = new AuthenticationRequestGetProviders
            {
                AppAuthToken = appAuthToken,
                AppType = (int)appType
            };
            // The generated collection is handed back as an array.
            return _Client.GetProviders(request).ToArray();
        }

        /// <summary>
        /// Gets the mandant token for assigned device.
        /// </summary>
        /// <param name="hwDeviceKey">The device key.</param>
        /// <returns>The mandant token</returns>
        public string GetMandantTokenForDevice(string hwDeviceKey)
        {
            if (string.IsNullOrWhiteSpace(hwDeviceKey)) throw new ArgumentNullException(nameof(hwDeviceKey));

            var request = new AuthenticationRequestGetMandantTokenForDevice
            {
                HardwareDeviceKey = hwDeviceKey,
            };
            // Only the device key is sent, with no auth token.
            return _Client.GetMandantTokenForDevice(request);
        }

        /// <summary>
        /// Updated the MAT authentication.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="authObjAuthToken">The authenticated object token.</param>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret for MAT authentication</param>
        /// <returns>The updated authentication</returns>
        public string UpdateMATAuthentication(string authToken, string authObjAuthToken, string mandantAccessTokenSecret)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(authObjAuthToken)) throw new ArgumentNullException(nameof(authObjAuthToken));
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));

            var request = new AuthenticationRequestUpdateMATAuthentication
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                AuthToken = authToken,
                AuthObjAuthToken = authObjAuthToken
            };
            return _Client.UpdateMATAuthentication(request);
        }

        /// <summary>
        /// Authenticates the mandant at hardware device with specified mandant authentication token
        /// </summary>
        /// <param name="mandantAccessTokenSecret">The mandant acess token secret.</param>
        /// <param name="mandantToken">The mandant.</param>
        [Obsolete("Use AuthenticateMATV2 instead")]
        public string AuthenticateMAT(string mandantAccessTokenSecret, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            // Unlike the V2 and V3 variants, this request carries no ApplicationInfo.
            var request = new AuthenticationRequestAuthenticateMAT
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
            };
            return _Client.AuthenticateMAT(request);
        }

        /// <summary>
        /// Verifies if this tenant has more than one identity provider and returns true for this case, otherwise false
        /// </summary>
        /// <param name="authToken">The authentication token.</param>
        public bool IsIDPAvailable(string authToken)
        {
            // authToken is not checked here. Null or blank values are sent as given.
            var request = new AuthenticationRequestIsIDPAvailable
            {
                AuthToken = authToken,
            };
            return _Client.IsIDPAvailable(request);
        }

        /// <summary>
        /// Check if specified MAT authentication exists.
        /// </summary>
        /// <param name="authToken">The administrator authentication token which is created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret for MAT authentication</param>
        /// <returns>True if exists otherwise false</returns>
        public bool ExistsMATAuthentication(string authToken, string mandantAccessTokenSecret)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));

            var request = new AuthenticationRequestExistsMATAuthentication
            {
                AuthToken = authToken,
                MandantAccessTokenSecret = mandantAccessTokenSecret
            };
            return _Client.ExistsMATAuthentication(request);
        }

        /// <summary>
        /// Creates jwt token.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="transferToken">The transfer token which is received as URL parameter from authentication service after successful authentication.</param>
        /// <returns>The JWT token which can be used for web api authentication.</returns>
        [Obsolete]
        public string GetJWTToken(string appAuthToken, string transferToken)
        {
            // Only transferToken is required here. appAuthToken is sent as given, even when it is
            // null or blank.
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            var request = new AuthenticationRequestGetJWTToken
            {
                AppAuthToken = appAuthToken,
                TransferToken = transferToken,
            };
            return _Client.GetJWTToken(request);
        }

        /// <summary>
        /// Creates jwt token.
        /// </summary>
        /// <param name="transferToken">The transfer token which is received as URL parameter from authentication service after successful authentication.</param>
        /// <returns>The JWT token which can be used for web api authentication.</returns>
        public string GetJWTTokenV2(string transferToken)
        {
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            // The V2 request carries only the transfer token and no application token.
            var request = new AuthenticationRequestGetJWTTokenV2
            {
                TransferToken = transferToken,
            };
            return _Client.GetJWTTokenV2(request);
        }

        /// <summary>
        /// Creates jwt token.
        /// </summary>
        /// <param name="transferToken">The transfer token which is received as URL parameter from authentication service after successful authentication.</param>
        /// <returns>The JWT token which can be used for web api authentication.</returns>
        public Task<string> GetJWTTokenV2Async(string transferToken)
        {
            if (string.IsNullOrWhiteSpace(transferToken)) throw new ArgumentNullException(nameof(transferToken));

            var request = new AuthenticationRequestGetJWTTokenV2
            {
                TransferToken = transferToken,
            };
            return _Client.GetJWTTokenV2Async(request);
        }

        /// <summary>
        /// Refreshes the jwt token.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="jwtToken">The JWT token which was created by <see cref="GetJWTToken"/>.</param>
        /// <returns>The new created JWT token</returns>
        [Obsolete]
        public string RefreshJWTToken(string appAuthToken, string jwtToken)
        {
            // Only jwtToken is required here. appAuthToken is sent as given, even when it is null
            // or blank.
            if (string.IsNullOrWhiteSpace(jwtToken)) throw new ArgumentNullException(nameof(jwtToken));

            var request = new AuthenticationRequestRefreshJWTToken
            {
                AppAuthToken = appAuthToken,
                JWTToken = jwtToken,
            };
            return _Client.RefreshJWTToken(request);
        }

        /// <summary>
        /// Refreshes the jwt token.
        /// </summary>
        /// <param name="jwt">The existing token which will be replaced and invalidated.</param>
        /// <returns>The new created JWT token</returns>
        public string RefreshJWTTokenV2(string jwt)
        {
            // The token passed in is the one being replaced, so callers should keep using the
            // returned token from then on.
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            var request = new AuthenticationRequestRefreshJWTTokenV2
            {
                Jwt = jwt,
            };
            return _Client.RefreshJWTTokenV2(request);
        }

        /// <summary>
        /// Refreshes the jwt token.
        /// </summary>
        /// <param name="jwt">The existing token which will be replaced and invalidated.</param>
        /// <returns>The new created JWT token</returns>
        public Task<string> RefreshJWTTokenV2Async(string jwt)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            var request = new AuthenticationRequestRefreshJWTTokenV2
            {
                Jwt = jwt,
            };
            return _Client.RefreshJWTTokenV2Async(request);
        }

        /// <summary>
        /// Gets jwt token from authentication token.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="authToken">The authentication token which was created by <see cref="AuthenticateUser"/> or <see cref="AuthenticateMAT"/>.</param>
        /// <returns>The JWT token.</returns>
        [Obsolete]
        public string GetJWTFromAuthToken(string appAuthToken, string authToken)
        {
            if (string.IsNullOrWhiteSpace(appAuthToken)) throw new ArgumentNullException(nameof(appAuthToken));
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            var request = new AuthenticationRequestGetJWTFromAuthToken
            {
                AppAuthToken = appAuthToken,
                AuthToken = authToken
            };
            return _Client.GetJWTFromAuthToken(request);
        }

        /// <summary>
        /// Gets jwt token from authentication token.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="authToken">The authentication token which was created by <see cref="AuthenticateUser"/> or <see cref="AuthenticateMAT"/>.</param>
        /// <returns>The JWT token.</returns>
        [Obsolete]
        public string GetJWTFromAuthTokenV2(string appAuthToken, string authToken)
        {
            if (string.IsNullOrWhiteSpace(appAuthToken)) throw new ArgumentNullException(nameof(appAuthToken));
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            // Uses the same request type as GetJWTFromAuthToken. Only the endpoint differs.
            var request = new AuthenticationRequestGetJWTFromAuthToken
            {
                AppAuthToken = appAuthToken,
                AuthToken = authToken
            };
            return _Client.GetJWTFromAuthTokenV2(request);
        }

        /// <summary>
        /// Gets jwt token from authentication token.
        /// </summary>
        /// <param name="appAuthToken">The application authentication token which was created by <see cref="AuthenticateApplication"/>.</param>
        /// <param name="authToken">The authentication token which was created by <see cref="AuthenticateUser"/> or <see cref="AuthenticateMAT"/>.</param>
        /// <returns>The JWT token.</returns>
        [Obsolete]
        public Task<string> GetJWTFromAuthTokenV2Async(string appAuthToken, string authToken)
        {
            if (string.IsNullOrWhiteSpace(appAuthToken)) throw new ArgumentNullException(nameof(appAuthToken));
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));

            var request = new AuthenticationRequestGetJWTFromAuthToken
            {
                AppAuthToken = appAuthToken,
                AuthToken = authToken
            };
            return _Client.GetJWTFromAuthTokenV2Async(request);
        }

        /// <summary>
        /// Authenticates the mandant at hardware device with specified mandant authentication token.
        /// </summary>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret.</param>
        /// <param name="mandantToken">The mandant.</param>
        [Obsolete("Use AuthenticateMATV3")]
        public string AuthenticateMATV2(string mandantAccessTokenSecret, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAuthenticateMAT
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
                ApplicationInfo = GetApplicationInfoModel()
            };
            return _Client.AuthenticateMATV2(request);
        }

        /// <summary>
        /// Authenticates the mandant at hardware device with specified mandant authentication token.
        /// </summary>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret.</param>
        /// <param name="mandantToken">The mandant.</param>
        [Obsolete("Use AuthenticateMATV3Async")]
        public Task<string> AuthenticateMATV2Async(string mandantAccessTokenSecret, string mandantToken)
        {
            // This method has no argument checks, unlike AuthenticateMATV2. Null or blank values
            // go to the service as given.
            var request = new AuthenticationRequestAuthenticateMAT
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
                ApplicationInfo = GetApplicationInfoModel()
            };
            return _Client.AuthenticateMATV2Async(request);
        }

        /// <summary>
        /// Authenticates the mandant at hardware device with specified mandant authentication token.
        /// </summary>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret.</param>
        /// <param name="mandantToken">The mandant.</param>
        public AuthenticationResponseAuthenticateMAT AuthenticateMATV3(string mandantAccessTokenSecret, string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantAccessTokenSecret)) throw new ArgumentNullException(nameof(mandantAccessTokenSecret));
            if (string.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));

            var request = new AuthenticationRequestAuthenticateMAT
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
                ApplicationInfo = GetApplicationInfoModel()
            };
            // Returns the whole response object, whereas AuthenticateMATV2 returns a plain string.
            return _Client.AuthenticateMATV3(request);
        }

        /// <summary>
        /// Authenticates the mandant at hardware device with specified mandant authentication token.
        /// </summary>
        /// <param name="mandantAccessTokenSecret">The mandant access token secret.</param>
        /// <param name="mandantToken">The mandant.</param>
        public Task<AuthenticationResponseAuthenticateMAT> AuthenticateMATV3Async(string mandantAccessTokenSecret, string mandantToken)
        {
            // This method has no argument checks, unlike AuthenticateMATV3. Null or blank values
            // go to the service as given.
            var request = new AuthenticationRequestAuthenticateMAT
            {
                MandantAccessTokenSecret = mandantAccessTokenSecret,
                MandantToken = mandantToken,
                ApplicationInfo = GetApplicationInfoModel()
            };
            return _Client.AuthenticateMATV3Async(request);
        }

        /// <summary>
        /// Add user from invitation token
        /// </summary>
        /// <param name="authToken">The authentication token.</param>
        /// <param name="refIdAuthProvider">requested idp</param>
        /// <param name="einladungToken">invitation token</param>
        public bool ProcessEinladung(string authToken, string refIdAuthProvider, string einladungToken)
        {
            if (string.IsNullOrWhiteSpace(authToken)) throw new ArgumentNullException(nameof(authToken));
            // refIdAuthProvider is checked like the tokens, so a blank provider reference is
            // rejected before the request is built.
            if (string.IsNullOrWhiteSpace(refIdAuthProvider)) throw new ArgumentNullException(nameof(refIdAuthProvider));
            if (string.IsNullOrWhiteSpace(einladungToken)) throw new ArgumentNullException(nameof(einladungToken));

            var request = new AuthenticationRequestProcessEinladung
            {
                AuthToken = authToken,
                EinladungToken = einladungToken,
                RefIdAuthProvider = refIdAuthProvider
            };
            return _Client.ProcessEinladung(request);
        }

        /// <summary>
        /// Sends no arguments and no token.
        /// </summary>
        public string GetValidationCert()
        {
            return _Client.GetValidationCert();
        }

        /// <summary>
        /// Sends no arguments and no token. The integer comes straight from the service.
        /// </summary>
        public int GetAuthCookieValidity()
        {
            return _Client.GetAuthCookieValidity();
        }

        /// <summary>
        /// Add existing user with IdP connection to a new tenant
        /// </summary>
        /// <param name="authToken">The authentication token.</param>
        /// <param name="providerToken">idp user token</param>
        /// <param name="email">idp user email</param>
        /// <param name="mandantToken">tenant token</param>
        public string AddIDPUser(string authToken, string providerToken, string email, string mandantToken)
        {
            // None of the four values is checked, and all are sent as given.
            var request = new AuthenticationRequestAddIDPUser
            {
                AuthToken = authToken,
                ProviderToken = providerToken,
                Email = email,
                MandantToken = mandantToken
            };
    
            return _Client.AddIDPUser(request);
        }

        public string AddWindowsUser(string authToken, string userName, string mandantToken)
        {
            // None of the three values is checked, and all are sent as given.
            var request = new AuthenticationRequestAddWindowsUser
            {
                AuthToken = authToken,
                Username = userName,
                MandantToken = mandantToken
            };

            var result = _Client.AddWindowsUser(request);

            return result;
        }

        /// <summary>
        /// Builds the application info sent by AuthenticateApplicationV2, AuthenticateUser and the
        /// AuthenticateMATV2 and AuthenticateMATV3 calls. It returns null when no entry assembly is
        /// known, and those requests then carry no ApplicationInfo.
        /// </summary>
        private ApplicationInfoModel GetApplicationInfoModel()
        {
            // The static EntryAssembly takes precedence over Assembly.GetEntryAssembly. It is read
            // on every call, so setting it affects every instance from the next request on.
            // GetEntryAssembly can return null, for example when the process was started from
            // unmanaged code. In that case no application info is built.
            var entryAssembly = EntryAssembly ?? Assembly.GetEntryAssembly();
            if (entryAssembly == null)
                return null;

            var entryAssemblyName = entryAssembly.GetName();
            return new ApplicationInfoModel
            {
                ApplicationName = entryAssemblyName.Name,
                ApplicationVersion = entryAssemblyName.Version.ToString(),
            };
        }
    }
}
