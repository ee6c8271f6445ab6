using AutoMapper;
using IdentityManagement.Client.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class TuercontrollerStatusModel_Profile : TabModel_Profile
    {
        public TuercontrollerStatusModel_Profile()
        {
            CreateTabMap<TAB_TUERCONTROLLER_STATE, TuercontrollerStatusModel>()
                .ForMember(dest => dest.Host, opts => opts.MapFrom(src => src.HOSTADRESS));

            CreateMap<HeartbeatModel, TuercontrollerStatusModel>()
                .ForMember(dest => dest.Host, opts => opts.MapFrom(src => src.Host))
                .ForMember(dest => dest.DeviceType, opts => opts.MapFrom(src => src.Type))
                .ForMember(dest => dest.FirmwareVersion, opts => opts.MapFrom(src => src.SoftwareVersion))
                .ForMember(dest => dest.SerialNumber, opts => opts.MapFrom(src => src.SerialNumber))
                .ForMember(dest => dest.Values, opts => opts.MapFrom(src => src.Values));
        }
    }
}
