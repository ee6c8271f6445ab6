/*
 * POST endpoints for Besuche that read one visit or all of them, add a visit and check one out.
 * Every action pulls the current principal from HttpContext.Current.User, resolves IBesuchService
 * from the Unity container per call and delegates to it. The service's BesuchModel or array is
 * returned unchanged.
 */
namespace ZK.Service.Controllers
{
    using RENBETIX.Extensions.Authentication.Abstracts.Models;
    using System;
    using System.Web;
    using System.Web.Http;
    using Unity;
    using ZK.Service.BusinessLayer.Interfaces;
    using ZK.Service.BusinessLayer.Interfaces.Models;

    /// <summary>
    /// Besuch Controller
    /// </summary>
    public class BesuchController : ApiController
    {
        /// <summary>
        /// Besuch eines Besuchers aufrufen
        /// </summary>
        /// <param name="besuchId"></param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Get")]
        public BesuchModel Get(Guid besuchId)
        {
            // The principal is null without a current HttpContext, and a principal that is not an
            // AuthPrincipalModel makes the cast throw.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            // Because the service is resolved inside the action, each call uses the container's
            // current registration for IBesuchService.
            IBesuchService besuchService = UnityConfig.GetConfiguredContainer().Resolve<IBesuchService>();
            return besuchService.Get(besuchId, authPrincipalModel);
        }

        /// <summary>
        /// Alle Besuche aufrufen
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ActionName("GetAll")]
        public BesuchModel[] GetAll()
        {
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IBesuchService besuchService = UnityConfig.GetConfiguredContainer().Resolve<IBesuchService>();
            return besuchService.GetAll(authPrincipalModel);
        }

        /// <summary>
        /// Besuch hinzufuegen
        /// </summary>
        /// <param name="besuchModel"></param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Add")]
        public BesuchModel Add(BesuchModel besuchModel)
        {
            // The posted BesuchModel is passed on without a null check, so an empty body arrives
            // at the service as null.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IBesuchService besuchService = UnityConfig.GetConfiguredContainer().Resolve<IBesuchService>();
            return besuchService.Add(besuchModel, authPrincipalModel);
        }

        /// <summary>
        /// Besuch auschecken
        /// </summary>
        /// <param name="besuchId">Id des Besuches</param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Checkout")]
        public BesuchModel Checkout(Guid besuchId)
        {
            // Checkout takes only the visit id, and the returned model is whatever the service
            // produces after checking out.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IBesuchService besuchService = UnityConfig.GetConfiguredContainer().Resolve<IBesuchService>();
            return besuchService.Checkout(besuchId, authPrincipalModel);
        }
    }
}
