/*
 * One select-list entry: display text, key, sort position, disabled flag, and an optional expiry
 * date and type.
 */
using System;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class SelectListEntryModel : DefaultModel
{
    public int SelectListEntryId { get; set; }

    public string EntryText { get; set; }
    public string EntryKey { get; set; }

    public int OrderKey { get; set; }

    public bool Disabled { get; set; }
    public DateTime? ValidToDate { get; set; }
    public int? EntryType { get; set; }
}
