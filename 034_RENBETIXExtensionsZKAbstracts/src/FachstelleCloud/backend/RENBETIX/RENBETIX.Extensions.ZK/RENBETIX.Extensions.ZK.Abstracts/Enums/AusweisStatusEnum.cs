namespace RENBETIX.Extensions.ZK.Abstracts.Enums
{
    /// <summary>
    /// The default value 0 is keine, so a Status field that was never set reads as "no or unknown
    /// status".
    /// </summary>
    public enum AusweisStatusEnum
    {
        /// <summary>
        /// Kein/ unbekannter Stauts
        /// </summary>
        keine = 0,


        /// <summary>
        /// Wurde am Terminal neu eingelernt
        /// </summary>
        Neu = 1,


        /// <summary>
        /// Wurde am Terminal ersetzt
        /// </summary>
        Ersetzt = 2,


        /// <summary>
        /// Wurde am Terminal unbrauchbar gemacht
        /// </summary>
        Sperrkarte = 3,
        

        /// <summary>
        /// Wurde am Terminal upgedated
        /// </summary>
        Update = 4,
        

        /// <summary>
        /// Wurde am Terminal aus der Whitelist entfernt
        /// </summary>
        BerechtigungEntfernt = 5
    }
}
