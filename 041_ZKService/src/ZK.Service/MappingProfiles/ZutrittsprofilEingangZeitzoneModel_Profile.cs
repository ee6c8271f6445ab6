using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class ZutrittsprofilEingangZeitzoneModel_Profile : TabModel_Profile
    {
        public ZutrittsprofilEingangZeitzoneModel_Profile()
        {
            CreateTabMap<TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE, ZutrittsprofilEingangZeitzoneModel>();
            CreateTabMap<ZutrittsprofilEingangZeitzoneModel, TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE>();
        }
    }
}
