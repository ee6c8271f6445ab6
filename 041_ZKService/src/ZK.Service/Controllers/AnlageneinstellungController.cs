/*
 * Exposes two POST actions that read and save the Anlageneinstellung through
 * IAnlageneinstellungService. Each action takes the current request's principal, resolves the
 * service from the Unity container on every call, and passes the principal and any input on,
 * returning the service result unchanged.
 */
namespace ZK.Service.Controllers
{
    using System.Web;
    using System.Web.Http;
    using RENBETIX.Extensions.Authentication.Abstracts.Models;
    using Unity;
    using ZK.Service.BusinessLayer.Interfaces;
    using ZK.Service.BusinessLayer.Interfaces.Models;

    /// <summary>
    /// Anlageneinstellung Controller
    /// </summary>
    public class AnlageneinstellungController : ApiController
    {
        /// <summary>
        /// Anlageneinstellung abrufen
        /// </summary>
        /// <returns>Anlageneinstellung</returns>
        [HttpPost]
        [ActionName("Get")]
        public AnlageneinstellungModel Get()
        {
            // The principal is null when there is no current HttpContext, and this cast throws an
            // InvalidCastException if the request principal is not an AuthPrincipalModel.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            // The service is resolved per call from the shared configured container, so its
            // registered lifetime decides whether instances are reused.
            IAnlageneinstellungService anlageneinstellungService = UnityConfig.GetConfiguredContainer().Resolve<IAnlageneinstellungService>();
            return anlageneinstellungService.Get(authPrincipalModel);
        }

        /// <summary>
        /// Anlageneinstellung speichern
        /// </summary>
        /// <param name="anlageneinstellungModel">Anlageneinstellung</param>
        /// <returns>Anlageneinstellung</returns>
        [HttpPost]
        [ActionName("Edit")]
        public AnlageneinstellungModel Edit(AnlageneinstellungModel anlageneinstellungModel)
        {
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnlageneinstellungService anlageneinstellungService = UnityConfig.GetConfiguredContainer().Resolve<IAnlageneinstellungService>();
            return anlageneinstellungService.Edit(anlageneinstellungModel, authPrincipalModel);
        }
    }
}
