/*
 * MVC base controller whose empty Check action returns an empty response, showing the site handles
 * requests.
 */
namespace RENBETIX.Extensions.Controllers
{
   public class BaseViewHealthController : System.Web.Mvc.Controller
   {
      public void Check()
      { }

      public BaseViewHealthController()
         : base()
      { }
   }
}
