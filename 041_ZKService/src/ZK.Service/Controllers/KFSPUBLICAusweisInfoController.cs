/*
 * Exposes POST actions that read, list, add, replace and rename DORDALIXAusweisInfoModel records.
 * Each action forwards its request straight to an IKFSAusweisInfoService resolved from the Unity
 * container. Every operation comes as a pair: an action marked Obsolete and a V2 action with its
 * own action name, and both members of a pair make the same service call with the same arguments.
 * The controller keeps no fields and does no checking or mapping, so results and exceptions are
 * those of the service. Request objects are complex types, so Web API binds them from the request
 * body.
 */
using System;
using System.Web.Http;
using Unity;
using ZK.Service.BusinessLayer;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.Models;

namespace ZK.Service.Controllers
{
  
    public class KFSPUBLICAusweisInfoController : System.Web.Http.ApiController
    {

        /// <summary>
        /// Obsolete only raises compiler warnings for code that calls this method directly; the
        /// HTTP route named by ActionName stays reachable and behaves like GetByUidV2.
        /// </summary>
        [Obsolete("verwendet authToken. Use GetByUidV2")]
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetByUid")]
        public DORDALIXAusweisInfoModel GetByUid(ZKRequestDORDALIXAusweisInfoGetByUid request)
        {
            // The service is looked up from the configured container on every call instead of
            // being injected, so the controller holds no state; if IKFSAusweisInfoService has no
            // registration, the call fails here at request time.
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            // An empty body leaves request null, and the property access then throws a
            // NullReferenceException before the service is reached; ProjectCode, Uid and
            // MandantToken are passed on unchecked.
            return customService.GetByUid(request.ProjectCode, request.Uid, request.MandantToken);
        }

        /// <summary>
        /// ActionName, not the method name, sets the action segment of the route, so renaming the
        /// method keeps the URL, while changing this string breaks existing callers.
        /// </summary>
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetByUidV2")]
        public DORDALIXAusweisInfoModel GetByUidV2(ZKRequestDORDALIXAusweisInfoGetByUid request)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.GetByUid(request.ProjectCode, request.Uid, request.MandantToken);
        }

        [Obsolete("verwendet authToken. Use ReplaceV2")]
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Replace")]
        public DORDALIXAusweisInfoModel Replace(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            // The whole posted model is handed over; which fields the replace uses as key and
            // which it overwrites is decided by the service.
            return customService.Replace(dordaLixAusweisInfoModel);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("ReplaceV2")]
        public DORDALIXAusweisInfoModel ReplaceV2(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.Replace(dordaLixAusweisInfoModel);
        }
        
        [Obsolete("verwendet authToken. Use GetAllV2")]
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetAll")]
        public DORDALIXAusweisInfoModel[] GetAll(ZKRequestDORDALIXAusweisInfoGetAll request)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            // The service's array is returned as is; the list is narrowed only by ProjectCode and
            // MandantToken, with no paging at this level.
            return customService.GetAll(request.ProjectCode, request.MandantToken);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetAllV2")]
        public DORDALIXAusweisInfoModel[] GetAllV2(ZKRequestDORDALIXAusweisInfoGetAll request)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.GetAll(request.ProjectCode, request.MandantToken);
        }

        [Obsolete("verwendet authToken. Use AddV2")]
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Add")]
        public DORDALIXAusweisInfoModel Add(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.Add(dordaLixAusweisInfoModel);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("AddV2")]
        public DORDALIXAusweisInfoModel AddV2(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.Add(dordaLixAusweisInfoModel);
        }
        
        [Obsolete("verwendet authToken. Use UpdateAnzeigeNameV2")]
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("UpdateAnzeigeName")]
        public DORDALIXAusweisInfoModel UpdateAnzeigeName(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            // The controller forwards the full posted object, so only the service decides which of
            // its fields matter for a display-name update.
            return customService.UpdateAnzeigeName(dordaLixAusweisInfoModel);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("UpdateAnzeigeNameV2")]
        public DORDALIXAusweisInfoModel UpdateAnzeigeNameV2(ZK.Service.BusinessLayer.Interfaces.Models.DORDALIXAusweisInfoModel dordaLixAusweisInfoModel)
        {
            var customService = UnityConfig.GetConfiguredContainer().Resolve<IKFSAusweisInfoService>();
            return customService.UpdateAnzeigeName(dordaLixAusweisInfoModel);
        }

    }
}
