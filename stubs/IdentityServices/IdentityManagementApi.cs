// Stands in for the maker's IdentityManagement service: POST /api/IdentityManagement/{Method} and /api/UserProfile/Get.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace IdentityServices
{
    public static class IdentityManagementApi
    {
        private static readonly string[] _KeineTransponder = { "Tastatureingabe", "Kennzeichen" };

        public static IResult Handle(string method, JsonElement body, HttpRequest request, IdentityStore store)
        {
            if (method == "GetService")
                return Result(store.Services.Where(s => s.ServiceToken == body.Arg("serviceToken")).Select(s => ServiceModel(s, request)).FirstOrDefault());

            var caller = store.GetCaller(request);
            if (caller == null)
                return Results.Unauthorized();

            switch (method)
            {
                case "GetServicesByCategoryForMandantV2":
                    return Results.Json(store.Services.Where(s => string.Equals(s.Category, body.Arg("category"), StringComparison.OrdinalIgnoreCase))
                                                      .Select(s => ServiceModel(s, request)).ToArray());

                case "GetServiceForMandantV2":
                    return Result(store.Services.Where(s => s.ServiceToken == body.Arg("appToken")).Select(s => ServiceModel(s, request)).FirstOrDefault());

                case "GetUserIdentityV2":
                {
                    var user = store.Users.FirstOrDefault(u => u.AuthToken == body.Arg("authToken"));
                    return Result(user == null ? null : new { user.IdentityToken, user.UserName, user.MandantToken, user.FirstName, user.LastName, user.EMail });
                }

                case "GetActualPersonByUser":
                {
                    var user = store.FindByAuthToken(body.Arg("authToken"));
                    if (user == null)
                        return Results.Unauthorized();
                    return Results.Json(ActualPersons(store, user.MandantToken).Select(PersonModel).ToArray());
                }

                case "GetPersonengruppenForPersonToken":
                    return Results.Json(FindPerson(store, caller, body.Arg("personToken"))?.Gruppen ?? new List<GruppeData>());

                case "GetPersonWithGruppenByToken":
                {
                    var person = FindPerson(store, caller, body.Arg("personToken"));
                    return Result(person == null ? null : new { Person = PersonModel(person), person.Gruppen });
                }

                case "GetTranspondersForPersons":
                {
                    var personTokens = JsonSerializer.Deserialize<List<string>>(body.Arg("personTokens") ?? "[]");
                    return Results.Json(personTokens.Select(t => FindPerson(store, caller, t)).Where(p => p != null)
                                                    .ToDictionary(p => p.PersonToken,
                                                                  p => p.Identmedien.Where(i => !_KeineTransponder.Contains(i.Type)).Select(i => i.Data).ToList()));
                }

                case "GetAllActualPersonIdentitiesForMandant":
                    return Results.Json(ActualPersons(store, body.Arg("mandantToken")).Select(p => new { p.PersonToken, p.Identmedien }).ToArray());

                case "GenerateAllHoliday":
                {
                    var jahr = int.Parse(body.Arg("jahr"));
                    var bundesland = body.Arg("bundesland") ?? "";
                    return Results.Json(store.Data.Feiertage.Where(f => string.Equals(f.Land, body.Arg("land"), StringComparison.OrdinalIgnoreCase)
                                                                        && (string.IsNullOrEmpty(f.Bundesland) || string.Equals(f.Bundesland, bundesland, StringComparison.OrdinalIgnoreCase)))
                                                            .Select(f => new { Datum = HolidayDate(f, jahr), f.Name, f.IsFeiertag })
                                                            .Where(f => f.Datum != null)
                                                            .OrderBy(f => f.Datum)
                                                            .ToArray());
                }

                case "GetMATByToken":
                    return Result(MatModel(store.Mats.TryGetValue(body.Arg("matToken") ?? "", out var found) ? found : null));

                case "AddMAT":
                {
                    var mat = store.AddMat(new IdentitySettings
                    {
                        MatToken = body.Arg("matToken"),
                        MandantAccessTokenSecret = body.Arg("accessToken"),
                        MatType = body.Arg("matType"),
                        Description = body.Arg("description"),
                        IdentityToken = string.IsNullOrWhiteSpace(body.Arg("externalToken")) ? Guid.NewGuid().ToString() : body.Arg("externalToken"),
                        MandantToken = caller.MandantToken,
                        MandantKurzname = caller.MandantKurzname
                    });
                    return mat == null ? Results.Conflict() : Result(MatModel(mat));
                }

                case "EditMAT":
                {
                    if (!store.Mats.TryGetValue(body.Arg("matToken") ?? "", out var mat))
                        return Results.NoContent();

                    mat.MandantAccessTokenSecret = body.Arg("accessToken");
                    mat.MatType = body.Arg("matType") ?? mat.MatType;
                    mat.Description = body.Arg("description") ?? mat.Description;
                    if (!string.IsNullOrWhiteSpace(body.Arg("externalToken")))
                        mat.IdentityToken = body.Arg("externalToken");
                    return Result(MatModel(mat));
                }

                case "DeleteMAT":
                    store.Mats.TryRemove(body.Arg("matToken") ?? "", out _);
                    return Results.NoContent();

                default:
                    return Results.NotFound();
            }
        }

        public static IResult GetUserProfile(HttpRequest request, IdentityStore store)
        {
            var caller = store.GetCaller(request);
            if (caller == null)
                return Results.Unauthorized();

            var securityRoles = store.GetPrincipalType(caller) == IdentityStore.TypeUser ? caller.SecurityRoles : new List<SecurityRoleSettings>();
            return Results.Json(new { SecurityRoles = securityRoles });
        }

        #region Private Methoden

        private static IResult Result(object value)
            => value == null ? Results.NoContent() : Results.Json(value);

        private static object ServiceModel(ServiceSettings service, HttpRequest request)
            => new
            {
                service.ServiceToken,
                service.Name,
                ConnectionUrl = string.IsNullOrWhiteSpace(service.ConnectionUrl) ? $"{request.Scheme}://{request.Host}/" : service.ConnectionUrl
            };

        private static object MatModel(IdentitySettings mat)
            => mat == null ? null : new { mat.MandantToken, SerialNo = mat.IdentityToken };

        private static object PersonModel(PersonData p)
            => new { p.PersonToken, p.PersonalNummer, p.Vorname, p.Nachname, p.Titel, p.Anrede, p.AnzeigeName, p.Eintritt, p.Austritt, p.IsActiveInZK };

        private static IEnumerable<PersonData> ActualPersons(IdentityStore store, string mandantToken)
            => store.Data.Personen.Where(p => string.Equals(p.MandantToken, mandantToken, StringComparison.OrdinalIgnoreCase)
                                              && (p.Eintritt == null || p.Eintritt <= DateTime.Today)
                                              && (p.Austritt == null || p.Austritt >= DateTime.Today));

        /// <summary>Date of <paramref name="holiday"/> in <paramref name="jahr"/>, null when it does not fall in that year</summary>
        private static DateTime? HolidayDate(HolidayData holiday, int jahr)
        {
            if (holiday.TageNachOstern != null)
                return EasterSunday(jahr).AddDays(holiday.TageNachOstern.Value);
            if (holiday.Monat != null && holiday.Tag != null)
                return new DateTime(jahr, holiday.Monat.Value, holiday.Tag.Value);
            return holiday.Datum?.Year == jahr ? holiday.Datum.Value.Date : null;
        }

        /// <summary>Easter Sunday of the Gregorian calendar (anonymous Gregorian algorithm)</summary>
        private static DateTime EasterSunday(int jahr)
        {
            int a = jahr % 19, b = jahr / 100, c = jahr % 100, d = b / 4, e = b % 4;
            int f = (b + 8) / 25, g = (b - f + 1) / 3, h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4, k = c % 4, l = (32 + 2 * e + 2 * i - h - k) % 7, m = (a + 11 * h + 22 * l) / 451;
            int month = (h + l - 7 * m + 114) / 31, day = (h + l - 7 * m + 114) % 31 + 1;
            return new DateTime(jahr, month, day);
        }

        private static PersonData FindPerson(IdentityStore store, IdentitySettings caller, string personToken)
            => store.Data.Personen.FirstOrDefault(p => p.PersonToken == personToken
                                                       && string.Equals(p.MandantToken, caller.MandantToken, StringComparison.OrdinalIgnoreCase));

        #endregion Private Methoden
    }
}
