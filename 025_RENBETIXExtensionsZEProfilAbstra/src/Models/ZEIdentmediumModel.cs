/*
 * One identification medium of an employee: its type, a description and its data as a string.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEIdentmediumModel
    {
        public ZEIdentmediumTypeEnum Type { get; set; }
        public string Beschreibung { get; set; }
        public string Data { get; set; }
    }
}
