/*
 * Declares checks of whether a principal holds a role or a role category, and a call that returns
 * all security role definitions.
 */
using RENBETIX.Extensions.IDM.Abstracts.Models;
using System.Security.Principal;

namespace RENBETIX.Extensions.IDM.Abstracts.Interfaces
{
    public interface ISecurityRoleDefinitionService
    {
        bool IsUserInRole(string role, IPrincipal authUser);
        bool IsUserInRoleCategory(string role, IPrincipal authUser);

        IdmSecurityRoleDefinitionModel[] GetAllSecurityRoleModels();
    }
}
