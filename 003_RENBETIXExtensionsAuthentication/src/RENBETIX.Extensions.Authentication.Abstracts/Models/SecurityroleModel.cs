/*
 * Pairs a security role token with a service token as two settable strings.
 */
namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    public  class SecurityroleModel
    {
        public string SecurityRoleToken { get; set; }
        public string ServiceToken { get; set; }
    }
}
