/*
 * Creates a new TServiceDBEntities context on each call; the caller owns it and must dispose it.
 */
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.DBContext;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class DBContextFactory : IDBContextFactory
    {
        public TServiceDBEntities CreateDBContext()
        {
            return new TServiceDBEntities();
        }
    }
}
