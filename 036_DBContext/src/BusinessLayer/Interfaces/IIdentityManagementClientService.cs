/*
 * Contract for reading, adding, editing and deleting device identities by token; each call returns
 * IdmDeviceIdentityModelV2.
 */
using IdentityManagement.Service.NSwag;

namespace TS.Management.Lib.BusinessLayer.Interfaces;

public interface IIdentityManagementClientService
{
    IdmDeviceIdentityModelV2 GetMATByToken(string matToken);
    IdmDeviceIdentityModelV2 AddMAT(string accessToken, string matToken, string matType, string externalToken = "", string description = "");
    /// <summary>
    /// Unlike AddMAT, matType may be omitted here.
    /// </summary>
    IdmDeviceIdentityModelV2 EditMAT(string accessToken, string matToken, string matType = null, string externalToken = "", string description = "");
    void DeleteMAT(string matToken);
}
