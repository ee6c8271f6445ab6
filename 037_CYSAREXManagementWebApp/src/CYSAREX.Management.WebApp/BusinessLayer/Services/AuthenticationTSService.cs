/*
 * Checks a username and password against the logins held in the TS security configuration section.
 * Authenticate validates both inputs, matches the username ignoring case, and then compares the
 * password either as typed or as a Base64 SHA-512 hash. IsSha512Hash decides which comparison
 * comes first.
 */
using System;
using CYSAREX.Management.WebApp.BusinessLayer.Interfaces;
using TS.SecurityHelperLib;
using TS.SecurityHelperLib.TSWebService.Configuration;
using Unity.Lifetime;

namespace CYSAREX.Management.WebApp.BusinessLayer.Services
{
    public class AuthenticationTSService : IAuthenticationTSService
    {
        #region Methods

        public bool Authenticate(string username, string password)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException(nameof(password));
            }

            TSLoginCollection tsLoginCollection = TSSecurityConfigSection.Current.TSLoginCollection;
            // With no login collection configured, nobody can sign in, so the method returns false
            // instead of throwing.
            if (tsLoginCollection == null)
            {
                return false;
            }

            foreach (TSLoginModel tsLoginModel in tsLoginCollection)
            {
                if (username.Equals(tsLoginModel.Username, StringComparison.OrdinalIgnoreCase))
                {
                    // The plain comparison runs only when the stored value does not look like a
                    // SHA-512 hash. The next branch runs whenever this condition is false: it
                    // hashes the input and compares again.
                    if (!IsSha512Hash(tsLoginModel.Password) && SecurityHelper.ComparePassword(password, tsLoginModel.Password))
                    {
                        return true;
                    }
                    else if (SecurityHelper.ComparePassword(Convert.ToBase64String(SecurityHelper.ComputeHashSHA512(password)), tsLoginModel.Password)) // auch Passwort-Hash funktioniert
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool IsSha512Hash(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            try
            {
                // A SHA-512 digest is 64 bytes, which Base64 encodes as 88 characters. Any other
                // decoded length, or text that is not Base64, counts as no hash.
                return Convert.FromBase64String(value).Length == 64;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        #endregion
    }
}
