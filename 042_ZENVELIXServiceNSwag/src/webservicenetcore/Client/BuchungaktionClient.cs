/*
 * Wraps BuchungaktionApiClient for GetAllForAktionset, Get, Add, Edit, Delete and ExistsName. Ids,
 * models and names are checked before forwarding. The exception is refIdAktionset, which neither
 * GetAllForAktionset nor ExistsName checks for Guid.Empty. The inner client is configured once in
 * the constructor and shared by every call.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class BuchungaktionClient
    {
        private readonly BuchungaktionApiClient _Client;

        public BuchungaktionClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new BuchungaktionApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// GetAllForAktionset
        /// </summary>
        public BuchungaktionModel[] GetAllForAktionset(Guid refIdAktionset)
        {
            // refIdAktionset is forwarded without a Guid.Empty check. The returned sequence is
            // copied into an array.
            return _Client.GetAllForAktionset(refIdAktionset).ToArray();
        }

        /// <summary>
        /// Get
        /// </summary>
        public BuchungaktionModel Get(Guid id)
        {
            // Guid.Empty is treated as a missing id and raises ArgumentNullException, as in
            // Delete.
            if (Guid.Empty == id) { throw new ArgumentNullException(nameof(id)); }

            return _Client.Get(id);
        }

        /// <summary>
        /// Add
        /// </summary>
        public BuchungaktionModel Add(BuchungaktionModel addModel)
        {
            if (addModel == null) { throw new ArgumentNullException(nameof(addModel)); }

            return _Client.Add(addModel);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public BuchungaktionModel Edit(BuchungaktionModel editModel)
        {
            if (editModel == null) { throw new ArgumentNullException(nameof(editModel)); }

            // The model returned by the inner Edit is handed back unchanged.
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
        public bool ExistsName(string buchungaktionName, Guid refIdAktionset, Guid? excludedGuid = null)
        {
            // Only the name is checked. refIdAktionset and the optional excludedGuid, null by
            // default, go through as given.
            if (String.IsNullOrWhiteSpace(buchungaktionName)) { throw new ArgumentNullException(nameof(buchungaktionName)); }

            return _Client.ExistsName(buchungaktionName, refIdAktionset, excludedGuid);
        }
    }
}
