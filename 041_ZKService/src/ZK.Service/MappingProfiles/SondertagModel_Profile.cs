using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class SondertagModel_Profile : TabModel_Profile
    {
        public SondertagModel_Profile()
        {
            CreateTabMap<TAB_SONDERTAG, SondertagModel>();
            CreateTabMap<SondertagModel, TAB_SONDERTAG>();
        }
    }
}
