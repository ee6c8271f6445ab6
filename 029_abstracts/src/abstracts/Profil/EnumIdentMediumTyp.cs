/*
 * SOFTWARE is 0 and so the default value. Ident, Biometrie and Pin alias 1, 2 and 4, so Pin means
 * PinIdentifikation, not PinVerifikation.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumIdentMediumTyp
    {
        Transponder = 1,
        Finger = 2,
        PinVerifikation = 3,
        PinIdentifikation = 4,
        SOFTWARE = 0,
        Ident = Transponder,
        Biometrie = Finger,
        Pin = PinIdentifikation
    }
}
