/*
 * Installs, removes and maintains a web service component that a PowerShell install script deploys
 * next to a SQL Server database. Install runs the script and then copies the script folder into
 * the installed component, and Uninstall later looks for its own script in that copy, so Uninstall
 * only does script work after a successful copy. Install also changes the shared static host value
 * whenever a non-blank host is passed. AddDbOwner grants a user ownership of the component's
 * database, and the two task methods add or remove a daily Task Scheduler job that runs a cleanup
 * script.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

namespace TSInstallHelper.Components
{
	public static class DataHubInstallService
	{
		/// <summary>
		/// Passed to the install script as both AppName and AppPoolName, and used as the sub-folder
		/// that receives the copied PSScripts, which is where Uninstall searches for its script.
		/// </summary>
		public static readonly string _AppName = "DataHubTS.Service";
		/// <summary>
		/// Mutable and shared: Install overwrites it with any non-blank host, and the new value
		/// remains for later calls in the same process.
		/// </summary>
		public static string _HttpHost = "localhost";
		private static readonly string _ComponentName = "Component.DataHubTS";
		private static readonly string _DataHubDbName = "DataHubTSDB";
		private static readonly string _TaskFolderName = "RENBETIX";
		private static readonly string _TaskNameDataHubCleanup = "RENBETIX TService-DataHub Cleanup";
		private static readonly string _TaskPSScriptName = "tservice_datahub_cleanup.ps1";

		/// <summary>
		/// Returns true only when the script ran and reported no errors. Blank required arguments
		/// throw before the try block, so the caller receives them. Every later failure is shown in
		/// a message box and yields false. sqlPass and authSecret are passed through without
		/// checks.
		/// </summary>
		public static bool Install(string sourcePath, string destinationPath, string sqlServer, string sqlUser, string sqlPass,
			string authSecret, string host = null, bool disableAuthentication = false
			, bool sqlTrustServerCertificate = false, bool sqlEncryptConnection = false, bool useHttps = false)
		{
			if (string.IsNullOrWhiteSpace(sourcePath)) throw new ArgumentNullException(nameof(sourcePath));
			if (string.IsNullOrWhiteSpace(destinationPath)) throw new ArgumentNullException(nameof(destinationPath));
			if (string.IsNullOrWhiteSpace(sqlServer)) throw new ArgumentNullException(nameof(sqlServer));
			if (string.IsNullOrWhiteSpace(sqlUser)) throw new ArgumentNullException(nameof(sqlUser));

			if (!string.IsNullOrWhiteSpace(host))
				_HttpHost = host;

			string tableTypeName = "DataHub.Service";
			string logPath = string.Empty;
			try
			{
				// Removes trailing separators so paths built from these and handed to the script
				// carry none; for example "D:\src\" becomes "D:\src".
				sourcePath = sourcePath.TrimEnd(Path.DirectorySeparatorChar);
				destinationPath = destinationPath.TrimEnd(Path.DirectorySeparatorChar);
				string psSourceDir = Path.Combine(sourcePath, "Deploy", "Component.DataHub");
				string psScriptsDir = Path.Combine(sourcePath, "PSScripts");
				string psScriptName = Path.Combine(psScriptsDir, "Default", "Install.DataHub.Service.ps1");
				string componentSourcePath = psSourceDir;
				string componentDestinationPath = Path.Combine(destinationPath, _ComponentName);
				logPath = Path.Combine(psScriptsDir, "Default", "Logs");
				// Thrown before the inner try, so the outer catch reports it and the finally copy
				// of PSScripts is skipped.
				if (!File.Exists(psScriptName))
				{
					throw new Exception($"'{psScriptName}' not found.");
				}

				try
				{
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
						new CommandParameter("DatabaseName", _DataHubDbName),
						new CommandParameter("LogPath", logPath),
						new CommandParameter("SqlTrustServerCertificate", sqlTrustServerCertificate),
						new CommandParameter("SqlEncryptConnection", sqlEncryptConnection),
						new CommandParameter("UseHttps", useHttps),
					};

					// The final false and the two folders are passed straight to
					// RunPowershellScript. A null or empty error list counts as success.
					List<string> installationErrors = ServiceInstallService.GetPSErrors(ServiceInstallService.RunPowershellScript(tableTypeName, psScriptName, parameterCollection, psSourceDir, psScriptsDir, false));
					if (installationErrors != null && installationErrors.Count > 0)
					{
						// Only the first five errors are shown; the dialog points to the log
						// folder for the rest.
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
						// Runs after both success and failure, and before the return true takes
						// effect. It puts the scripts where Uninstall expects them. Copy errors
						// are ignored so they cannot change the result.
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
		/// Does nothing for a blank path. It swallows every exception, so callers get no sign of
		/// failure.
		/// </summary>
		public static void Uninstall(string installDir)
		{
			if (string.IsNullOrWhiteSpace(installDir))
				return;

			try
			{
				installDir = installDir.TrimEnd(Path.DirectorySeparatorChar);
				try
				{
					string pSScriptDir = Path.Combine(installDir, _ComponentName, _AppName, "PSScripts");
					string psScriptName = Path.Combine(pSScriptDir, "Default", "Uninstall.DataHub.Service.ps1");
					// This return still runs the finally block, so the component folder is deleted
					// even when no uninstall script exists.
					if (!File.Exists(psScriptName))
						return;
					Collection<CommandParameter> parameterCollection = new Collection<CommandParameter>
					{
						new CommandParameter("WebsiteName", ServiceInstallService.GetDefaultWebsiteName()),
						new CommandParameter("AppName", _AppName),
						new CommandParameter("ForceUninstall", true),
					};
					ServiceInstallService.RunPowershellScript("DataHub.Service", psScriptName, parameterCollection, Path.Combine(installDir, _ComponentName), pSScriptDir, false);
				}
				finally
				{
					// Deletes the folder whether or not the script succeeded. A failure here, such
					// as a locked file, is swallowed by the outer catch and can leave the folder
					// partly removed.
					string component_dir = Path.Combine(installDir, _ComponentName);
					if (Directory.Exists(component_dir))
						Directory.Delete(component_dir, true);
				}
			}
			catch { }
		}

		/// <summary>
		/// Errors from SqlHelper are shown as a warning and not rethrown, so the caller cannot tell
		/// success from failure.
		/// </summary>
		public static void AddDbOwner(string sqlServer, string sqlSaUser, string sqlSaPass, string dboUser
									  , bool trustedServerCertificate, bool encryptConnection, bool integratedSecurity = false)
		{
			if (string.IsNullOrWhiteSpace(sqlServer)) throw new ArgumentNullException(nameof(sqlServer));
			if (string.IsNullOrWhiteSpace(sqlSaUser)) throw new ArgumentNullException(nameof(sqlSaUser));
			// An empty password is accepted; only null is rejected.
			if (sqlSaPass == null) throw new ArgumentNullException(nameof(sqlSaPass));
			if (string.IsNullOrWhiteSpace(dboUser)) throw new ArgumentNullException(nameof(dboUser));

			try
			{
				SqlHelper.AddDbOwnerMember(sqlServer: sqlServer.Trim(), sqlSaUser: sqlSaUser.Trim(), sqlSaPass: sqlSaPass
					, dbName: _DataHubDbName, dbUser: dboUser
					, trustServerCertificate: trustedServerCertificate, encryptConnection: encryptConnection
					, integratedSecurity: integratedSecurity);
			}
			catch (Exception ex)
			{
				MessageBox.Show("DataHubInstallService.AddDbOwner:" + Environment.NewLine + ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// psScriptPath is the folder that holds the cleanup script.
		/// </summary>
		public static bool CreateScheduledTaskCleanup(string psScriptPath, string sqlServer)
		{
			if (string.IsNullOrWhiteSpace(psScriptPath)) throw new ArgumentNullException(nameof(psScriptPath));
			if (string.IsNullOrWhiteSpace(sqlServer)) throw new ArgumentNullException(nameof(sqlServer));

			try
			{
				// write sql server instance name
				string psScriptName = Path.Combine(psScriptPath, _TaskPSScriptName);
				string taskScriptContent = File.ReadAllText(psScriptName);
				// Rewrites the script file in place. A later call finds no placeholder left, so
				// the server name written by the first call stays.
				taskScriptContent = taskScriptContent.Replace("##SqlServerPlaceholer##", sqlServer.Trim());
				File.WriteAllText(psScriptName, taskScriptContent);

				// create task
				using (TaskService ts = new TaskService())
				{
					using (TaskDefinition td = ts.NewTask())
					{
						td.RegistrationInfo.Description = "RENBETIX TService DataHub-DB Cleanup";

						// Interval of 1 day, starting today at 02:00, so the task runs every night
						// at 2 AM.
						DailyTrigger dt = new DailyTrigger((short)1);
						dt.DaysInterval = 1;
						dt.Enabled = true;
						dt.StartBoundary = DateTime.Today + TimeSpan.FromHours(2);
						td.Triggers.Add(dt);

						string args = $"-Command \"& '{psScriptName}'\"";
						td.Actions.Add(new ExecAction("Powershell.exe", args));
						td.Settings.AllowDemandStart = true;
						td.Settings.Enabled = true;
						// If a run is still active when the next one is due, the new start is
						// dropped. The 12-hour limit below caps each run.
						td.Settings.MultipleInstances = TaskInstancesPolicy.IgnoreNew;
						td.Principal.RunLevel = TaskRunLevel.Highest;
						td.Settings.ExecutionTimeLimit = new TimeSpan(hours: 12, minutes: 0, seconds: 0);

						// Passing false returns the existing folder instead of throwing, so
						// repeated installs can reuse it.
						using (TaskFolder tf = ts.RootFolder.CreateFolder(_TaskFolderName, (string)null, false))
						{
							tf.RegisterTaskDefinition(_TaskNameDataHubCleanup, td);
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Fehler beim Erstellen der Windows-Aufgabe für Cleanup DataHub\r\n{ex.ToString()}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			return false;
		}

		/// <summary>
		/// Returns true when the folder or the task is already absent.
		/// </summary>
		public static bool DeleteScheduledTaskCleanup()
		{
			try
			{
				using (TaskService ts = new TaskService())
				{
					using (TaskFolder tf = ts.GetFolder(_TaskFolderName))
					{
						// A missing folder is treated as nothing to remove.
						if (tf == null)
							return true;

						// A running instance is stopped before the task is deleted.
						using (Microsoft.Win32.TaskScheduler.Task tt = ts.GetTask($"{_TaskFolderName}\\{_TaskNameDataHubCleanup}"))
						{
							if (tt != null && tt.State == TaskState.Running)
								tt.Stop();
						}
						// Passing false means a task that does not exist raises no error.
						tf.DeleteTask(_TaskNameDataHubCleanup, false);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Fehler beim Entfernen der Windows-Aufgabe für Cleanup DataHub\r\n{ex.ToString()}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			return false;
		}
	}
}
