/*
 * Configures Web API with optional CORS from the AllowedOrigins app setting, attribute routes and
 * a conventional route that picks controller and action from the URL.
 */
using System.Net.Http.Headers;
using System.Web.Http;
using System;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using ZK.Service.BusinessLayer.Services;
using ZK.Service.BusinessLayer.Interfaces;
using System.Configuration;
using System.Web.Http.Cors;

namespace ZK.Service
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            var allowedOrigins = ConfigurationManager.AppSettings["AllowedOrigins"];
            // When AllowedOrigins is missing or blank, CORS is never enabled; the value is passed
            // as is, so it may list several origins separated by commas.
            if(!String.IsNullOrWhiteSpace(allowedOrigins))
            {
                //allow only specified origins and any headers and methods
                var cors = new EnableCorsAttribute(allowedOrigins, "*", "*");
                config.EnableCors(cors);
            }
            

            // Web API routes
            config.MapHttpAttributeRoutes();

            // For example api/Person/Get/5 calls action Get on PersonController with id 5, and id
            // may be omitted.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
