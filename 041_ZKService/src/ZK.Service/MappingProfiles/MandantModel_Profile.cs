using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class MandantModel_Profile : TabModel_Profile
    {
        public MandantModel_Profile()
        {
            CreateTabMap<TAB_MANDANT, MandantModel>();
        }
    }
}
