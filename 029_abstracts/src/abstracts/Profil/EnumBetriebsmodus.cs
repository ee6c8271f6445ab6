/*
 * Modes 0 to 3, with Unknown as the zero default. PERMANENT_AUF is another name for Dauerfreigabe
 * (1).
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumBetriebsmodus
    {
        Unknown = 0,
        Dauerfreigabe = 1,
        Dauersperrung = 2,
        OEFFNEN = 3,
        PERMANENT_AUF = Dauerfreigabe
    }
}
