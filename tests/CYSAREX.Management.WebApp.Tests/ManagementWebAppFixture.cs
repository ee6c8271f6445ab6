using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;

namespace CYSAREX.Management.WebApp.Tests
{
    /// <summary>
    /// CYSAREX.Management.WebApp started as its users start it: scripts/start-net48-app.sh (nginx + fastcgi-mono-server4 under Mono)
    /// on 127.0.0.1:5400, with the login of its Web.config.
    /// </summary>
    public sealed class ManagementWebAppFixture : IDisposable
    {
        public const string BaseUrl = "http://127.0.0.1:5400";
        public const string Username = "TSAdmin";
        public const string Password = "renbetix";

        private readonly Process _Process;
        private readonly string _Scratch = Directory.CreateTempSubdirectory("cysarex-webapp-").FullName;

        public ManagementWebAppFixture()
        {
            var app = Path.Combine(Root, "037_CYSAREXManagementWebApp", "src", "CYSAREX.Management.WebApp");
            if (!File.Exists(Path.Combine(app, "bin", "CYSAREX.Management.WebApp.dll"))) throw new FileNotFoundException("web app not built", app);

            var startInfo = new ProcessStartInfo("bash") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(Root, "scripts", "start-net48-app.sh"), app, "5400", _Scratch })
            {
                startInfo.ArgumentList.Add(argument);
            }
            _Process = Process.Start(startInfo);
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();

            using var http = new HttpClient();
            var until = DateTime.UtcNow.AddSeconds(120);
            while (true)
            {
                if (_Process.HasExited) throw new InvalidOperationException("start script exited");
                try
                {
                    if (http.GetAsync(BaseUrl + "/Account/Login").Result.StatusCode == HttpStatusCode.OK) break;
                }
                catch (AggregateException) { }
                if (DateTime.UtcNow > until) throw new TimeoutException("web app did not answer on " + BaseUrl);
                Thread.Sleep(500);
            }
        }

        /// <summary>Why the tests that need the SQLite database are skipped on this machine; null where they run.</summary>
        public static readonly string DatabaseSkipReason = FindDatabaseSkipReason();

        private static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
                return dir?.FullName ?? throw new InvalidOperationException("Backend.sln not found");
            }
        }

        private static string FindDatabaseSkipReason()
        {
            var nativeLibrary = Path.Combine(Root, "037_CYSAREXManagementWebApp", "src", "CYSAREX.Management.WebApp", "bin", "SQLite.Interop.dll");
            if (RuntimeInformation.OSArchitecture == Architecture.X64 && NativeLibrary.TryLoad(nativeLibrary, out _)) return null;
            return $"SQLite database not available: the EF6 SQLite provider's native library SQLite.Interop.dll ships for linux-x64 only and does not load on {RuntimeInformation.OSArchitecture}.";
        }

        public void Dispose()
        {
            if (!_Process.HasExited)
            {
                _Process.Kill(true);
                _Process.WaitForExit(10000);
            }
            _Process.Dispose();
            try { Directory.Delete(_Scratch, true); } catch (IOException) { }
        }
    }

    /// <summary>A test that needs the app's SQLite database: skipped with the reason where it cannot open.</summary>
    public sealed class DatabaseFactAttribute : Xunit.FactAttribute
    {
        public DatabaseFactAttribute()
        {
            Skip = ManagementWebAppFixture.DatabaseSkipReason;
        }
    }
}
