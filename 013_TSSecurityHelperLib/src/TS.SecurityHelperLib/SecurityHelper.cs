using System;
using System.Security.Cryptography;
using System.Text;

namespace TS.SecurityHelperLib
{
    /// <summary>
    /// Helper class for Validations from crypted passwords etc.
    /// </summary>
    public static class SecurityHelper
    {
        /// <summary>
        /// All TService keys live in this one machine-store container. Renaming it leaves existing
        /// keys unreachable.
        /// </summary>
        private static readonly string _KeyContainerName = "TServiceCTITC";
        private static readonly int _KeySize = 2048;

        /// <summary>
        /// returns the Hashbyte Array of a password crypted with SHA512
        /// </summary>
        public static byte[] ComputeHashSHA512(string password)
        {
            // The result is always 64 bytes. A null password throws from GetBytes.
            var algorithm = new SHA512Managed();
            var hashedbytes = algorithm.ComputeHash(Encoding.UTF8.GetBytes(password));
            algorithm.Clear();
            return hashedbytes;
        }

        /// <summary>
        /// Compares 2 passwords and returns True if they are the same and false if they differ.
        /// </summary>
        public static bool ComparePassword(string password1, string password2)
        {
            // i just chose this way to compare because it's easy to read and keep track.
            var result = true;

            // first: same amount of chars?
            if (password1.Length == password2.Length)
            {
                // second: same contents
                for (var i = 0; i < password1.Length; i++)
                {
                    // A mismatch does not end the loop, so every character is visited. A null
                    // argument throws on Length.
                    if (password1[i] != password2[i])
                    {
                        result = false;
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// returns the private RSA-Key for the TService if it exists, if not, it will be created and stored.
        /// </summary>
        public static string GetPrivateTServiceRSAKey()
        {
            string privateKey;
            // Only the first call on a machine creates the key. Later calls read the same stored
            // key.
            if (RSACryptoHelper.ExistsKeyInContainer(_KeyContainerName))
            {
                privateKey = RSACryptoHelper.GetKeyFromContainer(_KeyContainerName);
            }
            else
            {
                privateKey = RSACryptoHelper.CreateKeyAndSaveToContainer(_KeyContainerName, _KeySize);
            }

            return privateKey;
        }

        /// <summary>
        /// returns the public RSA-Key for the TService if it exists, if not, it will be created and stored.
        /// </summary>
        public static string GetPublicTServiceRSAKey()
        {
            // The public key is derived anew from the private key on each call, so this can also
            // create the key.
            return RSACryptoHelper.ExtractPublicKey(GetPrivateTServiceRSAKey());
        }

        public static string ExtractPrivateRsaKey(string publicRsaKey)
        {
            if (string.IsNullOrWhiteSpace(publicRsaKey))
            {
                throw new ArgumentNullException(nameof(publicRsaKey));
            }

            // This throws when the container holds no key; it never creates one.
            var privateRsaKey = RSACryptoHelper.GetKeyFromContainer(_KeyContainerName);

            if (string.IsNullOrWhiteSpace(privateRsaKey))
            {
                throw new NullReferenceException("RSAPrivateKey for TService not found.");
            }

            // This is an ordinal comparison of XML text, so the caller must pass exactly what
            // ExtractPublicKey produces.
            if (!RSACryptoHelper.ExtractPublicKey(privateRsaKey).Equals(publicRsaKey))
            {
                throw new Exception("RSAPublicKeys stimmen nicht überein.");
            }

            return privateRsaKey;
        }

        /// <summary>
        /// deletes the privat RSA-Key for the TService from container
        /// </summary>
        public static void DeletePrivateTServiceRSAKey()
        {
            RSACryptoHelper.DeleteKeyFromContainer(_KeyContainerName);
        }
    }
}
