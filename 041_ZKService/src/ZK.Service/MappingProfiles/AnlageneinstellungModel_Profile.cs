/*
 * Defines two-way AutoMapper conversions between the business-layer settings model and the
 * database entity TAB_ANLAGENEINSTELLUNG. The constructor registers both maps when the profile is
 * loaded into an AutoMapper configuration. A mapper built from that configuration can then turn an
 * incoming model into an entity for the DB context, and turn a loaded entity back into a model.
 * Each direction pairs the same ten properties, so a value survives a round trip unchanged when
 * the types on both sides match.
 */
using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    /// <summary>
    /// Deriving from AutoMapper's Profile lets a configuration that includes this class pick up the
    /// maps declared in its constructor.
    /// </summary>
    public class AnlageneinstellungModel_Profile : Profile
    {
        /// <summary>
        /// The maps are declared once, when the configuration is built, not each time an object is
        /// mapped.
        /// </summary>
        public AnlageneinstellungModel_Profile()
        {
            // The model uses PascalCase names while the entity uses upper-case underscore names,
            // so every pair is bound explicitly with MapFrom. For example, a model with Stunden =
            // 24 yields an entity with STUNDEN = 24, and LastChange goes into S_LASTCHANGE.
            CreateMap<AnlageneinstellungModel, TAB_ANLAGENEINSTELLUNG>()
                .ForMember(
                    dest => dest.REFID_ZEITZONE,
                    opts => opts.MapFrom(src => src.RefIdZeitzone)
                )
                .ForMember(
                    dest => dest.ANLAGE_TYPE,
                    opts => opts.MapFrom(src => src.AnlageType)
                )
                .ForMember(
                    dest => dest.BERECHTIGUNGSGUELTIGKEIT_TYPE,
                    opts => opts.MapFrom(src => src.BerechtigungsgueltigkeitType)
                )
                .ForMember(
                    dest => dest.STUNDEN,
                    opts => opts.MapFrom(src => src.Stunden)
                )
                .ForMember(
                    dest => dest.UHRZEIT,
                    opts => opts.MapFrom(src => src.Uhrzeit)
                )
                .ForMember(
                    dest => dest.TAGE,
                    opts => opts.MapFrom(src => src.Tage)
                )
                .ForMember(
                    dest => dest.S_LASTCHANGE,
                    opts => opts.MapFrom(src => src.LastChange)
                )
                .ForMember(
                    dest => dest.S_LASTMODIFIER,
                    opts => opts.MapFrom(src => src.LastModifier)
                )
                .ForMember(
                    dest => dest.S_COMMENT,
                    opts => opts.MapFrom(src => src.Comment)
                )
                .ForMember(
                    dest => dest.S_REFID_MANDANT,
                    opts => opts.MapFrom(src => src.RefIdMandant)
                )
                ;

            // Mirrors the map above member for member. A property added to one map must also be
            // added here, or it is lost on the way back.
            CreateMap<TAB_ANLAGENEINSTELLUNG, AnlageneinstellungModel>()
                .ForMember(
                    dest => dest.RefIdZeitzone,
                    opts => opts.MapFrom(src => src.REFID_ZEITZONE)
                )
                .ForMember(
                    dest => dest.AnlageType,
                    opts => opts.MapFrom(src => src.ANLAGE_TYPE)
                )
                .ForMember(
                    dest => dest.BerechtigungsgueltigkeitType,
                    opts => opts.MapFrom(src => src.BERECHTIGUNGSGUELTIGKEIT_TYPE)
                )
                .ForMember(
                    dest => dest.Stunden,
                    opts => opts.MapFrom(src => src.STUNDEN)
                )
                .ForMember(
                    dest => dest.Uhrzeit,
                    opts => opts.MapFrom(src => src.UHRZEIT)
                )
                .ForMember(
                    dest => dest.Tage,
                    opts => opts.MapFrom(src => src.TAGE)
                )
                .ForMember(
                    dest => dest.LastChange,
                    opts => opts.MapFrom(src => src.S_LASTCHANGE)
                )
                .ForMember(
                    dest => dest.LastModifier,
                    opts => opts.MapFrom(src => src.S_LASTMODIFIER)
                )
                .ForMember(
                    dest => dest.Comment,
                    opts => opts.MapFrom(src => src.S_COMMENT)
                )
                .ForMember(
                    dest => dest.RefIdMandant,
                    opts => opts.MapFrom(src => src.S_REFID_MANDANT)
                )
                ;
        }
    }
}
