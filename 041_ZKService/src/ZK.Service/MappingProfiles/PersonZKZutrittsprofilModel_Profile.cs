/*
 * Maps PersonZKZutrittsprofilModel onto TAB_PERSON_ZUTRITTSPROFIL, pairing each model property
 * with its column, including the GueltigVon and GueltigBis validity range.
 */
namespace ZK.Service.MappingProfiles
{
    using AutoMapper;
    using ZK.Service.BusinessLayer.Interfaces.Models;
    using ZK.Service.DBContext;

    public class PersonZKZutrittsprofilModel_Profile : Profile
    {
        public PersonZKZutrittsprofilModel_Profile()
        {
            // The map runs in one direction only; this profile defines no map from
            // TAB_PERSON_ZUTRITTSPROFIL back to the model.
            this.CreateMap<PersonZKZutrittsprofilModel, TAB_PERSON_ZUTRITTSPROFIL>()
                .ForMember(dest => dest.REFID_PERSON, opts => opts.MapFrom(src => src.RefIdPerson))
                .ForMember(dest => dest.REFID_ZUTRITTSPROFIL, opts => opts.MapFrom(src => src.RefIdZutrittsprofil))
                .ForMember(dest => dest.GUELTIGVON, opts => opts.MapFrom(src => src.GueltigVon))
                .ForMember(dest => dest.GUELTIGBIS, opts => opts.MapFrom(src => src.GueltigBis));
        }
    }
}
