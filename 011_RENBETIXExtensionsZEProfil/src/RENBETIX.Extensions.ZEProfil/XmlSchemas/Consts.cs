/*
 * Maps firmware version strings to ZE profile schema versions and each schema version to its XSD
 * resource name, and holds the shared date and time format strings. All lookups read one static
 * table whose keys are the lowest firmware version that introduced each schema version. A caller
 * typically turns a firmware string into a schema string such as "12.0" with
 * GetXsdZEProfilSchemaVersionForFirmwareVersion, then passes that exact string to
 * GetXsdFileNameForZEProfilSchemaVersion. Schema strings are always two-part, so both ends must
 * agree on that format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBETIX.Extensions.ZEProfil.Extensions;

namespace RENBETIX.Extensions.ZEProfil.XmlSchemas
{
    public static class Consts
    {
        /// <summary>
        /// Die neueste "Default-Version" des ZE-Profil-Schemas
        /// </summary>
        public static Version DefaultZEProfilSchemaVersion { get; } = new Version("15.0");
        /// <summary>
        /// "O" is the .NET round-trip format, which keeps fractional seconds and offset or kind
        /// information.
        /// </summary>
        public static string DateTimeFormatString { get; } = "O";
        /// <summary>
        /// HH gives a 24-hour clock with no date part.
        /// </summary>
        public static string TimeFormatString { get; } = "HH:mm:ss";

        /// <summary>
        /// Each key is the first firmware release for the schema in its value; both sides rise
        /// together, which the descending scan in GetXsdZEProfilSchemaVersionForFirmwareVersion
        /// relies on. A new schema needs an entry here, a case in the switch below and, if it is
        /// the newest, a matching default version.
        /// </summary>
        private static readonly Dictionary<Version, Version> _FirmwareSchema = new Dictionary<Version, Version>
        {
            {new Version(3, 17, 0, 0), new Version(1, 0, 0, 0)},
            {new Version(3, 21, 0, 0), new Version(2, 0, 0, 0)},
            {new Version(3, 22, 0, 0), new Version(3, 0, 0, 0)},
            {new Version(3, 23, 0, 0), new Version(4, 0, 0, 0)},
            {new Version(3, 25, 0, 0), new Version(5, 0, 0, 0)},
            {new Version(3, 27, 0, 0), new Version(6, 0, 0, 0)},
            {new Version(3, 31, 0, 0), new Version(7, 0, 0, 0)},
            {new Version(3, 38, 0, 0), new Version(8, 0, 0, 0)},
            {new Version(6, 2, 0, 0), new Version(9, 0, 0, 0)},
            {new Version(7, 1, 0, 0), new Version(10, 0, 0, 0)},
            {new Version(7, 3, 0, 0), new Version(11, 0, 0, 0)},
            {new Version(9, 3, 0, 0), new Version(12, 0, 0, 0)},
            {new Version(9, 7, 0, 0), new Version(13, 0, 0, 0)},
            {new Version(9, 8, 0, 0), new Version(14, 0, 0, 0)},
            {new Version(9, 12, 0, 0), new Version(15, 0, 0, 0)}
        };

        #region Public Methods

        /// <summary>
        /// Gibt eine Liste aller verfügbaren ZE-Profil-Schema-Versionen zurück
        /// </summary>
        /// <returns>string-Array</returns>
        public static string[] GetAllXsdZEProfilSchemaVersionen()
        {
            var versions = _FirmwareSchema.Values.ToList();
            versions.Add(DefaultZEProfilSchemaVersion);
            return versions.Select(v => v.ToString(2)).Distinct().ToArray();
        }

        /// <summary>
        /// Gibt alle verfügbaren Firmwareversionen zurück
        /// </summary>
        /// <returns>string-Array</returns>
        public static string[] GetAllFirmwareVersionen()
        {
            // ToString(3) yields strings like "3.17.0", which Version.Parse reads back in
            // GetAllSelectableFirwareVersionen.
            return _FirmwareSchema.Keys.Select(f => f.ToString(3)).ToList().ToArray();
        }

        /// <summary>
        /// Gibt alle auswählbaren Firmwareversionen zurück
        /// </summary>
        /// <returns>string-Array</returns>
        public static string[] GetAllSelectableFirwareVersionen(string actualFirmeware)
        {
            // Blank or unparseable input yields an empty array rather than an exception.
            if (String.IsNullOrWhiteSpace(actualFirmeware))
                return new string[0];

            if (!Version.TryParse(actualFirmeware, out var actualFirmwareVersion))
                return new string[0];
          // Keeps every known firmware key for which CompareToIgnoreRevision against the given
          // version returns zero or less.
          return
            GetAllFirmwareVersionen().Where(f => Version.Parse(f).CompareToIgnoreRevision(actualFirmwareVersion) <= 0).
                ToArray();
        }

        /// <summary>
        /// Gibt die korrespondierende ZE-Profil-SchemaVersion zu einer Firmwareversion zurück
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns>string</returns>
        public static string GetXsdZEProfilSchemaVersionForFirmwareVersion(string firmwareVersion)
        {
            // Blank input falls back to the oldest schema instead of failing, whereas text that
            // cannot be parsed throws.
            if (String.IsNullOrWhiteSpace(firmwareVersion))
                return "1.0";

            if (!Version.TryParse(firmwareVersion, out var fwVersion))
                throw new ArgumentException("Version.TryParse failed");

            fwVersion = new Version(fwVersion.Major, fwVersion.Minor, Math.Max(fwVersion.Build, 0), 0);
            foreach (var item in _FirmwareSchema.OrderByDescending(v => v.Key))
            {
                if (item.Key.CompareTo(fwVersion) <= 0)
                    return item.Value.ToString(2);
            }
            // Reached only for firmware older than 3.17.
            return "1.0";
        }
        /// <summary>
        /// Gibt den Dateinamen der XSD-Datei für die angegebene ZE-Profil-SchemaVersion zurück
        /// </summary>
        /// <param name="schemaVersion">ZE-Profil-SchemaVersion</param>
        /// <returns>string</returns>
        public static string GetXsdFileNameForZEProfilSchemaVersion(string schemaVersion)
        {
            if (string.IsNullOrWhiteSpace(schemaVersion))
                throw new ArgumentNullException(nameof(schemaVersion));

            // Matching is exact string comparison, so "15" or " 15.0" reach the default case and
            // throw.
            switch (schemaVersion)
            {
                case "1.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV1.xsd";
                case "2.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV2.xsd";
                case "3.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV3.xsd";
                case "4.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV4.xsd";
                case "5.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV5.xsd";
                case "6.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV6.xsd";
                case "7.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV7.xsd";
                case "8.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV8.xsd";
                case "9.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV9.xsd";
                case "10.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV10.xsd";
                case "11.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV11.xsd";
                case "12.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV12.xsd";
                case "13.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV13.xsd";
                case "14.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV14.xsd";
                case "15.0":
                    return "RENBETIX.Extensions.ZEProfil.XmlSchemas.ZE.ProfilV15.xsd";
                default:
                    throw new NotSupportedException($"Schema version: \"{schemaVersion}\" is not supported");
            }
        }
        #endregion
    }
}
