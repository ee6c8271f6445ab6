// Stands in for the maker's IdentityManagement.Client package (models of IdentityManagement.Service.NSwag).
using System;
using System.Collections.Generic;

namespace IdentityManagement.Service.NSwag
{
    public partial class IdmServiceModel
    {
        public string ServiceToken { get; set; }
        public string Name { get; set; }
        public string ConnectionUrl { get; set; }
    }

    public partial class IdmDeviceIdentityModelV2
    {
        public string MandantToken { get; set; }
        public string SerialNo { get; set; }
    }

    public partial class IdmUserIdentityModel
    {
    }

    public partial class IdmPersonModel
    {
        public string PersonToken { get; set; }
        public string PersonalNummer { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        public string Titel { get; set; }
        public string Anrede { get; set; }
        public string AnzeigeName { get; set; }
        public DateTime? Eintritt { get; set; }
        public DateTime? Austritt { get; set; }
        public bool IsActiveInZK { get; set; }
    }

    public partial class IdmPersonengruppeModel
    {
        public string Name { get; set; }
        public string Category { get; set; }
    }

    public partial class IdmPersonPersonengruppenModel
    {
        public IdmPersonModel Person { get; set; }
        public ICollection<IdmPersonengruppeModel> Gruppen { get; set; }
    }

    public partial class IdmIdentmediumModel
    {
        public string Type { get; set; }
        public string Data { get; set; }
        public string Beschreibung { get; set; }
    }

    public partial class IdmPersonIdentityModel
    {
        public string PersonToken { get; set; }
        public ICollection<IdmIdentmediumModel> Identmedien { get; set; }
    }

    public partial class IdmHolidayModel
    {
        public DateTime Datum { get; set; }
        public string Name { get; set; }
        public bool IsFeiertag { get; set; }
    }

    public partial class IdmSecurityroleModel
    {
        public string SecurityRoleToken { get; set; }
        public string ServiceToken { get; set; }
    }

    public partial class UserProfileModel
    {
        public ICollection<IdmSecurityroleModel> SecurityRoles { get; set; }
    }
}
