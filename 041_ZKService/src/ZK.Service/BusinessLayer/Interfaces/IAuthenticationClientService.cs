using System;

namespace ZK.Service.BusinessLayer.Interfaces
{
    /// <summary>
    /// Verwendung von IAuthenticationService im renbetix.authentication
    /// </summary>
    public interface IAuthenticationClientService
    {
        /// <summary>
        /// Marked obsolete, so each remaining call compiles with a warning.
        /// </summary>
        [Obsolete]
        String GetJWTFromAuthToken(string authToken);
    }
}
