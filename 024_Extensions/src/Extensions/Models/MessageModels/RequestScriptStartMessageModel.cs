/*
 * Message payload asking for a script to start, with its token, an external token, string
 * key-value arguments and a JWT.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.Notification.Abstracts.Models.MessageModels
{
	public class RequestScriptStartMessageModel
	{
		public string ExternalToken { get; set; }
		public string ScriptToken { get; set; }
		public Dictionary<string, string> ScriptArgs { get; set; }
		public string Jwt { get; set; }
	}
}
