/*
 * Shared string names for the notification hub endpoint and for the keys that carry a client
 * identifier.
 */
namespace RENBETIX.Extensions.Notification.Abstracts
{
	public static class GlobalConst
	{
		public static string NotificationHubEndpointName = "notificationHub";
		public static string NotificationHubClientIdentifierKey = "token";
		public static string NotificationHubClientIdentifierZWKey = "zwtoken";
	}
}
