/*
 * Exposes special days through Get, GetAll, Add, Edit and Delete POST actions that all forward to
 * ISondertagService together with the caller's AuthPrincipalModel. Each action takes the principal
 * from the current HttpContext and resolves the service from the Unity container per call, and
 * this class keeps no state between calls.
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
    public class SondertagController : ApiController
    {
        /// <summary>
        /// sondertagId is bound from the query string, so a request without it fails binding before
        /// the service is called.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Get))]
        public SondertagModel Get(Guid sondertagId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ISondertagService>();
            return service.Get(sondertagId, authModel);
        }

        /// <summary>
        /// The array from the service is returned as is; the principal is the only input the
        /// service has for choosing which days to list.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(GetAll))]
        public SondertagModel[] GetAll()
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ISondertagService>();
            return service.GetAll(authModel);
        }

        /// <summary>
        /// Add and Edit bind the model from the request body and return the model that the service
        /// hands back.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Add))]
        public SondertagModel Add(SondertagModel addSondertagModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ISondertagService>();
            return service.Add(addSondertagModel, authModel);
        }

        [HttpPost]
        [ActionName(nameof(Edit))]
        public SondertagModel Edit(SondertagModel editSondertagModel)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ISondertagService>();
            return service.Edit(editSondertagModel, authModel);
        }

        /// <summary>
        /// The same Guid name as in Get identifies the day to remove; void yields 204 No Content
        /// when the service completes without throwing.
        /// </summary>
        [HttpPost]
        [ActionName(nameof(Delete))]
        public void Delete(Guid sondertagId)
        {
            var authModel = (AuthPrincipalModel)HttpContext.Current?.User;

            var service = UnityConfig.GetConfiguredContainer().Resolve<ISondertagService>();
            service.Delete(sondertagId, authModel);
        }
    }
}
