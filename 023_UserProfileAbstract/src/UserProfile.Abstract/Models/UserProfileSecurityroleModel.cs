/*
 * One security role, held as a service token and a role token.
 */
namespace RENBETIX.Extensions.UserProfile.Abstract.Models
{
	public class UserProfileSecurityroleModel
	{
		public string ServiceToken { get; set; }

		public string SecurityRoleToken { get; set; }
	}
}
