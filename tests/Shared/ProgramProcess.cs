using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Backend.Tests
{
    /// <summary>
    /// A built web program of this repository, started as its own process on 127.0.0.1 and stopped on Dispose.
    /// </summary>
    public sealed class ProgramProcess : IDisposable
    {
        private readonly Process _Process;
        private readonly StringBuilder _Output = new StringBuilder();

        public ProgramProcess(string dllPathFromRepoRoot, IDictionary<string, string> environment, int port = 0)
        {
            Port = port == 0 ? FreePort() : port;
            BaseUrl = $"http://127.0.0.1:{Port}";
            var dll = Path.Combine(RepoRoot, dllPathFromRepoRoot.Replace('/', Path.DirectorySeparatorChar));
            if (!File.Exists(dll)) throw new FileNotFoundException("program not built", dll);

            var startInfo = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            startInfo.ArgumentList.Add(dll);
            startInfo.ArgumentList.Add("--urls");
            startInfo.ArgumentList.Add(BaseUrl);
            startInfo.Environment["ASPNETCORE_ENVIRONMENT"] = "Production";
            foreach (var entry in environment) startInfo.Environment[entry.Key] = entry.Value;

            _Process = new Process { StartInfo = startInfo };
            _Process.OutputDataReceived += (s, e) => { lock (_Output) _Output.AppendLine(e.Data); };
            _Process.ErrorDataReceived += (s, e) => { lock (_Output) _Output.AppendLine(e.Data); };
            _Process.Start();
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();
            WaitUntilListening();
        }

        public int Port { get; }

        public string BaseUrl { get; }

        public string Output { get { lock (_Output) return _Output.ToString(); } }

        public static string Configuration =>
            AppContext.BaseDirectory.Contains($"{Path.DirectorySeparatorChar}Release{Path.DirectorySeparatorChar}") ? "Release" : "Debug";

        public static string Program(string projectFolder, string assemblyName) =>
            $"{projectFolder}/bin/{Configuration}/net10.0/{assemblyName}.dll";

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
                return dir?.FullName ?? throw new InvalidOperationException("Backend.sln not found");
            }
        }

        private void WaitUntilListening()
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (DateTime.UtcNow < until)
            {
                if (_Process.HasExited) throw new InvalidOperationException("program exited:\n" + Output);
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, Port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException("program did not listen:\n" + Output);
        }

        public void Dispose()
        {
            try
            {
                if (!_Process.HasExited)
                {
                    _Process.Kill(true);
                    _Process.WaitForExit(10000);
                }
            }
            finally
            {
                _Process.Dispose();
            }
        }
    }
}
