/*
 * Validation outcomes Valid, Expired and Invalid, numbered 0 to 2, plus alias names.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Enums
{
    public enum JWTValidationResultEnum
    {
        Valid,
        Expired,
        Invalid,
        /// <summary>
        /// Aliases share underlying values, so Valid, JwtValid and Success compare equal.
        /// </summary>
        JwtValid = Valid,
        TokenValid = Valid,
        Validated = Valid,
        Success = Valid,
        TokenExpired = Expired,
        TokenInvalid = Invalid,
        Error = Invalid,
        Failure = Invalid
    }
}
