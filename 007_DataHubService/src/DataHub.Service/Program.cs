/*
 * Entry point that records this assembly on the authentication client, then builds and runs a web
 * host configured by Startup, with strict dependency-injection checks.
 */
using Authentication.Client;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;

namespace DataHub.Service
{
    public class Program
    {
        public static void Main(string[] args)
        {
            AuthenticationClient.EntryAssembly = typeof(Program).Assembly;
            CreateHostBuilder(args)
                .Build()
                .Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .UseDefaultServiceProvider((opts) =>
                {
                    // Makes Build try every registration, so wiring errors fail at startup rather
                    // than on first use.
                    opts.ValidateOnBuild = true;
                    // Throws when a scoped service is resolved from the root provider.
                    opts.ValidateScopes = true;
                })
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }
}
