/*
 * Holds one identity token string as a notification payload, with no logic.
 */
namespace RENBETIX.Extensions.ZK.Abstracts.Models
{
    public class BerechtigungprofilNotificationModel
    {
        public string IdentityToken { get; set; }
    }
}
