using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace RENBETIX.Extensions.Authentication.Tests
{
    /// <summary>The stand-in identity server (stubs/IdentityServices) started as its users start it, on a free port of 127.0.0.1.</summary>
    internal sealed class IdentityServicesProcess : IDisposable
    {
        public const string AppKey = "Tests.AppKey";
        public const string AppName = "Tests.App";
        public const string MandantToken = "Tests.Mandant";

        private readonly Process _Process;
        private readonly Queue<string> _Output = new Queue<string>();

        public Uri Url { get; }

        public IdentityServicesProcess(int tokenLifetimeMinutes)
        {
            var testDir = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = testDir;
            while (root != null && !File.Exists(Path.Combine(root.FullName, "Backend.sln"))) root = root.Parent;
            if (root == null) throw new InvalidOperationException("Backend.sln not found above " + testDir.FullName);
            var serverDir = Path.Combine(root.FullName, "stubs", "IdentityServices", "bin", testDir.Parent.Name, testDir.Name);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = new Uri($"http://127.0.0.1:{port}/");

            var startInfo = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = serverDir,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            startInfo.ArgumentList.Add(Path.Combine(serverDir, "IdentityServices.dll"));
            startInfo.ArgumentList.Add("--urls");
            startInfo.ArgumentList.Add(Url.ToString().TrimEnd('/'));
            startInfo.Environment["TokenLifetimeMinutes"] = tokenLifetimeMinutes.ToString();
            startInfo.Environment["Applications__0__AppKey"] = AppKey;
            startInfo.Environment["Applications__0__AppName"] = AppName;
            startInfo.Environment["Applications__0__MandantToken"] = MandantToken;

            _Process = Process.Start(startInfo);
            _Process.OutputDataReceived += (_, e) => Remember(e.Data);
            _Process.ErrorDataReceived += (_, e) => Remember(e.Data);
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();

            WaitUntilListening();
        }

        private void Remember(string line)
        {
            if (line == null) return;
            lock (_Output)
            {
                _Output.Enqueue(line);
                if (_Output.Count > 30) _Output.Dequeue();
            }
        }

        private void WaitUntilListening()
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(2) })
            {
                var until = DateTime.UtcNow.AddSeconds(60);
                while (DateTime.UtcNow < until && !_Process.HasExited)
                {
                    try
                    {
                        var response = client.PostAsync(new Uri(Url, "api/Authentication/GetValidationCert"), null).GetAwaiter().GetResult();
                        if (response.IsSuccessStatusCode) return;
                    }
                    catch (HttpRequestException) { }
                    catch (System.Threading.Tasks.TaskCanceledException) { }
                    Thread.Sleep(200);
                }
            }

            Dispose();
            lock (_Output) throw new InvalidOperationException("IdentityServices did not start:\n" + string.Join("\n", _Output));
        }

        public void Dispose()
        {
            if (!_Process.HasExited)
            {
                _Process.Kill(entireProcessTree: true);
                _Process.WaitForExit(10000);
            }
            _Process.Dispose();
        }
    }
}
