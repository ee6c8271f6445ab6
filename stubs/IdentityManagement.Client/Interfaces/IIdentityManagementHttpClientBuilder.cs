// Stands in for the maker's IdentityManagement.Client package (builder that sets base address and JWT of the typed clients).
using RENBETIX.Extensions.ClientCore.Abstracts.Interfaces;

namespace IdentityManagement.Client.Interfaces
{
    public interface IIdentityManagementHttpClientBuilder : IBaseHttpClientBuilder
    {
    }
}
