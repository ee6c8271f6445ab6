/*
 * Returns the time-recording profile for the authenticated user through IZEProfilService. Like the
 * other data hub controllers, it gives a 401 when no user model can be built from the claims or
 * when the service throws UnauthorizedAccessException.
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
    public class ZEProfilController : ControllerBase
    {
        #region Constructor

        public ZEProfilController(IZEProfilService zeProfilService)
        {
            _ZEProfilService = zeProfilService ?? throw new ArgumentNullException(nameof(zeProfilService));
        }

        #endregion Constructor

        #region Public methods

        [HttpPost]
        public ActionResult<ZEProfilResultModel> GetZEProfil(GetZEProfilRequestModel request)
        {
            AuthUserModel claimsPrincipal = User.GetAuthUserModel();
            if (claimsPrincipal == null)
            {
                return Unauthorized();
            }

            try
            {
                // The user identity is not put into the user model here. It is passed separately,
                // together with the last sent time and the optional data hub URL from the request
                // body.
                return _ZEProfilService.GetZEProfil(
                    claimsPrincipal, request.LatestSendedDt, request.UserIdentity, request.FromDataHubUrl);
            }
            catch (UnauthorizedAccessException)
            {
                return Unauthorized();
            }
        }

        #endregion Public methods

        #region Member variables

        public readonly IZEProfilService _ZEProfilService;

        #endregion Member variables
    }
}
