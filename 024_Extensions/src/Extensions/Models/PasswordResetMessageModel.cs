/*
 * Password reset message that holds an authority and a JWT, with a static factory that builds one
 * from both values.
 */
namespace RENBETIX.Extensions.Notification.Abstracts.Models
{
	public class PasswordResetMessageModel
	{
		public string Authority { get; set; }
		public string Jwt { get; set; }

		public static PasswordResetMessageModel CreateModel(string authority, string jwt)
		{
			return new PasswordResetMessageModel { Authority = authority, Jwt = jwt };
		}
	}
}
