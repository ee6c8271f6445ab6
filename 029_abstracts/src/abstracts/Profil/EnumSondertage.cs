/*
 * Bit mask of special-day kinds. Typ1 to Typ8 are the single bits 1 to 128, the Feiertag and
 * Sondertag names alias them, and All (255) sets all eight bits. For example, Feiertag |
 * Sondertag1 = 1 | 4 = 5.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumSondertage
    {
        Keiner = 0,
        Typ1 = 1,
        Typ2 = 2,
        Typ3 = 4,
        Typ4 = 8,
        Typ5 = 16,
        Typ6 = 32,
        Typ7 = 64,
        Typ8 = 128,
        Unknown = Keiner,
        Feiertag = Typ1,
        HalberFeiertag = Typ2,
        Sondertag1 = Typ3,
        Sondertag2 = Typ4,
        Sondertag3 = Typ5,
        Sondertag4 = Typ6,
        Sondertag5 = Typ7,
        Sondertag6 = Typ8,
        All = 255
    }
}
