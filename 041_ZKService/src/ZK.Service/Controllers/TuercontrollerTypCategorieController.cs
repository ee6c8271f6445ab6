/*
 * Returns the type category string for an entrance id or an entrance group id. Each action
 * resolves ITuercontrollerTypCategorieService from Unity and forwards the id together with the
 * current principal.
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
	public class TuercontrollerTypCategorieController : ApiController
	{
		[HttpPost]
		[ActionName("GetTypCategorieForEingang")]
		public string GetTypCategorieForEingang(Guid eingangId)
		{
			// With no HttpContext the principal is null and is still passed on; a principal of
			// another type throws InvalidCastException at this cast.
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerTypCategorieService eingangService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerTypCategorieService>();
			return eingangService.GetTypCategorieForEingang(eingangId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("GetTypCategorieForEinganggruppe")]
		public string GetTypCategorieForEinganggruppe(Guid einganggruppeId)
		{
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerTypCategorieService eingangService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerTypCategorieService>();
			return eingangService.GetTypCategorieForEinganggruppe(einganggruppeId, authenticatedUser);
		}
	}
}
