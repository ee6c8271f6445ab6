/*
 * Publishes every security role definition as JSON at GET SecurityRole/GetAll, with anonymous
 * access.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    /// <summary>
    /// The route has no api/ prefix, unlike the other controllers, and the endpoint is hidden from
    /// the API explorer.
    /// </summary>
    [AllowAnonymous]
    [Route("[controller]/[action]")]
    [ApiController]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class SecurityRoleController : ControllerBase
    {
        #region Constructor

        public SecurityRoleController(IZWErfassungSecurityRoleDefinitionService securityRoleService)
        {
            _SecurityRoleService = securityRoleService ?? throw new ArgumentNullException(nameof(securityRoleService));
        }

        #endregion Constructor

        #region Public methods

        [HttpGet]
        public JsonResult GetAll()
        {
            // JsonResult serializes the service result with the application's configured JSON
            // settings.
            return (new JsonResult(_SecurityRoleService.GetAllSecurityRoleModels()));
        }

        #endregion Public methods

        #region Member variables

        public readonly IZWErfassungSecurityRoleDefinitionService _SecurityRoleService;

        #endregion Member variables
    }
}
