/*
 * Returns the data hub URLs that apply to the current user, taken from IDataHubClientService. A
 * missing or unrecognised authentication type and an UnauthorizedAccessException from the service
 * both give a 401.
 */
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces.Models;
using ZENVELIX.Erfassung.WebApp.V2.Extensions;
using ZENVELIX.Erfassung.WebApp.V2.Models;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class DataHubController : ControllerBase
    {
        #region Constructor

        public DataHubController(IDataHubClientService dataHubClientService)
        {
            _DataHubClientService = dataHubClientService ?? throw new ArgumentNullException(nameof(dataHubClientService));
        }

        #endregion Constructor

        #region Public methods

        [HttpPost]
        public ActionResult<string[]> GetDataHubUrls(GetDataHubUrlsRequestModel request)
        {
            AuthUserModel claimsPrincipal = User.GetAuthUserModel();
            if (claimsPrincipal == null)
            {
                return Unauthorized();
            }

            // The request body is bound but not read. The URLs depend only on the user model built
            // from the claims.
            try
            {
                return _DataHubClientService.GetDataHubUrls(claimsPrincipal);
            }
            catch (UnauthorizedAccessException)
            {
                return Unauthorized();
            }
        }

        #endregion Public methods

        #region Member variables

        public readonly IDataHubClientService _DataHubClientService;

        #endregion Member variables
    }
}
