/*
 * Declares reading and setting a per-caller flag that marks a device sync as required; the setter
 * reports success as a bool.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IGeraeteSyncService
    {
        bool IsSyncRequired(AuthPrincipalModel apModel);

        bool SetOrAddIsSyncRequired(bool isSyncRequired, AuthPrincipalModel apModel);
    }
}
