using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class RsaKeyVerwaltungModel_Profile : TabModel_Profile
    {
        public RsaKeyVerwaltungModel_Profile()
        {
            CreateTabMap<TAB_RSAKEYVERWALTUNG, RsaKeyVerwaltungModel>();
        }
    }
}
