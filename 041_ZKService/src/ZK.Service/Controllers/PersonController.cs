/*
 * Exposes person operations as POST-only Web API actions that each read the current request's
 * principal, resolve IPersonService from the Unity container and hand the call straight to it,
 * returning the service's result unchanged. The principal is cast to AuthPrincipalModel, so a
 * missing HttpContext gives a null model, while a principal of another type throws
 * InvalidCastException before the service is reached. Sync differs: it reads no principal, carries
 * AuthorizeIsScriptMATSystem and rejects a null array itself. Any filtering by user happens in the
 * service, not in this controller.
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
    public class PersonController : ApiController
    {
        [HttpPost]
        [ActionName(nameof(GetAll))]
        public PersonZKModel[] GetAll()
        {
            // The null-conditional makes authModel null when there is no current HttpContext, and
            // the service receives that null as is.
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            // The service is resolved inside each action rather than injected through a
            // constructor, so every call goes through the container that
            // UnityConfig.GetConfiguredContainer returns.
            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.GetAll(authModel);
        }

        /// <summary>
        /// No argument is taken, so the principal is the only input the service has for choosing
        /// which persons belong to the caller.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetActualPersonenByUser))]
        public PersonZKModel[] GetActualPersonenByUser()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.GetActualPersonenByUser(authModel);
        }

        [HttpPost]
        [ActionName(nameof(GetAllByUser))]
        public PersonZKModel[] GetAllByUser()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.GetAllByUser(authModel);
        }

        [HttpPost]
        [ActionName(nameof(GetAvailableGastausweise))]
        public PersonZKModel[] GetAvailableGastausweise()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.GetAvailableGastausweise(authModel);
        }

        /// <summary>
        /// personId is a simple type, so by default Web API binds it from the URI query string
        /// rather than from the POST body; a value that is not a Guid fails binding before the
        /// action runs.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Get))]
        public PersonZKModel Get(Guid personId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.Get(personId, authModel);
        }

        /// <summary>
        /// The token string is bound from the URI and is forwarded as given, including when it is
        /// null or empty.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetByToken))]
        public PersonZKModel GetByToken(string personToken)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.GetByToken(personToken, authModel);
        }

        /// <summary>
        /// The complex model is bound from the request body, and the client receives whatever model
        /// the service returns.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Add))]
        public PersonZKModel Add(PersonZKModel addPersonZKModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.Add(addPersonZKModel, authModel);
        }

        /// <summary>
        /// Both the token and the flag come from the URI; returning void makes Web API answer 204
        /// No Content unless the service throws.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Activate))]
        public void Activate(string personenToken, bool isActiveInZK)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            service.ActivatePerson(personenToken, isActiveInZK, authModel);
        }

        [HttpPost]
        [ActionName(nameof(Edit))]
        public PersonZKModel Edit(PersonZKModel editPersonZKModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.Edit(editPersonZKModel, authModel);
        }

        /// <summary>
        /// The string array that the service's Delete returns is sent back to the client as is.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Delete))]
        public string[] Delete(string personenToken)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.Delete(personenToken, authModel);
        }

        [HttpPost]
        [ActionName(nameof(Sync))]
        [AuthorizeIsScriptMATSystem]
        public string[] Sync(PersonZKModel[] personModels)
        {
            // Rejecting null here keeps the service from being handed a null array; Web API turns
            // the exception into an error response.
            if (personModels == null)
                throw new ArgumentNullException(nameof(personModels));

            // Unlike the other actions, no principal is read, so at this layer access rests on the
            // AuthorizeIsScriptMATSystem attribute.
            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonService>();
            return service.Sync(personModels);
        }
    }
}
