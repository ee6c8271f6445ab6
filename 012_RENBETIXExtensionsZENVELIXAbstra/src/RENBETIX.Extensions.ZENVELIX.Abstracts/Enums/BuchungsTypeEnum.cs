namespace RENBETIX.Extensions.ZW.Abstracts.Enums
{
    /// <summary>
    /// The buchung type enum.
    /// </summary>
    public enum BuchungsTypeEnum
    {
        /// <summary>
        /// The unbekannt.
        /// </summary>
        Unbekannt = 0,

        /// <summary>
        /// The kommen.
        /// </summary>
        Kommen = 1,

        /// <summary>
        /// The gehen.
        /// </summary>
        Gehen = 2,

        /// <summary>
        /// The kommen dienst.
        /// </summary>
        KommenDienst = 4,

        /// <summary>
        /// The gehen dienst.
        /// </summary>
        GehenDienst = 8,

        /// <summary>
        /// The pausen beginn.
        /// </summary>
        PausenBeginn = 16,

        /// <summary>
        /// The pausen ende.
        /// </summary>
        PausenEnde = 32,

        /// <summary>
        /// The beginn.
        /// </summary>
        Beginn = 64,

        /// <summary>
        /// The ende.
        /// </summary>
        Ende = 128,

        /// <summary>
        /// The ressourcenbuchung.
        /// </summary>
        Ressourcenbuchung = 256,

        /// <summary>
        /// The start fingerscan.
        /// </summary>
        EnrollFinger = 512,

        /// <summary>
        /// Each value is a single bit (1 &lt;&lt; 10 = 1024 follows 512). Bits 14 and 16 are not
        /// assigned.
        /// </summary>
        Fehlgrund = 1 << 10,

        ProjektStart = 1 << 11,

        ProjektWechsel = 1 << 12,

        ProjektStop = 1 << 13,

        /// <summary>
        /// The tagesenden.
        /// </summary>
        TagesEnde = 1 << 15,

        Tueroeffnung = 1 << 17,

        /// <summary>
        /// The aliases share their values with PausenBeginn and PausenEnde. ToString of 16 may
        /// yield either name, and a switch cannot list both names as cases.
        /// </summary>
        Pause = PausenBeginn,

        Pausenende = PausenEnde
    }
}
