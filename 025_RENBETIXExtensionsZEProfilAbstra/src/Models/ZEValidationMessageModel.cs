/*
 * One validation result: a numeric code, message text and a severity level, which is Info when
 * unset.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEValidationMessageModel
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public ZEValidationMessageLevelEnum Level { get; set; }
    }
}
