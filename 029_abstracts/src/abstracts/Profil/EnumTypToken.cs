/*
 * Three kinds numbered 0 to 2, used by PersonZeitRegel.TypToken. Eingang (0) is the default.
 */
namespace RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil
{
    public enum EnumTypToken
    {
        Eingang,
        EingangGruppe,
        UNBENANNT
    }
}
