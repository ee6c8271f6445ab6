/*
 * Offers the same five POST actions for Eingang records: get one, list all, add, edit and delete.
 * Each action reads the caller from HttpContext.Current.User, resolves IEingangService from the
 * Unity container and returns whatever the service produces. The controller itself checks neither
 * the caller nor the input.
 */
using System;
using System.Web;
using System.Web.Http;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.Controllers
{
    public class EingangController : ApiController
    {
        [HttpPost, ActionName(nameof(Get))]
        public EingangModel Get(Guid eingangId)
        {
            // A User of another type makes this cast throw. Without an HttpContext, null reaches
            // the service as the principal.
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            // The service is resolved inside each action, so its lifetime follows the container
            // registration, not this controller instance.
            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangService>();
            return logic.Get(eingangId, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(GetAll))]
        public EingangModel[] GetAll()
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangService>();
            return logic.GetAll(authPrincipalModel);
        }


        [HttpPost, ActionName(nameof(Add))]
        public EingangModel Add(EingangModel eingangModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangService>();
            return logic.Add(eingangModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Edit))]
        public EingangModel Edit(EingangModel eingangModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangService>();
            return logic.Edit(eingangModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Delete))]
        public void Delete(Guid eingangId)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangService>();
            // This action returns void, so Web API sends an empty 204 response unless the service
            // throws.
            logic.Delete(eingangId, authPrincipalModel);
        }
    }
}
