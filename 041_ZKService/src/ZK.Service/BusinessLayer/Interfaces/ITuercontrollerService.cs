/*
 * Contract for Tuercontroller records: lookup by Guid or by token string, add, edit and delete,
 * syncing and exporting a Berechtigungsprofil, version lists and device status updates. Most
 * members take the caller's AuthPrincipalModel. The four version-list methods and
 * GetConstDordalixGeraeteTuercontrollerModel take none; that last one is keyed by a mandant Guid
 * instead.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface ITuercontrollerService
    {
        TuercontrollerModel Get(Guid tuercontrollerId, AuthPrincipalModel apModelGet);
        TuercontrollerModel GetbyToken(string tuercontrollerToken, AuthPrincipalModel apModel);
        /// <summary>
        /// withDordalixGeraet defaults to false when a caller leaves it out.
        /// </summary>
        TuercontrollerModel[] GetAll(AuthPrincipalModel apModel, bool withDordalixGeraet = false);
        TuercontrollerModel Add(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel);
        TuercontrollerModel Edit(TuercontrollerModel tuercontrollerModel, AuthPrincipalModel apModel);
        void Delete(Guid tuercontrollerId, AuthPrincipalModel apModel);
        /// <summary>
        /// The two overloads differ only in key: a token string or a Guid.
        /// </summary>
        bool SyncBerechtigungProfil(string tuercontrollerToken, AuthPrincipalModel apModel);
        bool SyncBerechtigungProfil(Guid tuercontrollerId, AuthPrincipalModel apModel);
        /// <summary>
        /// The Obsolete overload takes an export model; the overload below needs only the
        /// controller Guid.
        /// </summary>
        [Obsolete]
        byte[] ExportBerechtigungProfil(BerechtigungsprofilExportModel exportModel, AuthPrincipalModel apModel);
        byte[] ExportBerechtigungProfil(Guid tuercontrollerId, AuthPrincipalModel apModel);
        string[] GetAllFirmwareVersionen();
        string[] GetAllBerechtigungprofilSchemaVersionen();
        /// <summary>
        /// Takes a version string, unlike the parameterless lists above.
        /// </summary>
        string[] GetAllSelectableFirwareVersionen(string version);
        string[] GetAllSelectableSchemaVersionen(string version);
        TuercontrollerModel GetConstDordalixGeraeteTuercontrollerModel(Guid refIdMandant);
        void DeregisterGeraet(Guid zeiterfassungsgeraetId, AuthPrincipalModel apModel);
        /// <summary>
        /// The host and last connection time are passed as separate arguments.
        /// </summary>
        void UpdateGeraetestatus(Guid tuercontrollerId, string Host, DateTime LastConnection, AuthPrincipalModel apModel);
        void ResetGeraetePassword(Guid tuercontrollerId, AuthPrincipalModel apModel);
    }
}
