/*
 * Contract for checking a raw JWT string and returning its validation outcome.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace RENBETIX.Extensions.Authentication.Abstracts.Interfaces
{
    public interface IJWTTokenValidateHandler
    {
        JWTValidationResult Validate(string jwt);
    }
}
