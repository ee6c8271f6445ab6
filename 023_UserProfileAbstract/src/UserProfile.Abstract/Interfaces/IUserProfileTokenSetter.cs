/*
 * Declares an asynchronous contract that returns a profile with its JWT and security roles.
 */
using System.Threading.Tasks;
using RENBETIX.Extensions.UserProfile.Abstract.Models;

namespace RENBETIX.Extensions.UserProfile.Abstract.Interfaces
{
    public interface IUserProfileGetHandler
    {
        Task<UserProfileModel> GetAsync();
    }
}
