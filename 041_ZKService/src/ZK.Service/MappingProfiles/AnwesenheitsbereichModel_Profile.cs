/*
 * Defines AutoMapper maps in both directions between the business model AnwesenheitsbereichModel
 * and the database entity TAB_ANWESENHEITSBEREICH. As a Profile subclass, its constructor
 * registers these maps when it is added to an AutoMapper configuration, and mapping calls rely on
 * that configuration having been built.
 */
using AutoMapper;

using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class AnwesenheitsbereichModel_Profile : Profile
    {
        public AnwesenheitsbereichModel_Profile()
        {
            // From model to entity, each ForMember ties a PascalCase property to its upper-case
            // column, including the S_-prefixed bookkeeping fields. Members that are not listed
            // fall back to AutoMapper's default matching by name.
            CreateMap<AnwesenheitsbereichModel, TAB_ANWESENHEITSBEREICH>()
                .ForMember(dest => dest.ISSYSTEM, opts => opts.MapFrom(src => src.IsSystem))
                .ForMember(dest => dest.ISVISIBLE_DASHBOARD, opts => opts.MapFrom(src => src.IsVisibleDashboard))                
                .ForMember(dest => dest.NAME, opts => opts.MapFrom(src => src.Name))
                .ForMember(dest => dest.S_LASTCHANGE, opts => opts.MapFrom(src => src.LastChange))
                .ForMember(dest => dest.S_LASTMODIFIER, opts => opts.MapFrom(src => src.LastModifier))
                .ForMember(dest => dest.S_COMMENT, opts => opts.MapFrom(src => src.Comment))
                .ForMember(dest => dest.S_REFID_MANDANT, opts => opts.MapFrom(src => src.RefIdMandant));
            // From entity back to model, the same seven pairs are listed in reverse, so a round
            // trip carries these values through unchanged.
            CreateMap<TAB_ANWESENHEITSBEREICH, AnwesenheitsbereichModel>()
                .ForMember(dest => dest.IsSystem, opts => opts.MapFrom(src => src.ISSYSTEM))
                .ForMember(dest => dest.IsVisibleDashboard, opts => opts.MapFrom(src => src.ISVISIBLE_DASHBOARD))
                .ForMember(dest => dest.Name, opts => opts.MapFrom(src => src.NAME))
                .ForMember(dest => dest.LastChange, opts => opts.MapFrom(src => src.S_LASTCHANGE))
                .ForMember(dest => dest.LastModifier, opts => opts.MapFrom(src => src.S_LASTMODIFIER))
                .ForMember(dest => dest.Comment, opts => opts.MapFrom(src => src.S_COMMENT))
                .ForMember(dest => dest.RefIdMandant, opts => opts.MapFrom(src => src.S_REFID_MANDANT));
        }

    }
}
