/*
 * Message payload asking for a script's schedule to be updated, with a connector name, tokens and
 * a JWT.
 */
namespace RENBETIX.Extensions.Notification.Abstracts.Models.MessageModels
{
	public class RequestUpdateScheduleMessageModel
	{
		public string ScriptToken { get; set; }
		public string ExternalToken { get; set; }
		public string ConnectorName { get; set; }
		public string Jwt { get; set; }
	}
}
