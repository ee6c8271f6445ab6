/*
 * Exposes door controller operations as Web API actions. Each action reads the current request
 * principal, resolves ITuercontrollerService from the Unity container, and forwards its arguments
 * unchanged, returning whatever the service returns. The controller has no fields, so no state is
 * shared between actions and no call order is needed. Beyond delegation it does two things:
 * SyncBerechtigungProfilByToken tests its token, and ExportBerechtigungProfil maps bytes to text.
 * The four version lookups pass no principal at all.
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
	public class TuercontrollerController : ApiController
	{
		[HttpPost]
		[ActionName("Get")]
		public TuercontrollerModel Get(Guid tuercontollerId)
		{   
			// The null-conditional gives a null principal when there is no current HttpContext,
			// and casting null succeeds, so the service then receives null. A principal of any
			// type other than AuthPrincipalModel makes this cast throw InvalidCastException before
			// the service is resolved.
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			// The service is fetched from the container on every request instead of being
			// injected, so the Unity registration decides which implementation and lifetime apply.
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.Get(tuercontollerId, authenticatedUser);
		}

		/// <summary>
		/// Unlike the other lookups this action accepts GET, and the token, as a simple type, is
		/// bound from the query string.
		/// </summary>
		[HttpGet]
		[ActionName("GetByToken")]
		public TuercontrollerModel GetByToken(string tuercontrollerToken)
		{
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.GetbyToken(tuercontrollerToken, authenticatedUser);
		}


		[HttpPost]
		[ActionName("GetAll")]
		public TuercontrollerModel[] GetAll(bool withDordalixGeraet)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			// The flag is bound from the URI and passed after the principal, the reverse of the
			// argument order used in the other calls.
			return tuercontrollerService.GetAll(authenticatedUser, withDordalixGeraet);
		}


		/// <summary>
		/// The model is read from the request body and handed to the service as received; the
		/// response is the service's return value.
		/// </summary>
		[HttpPost]
		[ActionName("Add")]
		public TuercontrollerModel Add(TuercontrollerModel einganggruppeModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.Add(einganggruppeModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Edit")]
		public TuercontrollerModel Edit(TuercontrollerModel einganggruppeModel)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.Edit(einganggruppeModel, authenticatedUser);
		}


		[HttpPost]
		[ActionName("Delete")]
		public void Delete(Guid tuercontollerId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			tuercontrollerService.Delete(tuercontollerId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("SyncBerechtigungProfilByToken")]
		public bool SyncBerechtigungProfilByToken(string tuercontrollerToken)
		{
			// Null, empty and whitespace-only tokens are all rejected with ArgumentNullException
			// before the principal or service is touched; the Guid overload below has no such
			// check.
			if ( string.IsNullOrWhiteSpace( tuercontrollerToken ) )
			{
				throw new ArgumentNullException( nameof(tuercontrollerToken) );
			}
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.SyncBerechtigungProfil(tuercontrollerToken, authenticatedUser);
		}


		[HttpPost]
		[ActionName("SyncBerechtigungProfil")]
		public bool SyncBerechtigungProfil(Guid tuercontrollerId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.SyncBerechtigungProfil(tuercontrollerId, authenticatedUser);
		}


		[HttpPost]
		[ActionName("ExportBerechtigungProfil")]
		public string ExportBerechtigungProfil(Guid tuercontrollerId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			Byte[] profilArray = tuercontrollerService.ExportBerechtigungProfil(tuercontrollerId, authenticatedUser);
			// A null profile becomes an empty string, and an empty array also encodes to an empty
			// string, so the caller cannot tell the two apart. Any other array becomes Base64
			// text, e.g. bytes 1, 2, 3 give "AQID".
			return profilArray == null ? string.Empty : Convert.ToBase64String(profilArray);
		}


		/// <summary>
		/// These lookups carry no verb attribute, so Web API's convention lets the Get-prefixed
		/// method names answer GET; no principal is read or passed on.
		/// </summary>
		[ActionName("GetAllFirmwareVersionen")]
		public string[] GetAllFirmwareVersionen()
		{   
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.GetAllFirmwareVersionen();
		}

		
		[ActionName("GetAllBerechtigungprofilSchemaVersionen")]
		public string[] GetAllBerechtigungprofilSchemaVersionen()
		{   
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.GetAllBerechtigungprofilSchemaVersionen();
		}


		[ActionName("GetAllSelectableFirwareVersionen")]
		public string[] GetAllSelectableFirwareVersionen(string version)
		{   
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			// The version string goes to the service unchanged; the controller applies no rule to
			// it.
			return tuercontrollerService.GetAllSelectableFirwareVersionen(version);
		}


		[ActionName("GetAllSelectableSchemaVersionen")]
		public string[] GetAllSelectableSchemaVersionen(string version)
		{   
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			return tuercontrollerService.GetAllSelectableSchemaVersionen(version);
		}


		[HttpPost]
		[ActionName("DeregisterGeraet")]
		public void DeregisterGeraet(Guid refIdZeiterfassungsgeraet)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			tuercontrollerService.DeregisterGeraet(refIdZeiterfassungsgeraet, authenticatedUser);
		}


		[HttpPost]
		[ActionName("UpdateGeraetestatus")]
		public void UpdateGeraetestatus(UpdateTuercontrollergeraetestatusRequestModel model)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			// The request model is unpacked into three values here, so a missing body leaves model
			// null and the property access throws NullReferenceException before the service is
			// called.
			tuercontrollerService.UpdateGeraetestatus(model.RefIdTuercontroller, model.Host, model.LastConnection, authenticatedUser);
		}

		
		[HttpPost]
		[ActionName("ResetGeraetePassword")]
		public void ResetGeraetePassword(Guid tuercontrollerId)
		{   
			AuthPrincipalModel authenticatedUser = (AuthPrincipalModel)System.Web.HttpContext.Current?.User;
			ITuercontrollerService tuercontrollerService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();
			tuercontrollerService.ResetGeraetePassword(tuercontrollerId, authenticatedUser);
		}
	}
}
