// Stands in for the maker's Authentication service: POST /api/Authentication/{Method}.
using System;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace IdentityServices
{
    public static class AuthenticationApi
    {
        public static IResult Handle(string method, JsonElement body, HttpRequest request, IdentityStore store)
        {
            switch (method)
            {
                case "GetValidationCert":
                    return Results.Json(store.PublicKeyXml);

                case "GetAuthCookieValidity":
                    return Results.Json(store.AuthCookieValidityMinutes);

                case "GetAuthenticationLogonUrlV2":
                    return Results.Json($"{request.Scheme}://{request.Host}/Logon?returnUrl=");

                case "AuthenticateApplicationV2":
                {
                    var application = store.Applications.FirstOrDefault(a => a.AppKey == body.Arg("AppKey")
                                                                             && string.Equals(a.AppName, body.Arg("AppName"), StringComparison.OrdinalIgnoreCase));
                    return Jwt(store, application);
                }

                case "AuthenticateMATV2":
                {
                    var mat = store.Mats.Values.FirstOrDefault(m => m.MandantAccessTokenSecret == body.Arg("MandantAccessTokenSecret")
                                                                    && string.Equals(m.MandantToken, body.Arg("MandantToken"), StringComparison.OrdinalIgnoreCase));
                    return Jwt(store, mat);
                }

                case "RefreshJWTTokenV2":
                {
                    var token = store.ReadJwt(body.Arg("Jwt"), false);
                    if (token == null)
                        return Results.Unauthorized();

                    var identity = store.FindByAuthToken(token.Claims.First(c => c.Type == "AuthToken").Value);
                    return identity == null
                        ? Results.Unauthorized()
                        : Results.Json(store.CreateJwt(identity, token.Claims.First(c => c.Type == "AuthSessionToken").Value));
                }

                case "GetJWTFromAuthTokenV2":
                    if (!IsValidToken(store, body.Arg("AppAuthToken")))
                        return Results.Unauthorized();
                    return Jwt(store, store.FindByAuthToken(body.Arg("AuthToken")));

                case "IsAuthenticationTokenValid":
                    return Results.Json(store.FindByAuthToken(body.Arg("AuthToken")) != null);

                case "GenerateTransferTokenV2":
                {
                    if (!IsValidToken(store, body.Arg("AuthToken")))
                        return Results.Unauthorized();

                    var identity = store.FindByAuthToken(body.Arg("AuthTokenForTransfer"));
                    return identity == null ? Results.Unauthorized() : Results.Json(store.CreateTransferToken(identity));
                }

                case "GetJWTTokenV2":
                    return Jwt(store, store.RedeemTransferToken(body.Arg("TransferToken")));

                default:
                    return Results.NotFound();
            }
        }

        private static IResult Jwt(IdentityStore store, IdentitySettings identity)
            => identity == null ? Results.Unauthorized() : Results.Json(store.CreateJwt(identity));

        /// <summary>A known authentication token or a valid JWT of this service</summary>
        private static bool IsValidToken(IdentityStore store, string token)
            => store.FindByAuthToken(token) != null || store.ReadJwt(token, true) != null;
    }
}
