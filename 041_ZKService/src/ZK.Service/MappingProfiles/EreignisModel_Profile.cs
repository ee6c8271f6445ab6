using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class EreignisModel_Profile : TabModel_Profile
    {
        public EreignisModel_Profile()
        {
            CreateTabMap<TAB_EREIGNIS, EreignisModel>();
        }
    }
}
