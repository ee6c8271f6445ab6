/*
 * Runs application startup by configuring log4net, Web API routes and global filters, then
 * checking the database version against the DBVersionAttribute on the assembly that defines that
 * attribute. A failed check ends startup there. A passed check goes on to apply startup settings,
 * set the authentication entry assembly and, in renbetix auth mode, start the import events
 * service, which Application_Stop stops.
 */
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Services;
using System;
using System.Web;
using System.Web.Http;
using System.Data.Entity;
using System.Net.Http.Headers;
using Unity;
using Unity.Injection;
using System.Reflection;
using System.Data.Entity.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZK.Service.App_Start;
using ZK.Service.Attributes;
using System.Web.Http.Cors;
using Authentication.Client;
using System.Configuration;
using RENBETIX.Extensions.StartupSettings;
using ZK.Service.Extensions;

namespace ZK.Service
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        private IImportEventsService _ImportEventsService;
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();

            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalConfiguration.Configuration.Filters);

            // GetCustomAttribute returns null when the assembly carries no DBVersionAttribute, and
            // that null goes into CheckDbVersion unchanged.
            var minDbVersionAttribute = (DBVersionAttribute)Attribute.GetCustomAttribute(
                typeof(DBVersionAttribute).Assembly, typeof(DBVersionAttribute)
            );
            // Resolving here builds the Unity container if nothing has built it before.
            var systemService = UnityConfig.GetConfiguredContainer().Resolve<ISystemService>();

            var dbVersionCheckPassed = systemService.CheckDbVersion(minDbVersionAttribute);

            if (!dbVersionCheckPassed)
            {
                // Returning early keeps routes and filters but skips startup settings, the entry
                // assembly and the import events service.
                return;
            }

            //set startupsettings 
            StartupSettings.SetStartupSettings();

            //set entryassembly for authentication, important if this webapi is handled as a nuget package!
            AuthenticationClient.EntryAssembly = typeof(WebApiApplication).Assembly;

            var auth = new AuthorizeUserAttribute();
            if (auth.GetAuthMode() == AuthTypes.renbetix)
            {
                _ImportEventsService = UnityConfig.GetConfiguredContainer().Resolve<IImportEventsService>();
                _ImportEventsService.Start();
            }
        }

        /// <summary>
        /// _ImportEventsService is only set in renbetix mode after a passed version check, so it
        /// may still be null here.
        /// </summary>
        protected void Application_Stop()
        {
            //just to be safe, it should stop with "stoppingToken"
            _ImportEventsService?.Stop();
        }       
    }
}
