/*
 * Defines the web app's two security roles and exposes them to the base
 * SecurityRoleDefinitionService through GetAllSecurityRoleModels. The array is built once per
 * instance in the constructor, and the same array is returned on every call.
 */
using RENBETIX.Extensions.IDM.Abstracts.Enum;
using RENBETIX.Extensions.IDM.Abstracts.Interfaces;
using RENBETIX.Extensions.IDM.Abstracts.Models;
using RENBETIX.Extensions.IDM.Services;
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using DataHub.WebApp.BusinessLayer.Enums;
using DataHub.WebApp.BusinessLayer.Interfaces;

namespace DataHub.WebApp.BusinessLayer.Services
{
	/// <summary>
	/// Security roles for dataHubWebApp
	/// </summary>
	public class DataHubSecurityRoleDefinitionService : SecurityRoleDefinitionService, IDataHubSecurityRoleDefinitionService
	{
		#region Private Felder

		private IdmSecurityRoleDefinitionModel[] _securityRoleModels;

		#endregion Private Felder

		#region Public Konstruktoren

		public DataHubSecurityRoleDefinitionService(IUserProfileGetHandler userProfileGetHandler) : base(userProfileGetHandler)
		{
			// DataHubWebApp is created with a list of standard user roles, while
			// DataHubWebApp_Info uses the overload without one.
			_securityRoleModels = new IdmSecurityRoleDefinitionModel[]
			{
					Create(SecurityRoleEnum.DataHubWebApp, new StandardUserRoleEnum[] { StandardUserRoleEnum.RENBETIXAdmin }, ""),
					Create(SecurityRoleEnum.DataHubWebApp_Info, "")
			};
		}

		#endregion Public Konstruktoren

		#region Public Methoden

		public override IdmSecurityRoleDefinitionModel[] GetAllSecurityRoleModels()
		{
			// Returns the shared array itself, so changes made to its elements by a caller are
			// seen by later calls.
			return _securityRoleModels;
		}

		#endregion Public Methoden
	}
}
