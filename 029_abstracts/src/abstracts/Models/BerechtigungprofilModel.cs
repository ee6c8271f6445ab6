/*
 * Wraps a document byte buffer for storage or transport. Create rejects a null buffer, encodes the
 * bytes as single-line Base64 text with no inserted breaks, stamps the current time converted to
 * UTC, and stores the caller's signed flag unchanged.
 */
using System;

namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models
{
    public class BerechtigungprofilModel
    {
        public static BerechtigungprofilModel Create(byte[] documentBuffer, bool isSigned)
        {
            if (documentBuffer == null)
                throw new ArgumentNullException(nameof(documentBuffer));

            return new BerechtigungprofilModel
            {
                Created = DateTimeOffset.Now.ToUniversalTime(),
                Data = Convert.ToBase64String(documentBuffer, Base64FormattingOptions.None),
                IsSignedData = isSigned
            };
        }

        public DateTimeOffset Created { get; set; }

        public string Data { get; set; }

        public bool IsSignedData { get; set; }
    }
}
