// Stands in for the maker's Authentication and IdentityManagement services: host, routes and logon page.
using System;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace IdentityServices
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var startConfiguration = new ConfigurationBuilder().AddEnvironmentVariables("ASPNETCORE_").AddCommandLine(args).Build();
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = startConfiguration["contentRoot"] ?? AppContext.BaseDirectory
            });
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            builder.Services.AddSingleton<IdentityStore>();

            var app = builder.Build();
            app.Services.GetRequiredService<IdentityStore>();

            app.MapPost("/api/Authentication/{method}", async (string method, HttpRequest request, IdentityStore store)
                => AuthenticationApi.Handle(method, await ReadBody(request), request, store));
            app.MapPost("/api/IdentityManagement/{method}", async (string method, HttpRequest request, IdentityStore store)
                => IdentityManagementApi.Handle(method, await ReadBody(request), request, store));
            app.MapPost("/api/UserProfile/Get", (HttpRequest request, IdentityStore store)
                => IdentityManagementApi.GetUserProfile(request, store));

            app.MapGet("/Logon", (string returnUrl) => LogonPage(returnUrl, null));
            app.MapPost("/Logon", async (HttpRequest request, IdentityStore store) =>
            {
                var form = await request.ReadFormAsync();
                string returnUrl = form["returnUrl"];
                var user = store.Users.Find(u => string.Equals(u.UserName, form["UserName"], StringComparison.OrdinalIgnoreCase) && u.Password == form["Password"]);
                if (user == null || string.IsNullOrWhiteSpace(returnUrl))
                    return LogonPage(returnUrl, "Benutzername oder Passwort falsch.");

                var transferToken = store.CreateTransferToken(user);
                return Results.Redirect(returnUrl + (returnUrl.Contains('?') ? "&" : "?") + "transfertoken=" + transferToken);
            });

            app.Run();
        }

        private static async Task<JsonElement> ReadBody(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            var text = await reader.ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? default : JsonDocument.Parse(text).RootElement.Clone();
        }

        private static IResult LogonPage(string returnUrl, string error)
        {
            var html = "<!DOCTYPE html><html><head><title>Anmeldung</title></head><body><h1>Anmeldung</h1>"
                + (error == null ? "" : $"<p>{WebUtility.HtmlEncode(error)}</p>")
                + "<form method=\"post\" action=\"/Logon\">"
                + $"<input type=\"hidden\" name=\"returnUrl\" value=\"{WebUtility.HtmlEncode(returnUrl)}\" />"
                + "<label>Benutzername <input name=\"UserName\" /></label> "
                + "<label>Passwort <input name=\"Password\" type=\"password\" /></label> "
                + "<button type=\"submit\">Anmelden</button></form></body></html>";
            return Results.Content(html, "text/html", null, error == null ? 200 : 401);
        }
    }

    internal static class JsonElementExtensions
    {
        /// <summary>Value of the property <paramref name="name"/> (case-insensitive) as text, null when missing</summary>
        public static string Arg(this JsonElement body, string name)
        {
            if (body.ValueKind != JsonValueKind.Object)
                return null;

            foreach (var property in body.EnumerateObject())
            {
                if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                    return property.Value.ValueKind switch
                    {
                        JsonValueKind.String => property.Value.GetString(),
                        JsonValueKind.Null => null,
                        _ => property.Value.GetRawText()
                    };
            }
            return null;
        }
    }
}
