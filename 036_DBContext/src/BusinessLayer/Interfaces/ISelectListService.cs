using TS.Management.Lib.BusinessLayer.Interfaces.Models;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface ISelectListService
{
    SelectListModel Get(int selectListId);
    SelectListModel Add(SelectListModel selectListModel);
    SelectListModel[] GetAll();
    SelectListEntryModel GetSelectListEntry(int selectListEntryId);
    SelectListEntryModel AddSelectListEntry(SelectListEntryModel selectListEntryModel);
    bool AssignSelectListEntry(int selectListId, int selectListEntryId);
    void Delete(int selectListId);
    /// <summary>
    /// Returns the id of the generated pause list. SelectListService returns -100 when any step
    /// fails.
    /// </summary>
    int AddFGSelectListPause(int deviceId);
}
