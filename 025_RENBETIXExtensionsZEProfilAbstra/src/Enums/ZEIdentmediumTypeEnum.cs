/*
 * Kinds of identification medium; Unknown is 0, so an unset ZEIdentmediumModel.Type reads as
 * Unknown.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEIdentmediumTypeEnum
    {
        Unknown = 0,
        Transponder = 1,
        PinVerifikation = 2,
        PinIdentifikation = 3,
        User = 4,
        Finger = 5,
        ANDERER_TYPE = 6,
    }
}
