/*
 * Reads and writes select lists and their entries through contexts from the injected factory,
 * mapping between entities and models with AutoMapper. Lists and entries are stored separately and
 * joined through the SelectListsSelectListEntries link table. Building a populated list therefore
 * takes Add, AddSelectListEntry and AssignSelectListEntry, as AddFGSelectListPause does. New ids
 * are the current maximum plus one, read in a separate context before the insert. Each public
 * method opens and disposes its own context.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using AutoMapper;
using log4net;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;
using TS.Management.Lib.DBContext;

namespace TS.Management.Lib.BusinessLayer.Services;

public class SelectListService : ISelectListService
{
    #region log4net Initialization

    /// <summary>
    /// One logger per class, named after SelectListService and shared by all instances.
    /// </summary>
    private static readonly ILog _Log =
        LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    #endregion

    private IMapper _Mapper;
    private IDBContextFactory _DBContextFactory;

    #region Construktoren

    /// <summary>
    /// Both dependencies are required; a null mapper or factory throws ArgumentNullException.
    /// </summary>
    public SelectListService(IMapper mapper, IDBContextFactory dbContextFactory)
    {
        if (mapper == null)
        {
            throw new ArgumentNullException(nameof(mapper));
        }

        _Mapper = mapper;

        if (dbContextFactory == null)
        {
            throw new ArgumentNullException(nameof(dbContextFactory));
        }

        _DBContextFactory = dbContextFactory;
    }

    #endregion

    #region ISelectListService Members

    /// <summary>
    /// Returns null and logs an error when the list id is unknown. Otherwise it finds entries by
    /// joining the link table on SelectListEntryID and passes each joined pair to the mapper to
    /// build Entries. No ordering is applied, and a list without links gets an empty array.
    /// </summary>
    public SelectListModel Get(int selectListId)
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selectlist = ctx.SelectLists.Where(s => s.SelectListID == selectListId).FirstOrDefault();

            if (selectlist == null)
            {
                _Log.Error($"SelectListId {selectListId} in SelectLists not found.");
                return null;
            }

            var selectListEntries = (from e in ctx.SelectListEntries
                join se in ctx.SelectListsSelectListEntries on e.SelectListEntryID equals se.SelectListEntryID
                where se.SelectListID == selectListId
                select new { Entries = e, M2NEntries = se }).ToArray();

            var selListModel = _Mapper.Map<SelectListModel>(selectlist);
            selListModel.Entries = _Mapper.Map<SelectListEntryModel[]>(selectListEntries);

            return selListModel;
        }
    }

    /// <summary>
    /// Rejects a null model or a blank Name. SelectListId is overwritten with a fresh id before
    /// mapping, so any id the caller set is ignored and the caller's object is changed. The result
    /// is a new read through Get, which opens a second context while this one is still open.
    /// </summary>
    public SelectListModel Add(SelectListModel selectListModel)
    {
        if (selectListModel == null)
        {
            throw new ArgumentNullException(nameof(selectListModel));
        }

        if (string.IsNullOrWhiteSpace(selectListModel.Name))
        {
            throw new ArgumentNullException("SelectList.Name null");
        }

        selectListModel.SelectListId = GetNewSelectListId();

        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selectList = _Mapper.Map<SelectLists>(selectListModel);
            ctx.UpdateLastChangeAndModifier(selectList);
            ctx.SelectLists.Add(selectList);
            ctx.SaveChanges();

            return Get(selectListModel.SelectListId);
        }
    }

    /// <summary>
    /// Maps only the list rows; the link-table join that Get uses to fill Entries is not run here.
    /// </summary>
    public SelectListModel[] GetAll()
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selLists = ctx.SelectLists.ToArray();
            return _Mapper.Map<SelectListModel[]>(selLists);
        }
    }

    public SelectListEntryModel GetSelectListEntry(int selectListEntryId)
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selectListEntry = ctx.SelectListEntries.Where(s => s.SelectListEntryID == selectListEntryId)
                .FirstOrDefault();

            if (selectListEntry == null)
            {
                _Log.Error($"SelectListEntryId {selectListEntryId} in SelectListEntries not found.");
                return null;
            }

            return _Mapper.Map<SelectListEntryModel>(selectListEntry);
        }
    }

    /// <summary>
    /// Same steps as Add, for an entry: requires EntryText, assigns a fresh id, saves and re-reads.
    /// The new entry is linked to no list until AssignSelectListEntry is called.
    /// </summary>
    public SelectListEntryModel AddSelectListEntry(SelectListEntryModel selectListEntryModel)
    {
        if (selectListEntryModel == null)
        {
            throw new ArgumentNullException(nameof(selectListEntryModel));
        }

        if (string.IsNullOrWhiteSpace(selectListEntryModel.EntryText))
        {
            throw new ArgumentNullException("SelectList.EntryText null");
        }

        selectListEntryModel.SelectListEntryId = GetNewSelectListEntryId();

        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selectListEntry = _Mapper.Map<SelectListEntries>(selectListEntryModel);
            ctx.UpdateLastChangeAndModifier(selectListEntry);
            ctx.SelectListEntries.Add(selectListEntry);
            ctx.SaveChanges();

            return GetSelectListEntry(selectListEntryModel.SelectListEntryId);
        }
    }

    /// <summary>
    /// Returns false and logs, without writing, when either the list or the entry is missing;
    /// otherwise adds one link row and returns true.
    /// </summary>
    public bool AssignSelectListEntry(int selectListId, int selectListEntryId)
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var selectList = ctx.SelectLists.Where(s => s.SelectListID == selectListId).FirstOrDefault();

            if (selectList == null)
            {
                _Log.Error($"SelectListId {selectListId} in SelectLists not found.");
                return false;
            }

            var selectListEntry = ctx.SelectListEntries.Where(s => s.SelectListEntryID == selectListEntryId)
                .FirstOrDefault();

            if (selectListEntry == null)
            {
                _Log.Error($"SelectListEntryId {selectListEntryId} in SelectListEntries not found.");
                return false;
            }

            var rel = new SelectListsSelectListEntries()
            {
                SelectListID = selectListId,
                SelectListEntryID = selectListEntryId
            };

            ctx.UpdateLastChangeAndModifier(rel);
            ctx.SelectListsSelectListEntries.Add(rel);
            ctx.SaveChanges();
        }

        return true;
    }

    /// <summary>
    /// Removes the entries linked to the list, the link rows and the list itself, all in one
    /// SaveChanges. An unknown list id does not throw; only the rows that match are removed.
    /// </summary>
    public void Delete(int selectListId)
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            // Deleting related SelectListEntries of SelectLists
            var sql =
                "SELECT e.* FROM SelectListEntries e, SelectListsSelectListEntries se " +
                "  WHERE e.SelectListEntryId = se.SelectListEntryId AND se.SelectListId = @selectListId";

            // The name matches the @selectListId placeholder in the SQL text, so the id is bound
            // as a parameter.
            var selListIdParameter = new SQLiteParameter("selectListId", selectListId);

            var query = ctx.SelectListEntries.SqlQuery(sql, selListIdParameter).ToList();

            ctx.SelectListEntries.RemoveRange(query);

            // Deleting Relations in SelectListsSelectListEntries
            var relations = ctx.SelectListsSelectListEntries.Where(ds => ds.SelectListID == selectListId).ToArray();
            ctx.SelectListsSelectListEntries.RemoveRange(relations);

            var dbSellist = ctx.SelectLists.Where(ds => ds.SelectListID == selectListId).FirstOrDefault();

            if (dbSellist != null)
            {
                // Deleting SelectList
                ctx.SelectLists.Remove(dbSellist);
            }

            ctx.SaveChanges();
        }
    }

    /// <summary>
    /// Creates a list named FGSelectList with one 'Pause' entry (key 99, order 1), links the two
    /// and returns the new list id. It returns -100 if Add or AddSelectListEntry yields null or the
    /// link fails. Rows already saved by earlier steps stay in the database.
    /// </summary>
    public int AddFGSelectListPause(int deviceId)
    {
        var selListId = -100;
        var selListModel = new SelectListModel()
        {
            Name = "FGSelectList",
            Description = $"generierte FGList für Pause für DeviceId {deviceId}",
        };

        var selListEntryModel = new SelectListEntryModel()
        {
            EntryText = "Pause",
            EntryKey = "99",
            OrderKey = 1
        };

        selListModel = Add(selListModel);

        if (selListModel != null)
        {
            selListEntryModel = AddSelectListEntry(selListEntryModel);

            if (selListEntryModel != null)
            {
                if (AssignSelectListEntry(selListModel.SelectListId, selListEntryModel.SelectListEntryId))
                {
                    selListId = selListModel.SelectListId;
                }
            }
        }

        return selListId;
    }

    #endregion

    #region Methoden

    /// <summary>
    /// The next id is the highest existing SelectListID plus one: ids 3 and 7 give 8, and an empty
    /// table gives 0 + 1 = 1 through DefaultIfEmpty(0).
    /// </summary>
    private int GetNewSelectListId()
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var maxSelistId = ctx.SelectLists.Select(x => x.SelectListID).DefaultIfEmpty(0).Max() + 1;
            return maxSelistId;
        }
    }

    /// <summary>
    /// Same rule for entries: the highest SelectListEntryID plus one, or 1 for an empty table.
    /// </summary>
    private int GetNewSelectListEntryId()
    {
        using (var ctx = _DBContextFactory.CreateDBContext())
        {
            var maxSelistEntryId = ctx.SelectListEntries.Select(x => x.SelectListEntryID).DefaultIfEmpty(0).Max() + 1;
            return maxSelistEntryId;
        }
    }

    #endregion
}
