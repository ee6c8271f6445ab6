/*
 * Builds one AutoMapper configuration that converts hardware, terminal, terminal-authentication
 * and select-list data between database entities, business models and view models. The
 * configuration is built lazily on first use and shared; GetMapper creates a new mapper from it on
 * each call. Many terminal maps turn nullable integer flags, where 1 means true, into nullable
 * booleans and back. The maps between models and view models turn Disabled into Enabled and back.
 */
using AutoMapper;
using System;
using TS.Management.Lib.BusinessLayer.Interfaces.Enums;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;
using TS.Management.Lib.DBContext;
using CYSAREX.Management.WebApp.Models.RegisterDevice;
using CYSAREX.Management.WebApp.Models.Terminal;

namespace CYSAREX.Management.WebApp.App_Start
{
    public class AutoMapperConfig
    {
        /// <summary>
        /// The Lazy factory form defaults to thread-safe execution, so Register runs once even
        /// under concurrent first calls; if it throws, that exception is cached and rethrown on
        /// every later access.
        /// </summary>
        private static Lazy<MapperConfiguration> container = new Lazy<MapperConfiguration>(() =>
        {
            return Register();
        });

        /// <summary>
        /// Mappers differ per call but all share the single cached configuration, so building it is
        /// paid only once.
        /// </summary>
        public static IMapper GetMapper()
        {
            return container.Value.CreateMapper();
        }

        /// <summary>
        /// Calling this directly builds a separate configuration instead of reusing the cached one.
        /// </summary>
        public static MapperConfiguration Register()
        {
            return new MapperConfiguration(cfg =>
            {
                //Models to DatabaseModels

                cfg.CreateMap<Hardware, HardwareModel>()
                    .ForMember(dest => dest.RefIdHardwareParent, opts => opts.MapFrom(src => src.Parent));

                // Reverses the previous map, copying RefIdHardwareParent back into Parent.
                cfg.CreateMap<HardwareModel, Hardware>()
                    .ForMember(dest => dest.Parent, opts => opts.MapFrom(src => src.RefIdHardwareParent));

                // Only SerialNumber is null-checked before trimming. For each flag, 1 maps to
                // true, null stays null, and any other value such as 0 or 2 maps to false.
                cfg.CreateMap<Terminals, TerminalModel>()
                    .ForMember(dest => dest.SerialNo, opts => opts.MapFrom(src => src.SerialNumber != null ? src.SerialNumber.Trim() : null))
                    .ForMember(dest => dest.DeviceType, opts => opts.MapFrom(src => src.DeviceType.Trim()))
                    .ForMember(dest => dest.Protocol, opts => opts.MapFrom(src => src.Protocol.Trim()))
                    .ForMember(dest => dest.BookSecondsEnabled, opts => opts.MapFrom(src => src.BookSecondsEnabled.HasValue ? src.BookSecondsEnabled.Value == 1 : (bool?)null))
                    .ForMember(dest => dest.BookLogicalOrder, opts => opts.MapFrom(src => src.BookLogicalOrder.HasValue ? src.BookLogicalOrder.Value == 1 : (bool?)null))
                    .ForMember(dest => dest.InfoDisplayMode, opts => opts.MapFrom(src => src.InfoDisplayMode.HasValue ? src.InfoDisplayMode.Value == 1 : (bool?)null))
                    .ForMember(dest => dest.HandlingErrorMode, opts => opts.MapFrom(src => src.HandlingErrorMode.HasValue ? src.HandlingErrorMode.Value == 1 : (bool?)null))
                    .ForMember(dest => dest.RefIdSelectListFG, opts => opts.MapFrom(src => src.FGSelectList));

                // Flags go back as true to 1, false to 0 and null to null, so a stored 2 read
                // through the forward map returns as 0. DeviceType is written as its ToString
                // text.
                cfg.CreateMap<TerminalModel, Terminals>()
                    .ForMember(dest => dest.SerialNumber, opts => opts.MapFrom(src => src.SerialNo))
                    .ForMember(dest => dest.BookSecondsEnabled, opts => opts.MapFrom(src => src.BookSecondsEnabled.HasValue ? src.BookSecondsEnabled.Value ? 1 : 0 : (Int32?)null))
                    .ForMember(dest => dest.BookLogicalOrder, opts => opts.MapFrom(src => src.BookLogicalOrder.HasValue ? src.BookLogicalOrder.Value ? 1 : 0 : (Int32?)null))
                    .ForMember(dest => dest.InfoDisplayMode, opts => opts.MapFrom(src => src.InfoDisplayMode.HasValue ? src.InfoDisplayMode.Value ? 1 : 0 : (Int32?)null))
                    .ForMember(dest => dest.HandlingErrorMode, opts => opts.MapFrom(src => src.HandlingErrorMode.HasValue ? src.HandlingErrorMode.Value ? 1 : 0 : (Int32?)null))
                    .ForMember(dest => dest.DeviceType, opts => opts.MapFrom(src => src.DeviceType.ToString()))
                    .ForMember(dest => dest.FGSelectList, opts => opts.MapFrom(src => src.RefIdSelectListFG));
                    
                // With no member rules, only members matched by name are copied.
                cfg.CreateMap<TerminalAuthenticationModel, TerminalAuthentication>();

                // IsLocal is forced to false for every authentication read from the database.
                cfg.CreateMap<TerminalAuthentication, TerminalAuthenticationModel>()
                    .ForMember(dest => dest.IsLocal, opts => opts.MapFrom(src => false));

                // Both select-list maps rely only on member names matching.
                cfg.CreateMap<SelectLists, SelectListModel>();
                cfg.CreateMap<SelectListModel, SelectLists>();

                // A null Disabled, or any value other than 1, becomes false.
                cfg.CreateMap<SelectListEntries, SelectListEntryModel>()
                    .ForMember(dest => dest.Disabled, opts => opts.MapFrom(src => src.Disabled.HasValue ? src.Disabled.Value == 1 : false));
                // False is written as null rather than 0, so a stored 0 reads back as false and is
                // saved again as null.
                cfg.CreateMap<SelectListEntryModel, SelectListEntries>()
                    .ForMember(dest => dest.Disabled, opts => opts.MapFrom(src => src.Disabled ? 1 : (Int32?)null));

                //Models to ViewModels

                cfg.CreateMap<TerminalModel, TimiViewModel>()
                    .ForMember(dest => dest.Enabled, opts => opts.MapFrom(src => !src.Disabled))
                    .ForMember(dest => dest.DeviceType, opts => opts.MapFrom(src => src.DeviceType.ToString()));

                // Enabled true gives Disabled false, the inverse of the map above it.
                cfg.CreateMap<TimiViewModel, TerminalModel>()
                    .ForMember(dest => dest.Disabled, opts => opts.MapFrom(src => !src.Enabled));

                // Uses the same Enabled and DeviceType rules as the TimiViewModel map.
                cfg.CreateMap<TerminalModel, TerminalBaseViewModel>()
                    .ForMember(dest => dest.Enabled, opts => opts.MapFrom(src => !src.Disabled))
                    .ForMember(dest => dest.DeviceType, opts => opts.MapFrom(src => src.DeviceType.ToString()));

                // Only Disabled has a rule here; all other members are matched by name.
                cfg.CreateMap<TerminalBaseViewModel, TerminalModel>()
                    .ForMember(dest => dest.Disabled, opts => opts.MapFrom(src => !src.Enabled));

                cfg.CreateMap<TerminalAuthenticationModel, RegisterDeviceViewModel>();

                // IsLocal is set to false for registrations, as in the entity map.
                cfg.CreateMap<RegisterDeviceViewModel, TerminalAuthenticationModel>()
                    .ForMember(dest => dest.IsLocal, opts => opts.MapFrom(src => false));
            });
        }

    }
}
