/*
 * Declares creation of a ZKDBEntities context, either with the default settings or from an
 * explicit connection string.
 */
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IDBContextFactory
    {
        ZKDBEntities CreateDBContext();
        ZKDBEntities CreateDBContext(string connectionString);
    }
}
