/*
 * Keeps a per-mandant flag in TAB_GERAETE_SYNC that records whether a sync is required.
 * IsSyncRequired reads the flag and answers false when the mandant has no row yet.
 * SetOrAddIsSyncRequired creates the row on the first write or updates the existing one. It then
 * reads the flag again through IsSyncRequired, so the caller gets the stored value.
 */
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using log4net;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Services
{
    public class GeraeteSyncService : IGeraeteSyncService
    {
        private static ILog _Log = LogManager.GetLogger(typeof(GeraeteSyncService));

        private IDBContextFactory _DBContextFactory;

        public GeraeteSyncService(IDBContextFactory dbContextFactory)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
        }

        public Boolean IsSyncRequired(AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            Guid refIdMandantDBEntrie = (Guid)apModel.RefIdMandant;

            var result = false;

            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                // FirstOrDefault has no ordering, so if several rows shared a mandant, the
                // database decides which one is read.
                TAB_GERAETE_SYNC tabGeraeteSync = dbContext.TAB_GERAETE_SYNC.FirstOrDefault(g => g.S_REFID_MANDANT == refIdMandantDBEntrie);

                if (tabGeraeteSync != null)
                {
                    result = tabGeraeteSync.IS_SYNC_REQUIRED;
                }
            }

            return result;
        }

        public Boolean SetOrAddIsSyncRequired(Boolean isSyncRequired, AuthPrincipalModel apModel)
        {
            if (apModel == null)
            {
                _Log.Error("User nicht Authentifiziert");
                throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
            }
            Guid refIdMandantDBEntrie = (Guid)apModel.RefIdMandant;
            
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                TAB_GERAETE_SYNC tabGeraeteSync = dbContext.TAB_GERAETE_SYNC.FirstOrDefault(g => g.S_REFID_MANDANT == refIdMandantDBEntrie);
                // The insert path assigns a new id and the caller's mandant; the update path
                // changes only the flag. Both stamp last change and modifier before saving.
                if (tabGeraeteSync == null)
                {
                    tabGeraeteSync = new TAB_GERAETE_SYNC();
                    tabGeraeteSync.ID = Guid.NewGuid();
                    tabGeraeteSync.IS_SYNC_REQUIRED = isSyncRequired;
                    tabGeraeteSync.S_REFID_MANDANT = refIdMandantDBEntrie;
                    dbContext.UpdateLastChangeAndModifier(tabGeraeteSync);
                    dbContext.TAB_GERAETE_SYNC.Add(tabGeraeteSync);
                }
                else
                {
                    tabGeraeteSync.IS_SYNC_REQUIRED = isSyncRequired;
                    dbContext.UpdateLastChangeAndModifier(tabGeraeteSync);
                }

                dbContext.SaveChanges();
            }

            // A second context is opened for the read-back, so the returned value reflects what
            // SaveChanges committed.
            return IsSyncRequired(apModel);
        }
    }
}
