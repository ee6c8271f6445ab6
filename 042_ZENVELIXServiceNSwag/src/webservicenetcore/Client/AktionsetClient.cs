/*
 * Wraps AktionsetApiClient with argument checks in front of each forwarded call: GetAll, Get, Add,
 * Edit, Delete and ExistsName. Each method except GetAll rejects a missing argument locally,
 * before the inner client is called. The inner client is configured once in the constructor and
 * shared by all calls.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class AktionsetClient
    {
        private readonly AktionsetApiClient _Client;

        public AktionsetClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new AktionsetApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        
        /// <summary>
        /// GetAll
        /// </summary>
        public AktionsetModel[] GetAll()
        {
            // ToArray copies the returned sequence into a new array for the caller.
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Get
        /// </summary>
        public AktionsetModel Get(Guid id)
        {
            // A Guid can never be null, so Guid.Empty is treated as a missing id and rejected with
            // ArgumentNullException. Delete does the same.
            if (Guid.Empty == id) { throw new ArgumentNullException(nameof(id)); }

            return _Client.Get(id);
        }

        /// <summary>
        /// Add
        /// </summary>
        public AktionsetModel Add(AktionsetModel addModel)
        {
            if (addModel == null) { throw new ArgumentNullException(nameof(addModel)); }

            return _Client.Add(addModel);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public AktionsetModel Edit(AktionsetModel editModel)
        {
            if (editModel == null) { throw new ArgumentNullException(nameof(editModel)); }

            return _Client.Edit(editModel);
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Guid id)
        {
            if (Guid.Empty == id) { throw new ArgumentNullException(nameof(id)); }

            _Client.Delete(id);
        }

        /// <summary>
        /// ExistsName
        /// </summary>
        public bool ExistsName(string aktionsetName, Guid? excludedGuid = null)
        {
            // A null, empty or whitespace-only name fails here. excludedGuid is optional, and its
            // default of null is forwarded as is.
            if (String.IsNullOrWhiteSpace(aktionsetName)) { throw new ArgumentNullException(nameof(aktionsetName)); }

            return _Client.ExistsName(aktionsetName, excludedGuid);
        }

    }
}
