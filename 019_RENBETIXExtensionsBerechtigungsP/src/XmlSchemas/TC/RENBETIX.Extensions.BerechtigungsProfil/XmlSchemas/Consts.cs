using System.Globalization;

namespace RENBETIX.Extensions.BerechtigungsProfil.XmlSchemas
{
    public static class Consts
    {
        /// <summary>
        /// Kultur für TimeSpan-Werte im Berechtigungsprofil (Format "G", z.B. "1:08:00:00.0000000")
        /// </summary>
        public static CultureInfo TimeSpanFormatStringCulture { get; } = CultureInfo.InvariantCulture;
    }
}
