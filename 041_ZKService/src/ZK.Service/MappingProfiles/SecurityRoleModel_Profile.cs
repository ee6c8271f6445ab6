/*
 * Maps IdmSecurityroleModel from identity management to SecurityroleModel using only AutoMapper's
 * name-based member matching.
 */
namespace ZK.Service.MappingProfiles
{
    using AutoMapper;
    using RENBETIX.Extensions.Authentication.Abstracts.Models;
    using IdentityManagement.Service.NSwag;

    public class SecurityRoleModel_Profile : Profile
    {
        public SecurityRoleModel_Profile()
        {
            this.CreateMap<IdmSecurityroleModel, SecurityroleModel>();
        }
    }
}
