using System;

namespace ZK.Service.BusinessLayer.Helper
{
    public static class PersonHelper
    {
        private const string DefaultAnzeigeNamePattern = "{0}, {1}";

        /// <summary>
        /// Anzeigename nach dem Muster des Mandanten: {0} Nachname, {1} Vorname, {2} Personalnummer, {3} Titel, {4} Anrede
        /// </summary>
        public static string BuildAnzeigeName(string pattern, string nachname, string vorname, string personalNummer, string titel, string anrede)
        {
            if (String.IsNullOrWhiteSpace(pattern))
            {
                pattern = DefaultAnzeigeNamePattern;
            }

            return String.Format(pattern, nachname ?? "", vorname ?? "", personalNummer ?? "", titel ?? "", anrede ?? "").Trim();
        }
    }
}
