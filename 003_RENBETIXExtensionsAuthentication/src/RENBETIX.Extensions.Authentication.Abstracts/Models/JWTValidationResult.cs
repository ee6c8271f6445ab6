/*
 * Carries a JWT validation outcome, an optional parsed token and a flag requesting automatic
 * logout.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using System.IdentityModel.Tokens.Jwt;

namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    public class JWTValidationResult
    {
        public JwtSecurityToken? ValidatedToken { get; set; }
        /// <summary>
        /// A new instance reads Valid, the zero value, until set.
        /// </summary>
        public JWTValidationResultEnum ValidationResult { get; set; }
        public bool AutoLogoutRequired { get; set; }
    }
}
