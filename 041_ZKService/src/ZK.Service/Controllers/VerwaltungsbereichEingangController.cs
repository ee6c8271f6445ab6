/*
 * Manages the records linking a Verwaltungsbereich to its entrances. The actions list, assign,
 * edit, fetch and remove single links, delete all links of one area, and request the next sort
 * index. Each resolves IVerwaltungsbereichEingangService from Unity and passes the current
 * principal. RemoveEingang and Get take the link's own id, whereas the list, bulk-delete and
 * sort-index actions take the area id.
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
	public class VerwaltungsbereichEingangController : ApiController
	{
		[HttpPost]
		[ActionName("GetAllForVerwaltungsbereich")]
		public VerwaltungsbereichEingangModel[] GetAllForVerwaltungsbereich(Guid verwaltungsbereichId)
		{   
			// With no HttpContext the principal is null and is forwarded as such; a principal of
			// another type throws InvalidCastException here.
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereichService = UnityConfig.GetConfiguredContainer().Resolve< IVerwaltungsbereichEingangService>();
			// The third argument is fixed to true, so clients of this endpoint cannot request the
			// service's other setting of that flag.
			return verwaltungsbereichService.GetAllForVerwaltungsbereich(verwaltungsbereichId, authenticatedUser, true);
		}


		[HttpPost]
		[ActionName("AssignEingang")]
		public void AssignEingang(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			verwaltungsbereicEingangService.AssignEingang(verwaltungsbereichEingangModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("RemoveEingang")]
		public void RemoveEingang(Guid verwaltungsbereichEingangId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			verwaltungsbereicEingangService.RemoveEingang(verwaltungsbereichEingangId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("DeleteAllForVerwaltungsbereich")]
		public void DeleteAllForVerwaltungsbereich(Guid verwaltungsbereichId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			verwaltungsbereicEingangService.DeleteAllForVerwaltungsbereich(verwaltungsbereichId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Edit")]
		public void Edit(VerwaltungsbereichEingangModel verwaltungsbereichEingangModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			verwaltungsbereicEingangService.Edit(verwaltungsbereichEingangModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Get")]
		public VerwaltungsbereichEingangModel Get(Guid verwaltungsbereichEingangId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			return verwaltungsbereicEingangService.Get(verwaltungsbereichEingangId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("GetNextSortierIndexForVerwaltungsbereich")]
		public int GetNextSortierIndexForVerwaltungsbereich(Guid verwaltungsbereichId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			IVerwaltungsbereichEingangService verwaltungsbereicEingangService = UnityConfig.GetConfiguredContainer().Resolve<IVerwaltungsbereichEingangService>();
			return verwaltungsbereicEingangService.GetNextSortierIndexForVerwaltungsbereich(verwaltungsbereichId, authenticatedUser);
		}
	}
}
