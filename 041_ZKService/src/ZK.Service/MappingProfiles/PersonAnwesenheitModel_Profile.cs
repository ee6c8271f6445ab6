/*
 * Defines AutoMapper mappings in both directions between the database row type
 * TAB_PERSON_ANWESENHEITSBEREICH and the business-layer PersonAnwesenheitModel. Both maps are
 * declared in the profile constructor and apply once the profile is added to an AutoMapper
 * configuration. A mapper built from that configuration can then turn rows read from the database
 * into models, and models back into rows for saving.
 */
using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    /// <summary>
    /// Column names such as S_REFID_MANDANT or IS_MANUAL differ from model names like RefIdMandant
    /// or IsManual by underscores and prefixes, so each pair is written out explicitly rather than
    /// left to AutoMapper's name matching.
    /// </summary>
    public class PersonAnwesenheitModel_Profile : Profile
    {

        /// <summary>
        /// The two maps list the same eight pairs, mirrored, so a new column whose names differ
        /// needs a pair in each direction.
        /// </summary>
        public PersonAnwesenheitModel_Profile()
        {
            //Mapping TAB_PERSON_ANWESENHEITSBEREICH -> PersonAnwesenheitModel
            CreateMap<TAB_PERSON_ANWESENHEITSBEREICH, PersonAnwesenheitModel>()
                .ForMember(dest => dest.IsManual, opts => opts.MapFrom(src => src.IS_MANUAL))
                .ForMember(dest => dest.RefIdPerson, opts => opts.MapFrom(src => src.REFID_PERSON))
                .ForMember(dest => dest.RefIdAnwesenheitsbereich, opts => opts.MapFrom(src => src.REFID_ANWESENHEITSBEREICH))
                .ForMember(dest => dest.EreignisDatetime, opts => opts.MapFrom(src => src.EREIGNIS_DATETIME))
                .ForMember(dest => dest.LastChange, opts => opts.MapFrom(src => src.S_LASTCHANGE))
                .ForMember(dest => dest.LastModifier, opts => opts.MapFrom(src => src.S_LASTMODIFIER))
                .ForMember(dest => dest.Comment, opts => opts.MapFrom(src => src.S_COMMENT))
                .ForMember(dest => dest.RefIdMandant, opts => opts.MapFrom(src => src.S_REFID_MANDANT));

            //Mapping PersonAnwesenheitModel -> TAB_PERSON_ANWESENHEITSBEREICH
            CreateMap<PersonAnwesenheitModel, TAB_PERSON_ANWESENHEITSBEREICH>()
                .ForMember(dest => dest.IS_MANUAL, opts => opts.MapFrom(src => src.IsManual))
                .ForMember(dest => dest.REFID_PERSON, opts => opts.MapFrom(src => src.RefIdPerson))
                .ForMember(dest => dest.REFID_ANWESENHEITSBEREICH, opts => opts.MapFrom(src => src.RefIdAnwesenheitsbereich))
                .ForMember(dest => dest.EREIGNIS_DATETIME, opts => opts.MapFrom(src => src.EreignisDatetime))
                .ForMember(dest => dest.S_LASTCHANGE, opts => opts.MapFrom(src => src.LastChange))
                .ForMember(dest => dest.S_LASTMODIFIER, opts => opts.MapFrom(src => src.LastModifier))
                .ForMember(dest => dest.S_COMMENT, opts => opts.MapFrom(src => src.Comment))
                .ForMember(dest => dest.S_REFID_MANDANT, opts => opts.MapFrom(src => src.RefIdMandant));

        }
    }
}
