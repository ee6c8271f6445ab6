using System.Net.Http;
using System.Web.Http;
using Unity.AspNet.WebApi;
using ZK.Service;

namespace ZK.Service
{
    /// <summary>Provides the bootstrapping for integrating Unity with WebApi when it is hosted in ASP.NET</summary>
    public static class UnityWebApiActivator
    {
        /// <summary>Integrates Unity when the application starts.</summary>
        public static void Start()
        {
            // Web API resolves controllers through Unity from here. If the container is not built
            // yet, this call builds it.
            var resolver = new UnityDependencyResolver(UnityConfig.GetConfiguredContainer());
            GlobalConfiguration.Configuration.DependencyResolver = resolver;
        }

        /// <summary>Disposes the Unity container when the application is shut down.</summary>
        public static void Shutdown()
        {
            var container = UnityConfig.GetConfiguredContainer();
            // Disposing the container also disposes the objects it holds, such as registered
            // singletons.
            container.Dispose();
        }
    }
}
