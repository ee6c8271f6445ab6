// Stands in for RENBETIX.TService.Configuration.TerminalSettings of the TService host (absent): per-terminal settings by serial number, as the host sets them.
using System;
using System.Collections.Generic;

namespace RENBETIX.TService.Configuration
{
    public static class TerminalSettings
    {
        public static IDictionary<string, string> ZeiterfassungsprofilSchemaVersionen { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static IDictionary<string, string> BerechtigungsprofilSchemaVersionen { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static string GetZeiterfassungsprofilSchemaVersion(string serialNumber)
        {
            return Find(ZeiterfassungsprofilSchemaVersionen, serialNumber);
        }

        public static string GetBerechtigungsprofilSchemaVersion(string serialNumber)
        {
            return Find(BerechtigungsprofilSchemaVersionen, serialNumber);
        }

        private static string Find(IDictionary<string, string> settings, string serialNumber)
        {
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                return null;
            }

            return settings.TryGetValue(serialNumber.Trim(), out var value) ? value : null;
        }
    }
}
