/*
 * Reads and sets an IsSyncRequired flag through IGeraeteSyncService, passing the caller from
 * HttpContext with each request. The service is resolved from the Unity container on every call,
 * so the controller holds no state.
 */
using System.Web;
using System.Web.Http;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.Controllers
{
    public class GeraeteSyncController : ApiController
    {
        [HttpPost, ActionName(nameof(IsSyncRequired))]
        public bool IsSyncRequired()
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IGeraeteSyncService>();
            return logic.IsSyncRequired(authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(SetOrAddIsSyncRequired))]
        public bool SetOrAddIsSyncRequired(bool isSyncRequired)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IGeraeteSyncService>();
            // The bool sent and the bool returned both pass through unchanged. What the returned
            // value means is decided by the service.
            return logic.SetOrAddIsSyncRequired(isSyncRequired, authPrincipalModel);
        }
    }
}
