using Backend.Tests;
using System.Collections.Generic;
using System.IO;

namespace ZK.Service.Tests
{
    /// <summary>
    /// ZK.Service as its users start it (see <see cref="Net48AppHost"/>), with the given appSettings and database file.
    /// </summary>
    public static class ZkServiceHost
    {
        /// <summary>
        /// The path is relative to the repository root.
        /// </summary>
        public const string AppFolder = "041_ZKService/src/DataCacheApi";

        /// <summary>Whether the EF6 SQLite provider's native library can load here (it ships for linux-x64 only)</summary>
        public static bool DatabaseAvailable =>
            System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture == System.Runtime.InteropServices.Architecture.X64 &&
            File.Exists(Path.Combine(Net48AppHost.RepoRoot, AppFolder, "bin", "SQLite.Interop.dll"));

        /// <summary>Starts ZK.Service on the database file, by default a new one in the App_Data of its copy</summary>
        public static Net48AppHost Start(IDictionary<string, string> appSettings, string databaseFile = null) =>
            new Net48AppHost(AppFolder, appSettings, new Dictionary<string, string>
            {
                ["ZKDBEntities"] = $"Data Source={databaseFile ?? "|DataDirectory|/ZK.db"};BinaryGUID=False"
            });
    }
}
