/*
 * Automatic booking modes; AutomatisierteBuchung and TIME_BOOKING are alias names for
 * Voreinstellung.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums {

    public enum ZEAutomatikmodusEnum {

        Off,
        Voreinstellung,
        Buchungslogik,

        /// <summary>
        /// Alias of Voreinstellung, so both names compare equal and share the number 1.
        /// </summary>
        AutomatisierteBuchung = Voreinstellung,

        TIME_BOOKING = Voreinstellung
    }
}
