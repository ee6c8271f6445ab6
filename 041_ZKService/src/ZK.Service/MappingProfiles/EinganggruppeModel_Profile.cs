using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class EinganggruppeModel_Profile : TabModel_Profile
    {
        public EinganggruppeModel_Profile()
        {
            CreateTabMap<TAB_EINGANGGRUPPE, EinganggruppeModel>();
            CreateTabMap<EinganggruppeModel, TAB_EINGANGGRUPPE>();
        }
    }
}
