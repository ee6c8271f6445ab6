/*
 * Offers get, list, add, edit and delete for Einganggruppe records, each as a POST action named
 * after its method. Every action takes the caller from HttpContext, resolves IEinganggruppeService
 * from the Unity container and returns the service's result without changing it. Unlike the
 * Eingang controllers, Get and Delete name their key parameter simply id.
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
    public class EinganggruppeController : ApiController
    {
        [HttpPost, ActionName(nameof(Get))]
        public EinganggruppeModel Get(Guid id)
        {
            // The cast throws if User has another type. It yields null when there is no current
            // HttpContext.
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEinganggruppeService>();
            // The id is passed to the service unchanged, together with the caller.
            return logic.Get(id, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(GetAll))]
        public EinganggruppeModel[] GetAll()
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEinganggruppeService>();
            return logic.GetAll(authPrincipalModel);
        }


        [HttpPost, ActionName(nameof(Add))]
        public EinganggruppeModel Add(EinganggruppeModel einganggruppeModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEinganggruppeService>();
            // The posted model is forwarded whole. Whatever the service returns, such as the
            // stored record, goes back to the client.
            return logic.Add(einganggruppeModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Edit))]
        public EinganggruppeModel Edit(EinganggruppeModel einganggruppeModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEinganggruppeService>();
            return logic.Edit(einganggruppeModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(Delete))]
        public void Delete(Guid id)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEinganggruppeService>();
            // This action returns nothing, so only an exception from the service reaches the
            // client as an error.
            logic.Delete(id, authPrincipalModel);
        }
    }
}
