/*
 * Describes one value entered with a booking action: how it is used, its input control, default,
 * sort order, lookup source and an optional regular-expression check with its error text.
 */
using RENBETIX.Extensions.ZEProfil.Abstracts.Enums;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEBuchungValueModel
    {
        public string Name { get; set; }

        /// <summary>
        /// Non-nullable; an unset Use is InVisible, which is 0.
        /// </summary>
        public ZEBuchungValueUseEnum Use { get; set; }

        public string DefaultValue { get; set; }

        public ZEBuchungValueInputControlEnum? InputControl { get; set; }

        public string AnzeigeName { get; set; }

        public int? Sortierung { get; set; }

        public ZEBuchungValueLookup[] ZEBuchungValueLookupList { get; set; }

        public string LookupName { get; set; }

        public ZEScanOptionEnum? ScanOption { get; set; }

        public string ValidationRegEx { get; set; }

        public string ValidationErrorMsg { get; set; }
    }

}
