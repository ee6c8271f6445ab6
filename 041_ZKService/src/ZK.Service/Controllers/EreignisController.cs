/*
 * Serves Ereignis data through five actions: a single lookup, a filtered list, a raw status query,
 * a bulk import of DataHub records and deletion by date. Get, GetAll and Delete identify the
 * caller through the AuthPrincipalModel from HttpContext. GetEreignisRawStatus and
 * ImportEventFromDataHub do not read the user and pass a serviceToken string to the service
 * instead. All five actions resolve IEreignisService from Unity on each call.
 */
using System;
using System.Web;
using System.Web.Http;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using DataHub.Service.NSwag;
using DataHub.Client;
using RENBETIX.Extensions.Authentication.Abstracts;
using Authentication.Client;

namespace ZK.Service.Controllers
{
    public class EreignisController : ApiController
    {
        [HttpPost, ActionName(nameof(Get))]
        public EreignisModel Get(Guid ereignisId)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEreignisService>();
            return logic.Get(ereignisId, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(GetAll))]
        public EreignisModel[] GetAll(SelectedEreignisModel selectedEreignisModel)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;


            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEreignisService>();
            // The filter object is forwarded whole, null included, together with the caller.
            return logic.GetAll(selectedEreignisModel, authPrincipalModel);
        }

        [HttpPost, ActionName(nameof(GetEreignisRawStatus))]
        public EreignisRawStatusModel GetEreignisRawStatus(string serviceToken)
        {
            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEreignisService>();
            // No principal is read here. The serviceToken is the only credential passed on.
            return logic.GetEreignisRawStatus(serviceToken);
        }

        [HttpPost, ActionName(nameof(ImportEventFromDataHub))]
        public int ImportEventFromDataHub(string serviceToken, DataModel[] data)
        {
            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEreignisService>();
            // The action is named ImportEventFromDataHub, while the service method is
            // ImportEventsFromDataHub. The int result is returned as it is.
            return logic.ImportEventsFromDataHub(serviceToken, data);
        }

        [HttpPost, ActionName(nameof(Delete))]
        public void Delete(DateTime ereignisseAelterAls)
        {
            var authPrincipalModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var logic = UnityConfig.GetConfiguredContainer().Resolve<IEreignisService>();
            // Takes a cutoff DateTime instead of an id and forwards it with the caller.
            logic.Delete(ereignisseAelterAls, authPrincipalModel);
        }
    }
}
