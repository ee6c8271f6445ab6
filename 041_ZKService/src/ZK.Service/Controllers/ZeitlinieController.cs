/*
 * Offers get, add, edit and delete actions for Zeitlinie records. Each action resolves
 * IZeitlinieService from the Unity container on the request and forwards its argument with the
 * current principal, returning the service's result as is.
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
	public class ZeitlinieController : ApiController
	{
		[HttpPost]
		[ActionName("Get")]
		public ZeitlinieModel Get(Guid zeitlinieId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IZeitlinieService zeitlinieService = UnityConfig.GetConfiguredContainer().Resolve<IZeitlinieService>();
			return zeitlinieService.Get(zeitlinieId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Add")]
		public ZeitlinieModel Add(ZeitlinieModel addZeitlinieModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IZeitlinieService zeitlinieService = UnityConfig.GetConfiguredContainer().Resolve<IZeitlinieService>();
			return zeitlinieService.Add(addZeitlinieModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Edit")]
		public ZeitlinieModel Edit(ZeitlinieModel editZeitlinieModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IZeitlinieService zeitlinieService = UnityConfig.GetConfiguredContainer().Resolve<IZeitlinieService>();
			return zeitlinieService.Edit(editZeitlinieModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Delete")]
		public void Delete(Guid zeitlinieId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IZeitlinieService zeitlinieService = UnityConfig.GetConfiguredContainer().Resolve<IZeitlinieService>();
			zeitlinieService.Delete(zeitlinieId, authenticatedUser);
		}
	}
}
