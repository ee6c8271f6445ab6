/*
 * One selectable lookup entry with nullable validity bounds and a link to parent entries by lookup
 * name and keys. No list is created here, so Kategorien and ParentLookupKeys start null.
 */
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEBuchungValueLookup
    {
        public string Key { get; set; }
        public string DisplayValue { get; set; }
        public List<string> Kategorien { get; set; }
        public int? Sortierung { get; set; }
        public DateTimeOffset? GiltVonDate { get; set; }
        public DateTimeOffset? GiltBisDate { get; set; }
        public string ParentLookupName { get; set; }
        public List<string> ParentLookupKeys { get; set; }
    }
}
