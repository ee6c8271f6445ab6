using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class EingangEinganggruppeModel_Profile : TabModel_Profile
    {
        public EingangEinganggruppeModel_Profile()
        {
            CreateTabMap<TAB_EINGANG_EINGANGGRUPPE, EingangEinganggruppeModel>();
        }
    }
}
