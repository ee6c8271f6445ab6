using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class KalenderModel_Profile : TabModel_Profile
    {
        public KalenderModel_Profile()
        {
            CreateTabMap<TAB_KALENDER, KalenderModel>();
            CreateTabMap<KalenderModel, TAB_KALENDER>();
            CreateTabMap<TAB_KALENDER_TAG, KalendertagModel>();
            CreateTabMap<KalendertagModel, TAB_KALENDER_TAG>();
        }
    }
}
