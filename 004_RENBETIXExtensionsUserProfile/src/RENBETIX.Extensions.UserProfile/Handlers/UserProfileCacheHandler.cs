/*
 * Keeps an in-memory list of user profiles, each stored with its raw JWT and expiry, for the
 * application to share. Add appends an entry and does not check for duplicates. GetAndClean first
 * drops every entry whose expiry has passed, then returns the first entry whose token equals the
 * given one, or null. Both paths take the same lock, so the list is only read or changed while
 * that lock is held. Expired entries are removed only when a lookup runs, never on Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using RENBETIX.Extensions.UserProfile.Abstract.Interfaces;
using RENBETIX.Extensions.UserProfile.Abstract.Models;

namespace RENBETIX.Extensions.UserProfile.Handlers
{
    internal class UserProfileCacheHandler : IUserProfileCacheHandler
    {
        /// <summary>
        /// The lock is static, so all instances share it, while each instance has its own list.
        /// </summary>
        private static readonly object _Lock = new object();
        
        private readonly ILogger<UserProfileCacheHandler> _Logger;
        private readonly List<UserProfileCacheModel> _UserProfiles;
        
        public UserProfileCacheHandler(ILogger<UserProfileCacheHandler> logger)
        {
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _UserProfiles = new List<UserProfileCacheModel>();
        }

        public void Add(UserProfileCacheModel userProfileCacheModel)
        {
            _Logger.LogTrace("Enter UserProfileCacheHandler.Add ...");
            if (userProfileCacheModel == null)
            {
                throw new ArgumentNullException(nameof(userProfileCacheModel));
            }

            try
            {
                InternalAdd(userProfileCacheModel);
            }
            catch (Exception e)
            {
                _Logger.LogError(e, $"Error while adding user profile to cache.");
                throw;
            }
            finally
            {
                _Logger.LogTrace("Leave UserProfileCacheHandler.Add");
            }            
        }

        public UserProfileCacheModel GetAndClean(string jwt)
        {
            _Logger.LogTrace("Enter UserProfileCacheHandler.GetAndClean ...");
            // A blank or whitespace-only token also throws ArgumentNullException, not only a null
            // one.
            if (string.IsNullOrWhiteSpace(jwt))
            {
                throw new ArgumentNullException(nameof(jwt));
            }

            try
            {
                return InternalGetAndClean(jwt);
            }
            catch (Exception e)
            {
                _Logger.LogError(e, "Error while getting user profile for jwt from cache.");
                throw;
            }
            finally
            {
                _Logger.LogTrace("Leave UserProfileCacheHandler.GetAndClean");
            }            
        }
        
        private void InternalAdd(UserProfileCacheModel userProfileCacheModel)
        {
            lock (_Lock)
            {
                _UserProfiles.Add(userProfileCacheModel);
            }
        }

        private UserProfileCacheModel InternalGetAndClean(string jwt)
        {
            lock (_Lock)
            {
                // Pruning runs before the search, so an expired entry is never returned. For
                // example, an entry with Expires 10:00 looked up at 10:01 is removed and the call
                // yields null.
                RemoveExpiredUserProfiles();
                // The comparison is ordinal and case-sensitive. If the same token was added twice,
                // the entry added first is returned.
                return _UserProfiles.FirstOrDefault(u => jwt.Equals(u.JwtToken));
            }
        }

        private void RemoveExpiredUserProfiles()
        {
            var now = DateTime.Now;
            // Only entries strictly earlier than now are removed, so an entry expiring exactly at
            // now is kept.
            var removed = _UserProfiles.RemoveAll(u => u.Expires.CompareTo(now) < 0);
            _Logger.LogTrace($"Removed {removed} items");
        }
    }
}
