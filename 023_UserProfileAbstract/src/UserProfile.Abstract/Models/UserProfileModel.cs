/*
 * Profile data: a JWT plus the security roles attached to it.
 */
namespace RENBETIX.Extensions.UserProfile.Abstract.Models
{
    public class UserProfileModel
    {
        public string JwtToken { get; set; }
        public UserProfileSecurityroleModel[] SecurityRoles { get; set; }
    }
}
