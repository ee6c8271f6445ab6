/*
 * Exposes calendar and calendar-day operations as POST actions. Each action reads the current user
 * from HttpContext, resolves an IKalenderService from the Unity container and forwards its
 * arguments together with that principal. The controller holds no state and adds no validation, so
 * lookups, permission handling and errors are left to the service. Guid and int parameters are
 * simple types that Web API binds from the query string by default, while KalendertagModel and
 * KalenderModel arrive in the request body. Day actions work under a calendar id (refIdKalender),
 * and the other actions handle whole calendars.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using System.Web;
using Unity;
using ZK.Service.BusinessLayer;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.Controllers
{
    public class KalenderController : System.Web.Http.ApiController
    {       
        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetKalenderTag")]
        public KalendertagModel GetKalenderTag(Guid kalendertagId)
        {
            // Without a current HttpContext, the null-conditional yields null, and that null is
            // handed to the service as the principal; a user of any type other than
            // AuthPrincipalModel makes the cast throw InvalidCastException before the service is
            // touched.
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            // The service is resolved per request from the container rather than injected; every
            // action below repeats this order of reading the principal first and then resolving
            // the service.
            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.GetKalenderTag(kalendertagId, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetAllKalenderTageForYear")]
        public KalendertagModel[] GetAllKalenderTageForYear(Guid refIdKalender, int year)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.GetAllKalenderTageForYear(refIdKalender, year, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetAllKalenderTage")]
        public KalendertagModel[] GetAllKalenderTage(Guid refIdKalender)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.GetAllKalenderTage(refIdKalender, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("AddKalenderTag")]
        public KalendertagModel AddKalenderTag(KalendertagModel addKalendertagModel)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.AddKalenderTag(addKalendertagModel, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("EditKalenderTag")]
        public KalendertagModel EditKalenderTag(KalendertagModel editKalendertagModel)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.EditKalenderTag(editKalendertagModel, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("DeleteKalenderTag")]
        public void DeleteKalenderTag(Guid kalendertagId)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            service.DeleteKalenderTag(kalendertagId, authPrincipal);        
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GenerateHolidays")]
        public void GenerateHolidays(Guid refIdKalender, int year)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            service.GenerateHolidays(refIdKalender, year, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Add")]
        public KalenderModel Add(KalenderModel kalenderModel)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.Add(kalenderModel, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Edit")]
        public KalenderModel Edit(KalenderModel kalenderModel)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.Edit(kalenderModel, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Delete")]
        public void Delete(Guid kalenderId)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            service.Delete(kalenderId, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("Get")]
        public KalenderModel Get(Guid kalenderId)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.Get(kalenderId, authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("GetAll")]
        public KalenderModel[] GetAll()
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.GetAll(authPrincipal);
        }

        [System.Web.Http.HttpPostAttribute()]
        [System.Web.Http.ActionName("CopyKalender")]
        public bool CopyKalender(Guid kalenderId)
        {
            var authPrincipal = (AuthPrincipalModel)(HttpContext.Current?.User);

            var service = UnityConfig.GetConfiguredContainer().Resolve<IKalenderService>();
            return service.CopyKalender(kalenderId, authPrincipal);
        }
    }
}
