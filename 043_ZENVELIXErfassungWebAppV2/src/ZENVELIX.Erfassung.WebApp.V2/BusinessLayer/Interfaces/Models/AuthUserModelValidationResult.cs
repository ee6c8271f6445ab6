using RENBETIX.Extensions.Authentication.Abstracts.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models
{
    public class AuthUserModelValidationResult
    {
        public JWTValidationResultEnum ValidationResult { get; set; }

        public bool AutoLogoutRequired { get; set; }

        public AuthUserModel AuthUserModel { get; set; }
    }
}
