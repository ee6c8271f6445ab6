/*
 * Base Web API controller with an empty Check action; a successful call shows the service is
 * handling requests.
 */
namespace RENBETIX.Extensions.Controllers
{
   public class BaseApiHealthController : System.Web.Http.ApiController
   {
      #region Constructor

      public BaseApiHealthController()
         : base()
      {

      }

      #endregion

      #region HttpCalls

      /// <summary>
      /// Returning void makes Web API answer with 204 No Content.
      /// </summary>
      public void Check()
      {

      }

      #endregion
   }
}
