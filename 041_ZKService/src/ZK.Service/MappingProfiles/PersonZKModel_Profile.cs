/*
 * AutoMapper profile linking TAB_PERSON rows, PersonZKModel, IdmPersonModel and AnwesenheitModel.
 * Members with differing names are mapped explicitly, and the rest are left to AutoMapper's name
 * matching. The two TAB_PERSON directions mirror each other, except that only the map that writes
 * to TAB_PERSON normalises the entry and exit dates.
 */
namespace ZK.Service.MappingProfiles
{
    using AutoMapper;
    using IdentityManagement.Service.NSwag;
    using ZK.Service.BusinessLayer.Helper;
    using ZK.Service.BusinessLayer.Interfaces.Models;
    using ZK.Service.DBContext;

    public class PersonZKModel_Profile : Profile
    {
        public PersonZKModel_Profile()
        {
            // The S_-prefixed audit columns, the mandant reference, the person token and ISACTIVE
            // are renamed here.
            this.CreateMap<TAB_PERSON, PersonZKModel>()
                .ForMember(dest => dest.LastChange, opts => opts.MapFrom(src => src.S_LASTCHANGE))
                .ForMember(dest => dest.LastModifier, opts => opts.MapFrom(src => src.S_LASTMODIFIER))
                .ForMember(dest => dest.Comment, opts => opts.MapFrom(src => src.S_COMMENT))
                .ForMember(dest => dest.RefIdMandant, opts => opts.MapFrom(src => src.S_REFID_MANDANT))
                .ForMember(dest => dest.PersonToken, opts => opts.MapFrom(src => src.REFTOKEN_PERSON))
                .ForMember(dest => dest.IsActiveInZK, opts => opts.MapFrom(src => src.ISACTIVE));

            // Eintritt goes through FirstOfDay and Austritt through LastOfDay before storage; the
            // reverse map above has no such step.
            this.CreateMap<PersonZKModel, TAB_PERSON>()
                .ForMember(dest => dest.S_LASTCHANGE, opts => opts.MapFrom(src => src.LastChange))
                .ForMember(dest => dest.S_LASTMODIFIER, opts => opts.MapFrom(src => src.LastModifier))
                .ForMember(dest => dest.S_COMMENT, opts => opts.MapFrom(src => src.Comment))
                .ForMember(dest => dest.S_REFID_MANDANT, opts => opts.MapFrom(src => src.RefIdMandant))
                .ForMember(dest => dest.REFTOKEN_PERSON, opts => opts.MapFrom(src => src.PersonToken))
                .ForMember(dest => dest.ISACTIVE, opts => opts.MapFrom(src => src.IsActiveInZK))
                .ForMember(dest => dest.EINTRITT, opts => opts.MapFrom(src => src.Eintritt.FirstOfDay()))
                .ForMember(dest => dest.AUSTRITT, opts => opts.MapFrom(src => src.Austritt.LastOfDay()));

            //Bei diesem AutoMapper wird die Eigenschaft IsGesperrt aus dem negierten Wert der Eigenschaft IsActiveInZK des Objektes IdmPersonModel ermittelt.
            this.CreateMap<IdmPersonModel, PersonZKModel>()
                .ForMember(dest => dest.IsGesperrt, opts => opts.MapFrom(src => !src.IsActiveInZK));

            // With no member configuration, AnwesenheitModel is filled only from PersonZKModel
            // members with matching names.
            this.CreateMap<PersonZKModel, AnwesenheitModel>();
        }
    }
}
