/*
 * Declares validation of a raw JWT string into a result with outcome and parsed token.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System.IdentityModel.Tokens.Jwt;

namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IJWTTokenValidateHandler
    {
        JWTValidationResult Validate(string jwt);
    }
}
