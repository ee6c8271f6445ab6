/*
 * Manages TAB_VERWALTUNGSBEREICH rows scoped to the caller's RefIdMandant: create, rename, delete,
 * read one and read all. Each public method first rejects a null principal, then opens its own
 * short-lived context from the injected factory, so no entity or context outlives a call. Add and
 * Edit check that the name is unique within that RefIdMandant, save, and then reload the row
 * through Get. Get and GetAll map rows to models and set IsInUse by counting linked
 * TAB_VERWALTUNGSBEREICH_EINGANG rows through IsUsed.
 */
using System;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
	public class VerwaltungsbereichService: IVerwaltungsbereichService
	{
		private readonly IDBContextFactory _DBContextFactory;
		private readonly IMapper _Mapper;
		private static readonly ILog _Log = LogManager.GetLogger(typeof(EingangService));

		public VerwaltungsbereichService(
			IDBContextFactory dbContextFactory,
			IMapper mapper)
		{
			_DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
			_Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public VerwaltungsbereichModel Add(VerwaltungsbereichModel verwaltungsbereichModel, AuthPrincipalModel apModel)
		{
			if(verwaltungsbereichModel == null)
				throw new ArgumentNullException(nameof(verwaltungsbereichModel));

			if(apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}

			// The caller's RefIdMandant is overwritten here, so a new row always lands under the
			// principal's RefIdMandant.
			verwaltungsbereichModel.RefIdMandant = apModel.RefIdMandant;

			// ExistsName throws ArgumentNullException when Name is null or whitespace, so a blank
			// name never reaches the insert.
			if(ExistsName(verwaltungsbereichModel, apModel))
			{
				throw new Exception(ServiceText._ErrorMsg_Verwaltungsbereich_Add_NameExistiertBereits + " '" + verwaltungsbereichModel.Name + "'");
			}

			// The id is created before the context opens so that Get can reload the saved row
			// after the context is disposed.
			var guid = Guid.NewGuid();

			using(var dbContext = _DBContextFactory.CreateDBContext())
			{
				var dbModel = _Mapper.Map<TAB_VERWALTUNGSBEREICH>(verwaltungsbereichModel);
				dbModel.ID = guid;

				dbContext.UpdateLastChangeAndModifier(dbModel);

				dbContext.TAB_VERWALTUNGSBEREICH.Add(dbModel);

				dbContext.SaveChanges();
			}

			// Reloading in a new context also sets IsInUse, which for a brand-new row is false
			// unless linked rows already use this id.
			return Get(guid, apModel);
		}

		public void Delete(Guid verwaltungsbereichId, AuthPrincipalModel apModel)
		{
			if(Guid.Empty == verwaltungsbereichId)
			{
				throw new ArgumentNullException(nameof(verwaltungsbereichId));
			}

			if(apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}

			using(var db = _DBContextFactory.CreateDBContext())
			{
				// Matching on RefIdMandant as well as ID means an id under another RefIdMandant is
				// treated the same as a missing one.
				var deleteModel = db.TAB_VERWALTUNGSBEREICH.FirstOrDefault(ds => ds.ID == verwaltungsbereichId && ds.S_REFID_MANDANT == apModel.RefIdMandant);

				if(deleteModel != null)
				{
					db.Entry(deleteModel).State = EntityState.Deleted;
				}

				// When no row matched, SaveChanges runs with nothing pending, so deleting an
				// unknown id ends without an error.
				db.SaveChanges();
			}
		}

		public VerwaltungsbereichModel Edit(VerwaltungsbereichModel verwaltungsbereichModel, AuthPrincipalModel apModel)
		{
			if(verwaltungsbereichModel == null)
				throw new ArgumentNullException(nameof(verwaltungsbereichModel));

			if(apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}

			verwaltungsbereichModel.RefIdMandant = apModel.RefIdMandant;

			// Passing the model's own Id excludes this row, so saving an unchanged name does not
			// count as a duplicate.
			if(ExistsName(verwaltungsbereichModel, apModel, verwaltungsbereichModel.Id))
			{
				throw new Exception(ServiceText._ErrorMsg_Verwaltungsbereich_Edit_NameExistiertBereits);
			}

			using(var db = _DBContextFactory.CreateDBContext())
			{
				var editModel = db.TAB_VERWALTUNGSBEREICH.FirstOrDefault(ds => ds.ID == verwaltungsbereichModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);

				// A missing or foreign row is logged and returns null instead of throwing, so
				// callers must check the result.
				if(editModel is null)
				{
					_Log.Error(string.Format("Edit Verwaltungsbereich-Id {0} not found", verwaltungsbereichModel.Id));
					return null;
				}

				// Only Name, Kuerzel and Comment are copied; every other column keeps its stored
				// value.
				editModel.NAME = verwaltungsbereichModel.Name;
				editModel.KUERZEL = verwaltungsbereichModel.Kuerzel;
				editModel.S_COMMENT = verwaltungsbereichModel.Comment;

				db.UpdateLastChangeAndModifier(editModel);

				db.SaveChanges();
			}

			return Get(verwaltungsbereichModel.Id, apModel);
		}

		public VerwaltungsbereichModel Get(Guid verwaltungsbereichId, AuthPrincipalModel apModel)
		{
			if(Guid.Empty == verwaltungsbereichId)
			{
				throw new ArgumentNullException(nameof(verwaltungsbereichId));
			}

			if(apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}

			using(var db = _DBContextFactory.CreateDBContext())
			{
				var dbModel = db.TAB_VERWALTUNGSBEREICH.FirstOrDefault(e => e.ID == verwaltungsbereichId && e.S_REFID_MANDANT == apModel.RefIdMandant);

				if(dbModel is null)
				{
					_Log.Error(string.Format("Verwaltungsbereich {0} not found in TAB_VERWALTUNGSBEREICH", verwaltungsbereichId));
					// Get returns null rather than throwing for an unknown id, and Add and Edit
					// pass that null on to their callers.
					return null;
				}

				var result = _Mapper.Map<VerwaltungsbereichModel>(dbModel);

				result.IsInUse = IsUsed(result, apModel);

				return result;
			}
		}

		public VerwaltungsbereichModel[] GetAll(AuthPrincipalModel apModel)
		{
			if(apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}

			using(var dbContext = _DBContextFactory.CreateDBContext())
			{
				var queryable = dbContext.TAB_VERWALTUNGSBEREICH.Where(v => v.S_REFID_MANDANT == apModel.RefIdMandant);

				// Each mapped element gets its own IsUsed call below, so N rows cost N extra count
				// queries, each in its own context.
				var result = _Mapper.Map<VerwaltungsbereichModel[]>(queryable);

				foreach(var verwaltungsbereich in result)
				{
					verwaltungsbereich.IsInUse = IsUsed(verwaltungsbereich, apModel);
				}

				return result;
			}
		}

		private bool ExistsName(
			VerwaltungsbereichModel verwaltungsbereichModel,
			AuthPrincipalModel apModel,
			Guid? excludedId = null)
		{
			if(verwaltungsbereichModel == null)
			{
				throw new ArgumentNullException(nameof(verwaltungsbereichModel));
			}

			if(string.IsNullOrWhiteSpace(verwaltungsbereichModel.Name))
			{
				throw new ArgumentNullException("verwaltungsbereichModel.Name");
			}

			using(var db = _DBContextFactory.CreateDBContext())
			{
				var queryable = db.TAB_VERWALTUNGSBEREICH
					.Where(ds => ds.NAME == verwaltungsbereichModel.Name
								&& ds.S_REFID_MANDANT == apModel.RefIdMandant);

				// An empty Guid is treated like no exclusion, so on Edit a model with an empty Id
				// is checked against all rows. Example: this RefIdMandant has "Nord" with id A;
				// editing A to "Nord" excludes A and gives false, while adding "Nord" gives true.
				if(excludedId != null && excludedId.Value != Guid.Empty)
				{
					queryable = queryable.Where(ds => ds.ID != excludedId.Value);
				}

				// Names are compared with the database's equality, so whether case counts depends
				// on the column collation.
				return queryable.Count() > 0;
			}
		}

		private bool IsUsed(
			VerwaltungsbereichModel verwaltungsbereichModel,
			AuthPrincipalModel apModel)
		{
			using(var db = _DBContextFactory.CreateDBContext())
			{
				// The count covers only links under the same RefIdMandant, and a single linked row
				// is enough to mark the entry as in use.
				var count = db.TAB_VERWALTUNGSBEREICH_EINGANG
							.Where(w => w.REFID_VERWALTUNGSBEREICH == verwaltungsbereichModel.Id
								&& w.S_REFID_MANDANT == apModel.RefIdMandant).Count();

				if(count > 0)
				{
					return true;
				}
			}

			return false;
		}
	}
}
