using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class VerwaltungsbereichModel_Profile : TabModel_Profile
    {
        public VerwaltungsbereichModel_Profile()
        {
            CreateTabMap<TAB_VERWALTUNGSBEREICH, VerwaltungsbereichModel>();
            CreateTabMap<VerwaltungsbereichModel, TAB_VERWALTUNGSBEREICH>();
        }
    }
}
