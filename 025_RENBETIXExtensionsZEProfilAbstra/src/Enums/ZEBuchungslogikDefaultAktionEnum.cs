/*
 * Role of an action in booking logic; Unknown is 0, the default value.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums {

    public enum ZEBuchungslogikDefaultAktionEnum { 
        Unknown,
        Start,
        Unerwartet,
        Optional
    }
}
