using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Enums;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class ZeitlinieModel_Profile : TabModel_Profile
    {
        public ZeitlinieModel_Profile()
        {
            CreateTabMap<TAB_ZEITLINIE, ZeitlinieModel>();
            CreateTabMap<ZeitlinieModel, TAB_ZEITLINIE>();

            CreateMap<FUNC_BL_KREUZSCHLIESSPLAN_GET_BERECHTIGUNG_DETAILS_Result, ZeitlinieModel>()
                .ForMember(dest => dest.RefIdZeitzone, opts => opts.MapFrom(src => src.RefIdZeitzone))
                .ForMember(dest => dest.Von, opts => opts.MapFrom(src => src.Zeitlinie_Von))
                .ForMember(dest => dest.Bis, opts => opts.MapFrom(src => src.Zeitlinie_Bis))
                .ForMember(dest => dest.Wochentage, opts => opts.MapFrom(src => (WochentagEnum)src.Zeitlinie_Wochentage))
                .ForMember(dest => dest.Sondertage, opts => opts.MapFrom(src => (SondertagTypeEnum)src.Zeitlinie_Sondertage));
        }
    }
}
