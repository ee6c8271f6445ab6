/*
 * Describes one security role by its token, the service it refers to, and the standard roles,
 * categories and contained roles linked to it.
 */
namespace RENBETIX.Extensions.IDM.Abstracts.Models
{
    public class IdmSecurityRoleDefinitionModel
    {
        public string SecurityRoleToken { get; set; }
        public string RefServiceToken { get; set; }
        public string RefServiceCategory { get; set; }
        public bool IsRestriction { get; set; }
        /// <summary>
        /// These hold tokens as strings, not enum values. All three arrays stay null unless they
        /// are set.
        /// </summary>
        public string[] StandardUserRoleTokens { get; set; }
        public string[] SecurityRoleCategories { get; set; }
        public string[] ContainedSecurityRoles { get; set; }
        public string Description { get; set; }
    }
}
