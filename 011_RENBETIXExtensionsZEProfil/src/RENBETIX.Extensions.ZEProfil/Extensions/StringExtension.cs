using System;
using System.Text;

namespace RENBETIX.Extensions.ZEProfil.Extensions
{
    public static class StringExtension
    {
        #region Public Methods

        /// <summary>
        /// Kodiert einen Text (UTF-8) als Base64
        /// </summary>
        public static string EncodeToBase64(this string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// Dekodiert einen Base64-Text zu einem Text (UTF-8)
        /// </summary>
        public static string DecodeFromBase64(this string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        #endregion
    }
}
