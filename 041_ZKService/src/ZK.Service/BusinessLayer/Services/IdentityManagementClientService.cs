/*
 * Wraps calls to the identity-management service, building a fresh IdentityManagementClient for
 * each call against a base address read once from app settings. Each method checks its required
 * string arguments, then takes the bearer JWT from one of three sources: an explicit argument, the
 * current HTTP request's AuthPrincipalModel, or a cached application token for the data-hub
 * service lookup. Results from the client are passed back unchanged, apart from the MAT lookup by
 * token, which reduces a device model to its serial-number string. A separate helper turns text
 * into an ident-medium enum value without throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Web;

using RENBETIX.Extensions.Authentication.Abstracts.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;

using log4net;

using ZK.Service.BusinessLayer.Interfaces;

using EnumIdentMediumType = IdentityManagement.Client.EnumIdentMediumType;

namespace ZK.Service.BusinessLayer.Services
{
    public class IdentityManagementClientService : IIdentityManagementClientService
    {
        /// <summary>
        /// Assigned inside the static constructor so the logger exists before the configuration
        /// check there can log.
        /// </summary>
        private static readonly ILog _Log;

        /// <summary>
        /// Base address shared by all instances; set once per process from configuration and never
        /// changed afterwards.
        /// </summary>
        private static readonly Uri _IdentityManagementServiceConnection;

        /// <summary>
        /// Supplies the application-level JWT, used where the call does not depend on a user
        /// request.
        /// </summary>
        private readonly IApplicationAuthenticationGetCachedJwtHandler _ApplicationAuthenticationGetCachedJwtHandler;
        /// <summary>
        /// Each call takes a new HttpClient, using the name UnityConfig.RenbetixHttpClientName,
        /// from this factory.
        /// </summary>
        private readonly IHttpClientFactory _HttpClientFactory;

        /// <summary>
        /// Runs once before first use; a missing or blank IdentityManagementServiceConnectionUrl is
        /// logged and thrown, so the type cannot be initialized and every later use of the class
        /// fails with TypeInitializationException.
        /// </summary>
        static IdentityManagementClientService()
        {
            _Log = LogManager.GetLogger(typeof(IdentityManagementClientService));

            string identityManagementServiceConnectionSetting = ConfigurationManager.AppSettings["IdentityManagementServiceConnectionUrl"];
            if (string.IsNullOrWhiteSpace(identityManagementServiceConnectionSetting))
            {
                _Log.Error("Config.AppSettings: IdentityManagementServiceConnectionUrl nicht gefunden.");
                throw new ArgumentNullException("identityManagementServiceConnection");
            }
            else
            {
                // The setting is normalized by UrlTrim before parsing; a malformed value makes the
                // Uri constructor throw here, with the same effect on the type.
                _IdentityManagementServiceConnection = new Uri(UrlTrim(identityManagementServiceConnectionSetting));
            }
        }

        /// <summary>
        /// Fixed category name passed to the service lookup in GetDataHubServicesForMandantToken.
        /// </summary>
        private readonly string _DataHubCategory = "DataHub.Default.Category";

        public IdentityManagementClientService(IApplicationAuthenticationGetCachedJwtHandler applicationAuthenticationGetCachedJwtHandler
                                             , IHttpClientFactory httpClientFactory)
        {
            _ApplicationAuthenticationGetCachedJwtHandler = applicationAuthenticationGetCachedJwtHandler ?? throw new ArgumentNullException(nameof(applicationAuthenticationGetCachedJwtHandler));
            _HttpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        }

        /// <summary>
        /// Authorizes with the JWT passed in, not the request principal, so it does not need
        /// HttpContext; both arguments must be non-blank.
        /// </summary>
        public IdmUserIdentityModel GetUserIdentity(string jwt
                                                  , string authTokenForIdentity)
        {
            if (string.IsNullOrWhiteSpace(jwt))
            {
                throw new ArgumentNullException(nameof(jwt));
            }

            if (string.IsNullOrWhiteSpace(authTokenForIdentity))
            {
                throw new ArgumentNullException(nameof(authTokenForIdentity));
            }

            // Client and HttpClient are created per call; only the base address is kept between
            // calls.
            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                      , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                      , jwt
                                                                                      , true);
            IdmUserIdentityModel identity = identityManagementClient.GetUserIdentityV2(authTokenForIdentity);
            return identity;
        }

        public IdmPersonModel[] GetActualPersonByUser(string authTokenForUser)
        {
            if (string.IsNullOrWhiteSpace(authTokenForUser))
            {
                throw new ArgumentNullException(nameof(authTokenForUser));
            }

            // Requires a current HTTP request whose User is an AuthPrincipalModel, since the cast
            // fails for any other principal type; that principal's JWT authorizes the call.
            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , apModel.JWTToken
                                                                                             , true);
            IdmPersonModel[] personModels = identityManagementClient.GetActualPersonByUser(authTokenForUser);
            return personModels;
        }

        public IdmPersonengruppeModel[] GetPersonengruppenForPersonToken(string personToken)
        {
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }

            // Same request-principal requirement as GetActualPersonByUser.
            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , apModel.JWTToken
                                                                                             , true);
            IdmPersonengruppeModel[] idmPersonengruppeModels = identityManagementClient.GetPersonengruppenForPersonToken(personToken);
            return idmPersonengruppeModels;
        }

        public IdmPersonPersonengruppenModel GetPersonWithGruppenByToken(string personToken)
        {
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }

            // Same request-principal requirement as GetActualPersonByUser; the client's result is
            // returned directly.
            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , apModel.JWTToken
                                                                                             , true);
            return identityManagementClient.GetPersonWithGruppenByToken(personToken);
        }

        /// <summary>
        /// The token list gets no argument check here and goes to the client as given.
        /// </summary>
        public IDictionary<string, ICollection<string>> GetTranspondersForPersons(List<string> personTokens)
        {
            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , apModel.JWTToken
                                                                                             , true);
            IDictionary<string, ICollection<string>> result = identityManagementClient.GetTranspondersForPersons(personTokens);

            return result;
        }

        /// <summary>
        /// Returns false without logging for blank input, and false with an error log for text
        /// Enum.TryParse rejects; result is null in both cases. Matching is case-sensitive, and
        /// numeric text also parses, giving that number as the enum value.
        /// </summary>
        public bool TryParseIdentMediumType(string value
                                          , out EnumIdentMediumType? result)
        {
            result = null;
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            if (!Enum.TryParse(value, out EnumIdentMediumType mediumType))
            {
                _Log.Error("EnumIdentMediumType " + value + " unknown");
                return false;
            }
            result = mediumType;
            return true;
        }

        /// <summary>
        /// Authorized with the cached application JWT rather than a user's, so it needs no
        /// HttpContext; only the mandant token is checked.
        /// </summary>
        public IdmServiceModel[] GetDataHubServicesForMandantToken(string mandantToken)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , _ApplicationAuthenticationGetCachedJwtHandler.GetCachedJwt()
                                                                                             , true);

            IdmServiceModel[] idmServiceModels = identityManagementClient.GetServicesByCategoryForMandantV2(_DataHubCategory
                                                                                                           , mandantToken
                                                                                                           , false);
            return idmServiceModels;
        }

        /// <summary>
        /// Only land is checked; jahr and bundesland, which defaults to an empty string, are
        /// forwarded unchanged.
        /// </summary>
        public IdmHolidayModel[] GenerateAllHoliday(int jahr, string land, string bundesland = "")
        {
            if (string.IsNullOrWhiteSpace(land))
            {
                throw new ArgumentNullException(nameof(land));
            }

            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , apModel.JWTToken
                                                                                             , true);
            return identityManagementClient.GenerateAllHoliday(jahr, land, bundesland);
        }

        /// <summary>
        /// Strips surrounding whitespace and all trailing slashes, then appends one: ' base/api// '
        /// becomes 'base/api/', and 'base/api' also becomes 'base/api/'. Null is returned as null.
        /// </summary>
        private static string UrlTrim(string url)
        {
            if (url == null)
            {
                return url;
            }

            return url.Trim().TrimEnd('/') + "/";
        }

        /// <summary>
        /// Only the mandant token is checked; lizenzpaketUri is forwarded as given.
        /// </summary>
        public IdmPersonIdentityModel[] GetAllActualPersonIdentitiesForMandant(string mandantToken, string lizenzpaketUri)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }


            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                         , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                         , apModel.JWTToken
                                                                                         , true);
            IdmPersonIdentityModel[] idmPersonIdentityModels = identityManagementClient.GetAllActualPersonIdentitiesForMandant(mandantToken
                                                                                                                             , lizenzpaketUri);
            return idmPersonIdentityModels;
        }

        /// <summary>
        /// includeNotActive is passed through to the client, and the request principal's JWT
        /// authorizes the lookup.
        /// </summary>
        public IdmDeviceIdentityModelV2 GetMATByToken(string matToken, bool includeNotActive)
        {
            if (string.IsNullOrWhiteSpace(matToken))
            {
                throw new ArgumentNullException(nameof(matToken));
            }

            AuthPrincipalModel apModel = (AuthPrincipalModel)HttpContext.Current.User;

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                         , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                         , apModel.JWTToken
                                                                                         , true);
            return identityManagementClient.GetMATByToken(matToken, includeNotActive);
        }

        /// <summary>
        /// Returns null when no MAT model comes back or its SerialNo is null, empty or whitespace,
        /// so callers need only one null check.
        /// </summary>
        public string GetDeviceIdentityTokenByMAT(string tuercontrollerMatToken, bool includeNotActiveDeviceIdentities)
        {
            if (string.IsNullOrWhiteSpace(tuercontrollerMatToken))
            {
                throw new ArgumentNullException(nameof(tuercontrollerMatToken));
            }

            // INFO: Mit dem Property {SerialNo} verweisen wir auf den DeviceIdentityToken

            IdmDeviceIdentityModelV2 matModel = GetMATByToken(tuercontrollerMatToken, includeNotActiveDeviceIdentities);
            // The null-conditional covers a null model, and IsNullOrWhiteSpace treats a blank
            // serial as missing.
            if (string.IsNullOrWhiteSpace(matModel?.SerialNo))
            {
                return null;
            }
            return matModel.SerialNo;

        }

        /// <summary>
        /// Authorizes with the explicit jwtToken and hands accessToken to the client as a separate
        /// argument. The four required strings are checked in the order matToken, jwtToken,
        /// accessToken, matType, so the first blank one names the exception; externalToken and
        /// description default to null and isTerminalMat to false.
        /// </summary>
        public IdmDeviceIdentityModelV2 AddMAT(string jwtToken, string accessToken, string matToken, string matType, string externalToken = null, string description = null, bool isTerminalMat = false)
        {
            if (string.IsNullOrWhiteSpace(matToken))
            {
                throw new ArgumentNullException(nameof(matToken));
            }

            if (string.IsNullOrWhiteSpace(jwtToken))
            {
                throw new ArgumentNullException(nameof(jwtToken));
            }

            if (string.IsNullOrWhiteSpace(accessToken))
            {
                throw new ArgumentNullException(nameof(accessToken));
            }

            if (string.IsNullOrWhiteSpace(matType))
            {
                throw new ArgumentNullException(nameof(matType));
            }

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , jwtToken
                                                                                             , true);
            return identityManagementClient.AddMAT(accessToken, matToken, matType, externalToken, description, isTerminalMat);
        }

        /// <summary>
        /// Like AddMAT, it authorizes with a caller-supplied JWT instead of the request principal,
        /// and returns nothing.
        /// </summary>
        public void DeleteMAT(string matToken, string jwtToken)
        {
            if (string.IsNullOrWhiteSpace(matToken))
            {
                throw new ArgumentNullException(nameof(matToken));
            }

            if (string.IsNullOrWhiteSpace(jwtToken))
            {
                throw new ArgumentNullException(nameof(jwtToken));
            }

            IdentityManagementClient identityManagementClient = new IdentityManagementClient(_IdentityManagementServiceConnection
                                                                                             , _HttpClientFactory.CreateClient(UnityConfig.RenbetixHttpClientName)
                                                                                             , jwtToken
                                                                                             , true);
            identityManagementClient.DeleteMAT(matToken);
        }
    }
}
