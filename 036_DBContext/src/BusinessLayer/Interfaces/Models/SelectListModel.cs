/*
 * Select-list header plus its entries; SelectListService.Get fills Entries through the link table.
 */
namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class SelectListModel : DefaultModel
{
    public int SelectListId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int? ListType { get; set; }
    public SelectListEntryModel[] Entries { get; set; }
}
