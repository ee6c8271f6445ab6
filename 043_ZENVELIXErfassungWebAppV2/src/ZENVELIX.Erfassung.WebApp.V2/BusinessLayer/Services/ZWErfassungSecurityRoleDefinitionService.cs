using RENBETIX.Extensions.IDM.Abstracts.Enum;
using RENBETIX.Extensions.IDM.Abstracts.Models;
using RENBETIX.Extensions.IDM.Services;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Enums;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;

namespace ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Services
{
    /// <summary>
    /// Security roles for ZENVELIX.Erfassung.WebApp
    /// </summary>
    public class ZWErfassungSecurityRoleDefinitionService : IZWErfassungSecurityRoleDefinitionService
    {
        #region Constructor

        public ZWErfassungSecurityRoleDefinitionService()
        {
            _SecurityRoleModels = new IdmSecurityRoleDefinitionModel[]
            {
                SecurityRoleDefinitionService.Create(SecurityRoleEnum.ZWErfassungWebApp,
                    new StandardUserRoleEnum[] { StandardUserRoleEnum.Mitarbeiter, StandardUserRoleEnum.Mitarbeiter_mit_Selbstkorrektur, StandardUserRoleEnum.Mitarbeiter_mit_Workflow, StandardUserRoleEnum.Erfassungsapp }, "")
            };
        }

        #endregion Constructor

        #region Public methods

        public IdmSecurityRoleDefinitionModel[] GetAllSecurityRoleModels()
        {
            return (_SecurityRoleModels);
        }

        #endregion Public methods

        #region Member variables

        private readonly IdmSecurityRoleDefinitionModel[] _SecurityRoleModels;

        #endregion Member variables
    }
}
