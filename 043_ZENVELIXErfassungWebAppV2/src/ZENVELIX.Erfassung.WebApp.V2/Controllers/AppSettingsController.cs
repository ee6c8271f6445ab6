/*
 * Exposes the client settings at GET api/AppSettings/GetAppSettings without authentication,
 * because the client needs them before logon. The model comes straight from IAppSettingsService.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    /// <summary>
    /// The endpoint is left out of the API explorer, so generated API descriptions do not list it.
    /// </summary>
    [AllowAnonymous]
    [Route("api/[controller]/[action]")]
    [ApiController]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class AppSettingsController : ControllerBase
    {
        #region Constructor

        public AppSettingsController(IAppSettingsService appSettingsService)
        {
            _AppSettingsService = appSettingsService ?? throw new ArgumentNullException(nameof(appSettingsService));
        }

        #endregion Constructor

        #region Public methods

        [HttpGet]
        public AppSettingsModel GetAppSettings()
        {
            return (_AppSettingsService.GetAppSettings());
        }

        #endregion Public methods

        #region Member variables

        public readonly IAppSettingsService _AppSettingsService;

        #endregion Member variables
    }
}
