/*
 * One automatic-mode entry: the mode, a time window held as plain strings rather than time types,
 * and a preset action name.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEAutomatikmodusModel
    {
        public ZEAutomatikmodusEnum Automatikmodus { get; set; }

        public string ZeitVon { get; set; }
        public string ZeitBis { get; set; }
        public string VoreinstellungAktion { get; set; }
    }
}
