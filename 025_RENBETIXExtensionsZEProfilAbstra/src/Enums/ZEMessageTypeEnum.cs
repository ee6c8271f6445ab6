/*
 * Message kinds; Message is 0, the value of an unset ZEMessageModel.Type.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEMessageTypeEnum
    {
        Message = 0,
        AccountInfo = 1
    }
}
