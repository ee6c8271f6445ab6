/*
 * Notification passed through the hub: a token, a data type label, string data and an array of
 * group names.
 */
namespace RENBETIX.Extensions.Notification.Abstracts.Models
{
	public class NotificationModel
	{
		public string NotificationToken { get; set; }
		public string DataType { get; set; }
		public string Data { get; set; }
		public string[] Groups { get; set; }
	}
}
