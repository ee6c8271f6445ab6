/*
 * Registers two-way AutoMapper maps between the NSwag client's IdmPersonengruppeModel and the
 * local PersonengruppeZKModel.
 */
using AutoMapper;
using IdentityManagement.Service.NSwag;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.MappingProfiles
{
    public class PersonengruppeZKModel_Profile : Profile
    {
        public PersonengruppeZKModel_Profile()
        {
            // With no ForMember rules, both directions rely only on members matching by name.
            CreateMap<IdmPersonengruppeModel, PersonengruppeZKModel>();
            CreateMap<PersonengruppeZKModel, IdmPersonengruppeModel>();
        }
    }
}
