/*
 * Returns the request URL for the given person token, produced by IFehlzeitAntragService. No user
 * model is built here; the class sets no anonymous access of its own.
 */
using Microsoft.AspNetCore.Mvc;
using ZENVELIX.Erfassung.WebApp.V2.BusinessLayer.Interfaces;

namespace ZENVELIX.Erfassung.WebApp.V2.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class FehlzeitAntragController : ControllerBase
    {
        #region Constructor

        public FehlzeitAntragController(IFehlzeitAntragService fehlzeitAntragService)
        {
            _FehlzeitAntragService = fehlzeitAntragService ?? throw new ArgumentNullException(nameof(fehlzeitAntragService));
        }

        #endregion Constructor

        #region Public methods

        [HttpGet]
        public string GetAntragUrl(string personToken)
        {
            // A null or whitespace-only token throws before the service is called. The exception
            // is not turned into a status code here.
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }

            return (_FehlzeitAntragService.GetAntragUrl(personToken));
        }

        #endregion Public methods

        #region Member variables

        private readonly IFehlzeitAntragService _FehlzeitAntragService;

        #endregion Member variables
    }
}
