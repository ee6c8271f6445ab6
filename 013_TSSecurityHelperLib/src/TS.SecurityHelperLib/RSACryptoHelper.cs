/*
 * Manages RSA key pairs in named Windows key containers. Each container method gets its settings
 * from CreateCspParameters, so keys sit in the machine store, never prompt, and give the current
 * Windows user full control. Keys are returned as RSAKeyValue XML that includes the private
 * parameters. ExistsKeyInContainer lets a caller choose between GetKeyFromContainer and
 * CreateKeyAndSaveToContainer, and ExtractPublicKey strips such XML to its public part without
 * using any container.
 */
using System;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;

namespace TS.SecurityHelperLib
{
    public static class RSACryptoHelper
    {
        public static string CreateKeyAndSaveToContainer(string containerName, int keySize)
        {
            if (string.IsNullOrWhiteSpace(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            var cspParams = CreateCspParameters(containerName);

            // Because a container is named, the provider keeps the key pair stored there after it
            // is disposed.
            using (var rsaProvider = new RSACryptoServiceProvider(keySize, cspParams))
            {
                var fullPrivateKey = rsaProvider.ToXmlString(true); // RSAKeyValue in XML string format

                return fullPrivateKey;
            }
        }

        public static string GetKeyFromContainer(string containerName)
        {
            if (string.IsNullOrWhiteSpace(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            var cspParams = CreateCspParameters(containerName);

            // The flag is added here and not in CreateCspParameters, so creation can still make a
            // new container. With it, construction throws on a missing container instead of
            // creating one.
            cspParams.Flags |= CspProviderFlags.UseExistingKey;

            using (var rsaProvider = new RSACryptoServiceProvider(cspParams))
            {
                var fullPrivateKey = rsaProvider.ToXmlString(true); // RSAKeyValue in XML string format

                return fullPrivateKey;
            }
        }

        public static bool ExistsKeyInContainer(string containerName)
        {
            if (string.IsNullOrWhiteSpace(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            // Any exception while opening is reported as false, not only a missing container.
            try
            {
                var cspParams = CreateCspParameters(containerName);

                cspParams.Flags |= CspProviderFlags.UseExistingKey;

                using (new RSACryptoServiceProvider(cspParams))
                {
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static string ExtractPublicKey(string privateKey)
        {
            if (string.IsNullOrWhiteSpace(privateKey))
            {
                throw new ArgumentNullException(nameof(privateKey));
            }

            // No container is named, so importing the XML writes to no key container.
            using (var rsaProvider = new RSACryptoServiceProvider())
            {
                rsaProvider.FromXmlString(privateKey);

                var publicKey = rsaProvider.ToXmlString(false); // RSAKeyValue in XML string format - only public!

                return publicKey;
            }
        }

        public static void DeleteKeyFromContainer(string containerName)
        {
            if (string.IsNullOrWhiteSpace(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            // Every failure is swallowed, including a missing container, so a repeated delete
            // returns quietly.
            try
            {
                var cspParams = CreateCspParameters(containerName);

                cspParams.Flags |= CspProviderFlags.UseExistingKey;

                using (var rsaProvider = new RSACryptoServiceProvider(cspParams))
                {
                    // Persistence is turned off before Clear so that the key is removed from the
                    // container, not just released.
                    rsaProvider.PersistKeyInCsp = false;
                    rsaProvider.Clear();
                }
            }
            catch
            {

            }
        }

        static CspParameters CreateCspParameters(string containerName)
        {
            if (string.IsNullOrWhiteSpace(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            // The rule uses the SID of the identity the process runs under.
            var currentUserFullAccess = new CryptoKeyAccessRule(WindowsIdentity.GetCurrent().User, CryptoKeyRights.FullControl, AccessControlType.Allow);
            var keyAccess = new CryptoKeySecurity();

            keyAccess.SetAccessRule(currentUserFullAccess);

            // The machine store keeps the container outside the user profile. NoPrompt makes the
            // provider fail instead of showing a dialog.
            return new CspParameters
            {
                KeyContainerName = containerName,
                Flags = CspProviderFlags.UseMachineKeyStore | CspProviderFlags.NoPrompt,
                CryptoKeySecurity = keyAccess
            };
        }
    }
}
