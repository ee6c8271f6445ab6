/*
 * Identification modes, with UserToken as 0, the default value.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEIdentifikationsmodusEnum
    {
        UserToken = 0,
        Pin = 1
    }
}
