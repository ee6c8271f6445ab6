/*
 * Weekday bit mask running from Sonntag (1) to Samstag (64). All is 127, and Montag through
 * Freitag combine to 2+4+8+16+32 = 62.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumWochentage
    {
        Keiner = 0,
        Sonntag = 1,
        Montag = 2,
        Dienstag = 4,
        Mittwoch = 8,
        Donnerstag = 16,
        Freitag = 32,
        Samstag = 64,
        Unknown = Keiner,
        All = 127
    }
}
