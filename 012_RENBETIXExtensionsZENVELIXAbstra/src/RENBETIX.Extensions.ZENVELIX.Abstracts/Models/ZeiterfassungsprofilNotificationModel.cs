/*
 * Data holder with one settable identity token string and no behaviour.
 */
namespace RENBETIX.Extensions.ZW.Abstracts.Models
{
    public class ZeiterfassungsprofilNotificationModel
    {
        public string IdentityToken { get; set; }
    }
}
