/*
 * Lets the client read the server-side log level and send its own log entries to the server. Both
 * actions allow anonymous access and only forward to ILoggingService.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models.Enums;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    [AllowAnonymous]
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class LoggingController : ControllerBase
    {
        #region Constructor

        public LoggingController(ILoggingService loggingService)
        {
            _loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
        }

        #endregion Constructor

        #region Public methods

        [HttpGet]
        public LogLevelEnum GetLogLevel()
        {
            return (_loggingService.GetLogLevel());
        }
        
        /// <summary>
        /// The posted LogModel is passed to the service without any check, and the action returns
        /// no body.
        /// </summary>
        [HttpPost]
        public void Log(LogModel logModel)
        {
            _loggingService.log(logModel);
        }

        #endregion Public methods

        #region Member variables

        public readonly ILoggingService _loggingService;

        #endregion Member variables
    }
}
