/*
 * Exposes RSA key management as four POST actions that take no request parameters. Each one reads
 * the caller's principal, resolves IRsaKeyVerwaltungService and passes only that principal, so the
 * principal is the only request input the service gets for reading, creating or deleting a key.
 */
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
    public class RsaKeyVerwaltungController : ApiController
    {
        [HttpPost]
        [ActionName(nameof(Get))]
        public RsaKeyVerwaltungModel Get()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IRsaKeyVerwaltungService>();
            return service.Get(authModel);
        }

        /// <summary>
        /// The public key is returned as the plain string the service produces.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetPublicRsaKey))]
        public string GetPublicRsaKey()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IRsaKeyVerwaltungService>();
            return service.GetPublicRsaKey(authModel);
        }

        /// <summary>
        /// The bool from the service's Create is sent back unchanged as the response body.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Create))]
        public bool Create()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IRsaKeyVerwaltungService>();
            return service.Create(authModel);
        }

        /// <summary>
        /// Void return means Web API answers 204 No Content when the service completes without
        /// throwing.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Delete))]
        public void Delete()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<IRsaKeyVerwaltungService>();
            service.Delete(authModel);
        }
    }
}
