using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Backend.Tests
{
    /// <summary>
    /// A net48 web program of this repository as its users start it: a copy of its app folder (Global.asax, Web.config, bin/,
    /// views) with an empty App_Data in a temporary folder, the given appSettings and connection strings in its Web.config,
    /// started by scripts/start-net48-app.sh (nginx + fastcgi-mono-server4) on free ports of 127.0.0.1.
    /// </summary>
    public sealed class Net48AppHost : IDisposable
    {
        private readonly Process _Process;

        public Net48AppHost(string appFolderFromRepoRoot, IDictionary<string, string> appSettings, IDictionary<string, string> connectionStrings = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), $"net48-app-test-{Guid.NewGuid():N}");
            var app = Path.Combine(RepoRoot, appFolderFromRepoRoot);
            CopyFolder(app, Folder);
            Directory.CreateDirectory(Path.Combine(Folder, "App_Data"));

            var config = XDocument.Load(Path.Combine(app, "Web.config"));
            foreach (var setting in appSettings)
            {
                config.Root.Element("appSettings").Elements("add").Single(e => (string)e.Attribute("key") == setting.Key).SetAttributeValue("value", setting.Value);
            }
            foreach (var connectionString in connectionStrings ?? new Dictionary<string, string>())
            {
                config.Root.Element("connectionStrings").Elements("add").Single(e => (string)e.Attribute("name") == connectionString.Key)
                    .SetAttributeValue("connectionString", connectionString.Value);
            }
            config.Save(Path.Combine(Folder, "Web.config"));

            Port = FreePortPair();
            BaseUrl = $"http://127.0.0.1:{Port}";
            var startInfo = new ProcessStartInfo(Path.Combine(RepoRoot, "scripts", "start-net48-app.sh"))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            startInfo.ArgumentList.Add(Folder);
            startInfo.ArgumentList.Add(Port.ToString());
            startInfo.ArgumentList.Add(Path.Combine(Folder, "scratch"));
            _Process = Process.Start(startInfo);
            _Process.OutputDataReceived += (s, e) => { };
            _Process.ErrorDataReceived += (s, e) => { };
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();
            WaitUntilListening(Port);
            WaitUntilListening(Port + 1);
        }

        public string Folder { get; }

        public int Port { get; }

        public string BaseUrl { get; }

        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
                return dir?.FullName ?? throw new InvalidOperationException("Backend.sln not found");
            }
        }

        /// <summary>Sends the request until the application answers (nginx answers 502/504 while Application_Start still runs)</summary>
        public async Task<HttpResponseMessage> SendUntilAnswered(HttpClient http, Func<HttpRequestMessage> request)
        {
            var until = DateTime.UtcNow.AddMinutes(5);
            while (true)
            {
                var answer = await http.SendAsync(request());
                if ((answer.StatusCode != HttpStatusCode.BadGateway && answer.StatusCode != HttpStatusCode.GatewayTimeout) || DateTime.UtcNow > until) return answer;
                answer.Dispose();
                await Task.Delay(1000);
            }
        }

        public string Log =>
            string.Join("\n", new[] { "scratch/fastcgi.log", "scratch/error.log" }.Select(f => Path.Combine(Folder, f))
                .Concat(Directory.GetFiles(Path.Combine(Folder, "App_Data"), "*.log")).Where(File.Exists).Select(f => f + ":\n" + File.ReadAllText(f)));

        private static int FreePortPair()
        {
            for (var i = 0; i < 20; i++)
            {
                var port = ProgramProcess.FreePort();
                try
                {
                    var listener = new TcpListener(IPAddress.Loopback, port + 1);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
            throw new InvalidOperationException("no two free ports in a row");
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (var folder in Directory.GetDirectories(from).Where(f => Path.GetFileName(f) != "obj" && Path.GetFileName(f) != "App_Data"))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        private void WaitUntilListening(int port)
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (DateTime.UtcNow < until)
            {
                if (_Process.HasExited) throw new InvalidOperationException("start-net48-app.sh exited:\n" + Log);
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException($"nothing listens on {port}:\n" + Log);
        }

        public void Dispose()
        {
            try
            {
                if (!_Process.HasExited)
                {
                    using (var term = Process.Start("kill", $"-TERM {_Process.Id}"))
                    {
                        term.WaitForExit();
                    }
                    if (!_Process.WaitForExit(10000)) _Process.Kill(true);
                }
            }
            finally
            {
                _Process.Dispose();
                try
                {
                    Directory.Delete(Folder, true);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
