/*
 * Declares a check of the database version against an expected DBVersionAttribute, with a bool
 * result.
 */
using ZK.Service.Attributes;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface ISystemService
    {
        bool CheckDbVersion(DBVersionAttribute expectedDbVersion);
    }
}
