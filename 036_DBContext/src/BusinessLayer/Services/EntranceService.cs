/*
 * Deletes the entrance records tied to a door or to a card reader, together with their links in
 * EnteredAreaZonesEntrances. Each public method opens its own context from the injected factory.
 * It marks the link rows and then each entrance for removal, and saves once at the end. All
 * removals of one call are therefore committed together in a single SaveChanges, or none are if
 * the save throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using log4net;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.DBContext;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class EntranceService : IEntranceService
    {
        private IMapper _Mapper;
        private IDBContextFactory _DBContextFactory = null;


        public EntranceService(IMapper mapper, IDBContextFactory dbContextFactory)
        {
            if (mapper == null) { throw new ArgumentNullException(nameof(mapper)); }
            _Mapper = mapper;

            if (dbContextFactory == null) { throw new ArgumentNullException(nameof(dbContextFactory)); }
            _DBContextFactory = dbContextFactory;
        }



        /// <summary>
        /// Removes every entrance whose Door column equals doorId; if none match, the save below
        /// has nothing to write.
        /// </summary>
        public void DeleteAllByDoor(int doorId)
        {
            using (TServiceDBEntities dbContext = _DBContextFactory.CreateDBContext()) { 
                
                var entranceList = dbContext.Entrances.Where(ds => ds.Door == doorId);
                foreach(Entrances ds in entranceList)
                {
                    // The link rows are removed in the same context, so the single save below
                    // deletes them together with the entrance.
                    DeleteEnteredAreaZonesEntrances(dbContext, ds.EntranceID);
                    dbContext.Entrances.Remove(ds);
                }
                // One save for the whole batch; if it fails, the using block disposes the context
                // and no removal is written.
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Same sequence as DeleteAllByDoor, but entrances are selected by their CardReader column.
        /// </summary>
        public void DeleteAllByCardreader(int readerId)
        {
            using (TServiceDBEntities dbContext = _DBContextFactory.CreateDBContext()) {
                var entranceList = dbContext.Entrances.Where(ds => ds.CardReader == readerId);
                foreach (Entrances ds in entranceList)
                {
                    DeleteEnteredAreaZonesEntrances(dbContext, ds.EntranceID);
                    dbContext.Entrances.Remove(ds);
                }
                dbContext.SaveChanges();
            }

        }

        /// <summary>
        /// Löscht alle Verknüpfungen mit EnteredAreaZonesEntrances.
        /// Diese Methode speichert nicht.
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="entranceId"></param>
        private void DeleteEnteredAreaZonesEntrances(TServiceDBEntities dbContext, int entranceId)
        {
            // Selects the link rows by EntranceID alone, so the links to every area zone of that
            // entrance are removed.
            var enteredAreaZonesEntrancesList = dbContext.EnteredAreaZonesEntrances.Where(ds => ds.EntranceID == entranceId);
            foreach (DBContext.EnteredAreaZonesEntrances ds in enteredAreaZonesEntrancesList)
            {
                dbContext.EnteredAreaZonesEntrances.Remove(ds);
            }
        }


        #region Logs
        static ILog _Log = LogManager.GetLogger(typeof(HardwareService));
        #endregion Logs

    }
}
