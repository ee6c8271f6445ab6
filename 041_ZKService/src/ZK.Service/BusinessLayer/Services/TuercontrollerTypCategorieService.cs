/*
 * Finds the type category of the door controller behind an entrance or behind an entrance group,
 * returned as a string. Both methods check their input, load the entrance through the Eingang
 * service, and then load the controller through the Tuercontroller service. An empty string means
 * no entrance was found. Null means the entrance has no controller, or the controller was not
 * found.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using log4net;
using System;
using System.Linq;
using ZK.Service.BusinessLayer.Interfaces;

namespace ZK.Service.BusinessLayer.Services
{
	public class TuercontrollerTypCategorieService : ITuercontrollerTypCategorieService
	{
		#region - Fields -
		private ITuercontrollerService _TuercontrollerService;
		private IEingangService _EingangService;
		#endregion

		#region - Construction -
		public TuercontrollerTypCategorieService(ITuercontrollerService tuercontrollerService, IEingangService eingangService)
		{
			_TuercontrollerService = tuercontrollerService ?? throw new ArgumentNullException(nameof(tuercontrollerService));
			_EingangService = eingangService ?? throw new ArgumentNullException(nameof(eingangService));
		}
		#endregion

		#region - Public Methods -
		/// <summary>
		/// Example: an existing entrance with RefIdTuercontroller set returns that controller's
		/// TypCategorie as text.
		/// </summary>
		public string GetTypCategorieForEingang(Guid eingangId, AuthPrincipalModel apModel)
		{
			if (Guid.Empty == eingangId)
				throw new ArgumentNullException(nameof(eingangId));

			if (apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				// A missing principal throws a plain Exception carrying the ServiceText message,
				// not an ArgumentNullException.
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}
			var eingang = _EingangService.Get(eingangId, apModel);

			if (eingang == null)
				return String.Empty;

			if (eingang.RefIdTuercontroller.HasValue)
			{
				var tuercontroller = _TuercontrollerService.Get(eingang.RefIdTuercontroller.Value, apModel);
				// The null-conditional turns a controller that was not found into a null return.
				return tuercontroller?.TypCategorie.ToString();
			}

			return null;
		}

		public string GetTypCategorieForEinganggruppe(Guid einganggruppeId, AuthPrincipalModel apModel)
		{
			if (Guid.Empty == einganggruppeId)
				throw new ArgumentNullException(nameof(einganggruppeId));

			if (apModel is null)
			{
				_Log.Error("User nicht Authentifiziert");
				throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
			}
			// Only the first entrance the service returns for the group is used; the order of that
			// list decides which controller is checked.
			var eingang = _EingangService.GetAllForEinganggruppe(einganggruppeId, apModel).FirstOrDefault();

			if (eingang == null)
				return String.Empty;

			if (eingang.RefIdTuercontroller.HasValue)
			{
				var tuercontroller = _TuercontrollerService.Get(eingang.RefIdTuercontroller.Value, apModel);
				return tuercontroller?.TypCategorie.ToString();
			}

			return null;
		}
		#endregion

		#region - Fields -
		/// <summary>
		/// A static logger shared by all instances.
		/// </summary>
		private static ILog _Log = LogManager.GetLogger(typeof(TuercontrollerTypCategorieService));
		#endregion
	}
}
