/*
 * Serves two POST queries by passing query-string arguments and the current AuthPrincipalModel to
 * an IKreuzschliessplanService resolved from the Unity container.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.Web;
using Unity;
using ZK.Service.BusinessLayer;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.Controllers
{
    public class KreuzschliessplanController : System.Web.Http.ApiController
    {
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetData")]
        public KreuzschliessplanDataModel GetData(Guid refIdVerwaltungsbereich, bool isOhneVerwaltungsbereich = false)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKreuzschliessplanService>();
            return service.GetData(refIdVerwaltungsbereich, authPrincipal, isOhneVerwaltungsbereich);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetBerechtigungDetails")]
        public ZeitlinieModel[] GetBerechtigungDetails(Guid refIdEntryEntity, Guid refIdPerson, bool isEinganggruppe)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKreuzschliessplanService>();
            // The arguments are positional and typed Guid, Guid, bool, so swapping
            // refIdEntryEntity and refIdPerson would still compile; keep this order.
            return service.GetBerechtigungDetails(refIdEntryEntity, refIdPerson, isEinganggruppe, authPrincipal);
        }
    }
}
