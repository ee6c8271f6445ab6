/*
 * Manages links between Eingang records and an Einganggruppe through three POST actions. One lists
 * the links of a group, one assigns links in bulk and one removes links by their ids. Each action
 * passes its argument and the caller from HttpContext to IEingangEinganggruppeService, which is
 * resolved from Unity on every call.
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
    public class EingangEinganggruppeController : ApiController
    {
        [HttpPost, ActionName(nameof(GetAllForEinganggruppe))]
        public EingangEinganggruppeModel[] GetAllForEinganggruppe(Guid einganggruppeId)
        {
            // As in the other controllers, a null HttpContext passes a null principal on, and a
            // foreign User type throws.
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangEinganggruppeService>();
            return logic.GetAllForEinganggruppe(einganggruppeId, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(AssignEingaenge))]
        public void AssignEingaenge(EingangEinganggruppeModel[] eingangEinganggruppeModels)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangEinganggruppeService>();
            // The whole array goes to the service in a single call, and a null or empty array is
            // forwarded as it is.
            logic.AssignEingaenge(eingangEinganggruppeModels, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(RemoveEingaenge))]
        public void RemoveEingaenge(Guid[] eingangEinganggruppeIds)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEingangEinganggruppeService>();
            // The ids passed here are eingangEinganggruppeIds, a different key from the
            // einganggruppeId that GetAllForEinganggruppe filters by.
            logic.RemoveEingaenge(eingangEinganggruppeIds, authPrincipalModel);
        }
    }
}
