/*
 * Identifies a person by PersonToken alone.
 */
namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEPersonModel
    {
        public string PersonToken { get; set; }
    }
}
