/*
 * Returns the latest recorded status for one door controller by forwarding its id and the caller's
 * principal to ITuercontrollerStatusService.
 */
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
    public class TuercontrollerStatusController : ApiController
    {
        /// <summary>
        /// Clients address this action as GetLastest, not by its method name; having no verb
        /// attribute, Web API infers GET from the method name's Get prefix, unlike the POST-only
        /// actions elsewhere.
        /// </summary>
        [ActionName("GetLastest")]
        public TuercontrollerStatusModel GetLastestHeartbeat(Guid tuercontrollerId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerStatusService>();
            return service.GetLastest(tuercontrollerId, authModel);
        }
    }
}
