/*
 * Builds the connection adapter for a terminal model. The public entry point rejects null and
 * hands off to a private builder, which checks the connection type and the address and returns an
 * HTTP or HTTPS adapter.
 */
using System;

using TS.TerminalAdapters.Interfaces;
using TS.TerminalAdapters.TerminalAdapters.ConnectionAdapter;

namespace TS.TerminalAdapters.Services
{
	/// <summary>
	/// ConnectionAdapterFactory
	/// </summary>
	public class ConnectionAdapterFactory
	{
		public static IConnectionAdapter CreateConnectionAdapter(RENBETIX.TService.BusinessLayer.Interface.TerminalModel terminalModel)
		{
			if (terminalModel == null)
			{
				throw new ArgumentNullException(nameof(terminalModel));
			}

			return CreateHttpConnectionAdapter(terminalModel);
		}

		private static HttpConnectionAdapter CreateHttpConnectionAdapter(RENBETIX.TService.BusinessLayer.Interface.TerminalModel terminalModel)
		{
			if (terminalModel == null)
			{
				throw new ArgumentNullException(nameof(terminalModel));
			}

			// The model passes if its flags include HTTP, HTTPS or TCPIP; with none of them it
			// raises InvalidCastException. TCPIP alone still produces a plain
			// HttpConnectionAdapter, and HTTPS takes precedence whenever its flag is set.
			if (!terminalModel.ConnectionType.HasFlag(TService.TSTerminalConnectionTypes.HTTP) &&
			   !terminalModel.ConnectionType.HasFlag(TService.TSTerminalConnectionTypes.HTTPS) &&
			   !terminalModel.ConnectionType.HasFlag(TService.TSTerminalConnectionTypes.TCPIP))
			{
				throw new InvalidCastException($"Nicht untertsützter ConnectionType '{terminalModel.ConnectionType}'");
			}

			if (string.IsNullOrWhiteSpace(terminalModel.IPAddress))
			{
				throw new NullReferenceException($"terminalModel.IPAddress fehlt");
			}

			// Splits "host:port" on colons. For example, "terminal:8080" gives Address "terminal"
			// and Port 8080, while a lone ":" leaves no entries and raises FormatException. A
			// non-numeric port makes Convert.ToInt32 throw.
			var ipAddrPort = terminalModel.IPAddress.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			if (ipAddrPort.Length == 0)
			{
				throw new FormatException("IP-Adresse besitzt ungültiges Format");
			}

			HttpConnectionAdapter adapter;
			if (terminalModel.ConnectionType.HasFlag(TService.TSTerminalConnectionTypes.HTTPS))
			{
				adapter = new HttpsConnectionAdapter();
			}
			else
			{
				adapter = new HttpConnectionAdapter();
			}
			adapter.Address = ipAddrPort[0].Trim();
			if (ipAddrPort.Length > 1)
			{
				adapter.Port = Convert.ToInt32(ipAddrPort[1]);
			}

			return adapter;
		}
	}
}
