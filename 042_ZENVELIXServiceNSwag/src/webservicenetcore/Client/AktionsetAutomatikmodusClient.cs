/*
 * Forwards Get, GetAll, Add, Edit and Delete calls for AktionsetAutomatikmodusModel records to an
 * AktionsetAutomatikmodusApiClient that the constructor configures once. GetAll is scoped by the
 * refIdAktionset it is given. Apart from the constructor's URI and token, no argument is validated
 * here, so a Guid.Empty id or a null model goes to the inner client unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class AktionsetAutomatikmodusClient
    {
        private readonly AktionsetAutomatikmodusApiClient _Client;

        public AktionsetAutomatikmodusClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            // A null, empty or whitespace-only token raises ArgumentNullException before the inner
            // client is built.
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new AktionsetAutomatikmodusApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Get
        /// </summary>
        public AktionsetAutomatikmodusModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        /// <summary>
        /// GetAll
        /// </summary>
        public List<AktionsetAutomatikmodusModel> GetAll(Guid refIdAktionset)
        {
            // The returned sequence is copied into a new List. An empty sequence yields an empty
            // list.
            return _Client.GetAll(refIdAktionset).ToList();
        }

        /// <summary>
        /// Add
        /// </summary>
        public void Add(AktionsetAutomatikmodusModel model)
        {
            _Client.Add(model);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public void Edit(AktionsetAutomatikmodusModel model)
        {
            // This Edit hands nothing back to the caller, unlike the Edit wrappers that return a
            // model.
            _Client.Edit(model);
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
