/*
 * Severity of a validation message, numbered upward from Info to Error.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Enums
{
    public enum ZEValidationMessageLevelEnum
    {
        Info = 0,
        Warning = 1,
        Error = 2
    }
}
