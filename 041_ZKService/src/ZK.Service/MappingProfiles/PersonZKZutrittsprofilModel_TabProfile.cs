using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.MappingProfiles
{
    public class PersonZKZutrittsprofilModel_TabProfile : TabModel_Profile
    {
        public PersonZKZutrittsprofilModel_TabProfile()
        {
            CreateTabMap<TAB_PERSON_ZUTRITTSPROFIL, PersonZKZutrittsprofilModel>();
        }
    }
}
