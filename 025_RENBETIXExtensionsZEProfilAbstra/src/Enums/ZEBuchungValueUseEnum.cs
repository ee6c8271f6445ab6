/*
 * Whether a booking value is hidden, optional or must be entered.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEBuchungValueUseEnum
    {
        InVisible = 0,
        Optional = 1,
        Required = 2
    }
}
