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
        Typ8 = 128
    }
}
