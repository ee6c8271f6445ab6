/*
 * Declares the profile history for door controllers: listing entries for one controller, and
 * loading one stored profile from DataHub.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface ITuercontrollerBerechtigungprofilHistoryService
    {
        /// <summary>
        /// from is optional. When it is null, no lower time bound is passed.
        /// </summary>
        TuercontrollerBerechtigungprofilHistoryModel[] GetAllForTuercontroller(Guid tuercontrollerId, AuthPrincipalModel apModel, DateTimeOffset? from = null);
        /// <summary>
        /// Loads one permission profile by its DataHub store id from the given DataHub URL.
        /// </summary>
        BerechtigungprofilModel GetBerechtigungprofil(Guid refIdDataStore, string dataHubUrl, AuthPrincipalModel apModel);
    }
}
