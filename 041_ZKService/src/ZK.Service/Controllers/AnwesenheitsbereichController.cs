/*
 * CRUD endpoints for Anwesenheitsbereiche, all exposed as POST actions told apart by ActionName.
 * Each action takes the current request's principal, resolves IAnwesenheitsbereichService from the
 * Unity container per call, and delegates to it, passing the principal as the last argument.
 * Results are returned unchanged. Delete returns nothing, so the client learns of a failure only
 * through an exception.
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
    /// Anwesenheitsbereich Controller
    /// </summary>
    public class AnwesenheitsbereichController : ApiController
    {
        /// <summary>
        /// Anwesenheitsbereich anhand der Anwesenheitsbereich Id abrufen
        /// </summary>
        /// <param name="anwesenheitsbereichId">Anwesenheitsbereich Id</param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Get")]
        public AnwesenheitsbereichModel Get(Guid anwesenheitsbereichId)
        {
            // This cast of the request principal gives null if there is no current HttpContext,
            // and throws an InvalidCastException if the principal is of another type.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            // The service is resolved fresh on every request; its lifetime and any shared state
            // depend on how the container registers it.
            IAnwesenheitsbereichService anwesenheitsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitsbereichService>();
            return anwesenheitsbereichService.Get(anwesenheitsbereichId, authPrincipalModel);
        }

        /// <summary>
        /// Alle Anwesenheitsbereiche abrufen
        /// </summary>
        /// <returns>Anwesenheitsbereiche</returns>
        [HttpPost]
        [ActionName("GetAll")]
        public AnwesenheitsbereichModel[] GetAll()
        {
            // GetAll takes no filter of its own, so the principal is the only input the service
            // receives.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitsbereichService anwesenheitsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitsbereichService>();
            return anwesenheitsbereichService.GetAll(authPrincipalModel);
        }

        /// <summary>
        /// Anwesenheitsbereich hinzufuegen
        /// </summary>
        /// <param name="anwesenheitsbereichModel"></param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Add")]
        public AnwesenheitsbereichModel Add(AnwesenheitsbereichModel anwesenheitsbereichModel)
        {
            // Add and Edit pass the posted model on without a null check, unlike
            // AddEreignisZutrittFreigeben, so a missing body reaches the service as null.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitsbereichService anwesenheitsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitsbereichService>();
            return anwesenheitsbereichService.Add(anwesenheitsbereichModel, authPrincipalModel);
        }

        /// <summary>
        /// Anwesenheitsbereich speichern
        /// </summary>
        /// <param name="anwesenheitsbereichModel"></param>
        /// <returns></returns>
        [HttpPost]
        [ActionName("Edit")]
        public AnwesenheitsbereichModel Edit(AnwesenheitsbereichModel anwesenheitsbereichModel)
        {
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitsbereichService anwesenheitsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitsbereichService>();
            return anwesenheitsbereichService.Edit(anwesenheitsbereichModel, authPrincipalModel);
        }

        /// <summary>
        /// Anwesenheitsbereich loeschen
        /// </summary>
        /// <param name="anwesenheitsbereichId"></param>
        [HttpPost]
        [ActionName("Delete")]
        public void Delete(Guid anwesenheitsbereichId)
        {
            // Delete takes a plain Guid id, and Guid.Empty is forwarded as it is.
            AuthPrincipalModel authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            IAnwesenheitsbereichService anwesenheitsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IAnwesenheitsbereichService>();
            // Because the action returns void, Web API answers a successful call with 204 No
            // Content, and any exception from the service becomes the error response.
            anwesenheitsbereichService.Delete(anwesenheitsbereichId, authPrincipalModel);
        }
    }
}
