// Stands in for the maker's Authentication and IdentityManagement services: their settings and data.
using System;
using System.Collections.Generic;

namespace IdentityServices
{
    /// <summary>An application (AppKey/AppName), a MAT (MatToken/MandantAccessTokenSecret) or a user (UserName/Password)</summary>
    public class IdentitySettings
    {
        public string AppKey { get; set; }
        public string AppName { get; set; }
        public string MatToken { get; set; }
        public string MandantAccessTokenSecret { get; set; }
        public string MatType { get; set; }
        public string Description { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AuthToken { get; set; }
        public string IdentityToken { get; set; }
        public string MandantToken { get; set; }
        public string MandantKurzname { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMail { get; set; }
        public string DeviceName { get; set; }
        public bool IsSysAdmin { get; set; }
        public List<SecurityRoleSettings> SecurityRoles { get; set; } = new List<SecurityRoleSettings>();
    }

    public class SecurityRoleSettings
    {
        public string SecurityRoleToken { get; set; }
        public string ServiceToken { get; set; }
    }

    public class ServiceSettings
    {
        public string ServiceToken { get; set; }
        public string Name { get; set; }
        public string ConnectionUrl { get; set; }
        public string Category { get; set; }
    }

    /// <summary>Content of the file named by the setting DataFile</summary>
    public class IdentityData
    {
        public List<PersonData> Personen { get; set; } = new List<PersonData>();
        public List<HolidayData> Feiertage { get; set; } = new List<HolidayData>();
    }

    public class PersonData
    {
        public string PersonToken { get; set; }
        public string MandantToken { get; set; }
        public string PersonalNummer { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        public string Titel { get; set; }
        public string Anrede { get; set; }
        public string AnzeigeName { get; set; }
        public DateTime? Eintritt { get; set; }
        public DateTime? Austritt { get; set; }
        public bool IsActiveInZK { get; set; }
        public List<GruppeData> Gruppen { get; set; } = new List<GruppeData>();
        public List<IdentmediumData> Identmedien { get; set; } = new List<IdentmediumData>();
    }

    public class GruppeData
    {
        public string Name { get; set; }
        public string Category { get; set; }
    }

    public class IdentmediumData
    {
        public string Type { get; set; }
        public string Data { get; set; }
        public string Beschreibung { get; set; }
    }

    /// <summary>A holiday on <see cref="Datum"/> (that year only), every year on <see cref="Tag"/>.<see cref="Monat"/>, or <see cref="TageNachOstern"/> days after Easter Sunday</summary>
    public class HolidayData
    {
        public DateTime? Datum { get; set; }
        public int? Monat { get; set; }
        public int? Tag { get; set; }
        public int? TageNachOstern { get; set; }
        public string Name { get; set; }
        public bool IsFeiertag { get; set; }
        public string Land { get; set; }
        public string Bundesland { get; set; }
    }
}
