namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    /// <summary>
    /// Legt fest, ob eine Wildcard-Aktion genutzt werden kann. Damit durch diese alle Aktionen einer Kategorie abgedeckt werden können.
    /// </summary>
    public enum ZEBookingWildCardModeEnum
    {
        /// <summary>
        /// Wild-Card-Booking ist AUS
        /// </summary>
        Off,

        /// <summary>
        /// "ByCategory" bedeutet, dass Wildcard Bookings mit Namen "Type=Category;Value=X", bei denen weitere Aktion mit dem Namen "X" eingegeben werden kann. Die ersten mit Category X als Kategorie eingetragenen Aktion greift dann.
        /// </summary>
        ByCategory
    }
}
