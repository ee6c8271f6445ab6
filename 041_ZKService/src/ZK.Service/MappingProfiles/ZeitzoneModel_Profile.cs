using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class ZeitzoneModel_Profile : TabModel_Profile
    {
        public ZeitzoneModel_Profile()
        {
            CreateTabMap<TAB_ZEITZONE, ZeitzoneModel>();
            CreateTabMap<ZeitzoneModel, TAB_ZEITZONE>();
        }
    }
}
