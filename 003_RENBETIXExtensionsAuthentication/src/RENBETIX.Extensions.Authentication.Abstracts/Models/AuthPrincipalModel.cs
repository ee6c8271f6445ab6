/*
 * Builds a principal from JWT, session, identity and mandant data, and it is read-only after
 * construction because every setter is private and assigned only in the constructor. The principal
 * type decides which name is kept: User keeps the user name, MAT keeps the device name, and the
 * other is set to null. An expiry of DateTime.MinValue becomes null, and any other expiry is
 * converted to local time.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Enums;
using System;
using System.Security.Principal;

namespace RENBETIX.Extensions.Authentication.Abstracts.Models
{
    /// <summary>
    /// https://docs.microsoft.com/en-us/aspnet/core/security/authentication/?view=aspnetcore-2.1
    /// </summary>
    public class AuthPrincipalModel : IPrincipal
    {
        public IIdentity Identity { get; private set; }
        public string IdentityToken { get; private set; }
        public string UserName { get; private set; }
        public string MandantToken { get; private set; }
        public string JWTToken { get; private set; }
        public string JWTClaimAuthSessionToken { get; private set; }
        public string JWTClaimAuthToken { get; private set; }
        public Guid RefIdMandant { get; private set; }
        public bool IsSysAdmin { get; private set; }
        public string AnzeigeUserName { get; private set; }
        public string MandantKurzname { get; private set; }
        public DateTime? MandantAblaufDatum { get; private set; }
        public string DeviceName { get; private set; }
        public AuthPrincipalTypeEnum AuthPrincipalType { get; private set; }

        public AuthPrincipalModel(string jwt, string authSessionToken, string authToken, string identityToken, string userName, string anzeigeUserName,
            string mandantToken, string mandantKurzname, Guid refIdMandant, DateTime mandantAblaufDatum, string deviceName, AuthPrincipalTypeEnum authPrincipalType, bool isSysAdmin = false)
        {
            this.JWTToken = jwt;
            this.JWTClaimAuthSessionToken = authSessionToken;
            this.JWTClaimAuthToken = authToken;
            this.IdentityToken = identityToken;
            this.AnzeigeUserName = anzeigeUserName;
            this.MandantKurzname = mandantKurzname;
            this.MandantToken = mandantToken;
            this.RefIdMandant = refIdMandant;
            this.IsSysAdmin = isSysAdmin;
            this.AuthPrincipalType = authPrincipalType;

            // Only User and MAT set a name and an Identity. For Application (and its aliases None
            // and SystemIdentity), UserName, DeviceName and Identity stay null and the name
            // arguments are dropped. GenericIdentity rejects a null name, so a User needs a
            // non-null userName.
            if (this.AuthPrincipalType == AuthPrincipalTypeEnum.User)
            {
                this.UserName = userName;
                this.DeviceName = null;
                this.Identity = new GenericIdentity(userName);
            }
            else if (this.AuthPrincipalType == AuthPrincipalTypeEnum.MAT)
            {
                // A MAT principal is named by its device. For example, deviceName
                // "Script.MAT.System" gives Identity.Name "Script.MAT.System" and a null UserName.
                this.UserName = null;
                this.DeviceName = deviceName;
                this.Identity = new GenericIdentity(deviceName);
            }

            // default(DateTime) equals MinValue, so an unset date maps to null rather than to the
            // year 1.
            if (mandantAblaufDatum == DateTime.MinValue)
            {
                this.MandantAblaufDatum = null;
            }
            else
            {
                // ToLocalTime treats an Unspecified kind as UTC and leaves a Local kind unchanged,
                // so the stored value depends on the Kind passed in.
                this.MandantAblaufDatum = mandantAblaufDatum.ToLocalTime();
            }
        }

        public bool IsInRole(string role)
        {
            throw new NotImplementedException();
        }
    }
}
