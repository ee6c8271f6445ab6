using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using Backend.Tests;

namespace CYSAREX.Management.WebApp.Tests
{
    /// <summary>
    /// CYSAREX.Management.WebApp started as its users start it (see <see cref="Net48AppHost"/>), with the login of its Web.config
    /// and a new database in the App_Data of its copy.
    /// </summary>
    public sealed class ManagementWebAppFixture : IDisposable
    {
        public const string AppFolder = "037_CYSAREXManagementWebApp/src/CYSAREX.Management.WebApp";
        public const string Username = "TSAdmin";
        public const string Password = "renbetix";

        private readonly Net48AppHost _App;

        public ManagementWebAppFixture()
        {
            // The app runs from its bin folder, so an unbuilt app fails here, naming its folder,
            // instead of failing at startup.
            if (!File.Exists(Path.Combine(Net48AppHost.RepoRoot, AppFolder, "bin", "CYSAREX.Management.WebApp.dll"))) throw new FileNotFoundException("web app not built", AppFolder);

            _App = new Net48AppHost(AppFolder, new Dictionary<string, string>());
            using var http = new HttpClient();
            // The login page needs no login, so an OK answer here shows the app serves requests
            // before any test starts.
            var login = _App.SendUntilAnswered(http, () => new HttpRequestMessage(HttpMethod.Get, BaseUrl + "/Account/Login")).GetAwaiter().GetResult();
            if (login.StatusCode != HttpStatusCode.OK) throw new InvalidOperationException($"login page answered {login.StatusCode}:\n{_App.Log}");
        }

        public string BaseUrl => _App.BaseUrl;

        /// <summary>Why the tests that need the SQLite database are skipped on this machine; null where they run.</summary>
        public static readonly string DatabaseSkipReason = FindDatabaseSkipReason();

        private static string FindDatabaseSkipReason()
        {
            var nativeLibrary = Path.Combine(Net48AppHost.RepoRoot, AppFolder, "bin", "SQLite.Interop.dll");
            // Null means the database tests run. That holds only on an X64 machine where the
            // native SQLite library loads from the app's bin folder.
            if (RuntimeInformation.OSArchitecture == Architecture.X64 && NativeLibrary.TryLoad(nativeLibrary, out _)) return null;
            return $"SQLite database not available: the EF6 SQLite provider's native library SQLite.Interop.dll ships for linux-x64 only and does not load on {RuntimeInformation.OSArchitecture}.";
        }

        public void Dispose() => _App?.Dispose();
    }

    /// <summary>A test that needs the app's SQLite database: skipped with the reason where it cannot open.</summary>
    public sealed class DatabaseFactAttribute : Xunit.FactAttribute
    {
        public DatabaseFactAttribute()
        {
            // xUnit skips the test with this text when it is not null, and runs it when it is
            // null.
            Skip = ManagementWebAppFixture.DatabaseSkipReason;
        }
    }
}
