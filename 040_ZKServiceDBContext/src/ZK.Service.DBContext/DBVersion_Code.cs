/*
 * Checks that the schema version in the first TAB_SYSTEM row matches an expected version,
 * comparing only the major and minor parts. CheckDBVersion opens a ZKDBEntities for the given
 * connection string and passes the trimmed stored text to CompareDBVersion, which logs and returns
 * false on a mismatch or on unparsable input.
 */
using log4net;
using System;

namespace ZK.Service.DBContext
{
	public static class DBVersion
	{
		private static readonly ILog _Log = LogManager.GetLogger(typeof(DBVersion));
		public static bool CheckDBVersion(string expectedDbVersion, string connectionString)
		{
			using (ZKDBEntities zKDBEntities = new ZKDBEntities(connectionString))
			{
				TAB_SYSTEM tAB_SYSTEM = System.Linq.Queryable.FirstOrDefault<TAB_SYSTEM>(zKDBEntities.TAB_SYSTEM);
				if (tAB_SYSTEM == null)
				{
					string text = "TAB_SYSTEM leer";
					_Log.Error((object)text);
					return false;
				}
				return DBVersion.CompareDBVersion(expectedDbVersion, tAB_SYSTEM.DB_SCHEMA_VERSION.Trim());
			}
		}

		public static bool CompareDBVersion(string expectedDbVersion, string currentDbVersion)
		{
			// Blank input throws, unlike unparsable input, which only logs and returns false.
			if (string.IsNullOrWhiteSpace(expectedDbVersion))
			{
				throw new ArgumentNullException("expectedDbVersion");
			}
			if (string.IsNullOrWhiteSpace(currentDbVersion))
			{
				throw new ArgumentNullException("currentDbVersion");
			}
			bool result = false;
			Version result2;
			if (!Version.TryParse(expectedDbVersion, out result2))
			{
				string text = "cannot parse expectedDbVersion";
				_Log.Error((object)text);
				return result;
			}
			Version result3;
			if (!Version.TryParse(currentDbVersion, out result3))
			{
				string text2 = "cannot parse currentDbVersion";
				_Log.Error((object)text2);
				return result;
			}
			// Build and revision are dropped, so expected "2.5.0" and stored "2.5.13" compare
			// equal, while "2.6" against "2.5" fails.
			Version version = new Version(result2.Major, result2.Minor);
			Version version2 = new Version(result3.Major, result3.Minor);
			if (version.CompareTo(version2) == 0)
			{
				result = true;
				_Log.Debug((object)("Datenbankversion ZK Ok. Gefunden=" + currentDbVersion));
			}
			else
			{
				_Log.Error((object)string.Format("Datenbankversion ZK falsch. Erwartet {0} Gefunden {1}", version, version2));
			}
			return result;
		}
	}
}
