/*
 * Exposes access profiles assigned to persons as POST actions that each take the caller's
 * AuthPrincipalModel from the current HttpContext, resolve IPersonZutrittsprofilService from the
 * Unity container and forward the call with its arguments unchanged. Guids are bound from the URI
 * and models from the request body. Assign and Remove carry no ActionName, so their method names
 * serve as the route names.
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
    public class PersonZutrittsprofilController : ApiController
    {
        [HttpPost]
        [ActionName(nameof(Get))]
        public PersonZKZutrittsprofilModel Get(Guid personZutrittsprofilId)
        {
            // The cast passes null through when there is no HttpContext and throws
            // InvalidCastException when the principal is of another type.
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            return service.Get(personZutrittsprofilId, authModel);
        }

        /// <summary>
        /// personId comes from the query string, and the service decides which of that person's
        /// profiles the caller sees.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetAllForPerson))]
        public PersonZKZutrittsprofilModel[] GetAllForPerson(Guid personId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            return service.GetAllForPerson(personId, authModel);
        }

        [HttpPost]
        [ActionName(nameof(GetAll))]
        public PersonZKZutrittsprofilModel[] GetAll()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            return service.GetAll(authModel);
        }

        /// <summary>
        /// The service's returned model, not the posted one, is what the client gets back.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Add))]
        public PersonZKZutrittsprofilModel Add(PersonZKZutrittsprofilModel addPersonZutrittsprofilModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            return service.Add(addPersonZutrittsprofilModel, authModel);
        }

        [HttpPost]
        [ActionName(nameof(Edit))]
        public PersonZKZutrittsprofilModel Edit(PersonZKZutrittsprofilModel editPersonZutrittsprofilModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            return service.Edit(editPersonZutrittsprofilModel, authModel);
        }

        /// <summary>
        /// Clients must send the id under the query name zeitzoneId, because that parameter name is
        /// what Web API binds and what is handed to the service's Delete.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Delete))]
        public void Delete(Guid zeitzoneId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            service.Delete(zeitzoneId, authModel);
        }

        /// <summary>
        /// Without an ActionName attribute, Web API uses the method name as the action name, and
        /// the assignment model is read from the body.
        /// </summary>
        [HttpPost]
        public void AssignZutrittsprofil(PersonZutrittsprofilAssignmentModel model)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            service.AssignZutrittsprofil(model, authModel);
        }

        /// <summary>
        /// This mirrors AssignZutrittsprofil: the same model type and the same body binding, but
        /// the service's RemoveZutrittsprofil is called instead.
        /// </summary>
        [HttpPost]
        public void RemoveZutrittsprofil(PersonZutrittsprofilAssignmentModel model)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IPersonZutrittsprofilService>();
            service.RemoveZutrittsprofil(model, authModel);
        }
    }
}
