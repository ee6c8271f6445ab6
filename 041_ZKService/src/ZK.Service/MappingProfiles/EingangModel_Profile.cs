using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class EingangModel_Profile : TabModel_Profile
    {
        public EingangModel_Profile()
        {
            CreateTabMap<TAB_EINGANG, EingangModel>();
            CreateTabMap<EingangModel, TAB_EINGANG>();
        }
    }
}
