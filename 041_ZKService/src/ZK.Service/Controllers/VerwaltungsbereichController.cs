/*
 * Provides get, list, add, edit and delete actions for Verwaltungsbereich records. Each action
 * resolves IVerwaltungsbereichService from the Unity container per request and forwards its
 * argument with the current principal. The controller keeps no state and every action is a single
 * delegation, so any checking and persistence lie in the service.
 */
using System;
using System.Web;
using System.Web.Http;

using Unity;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;


namespace ZK.Service.Controllers
{
	public class VerwaltungsbereichController : ApiController
	{
		[HttpPost]
		[ActionName("Get")]
		public VerwaltungsbereichModel Get(Guid verwaltungsbereichId)
		{   
			// The principal is read per request; with no HttpContext it is null and is still
			// passed to the service.
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichService>();
			return verwaltungsbereichService.Get(verwaltungsbereichId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("GetAll")]
		public VerwaltungsbereichModel[] GetAll()
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichService>();
			return verwaltungsbereichService.GetAll(authenticatedUser);
		}


		[HttpPost]
		[ActionName("Add")]
		public VerwaltungsbereichModel Add(VerwaltungsbereichModel verwaltungsbereichModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichService>();
			return verwaltungsbereichService.Add(verwaltungsbereichModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Edit")]
		public VerwaltungsbereichModel Edit(VerwaltungsbereichModel verwaltungsbereichModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichService>();
			return verwaltungsbereichService.Edit(verwaltungsbereichModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Delete")]
		public void Delete(Guid verwaltungsbereichId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichService>();
			verwaltungsbereichService.Delete(verwaltungsbereichId, authenticatedUser);
		}
	}
}
