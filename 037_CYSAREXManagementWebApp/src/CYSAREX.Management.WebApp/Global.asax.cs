using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace CYSAREX.Management.WebApp
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            RegisterRoutes(RouteTable.Routes);
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Terminal", action = "Index", id = UrlParameter.Optional });
        }
    }
}
