/*
 * Configures a one-way AutoMapper map that turns a BetriebsmodusModel into a TAB_BETRIEBSMODUS
 * entity.
 */
using AutoMapper;

using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class BetriebsmodusModel_Profile : Profile
    {
        public BetriebsmodusModel_Profile()
        {
            // The six listed members set the time zone, mode, validity range, and entrance or
            // entrance-group references explicitly. Any other entity member is left to
            // AutoMapper's name matching.
            CreateMap<BetriebsmodusModel, TAB_BETRIEBSMODUS>()
                .ForMember(dest => dest.REFID_ZEITZONE, opts => opts.MapFrom(src => src.RefIdZeitzone))
                .ForMember(dest => dest.BETRIEBSMODUS, opts => opts.MapFrom(src => src.Betriebsmodus))
                .ForMember(dest => dest.GUELTIGVON, opts => opts.MapFrom(src => src.GueltigVon))
                .ForMember(dest => dest.GUELTIGBIS, opts => opts.MapFrom(src => src.GueltigBis))
                .ForMember(dest => dest.REFID_EINGANG, opts => opts.MapFrom(src => src.RefIdEingang))
                .ForMember(dest => dest.REFID_EINGANGGRUPPE, opts => opts.MapFrom(src => src.RefIdEinganggruppe));
        }

    }
}
