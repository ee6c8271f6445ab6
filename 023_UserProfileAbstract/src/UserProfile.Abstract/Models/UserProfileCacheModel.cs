/*
 * Cache entry that pairs a JWT and its security roles with an expiry time.
 */
using System;

namespace RENBETIX.Extensions.UserProfile.Abstract.Models
{
    public class UserProfileCacheModel
    {
        public string JwtToken { get; set; }

        public UserProfileSecurityroleModel[] SecurityRoles { get; set; }

        public DateTime Expires { get; set; }
    }
}
