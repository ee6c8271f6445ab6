/*
 * Wraps a document buffer as a Base64 string with a UTC creation time and a flag that marks the
 * data as signed; Create sets all three.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZeiterfassungsprofilModel
    {
        public static ZeiterfassungsprofilModel Create(byte[] documentBuffer, bool isSigned)
        {
            // A null buffer throws; an empty buffer gives an empty Data string.
            if (documentBuffer == null) throw new ArgumentNullException(nameof(documentBuffer));

            var profile = new ZeiterfassungsprofilModel()
            {
                Created = DateTimeOffset.Now.ToUniversalTime(),
                Data = Convert.ToBase64String(documentBuffer, Base64FormattingOptions.None),
                IsSignedData = isSigned
            };

            return profile;
        }

        public DateTimeOffset Created { get; set; }
        public string Data { get; set; }
        public bool IsSignedData { get; set; }
    }
}
