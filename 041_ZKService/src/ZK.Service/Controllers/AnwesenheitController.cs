/*
 * Web API endpoints for Anwesenheit data, each a POST action that forwards to IAnwesenheitService.
 * Every action reads the caller from HttpContext.Current.User, resolves the service from the Unity
 * container per call, and hands the principal to the service along with any arguments. Only
 * AddEreignisZutrittFreigeben validates its input before doing so.
 */
namespace ZK.Service.Controllers
{
    using System;
    using System.Web;
    using System.Web.Http;
    using RENBETIX.Extensions.Authentication.Abstracts.Models;
    using Unity;
    using ZK.Service.BusinessLayer.Interfaces;
    using ZK.Service.BusinessLayer.Interfaces.Models;

    /// <summary>
    /// Anwesenheit Controller
    /// </summary>
    public class AnwesenheitController : ApiController
    {
        /// <summary>
        /// Alle Anwesenheitsinformationen aller vorhanden Anwesenheitsbereiche aufrufen
        /// </summary>
        /// <returns>Alle Anwesenheitsinformationen aller vorhanden Anwesenheitsbereiche</returns>
        [HttpPost]
        [ActionName("GetAll")]
        public AnwesenheitModel[] GetAll()
        {
            // The principal is null outside an HTTP context, and a principal of another type makes
            // this cast throw.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitService anwesenheitService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitService>();
            return anwesenheitService.GetAll(authPrincipalModel);
        }

        /// <summary>
        /// Anwesenheitsinformationen eines Anwesenheitsbereiches aufrufen
        /// </summary>
        /// <param name="refIdPersonAnwesenheitsbereich">Id des Anwesenheitsbereiches</param>
        /// <returns>Anwesenheitsinformationen</returns>
        [HttpPost]
        [ActionName("Get")]
        public AnwesenheitModel Get(Guid refIdPersonAnwesenheitsbereich)
        {
            // The Guid is passed through unchecked, so Guid.Empty reaches the service as it is.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitService anwesenheitService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitService>();
            return anwesenheitService.Get(refIdPersonAnwesenheitsbereich, authPrincipalModel);
        }

        /// <summary>
        /// Zutritt freigegeben hinzufuegen
        /// </summary>
        /// <param name="personAnwesenheitModel"></param>
        /// <returns>Erfolgreich</returns>
        [HttpPost]
        [ActionName("AddEreignisZutrittFreigeben")]
        public bool AddEreignisZutrittFreigeben(PersonAnwesenheitModel personAnwesenheitModel)
        {
            // A missing body is rejected before the principal or the container are touched, so the
            // service never sees null here; Web API turns the exception into an error response.
            if (personAnwesenheitModel == null)
            {
                throw new ArgumentNullException(nameof(personAnwesenheitModel));
            }

            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitService anwesenheitService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitService>();
            // The service's success flag is returned directly, and false is not turned into an
            // error status.
            return anwesenheitService.AddEreignisZutrittFreigeben(personAnwesenheitModel, authPrincipalModel);
        }
    }
}
