/*
 * Holds one authentication entry as a flat, fully mutable record: key, principal type, mandant
 * data, user and device identity, tokens, and audit fields. MandantAblaufDatum is non-nullable, so
 * an unset date is DateTime.MinValue, which AuthPrincipalModel turns into null.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Enums;

namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    public class AuthenticationModel
    {
        public string Key { get; set; }
        public AuthPrincipalTypeEnum AuthPrincipalType { get; set; }
        public string MandantToken { get; set; }
        public string MandantKurzname { get; set; }
        public DateTime MandantAblaufDatum { get; set; }
        public string ProviderType { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string IdentityToken { get; set; }
        public string UserName { get; set; }
        public string UserAnzeigename { get; set; }
        public string EMail { get; set; }
        public bool IsSysAdmin { get; set; }
        public DateTime LastChange { get; set; }
        public string LastModifier { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// This is an int, unlike the string names in AuthenticationTypeConstants.
        /// </summary>
        public int AuthenticationType { get; set; }
        public string AuthToken { get; set; }
        public string AuthSessionToken { get; set; }
        public string DeviceName { get; set; }
    }
}
