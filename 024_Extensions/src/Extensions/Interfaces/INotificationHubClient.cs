/*
 * Contract for the notification hub's connection: one call pushes a notification type and its data
 * to the client, and the rest are calls to the server that manage group membership and route
 * notification models to a group or to one client token.
 */
using System.Threading.Tasks;

namespace RENBETIX.Extensions.Notification.Abstracts.Interfaces
{
	public interface INotificationHubClient
	{
		//To Client messages
		Task ReceiveNotification(string notificationType, string data);

		//To server messages
		Task AddConnectionToGroup(string groupName);
		Task RemoveConnectionFromGroup(string groupName);
		Task SendNotificationToOthersInGroup(string senderGroupName, Models.NotificationModel notificationModel);
		Task SendNotificationToClient(string clientToken, Models.NotificationModel notificationModel);
	}
}
