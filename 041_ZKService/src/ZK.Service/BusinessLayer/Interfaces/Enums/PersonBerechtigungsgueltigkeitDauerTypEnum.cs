namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    /// <summary>
    /// Gültigkeitsdauer
    /// </summary>
    public enum PersonBerechtigungsgueltigkeitDauerTypEnum
    {
        /// <summary>
        /// Gültigkeitsdauer in Stunden
        /// </summary>
        HoursFromNow = 0,

        /// <summary>
        /// Gültigkeitszeitpunkt: Heute ab einer Uhrzeit
        /// </summary>
        TodayWithTime = 1,
        /// <summary>
        /// Gültigkeitszeitpunkt: An einem oder mehreren Tagen, um eine Uhrzeit
        /// </summary>
        DaysWithTime = 2,
        /// <summary>
        /// Für immer gültig/Gültig wird abgeleitet
        /// </summary>
        AlwaysValid = 4,
        /// <summary>
        /// Anlageneinstellungen
        /// </summary>
        AnlagenEinstellungen = 5,
        /// <summary>
        /// Gültigkeitsdauer
        /// </summary>
        Dauer = 6,
        /// <summary>
        /// Zusätzliche Gültigkeitsdauer
        /// </summary>
        ZusaetzlicheDauer = 7,
        /// <summary>
        /// Individuelle Gültigkeitsdauer
        /// </summary>
        Individuell = 8
    }
}
