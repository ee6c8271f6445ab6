/*
 * Passes Mandant requests to an IMandantService resolved from the Unity container: looking up an
 * id by token, syncing an array of models, deleting by token and copying. Sync, DeleteByToken and
 * Copy carry no ActionName, so their method names serve as action names. Each of these three
 * rejects a missing argument with ArgumentNullException before resolving the service, which Web
 * API turns into an error response.
 */
using RENBETIX.Extensions.Authentication.Attributes;
using System;
using System.Web.Http;
using Unity;
using ZK.Service.BusinessLayer;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.Models;

namespace ZK.Service.Controllers
{
    public class MandantController : System.Web.Http.ApiController
    {
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetIdByToken")]
        public Guid GetIdByToken(string mandantToken)
        {
            var mandantService = UnityConfig.GetConfiguredContainer().Resolve<IMandantService>();
            // The token comes from the query string and is forwarded unchecked; what an unknown
            // token yields is up to the service.
            return mandantService.GetIdByToken(mandantToken);
        }

        [HttpPost]
        [AuthorizeIsScriptMATSystemAttribute]
        public string[] Sync(MandantModel[] mandantModels)
        {
            if (mandantModels == null) throw new ArgumentNullException(nameof(mandantModels));
            var mandantService = UnityConfig.GetConfiguredContainer().Resolve<IMandantService>();
            // An empty array passes the null check and is forwarded; the string array is returned
            // as the service produced it.
            return mandantService.Sync(mandantModels);
        }

        [HttpPost]
        [AuthorizeIsScriptMATSystemAttribute]
        public ZKResponseDeleteMandant DeleteByToken(string mandantToken)
        {
            // IsNullOrWhiteSpace also rejects "" and "   ", even though the exception type names a
            // null argument.
            if (String.IsNullOrWhiteSpace(mandantToken)) throw new ArgumentNullException(nameof(mandantToken));
            var mandantService = UnityConfig.GetConfiguredContainer().Resolve<IMandantService>();
            // The service reports the outcome as a bool and details through the out array; both go
            // into the response, so the caller sees messages even when Success is false.
            var result = mandantService.DeleteByToken(mandantToken, out string[] messages);
            return new ZKResponseDeleteMandant() { Success = result, Messages = messages }; ;
        }

        [HttpPost]
        [AuthorizeIsScriptMATSystemAttribute]
        public string[] Copy(ZKRequestCopyMandant zkRequestCopyMandant)
        {
            if (zkRequestCopyMandant == null) throw new ArgumentNullException(nameof(zkRequestCopyMandant));
            var mandantService = UnityConfig.GetConfiguredContainer().Resolve<IMandantService>();
            // The seven request fields are passed positionally, several of them strings, so any
            // change to the service's parameter order must be mirrored here; only the request
            // object is checked for null, not its fields.
            return mandantService.Copy(zkRequestCopyMandant.MandantToken, zkRequestCopyMandant.NewMandantToken, zkRequestCopyMandant.TokenOffset, zkRequestCopyMandant.MandantName,
                zkRequestCopyMandant.MandantKurzname, zkRequestCopyMandant.IsActive, zkRequestCopyMandant.PersonDisplayPattern);
        }
    }
}
