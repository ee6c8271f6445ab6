/*
 * Handles the logon flow for the client. It returns the logon URL, turns a transfer token into an
 * AuthUserModel, and builds a user model with its validation result from a JWT. Each action allows
 * anonymous access, because these are the calls made before the user has a token, and each passes
 * its argument to ILogonService unchecked.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class LogonController : ControllerBase
    {
        #region Constructor

        public LogonController(ILogonService logonService)
        {
            _LogonService = logonService ?? throw new ArgumentNullException(nameof(logonService));
        }

        #endregion Constructor

        #region Public methods

        [AllowAnonymous]
        [HttpGet]
        public string GetLogonUrl()
        {
            return (_LogonService.GetLogonUrl());
        }

        [AllowAnonymous]
        [HttpGet]
        public AuthUserModel GetAuthUser(string transfertoken)
        {
            // The query parameter is named transfertoken, in lower case. The argument, null or
            // blank included, reaches the service unchanged.
            return (_LogonService.GetAuthUser(transfertoken));
        }

        [AllowAnonymous]
        [HttpGet]
        public AuthUserModelValidationResult GetAuthUserModelFromJWT(string jwt)
        {
            return (_LogonService.GetAuthUserModelFromJWT(jwt));
        }

        #endregion Public methods

        #region Member variables

        public readonly ILogonService _LogonService;

        #endregion Member variables
    }
}
