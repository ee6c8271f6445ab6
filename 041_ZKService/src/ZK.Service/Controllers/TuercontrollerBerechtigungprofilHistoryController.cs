/*
 * Serves the history of authorization profiles recorded for door controllers: one action lists
 * entries for a controller, and the other fetches a single BerechtigungprofilModel by a store
 * reference and a hub URL. Both read the caller's principal from HttpContext and pass it to
 * ITuercontrollerBerechtigungprofilHistoryService resolved from the Unity container.
 */
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Models;
using System;
using RENBETIX.Extensions.Authentication.Attributes;
using RENBETIX.Extensions.Authentication.Interfaces;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System.Web;
using System.Web.Http;
using AutoMapper;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Abstracts.Interfaces;


namespace ZK.Service.Controllers
{
    public class TuercontrollerBerechtigungprofilHistoryController : ApiController
    {
        /// <summary>
        /// When omitted, from defaults to null; it is forwarded as the last service argument after
        /// authModel, so the argument order here differs from the action signature.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetAllForTuercontroller))]
        public TuercontrollerBerechtigungprofilHistoryModel[] GetAllForTuercontroller(
            Guid tuercontrollerId,
            DateTimeOffset? from = default)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerBerechtigungprofilHistoryService>();
            return service.GetAllForTuercontroller(tuercontrollerId, authModel, from);
        }

        /// <summary>
        /// Both refIdDataStore and dataHubUrl come from the query string, and the URL is forwarded
        /// exactly as the client sent it.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetBerechtigungprofil))]
        public BerechtigungprofilModel GetBerechtigungprofil(
            Guid refIdDataStore,
            string dataHubUrl)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerBerechtigungprofilHistoryService>();
            return service.GetBerechtigungprofil(refIdDataStore, dataHubUrl, authModel);
        }
    }
}
