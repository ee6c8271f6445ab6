/*
 * Declares a contract for adding profile cache entries and fetching one by a JWT string.
 */
using RENBETIX.Extensions.UserProfile.Abstract.Models;

namespace RENBETIX.Extensions.UserProfile.Abstract.Interfaces
{
    public interface IUserProfileCacheHandler
    {
        UserProfileCacheModel GetAndClean(string jwt);

        void Add(UserProfileCacheModel userProfileCacheModel);
    }
}
