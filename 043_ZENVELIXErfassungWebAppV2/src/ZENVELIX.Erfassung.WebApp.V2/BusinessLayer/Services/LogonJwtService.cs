using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.Authentication.Extensions;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Enums;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    public class LogonJwtService : ILogonService
    {
        #region Constructor

        public LogonJwtService(ILogger<LogonJwtService> logger, IAuthenticationClientService authenticationClientService, IIdentityManagementClientService identityManagementClientService,
            IHttpClientFactory httpClientFactory, IServiceProvider serviceProvider)
        {
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            _ServiceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _AuthenticationClientService = authenticationClientService ?? throw new ArgumentNullException(nameof(authenticationClientService));
            _IdentityManagementClientService = identityManagementClientService ?? throw new ArgumentNullException(nameof(identityManagementClientService));
        }

        #endregion Constructor

        #region Public methods

        public int AuthCookieValidity => _AuthenticationClientService.GetAuthCookieValidity();

        public string GetLogonUrl()
        {
            return (_AuthenticationClientService.GetAuthenticationLogonUrl());
        }

        public AuthUserModel GetAuthUser(string transfertoken)
        {
            if (string.IsNullOrWhiteSpace(transfertoken)) throw new ArgumentNullException(nameof(transfertoken));

            string jwt;
            try
            {
                jwt = _AuthenticationClientService.GetJWTToken(transfertoken);
            }
            catch (Authentication.Service.NSwag.ApiException e) when (e.StatusCode == 401)
            {
                _Logger.LogWarning("Transfertoken not accepted by authentication service");
                return (null);
            }

            JWTValidationResult validationResult = _AuthenticationClientService.ValidateJWT(jwt);
            if (validationResult.ValidationResult != JWTValidationResultEnum.Valid)
            {
                _Logger.LogError("JWT for transfertoken not valid: " + validationResult.ValidationResult);
                return (null);
            }

            return (CreateAuthUserModel(jwt, validationResult.ValidatedToken));
        }

        public AuthUserModelValidationResult GetAuthUserModelFromJWT(string jwt)
        {
            if (string.IsNullOrWhiteSpace(jwt)) throw new ArgumentNullException(nameof(jwt));

            JWTValidationResult validationResult = _AuthenticationClientService.ValidateJWT(jwt);
            if (validationResult.ValidationResult == JWTValidationResultEnum.Expired && !validationResult.AutoLogoutRequired)
            {
                jwt = _AuthenticationClientService.RefreshJWTToken(jwt);
                validationResult = _AuthenticationClientService.ValidateJWT(jwt);
            }

            AuthUserModelValidationResult result = new AuthUserModelValidationResult
            {
                ValidationResult = validationResult.ValidationResult,
                AutoLogoutRequired = validationResult.AutoLogoutRequired
            };

            if (validationResult.ValidationResult == JWTValidationResultEnum.Valid)
            {
                result.AuthUserModel = CreateAuthUserModel(jwt, validationResult.ValidatedToken);
            }

            return (result);
        }

        #endregion Public methods

        #region Private methods

        private AuthUserModel CreateAuthUserModel(string jwt, JwtSecurityToken jwtSecurityToken)
        {
            AuthenticationModel authenticationModel = jwtSecurityToken.GetAuthenticationModel();

            return new AuthUserModel()
            {
                DataHubConfiguration = DataHubConfigurationEnum.IDM,
                AuthToken = jwt,
                IsJwt = true,
                MandantToken = authenticationModel.MandantToken,
                UserName = authenticationModel.UserName,
                UserIdentity = authenticationModel.IdentityToken,
                HasWebAppService = _IdentityManagementClientService.HasWebAppService(jwt, authenticationModel.MandantToken),
                SecurityroleModels = GetSecurityroleModels(jwt)
            };
        }

        private SecurityroleModel[] GetSecurityroleModels(string jwt)
        {
            HttpClient httpClient = _HttpClientFactory.CreateClient(Startup.RenbetixHttpClientName);
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", jwt);

            UserProfileModel userProfile = new UserProfileClient(httpClient, _ServiceProvider).GetAsync().GetAwaiter().GetResult();
            if (userProfile?.SecurityRoles == null)
            {
                return (new SecurityroleModel[0]);
            }

            return userProfile.SecurityRoles.Select(s => new SecurityroleModel { SecurityRoleToken = s.SecurityRoleToken, ServiceToken = s.ServiceToken }).ToArray();
        }

        #endregion Private methods

        #region Member variables

        private readonly ILogger<LogonJwtService> _Logger;

        private readonly IAuthenticationClientService _AuthenticationClientService;

        private readonly IIdentityManagementClientService _IdentityManagementClientService;

        private readonly IHttpClientFactory _HttpClientFactory;

        private readonly IServiceProvider _ServiceProvider;

        #endregion Member variables
    }
}
