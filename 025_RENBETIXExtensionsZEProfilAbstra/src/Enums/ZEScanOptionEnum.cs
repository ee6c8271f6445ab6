namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEScanOptionEnum
    {
        /// <summary>
        /// Scannen ist nicht erlaubt, wird im neuen Modell nicht mehr verwendet
        /// </summary>
        NotAllowed = 0,
        /// <summary>
        /// Scannen ist ok in Verbindung mit der Freitextsuche
        /// </summary>
        Allowed = 1,
        /// <summary>
        /// Scannnen ist verpflichtend, wird im neuen Modell nicht mehr verwendet
        /// </summary>
        Required = 2,

        /// <summary>
        /// NoScan and None are aliases of NotAllowed (0). They compare equal to it, and a
        /// default-initialised value is NotAllowed.
        /// </summary>
        NoScan = NotAllowed,

        None = NotAllowed
    }
}
