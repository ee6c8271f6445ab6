/*
 * Exposes create, read, update and delete actions for Betriebsmodus records over Web API, each as
 * a POST whose action name is the method name. Every action takes the caller from HttpContext,
 * resolves IBetriebsmodusService from the Unity container at call time, and passes its argument
 * and that caller to the service. The service's result is returned unchanged, and no state is kept
 * between calls.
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
    public class BetriebsmodusController : ApiController
    {
        [HttpPost, ActionName(nameof(Get))]
        public BetriebsmodusModel Get(Guid betriebsmodusId)
        {
            // This is a direct cast, so a User of another type throws InvalidCastException. A
            // missing HttpContext gives null, and the service then receives a null principal.
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IBetriebsmodusService>();
            return logic.Get(betriebsmodusId, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(GetAll))]
        public BetriebsmodusModel[] GetAll()
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IBetriebsmodusService>();
            return logic.GetAll(authPrincipalModel);
        }


        [HttpPost, ActionName(nameof(Add))]
        public BetriebsmodusModel Add(BetriebsmodusModel betriebsmodusModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IBetriebsmodusService>();
            return logic.Add(betriebsmodusModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Edit))]
        public BetriebsmodusModel Edit(BetriebsmodusModel betriebsmodusModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IBetriebsmodusService>();
            return logic.Edit(betriebsmodusModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Delete))]
        public void Delete(Guid eingangId)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IBetriebsmodusService>();
            // Forwards eingangId as it stands as the first argument of the service's Delete. The
            // caller gets no body back.
            logic.Delete(eingangId, authPrincipalModel);
        }
    }
}
