using System;
using AutoMapper;
using CYSAREX.Management.WebApp.BusinessLayer.Interfaces;
using CYSAREX.Management.WebApp.BusinessLayer.Services;
using TS.Management.Lib.App_Start;
using Unity;

namespace CYSAREX.Management.WebApp.App_Start
{
    public class UnityConfig
    {
        #region UnityContainer Initialization

        private static readonly Lazy<IUnityContainer> _Container =
            new Lazy<IUnityContainer>(
                () =>
                {
                    var container = new UnityContainer();
                    RegisterTypes(container);

                    return container;
                });

        public static IUnityContainer GetConfiguredContainer() => _Container.Value;

        public static void RegisterTypes(IUnityContainer container)
        {
            container.RegisterInstance<IMapper>(AutoMapperConfig.GetMapper());
            UnityLibConfig.RegisterTypes(container);
            container.RegisterType<IAuthenticationTSService, AuthenticationTSService>();
        }

        #endregion
    }
}
