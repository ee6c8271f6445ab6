/*
 * Installs and removes a second web service component through its own PowerShell install and
 * uninstall scripts, and grants a database user ownership of that component's database. Install
 * copies the PSScripts folder into the installed component folder, and Uninstall runs its script
 * from that copy before it deletes the whole component folder. Install replaces the static host
 * value whenever a non-blank host is given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;

namespace TSInstallHelper.Components
{
	public static class ZKServiceInstallService
	{
		public static readonly string _AppName = "ZKTS.Service";
		/// <summary>
		/// Kept apart from the DataHub host value, so setting a host for one component does not
		/// change the other.
		/// </summary>
		public static string _HttpHost = "localhost";
		private static readonly string _ComponentName = "Component.ZKTS";
		private static readonly string _ZkDbName = "ZKTSDB";

		/// <summary>
		/// Returns true only when the script reports no errors. Blank required arguments throw to
		/// the caller, and every later failure is shown in a message box and returns false.
		/// </summary>
		public static bool Install(string sourcePath, string destinationPath, string sqlServer, string sqlUser, string sqlPass
																, string authSecret, string host = null, bool disableAuthentication = false
																, bool sqlTrustServerCertificate = false, bool sqlEncryptConnection = false
																, bool useHttps = false)
		{
			if (string.IsNullOrWhiteSpace(sourcePath)) throw new ArgumentNullException(nameof(sourcePath));
			if (string.IsNullOrWhiteSpace(destinationPath)) throw new ArgumentNullException(nameof(destinationPath));
			if (string.IsNullOrWhiteSpace(sqlServer)) throw new ArgumentNullException(nameof(sqlServer));
			if (string.IsNullOrWhiteSpace(sqlUser)) throw new ArgumentNullException(nameof(sqlUser));

			if (!string.IsNullOrWhiteSpace(host))
				_HttpHost = host;

			string tableTypeName = "ZK.Service";
			string logPath = string.Empty;
			try
			{
				sourcePath = sourcePath.TrimEnd(Path.DirectorySeparatorChar);
				destinationPath = destinationPath.TrimEnd(Path.DirectorySeparatorChar);
				string psSourceDir = Path.Combine(sourcePath, "Deploy", "Component.ZK");
				string psScriptsDir = Path.Combine(sourcePath, "PSScripts");
				string psScriptName = Path.Combine(psScriptsDir, "Default", "Install.ZK.Service.ps1");
				string componentSourcePath = psSourceDir;
				string componentDestinationPath = Path.Combine(destinationPath, _ComponentName);
				logPath = Path.Combine(psScriptsDir, "Default", "Logs");
				// Reaches the outer catch directly, so no scripts are copied into the destination.
				if (!File.Exists(psScriptName))
				{
					throw new Exception($"'{psScriptName}' not found.");
				}

				try
				{
					// Matches the DataHub parameter set, plus a fixed DatabaseUser entry.
					Collection<CommandParameter> parameterCollection = new Collection<CommandParameter>
					{
						new CommandParameter("InstallEnv", "Standalone"),
						new CommandParameter("SourcePath", componentSourcePath),
						new CommandParameter("DestinationPath", componentDestinationPath),
						new CommandParameter("SqlServer", sqlServer.Trim()),
						new CommandParameter("SqlUser", sqlUser.Trim()),
						new CommandParameter("SqlPass", sqlPass),
						new CommandParameter("HttpHost", _HttpHost),
						new CommandParameter("WebsiteName", ServiceInstallService.GetDefaultWebsiteName()),
						new CommandParameter("IsStandalone", true),
						new CommandParameter("AuthSecret", authSecret),
						new CommandParameter("DisableAuth", disableAuthentication),
						new CommandParameter("AppName", _AppName),
						new CommandParameter("AppPoolName", _AppName),
						new CommandParameter("DatabaseName", _ZkDbName),
						new CommandParameter("DatabaseUser", "RENBETIX_ZKTS"),
						new CommandParameter("LogPath", logPath),
						new CommandParameter("SqlTrustServerCertificate", sqlTrustServerCertificate),
						new CommandParameter("SqlEncryptConnection", sqlEncryptConnection),
						new CommandParameter("UseHttps", useHttps),
					};

					// A null or empty error list counts as success. The dialog shows at most five
					// errors.
					List<string> installationErrors = ServiceInstallService.GetPSErrors(ServiceInstallService.RunPowershellScript(tableTypeName, psScriptName, parameterCollection, psSourceDir, psScriptsDir, false));
					if (installationErrors != null && installationErrors.Count > 0)
					{
						MessageBox.Show($"Fehler Installation \"{tableTypeName}\"." + Environment.NewLine
							+ "Details siehe Logdatei '" + logPath + "'" + Environment.NewLine + Environment.NewLine
							+ string.Join(Environment.NewLine, installationErrors.Take(5)), tableTypeName
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						return true;
					}
				}
				finally
				{
					try
					{
						// Runs whether the script succeeded or not. It places the uninstall script
						// where Uninstall looks for it, and copy errors are ignored.
						ServiceInstallService.DirectoryCopy(psScriptsDir, Path.Combine(componentDestinationPath, _AppName, "PSScripts"), true);
					}
					catch { }
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Fehler Installation \"{tableTypeName}\"." + Environment.NewLine
					+ "siehe Logdatei '" + logPath + "'" + Environment.NewLine + ex.Message, tableTypeName
					, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Trimming happens before the try block here. Everything after it is swallowed, so callers
		/// get no failure signal.
		/// </summary>
		public static void Uninstall(string installDir)
		{
			if (string.IsNullOrWhiteSpace(installDir))
				return;

			installDir = installDir.TrimEnd(Path.DirectorySeparatorChar);
			try
			{
				try
				{
					string pSScriptDir = Path.Combine(installDir, _ComponentName, _AppName, "PSScripts");
					string psScriptName = Path.Combine(pSScriptDir, "Default", "Uninstall.ZK.Service.ps1");
					// Returning here still triggers the finally block, so the component folder is
					// removed without running any uninstall script.
					if (!File.Exists(psScriptName))
						return;
					Collection<CommandParameter> parameterCollection = new Collection<CommandParameter>
					{
						new CommandParameter("WebsiteName", ServiceInstallService.GetDefaultWebsiteName()),
						new CommandParameter("AppName", _AppName),
						new CommandParameter("ForceUninstall", true),
					};
					ServiceInstallService.RunPowershellScript("ZK.Service", psScriptName, parameterCollection, Path.Combine(installDir, _ComponentName), pSScriptDir, false);
				}
				finally
				{
					// Deletes the folder whatever the script did. A failed delete is caught
					// silently by the outer catch.
					string component_dir = Path.Combine(installDir, _ComponentName);
					if (Directory.Exists(component_dir))
						Directory.Delete(component_dir, true);
				}
			}
			catch { }
		}

		/// <summary>
		/// Unlike the DataHub version, integratedSecurity has no default and must be supplied.
		/// </summary>
		public static void AddDbOwner(string sqlServer, string sqlSaUser, string sqlSaPass, string dboUser
									  , bool trustServerCertificate, bool encryptConnection, bool integratedSecurity)
		{
			if (string.IsNullOrWhiteSpace(sqlServer)) throw new ArgumentNullException(nameof(sqlServer));
			if (string.IsNullOrWhiteSpace(sqlSaUser)) throw new ArgumentNullException(nameof(sqlSaUser));
			// An empty password passes; only null is refused. SqlHelper errors appear as a warning
			// and are not rethrown.
			if (sqlSaPass == null) throw new ArgumentNullException(nameof(sqlSaPass));
			if (string.IsNullOrWhiteSpace(dboUser)) throw new ArgumentNullException(nameof(dboUser));

			try
			{
				SqlHelper.AddDbOwnerMember(sqlServer: sqlServer.Trim(), sqlSaUser: sqlSaUser.Trim(), sqlSaPass: sqlSaPass, dbName: _ZkDbName, dbUser: dboUser
												, trustServerCertificate: trustServerCertificate, encryptConnection: encryptConnection
												, integratedSecurity: integratedSecurity);
			}
			catch (Exception ex)
			{
				MessageBox.Show("ZKInstallService.AddDbOwner:" + Environment.NewLine + ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
