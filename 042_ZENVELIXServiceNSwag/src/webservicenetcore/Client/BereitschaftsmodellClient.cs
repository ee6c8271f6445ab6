/*
 * Forwards Bereitschaftsmodell Get, GetAll, Add, Edit, Delete and ExistsName calls to
 * BereitschaftsmodellApiClient, checking each argument locally first. Its constructor also rejects
 * a null HttpClient, which most wrappers in this namespace do not. So a missing HttpClient fails
 * when the object is created, not on the first call.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class BereitschaftsmodellClient
    {
        private readonly BereitschaftsmodellApiClient _Client;

        public BereitschaftsmodellClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            // Checking here means a null HttpClient is reported as an ArgumentNullException from
            // this constructor, before the inner client is built with it.
            if (httpClient == null) { throw new ArgumentNullException(nameof(httpClient)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new BereitschaftsmodellApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Get
        /// </summary>
        public BereitschaftsmodellModel Get(Guid id)
        {
            // Guid.Empty stands for a missing id and is turned into ArgumentNullException, as in
            // Delete.
            if (id == Guid.Empty) { throw new ArgumentNullException(nameof(id)); }

            return _Client.Get(id);
        }

        /// <summary>
        /// GetAll
        /// </summary>
        public BereitschaftsmodellModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Add
        /// </summary>
        public BereitschaftsmodellModel Add(BereitschaftsmodellModel model)
        {
            if (model == null) { throw new ArgumentNullException(nameof(model)); }

            // The model returned from the inner client is passed back unchanged.
            return _Client.Add(model);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public BereitschaftsmodellModel Edit(BereitschaftsmodellModel model)
        {
            if (model == null) { throw new ArgumentNullException(nameof(model)); }

            return _Client.Edit(model);
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Guid id)
        {
            if (id == Guid.Empty) { throw new ArgumentNullException(nameof(id)); }

            _Client.Delete(id);
        }

        /// <summary>
        /// ExistsName
        /// </summary>
        public bool ExistsName(string name, Guid? excludedGuid = null)
        {
            // Blank names fail here. excludedGuid defaults to null and is forwarded as is.
            if (String.IsNullOrWhiteSpace(name)) { throw new ArgumentNullException(nameof(name)); }

            return _Client.ExistsName(name, excludedGuid);
        }
    }
}
