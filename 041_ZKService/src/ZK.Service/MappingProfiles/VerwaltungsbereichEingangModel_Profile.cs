using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class VerwaltungsbereichEingangModel_Profile : TabModel_Profile
    {
        public VerwaltungsbereichEingangModel_Profile()
        {
            CreateTabMap<TAB_VERWALTUNGSBEREICH_EINGANG, VerwaltungsbereichEingangModel>();
            CreateTabMap<VerwaltungsbereichEingangModel, TAB_VERWALTUNGSBEREICH_EINGANG>();
        }
    }
}
