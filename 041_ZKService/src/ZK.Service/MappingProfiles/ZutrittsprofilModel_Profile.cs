using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class ZutrittsprofilModel_Profile : TabModel_Profile
    {
        public ZutrittsprofilModel_Profile()
        {
            CreateTabMap<TAB_ZUTRITTSPROFIL, ZutrittsprofilModel>();
            CreateTabMap<ZutrittsprofilModel, TAB_ZUTRITTSPROFIL>();
        }
    }
}
