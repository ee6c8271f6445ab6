using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZK.Service.BusinessLayer.Helper
{
    public static class DESCryptoHelper
    {
        private static readonly byte[] _Key = Encoding.ASCII.GetBytes("ZKSrvKey");
        private static readonly byte[] _IV = Encoding.ASCII.GetBytes("ZKSrv_IV");

        public static string Encrypt(string plainText)
        {
            if (plainText == null)
                throw new ArgumentNullException(nameof(plainText));

            using (var des = new DESCryptoServiceProvider())
            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(_Key, _IV), CryptoStreamMode.Write))
                {
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                    cryptoStream.FlushFinalBlock();
                }
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        public static string Decrypt(string encryptedText)
        {
            if (encryptedText == null)
                throw new ArgumentNullException(nameof(encryptedText));

            using (var des = new DESCryptoServiceProvider())
            using (var memoryStream = new MemoryStream(Convert.FromBase64String(encryptedText)))
            using (var cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(_Key, _IV), CryptoStreamMode.Read))
            using (var reader = new StreamReader(cryptoStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
