using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class DORDALIXAusweisInfoModel_Profile : TabModel_Profile
    {
        public DORDALIXAusweisInfoModel_Profile()
        {
            CreateTabMap<TAB_DORDALIX_AUSWEISINFORMATIONEN, DORDALIXAusweisInfoModel>();
            CreateTabMap<DORDALIXAusweisInfoModel, TAB_DORDALIX_AUSWEISINFORMATIONEN>();
        }
    }
}
