using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;
using ZK.Service.Models;

namespace ZK.Service.MappingProfiles
{
    public class TuercontrollerModel_Profile : TabModel_Profile
    {
        public TuercontrollerModel_Profile()
        {
            CreateTabMap<TAB_TUERCONTROLLER, TuercontrollerModel>();
            CreateTabMap<TuercontrollerModel, TAB_TUERCONTROLLER>();

            CreateTabMap<TAB_TUERCONTROLLER, ZkmTuercontrollerModel>()
                .ForMember(dest => dest.TypeCategory, opts => opts.MapFrom(src => src.TYPCATEGORIE));
        }
    }
}
