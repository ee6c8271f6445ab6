/*
 * Manages attendance areas (TAB_ANWESENHEITSBEREICH) for the caller's tenant: listing, reading,
 * adding, editing, deleting and recognising the system area named "[Ausserhalb]". Every query
 * filters on S_REFID_MANDANT equal to the principal's RefIdMandant, and Add and Edit overwrite the
 * model's RefIdMandant with it before writing. Names must be unique per tenant, checked by
 * ExistsName before any write, and rows flagged ISSYSTEM cannot be edited or deleted. IsInUse is
 * not stored but computed by IsUsed from references in TAB_EINGANG. Add and Edit return the result
 * of Get, so the caller sees the saved row including IsInUse.
 */
using System;
using System.Data.Entity;
using System.Linq;

using AutoMapper;

using RENBETIX.Extensions;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

using log4net;

using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class AnwesenheitsbereichService : IAnwesenheitsbereichService
    {
        #region Fields

        private static readonly ILog _Log = LogManager.GetLogger(typeof(AnwesenheitsbereichService));

        private readonly IDBContextFactory _DBContextFactory;
        private readonly IMapper           _Mapper;

        /// <summary>
        /// IsAusserhalb requires an exact match on this name together with the ISSYSTEM flag.
        /// </summary>
        private const String _AusserhalbName = "[Ausserhalb]";

        #endregion

        #region Ctor

        public AnwesenheitsbereichService(IDBContextFactory dbContextFactory,
                                          IMapper           mapper)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
            _Mapper           = mapper           ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion

        #region Methods

        public AnwesenheitsbereichModel[] GetAll(AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // The query is deferred; it runs when AutoMapper enumerates it while mapping to
                // the array, inside this context's lifetime.
                IQueryable<TAB_ANWESENHEITSBEREICH>? query = dbContext.TAB_ANWESENHEITSBEREICH.Where(v => v.S_REFID_MANDANT == apModel.RefIdMandant);

                AnwesenheitsbereichModel[]? dbData = _Mapper.Map<AnwesenheitsbereichModel[]>(query);

                // Each area triggers IsUsed, which opens its own context and runs one count query,
                // so n areas cost n extra round trips.
                foreach(AnwesenheitsbereichModel anwesenheitsbereich in dbData)
                {
                    anwesenheitsbereich.IsInUse = IsUsed(anwesenheitsbereich, apModel);
                }

                return (dbData);
            }
        }
        public AnwesenheitsbereichModel Get(Guid anwesenheitsbereichId, AuthPrincipalModel apModel)
        {
            // Guid.Empty is treated like a missing argument and reported as ArgumentNullException.
            if (Guid.Empty == anwesenheitsbereichId)
            {
                throw new ArgumentNullException(nameof(anwesenheitsbereichId));
            }

            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // Matching id and tenant together means an id belonging to another tenant behaves
                // exactly like a missing one: null is returned.
                TAB_ANWESENHEITSBEREICH? data = dbContext.TAB_ANWESENHEITSBEREICH.FirstOrDefault(e => e.ID == anwesenheitsbereichId && e.S_REFID_MANDANT == apModel.RefIdMandant);
                
                if (data is null)
                {
                    _Log.Error($"Anwesenheitsbereich {anwesenheitsbereichId} not found in TAB_ANWESENHEITSBEREICH");
                    return (default);
                }

                AnwesenheitsbereichModel? result = _Mapper.Map<AnwesenheitsbereichModel>(data);

                // IsUsed reads only the model's Id, which the mapping has just filled from the
                // row.
                result.IsInUse = IsUsed(result, apModel);

                return (result);
            }
        }
        public AnwesenheitsbereichModel Add(AnwesenheitsbereichModel? anwesenheitsbereichModel, AuthPrincipalModel apModel)
        {
            if (anwesenheitsbereichModel is null)
            {
                throw new ArgumentNullException(nameof(anwesenheitsbereichModel));
            }
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            // The tenant is set before the name check and mapping, so the row is stored under the
            // caller's tenant whatever the client sent.
            anwesenheitsbereichModel!.RefIdMandant = apModel.RefIdMandant;

            // ExistsName also throws for a blank or whitespace name, so such names never reach the
            // insert.
            if (ExistsName(anwesenheitsbereichModel, apModel))
            {
                throw new Exception($"{ServiceText._ErrorMsg_Anwesenheitsbereich_Add_NameExistiertBereits} \'{anwesenheitsbereichModel.Name}\'");
            }

            // The id is generated on the server; any Id the client put on the model is replaced
            // after mapping.
            Guid anwesenheitsberechtigungId = Guid.NewGuid();

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ANWESENHEITSBEREICH? anwesenheitsbereich = _Mapper.Map<TAB_ANWESENHEITSBEREICH>(anwesenheitsbereichModel);
                anwesenheitsbereich.ID = anwesenheitsberechtigungId;

                // Applied to the new entity before it is added, so the stamped values are part of
                // the insert.
                dbContext.UpdateLastChangeAndModifier(anwesenheitsbereich);
                dbContext.TAB_ANWESENHEITSBEREICH.Add(anwesenheitsbereich);

                dbContext.SaveChanges();
            }

            return (Get(anwesenheitsberechtigungId, apModel));
        }
        public AnwesenheitsbereichModel Edit(AnwesenheitsbereichModel anwesenheitsbereichModel, AuthPrincipalModel apModel)
        {
            if (anwesenheitsbereichModel is null)
            {
                throw new ArgumentNullException(nameof(anwesenheitsbereichModel));
            }
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            anwesenheitsbereichModel!.RefIdMandant = apModel.RefIdMandant;

            // The area's own Id is excluded, so saving an area under its current name is not a
            // conflict: renaming "Halle" to "Halle" finds only itself and counts 0.
            if (ExistsName(anwesenheitsbereichModel, apModel, anwesenheitsbereichModel.Id))
            {
                throw new Exception(ServiceText._ErrorMsg_Anwesenheitsbereich_Edit_NameExistiertBereits);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ANWESENHEITSBEREICH? dbData = dbContext.TAB_ANWESENHEITSBEREICH.FirstOrDefault(ds => ds.ID == anwesenheitsbereichModel.Id && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                
                if (dbData is null)
                {
                    _Log.Error($"Edit Anwesenheitsbereich-Id {anwesenheitsbereichModel.Id} not found in TAB_ANWESENHEITSBEREICH.");
                    return (default);
                }
                // This check follows the name check, so renaming a system area to a taken name
                // reports the name error rather than this one.
                if (dbData.ISSYSTEM)
                {
                    throw new InvalidOperationException(ServiceText._ErrorMsg_Anwesenheitsbereich_Edit_IsSystem_NotAllowed);
                }

                // Maps onto the already tracked entity instead of a new instance, so SaveChanges
                // issues an update rather than an insert.
                _Mapper.Map<AnwesenheitsbereichModel, TAB_ANWESENHEITSBEREICH>(anwesenheitsbereichModel, dbData);

                dbContext.UpdateLastChangeAndModifier(dbData);
                dbContext.SaveChanges();
            }
            // Re-reading after the context is disposed returns the stored values with a fresh
            // IsInUse.
            return (Get(anwesenheitsbereichModel.Id, apModel));
        }
        public void Delete(Guid anwesenheitssbereichId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == anwesenheitssbereichId)
            {
                throw new ArgumentNullException(nameof(anwesenheitssbereichId));
            }
            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_ANWESENHEITSBEREICH dbData = dbContext.TAB_ANWESENHEITSBEREICH.FirstOrDefault(ds => ds.ID == anwesenheitssbereichId && ds.S_REFID_MANDANT == apModel.RefIdMandant);
                if (dbData == null)
                {
                    _Log.Error($"Delete Anwesenheitsbereich-Id {anwesenheitssbereichId} not found in TAB_ANWESENHEITSBEREICH.");
                    // A missing or foreign id is only logged; the caller gets no error and cannot
                    // tell that nothing was deleted.
                    return;
                }
                if (dbData.ISSYSTEM)
                {
                    throw new InvalidOperationException(ServiceText._ErrorMsg_Anwesenheitsbereich_Delete_IsSystem_NotAllowed);
                }

                dbContext.TAB_ANWESENHEITSBEREICH.Remove(dbData);
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        ///     Ist der Anwesenheitsbereich [Ausserhalb]?
        /// </summary>
        public Boolean IsAusserhalb(Guid anwesenheitssbereichId, AuthPrincipalModel apModel)
        {
            if (Guid.Empty == anwesenheitssbereichId)
            {
                throw new ArgumentNullException(nameof(anwesenheitssbereichId));
            }

            if (apModel == null)
            {
                _Log.Error($"User nicht Authentifiziert");
                throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }

            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                // All four conditions must hold: a user-created area named "[Ausserhalb]" returns
                // false because ISSYSTEM is false, as does an unknown or foreign id.
                Boolean exists = dbContext.TAB_ANWESENHEITSBEREICH.Where(e => e.ISSYSTEM 
                                                                           && e.ID         == anwesenheitssbereichId 
                                                                           && e.NAME       == _AusserhalbName 
                                                                           && e.S_REFID_MANDANT == apModel.RefIdMandant).Any();
                return (exists);
            }
        }

        #region Internals

        /// <summary>
        ///     Ist (anwesenheitsbereichModel).Name bereits vorhanden?
        /// </summary>
        private Boolean ExistsName(AnwesenheitsbereichModel? anwesenheitsbereichModel, AuthPrincipalModel apModel, Guid? excludedId = default)
        {
            if (anwesenheitsbereichModel is null)
            {
                throw new ArgumentNullException(nameof(anwesenheitsbereichModel));
            }
            // Blank names are rejected here, so both Add and Edit refuse them before touching the
            // table.
            if (String.IsNullOrWhiteSpace(anwesenheitsbereichModel.Name))
            {
                throw new ArgumentNullException("anwesenheitsbereichModel.Name");
            }
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                IQueryable<TAB_ANWESENHEITSBEREICH> query = dbContext.TAB_ANWESENHEITSBEREICH.Where(ds => ds.NAME == anwesenheitsbereichModel.Name 
                                                                                                       && ds.S_REFID_MANDANT == apModel.RefIdMandant);

                // Both the default null and Guid.Empty mean no exclusion, which is how Add calls
                // it.
                if ((excludedId.HasValue) && (excludedId.Value != Guid.Empty))
                {
                    query = query.Where(ds => ds.ID != excludedId.Value);
                }

                // The name comparison runs in the database, so its collation decides whether names
                // differing only in case count as duplicates.
                return (query.Count() > 0);
            }
        }

        /// <summary>
        /// Returns true as soon as any TAB_EINGANG row of the same tenant references this area's
        /// Id; other tables are not consulted.
        /// </summary>
        private Boolean IsUsed(AnwesenheitsbereichModel anwesenheitsbereichModel, AuthPrincipalModel apModel)
        {
            using (ZKDBEntities dbContext = _DBContextFactory.CreateDBContext())
            {
                Int32 isUsedInEingang = dbContext.TAB_EINGANG.Where(w => w.REFID_ANWESENHEITSBEREICH == anwesenheitsbereichModel.Id && w.S_REFID_MANDANT == apModel.RefIdMandant).Count();
                if (isUsedInEingang > 0)
                {
                    return (true);
                }
            }

            return (false);
        }
        #endregion

        #endregion        
    }
}
