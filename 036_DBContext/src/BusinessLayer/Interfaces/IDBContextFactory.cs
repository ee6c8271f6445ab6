using TS.Management.Lib.DBContext;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

/// <summary>
/// Stellt TServiceDBEntities Objekte bereit.
/// </summary>
public interface IDBContextFactory
{
    /// <summary>
    /// The factory is registered transient in Unity, and each resolve gets a new factory.
    /// </summary>
    TServiceDBEntities CreateDBContext();
}
