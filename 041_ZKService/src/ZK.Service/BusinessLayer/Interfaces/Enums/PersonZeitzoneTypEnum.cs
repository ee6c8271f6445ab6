using System;

namespace ZK.Service.BusinessLayer.Interfaces.Enums
{
    /// <summary>
    /// Enum für Typ Zeitzone bei Personenprofil
    /// </summary>
    public enum PersonZeitzoneTypEnum
    {
        /// <summary>
        /// Anlageneinstellungen
        /// </summary>
        AnlagenEinstellungen = 0,

        /// <summary>
        /// Personen individuell
        /// </summary>
        PersonIndividuell = 1,
    }
}
