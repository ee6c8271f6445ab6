/*
 * Message payload asking for a script to stop, with its tokens and a JWT.
 */
namespace RENBETIX.Extensions.Notification.Abstracts.Models.MessageModels
{
	public class RequestScriptStopMessageModel
	{
		public string ExternalToken { get; set; }
		public string ScriptToken { get; set; }
		public string Jwt { get; set; }
	}
}
