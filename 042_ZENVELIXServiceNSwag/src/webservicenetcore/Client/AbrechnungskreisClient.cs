/*
 * Wraps a generated AbrechnungskreisApiClient behind synchronous Get, GetAll, Add, Edit and Delete
 * calls. The constructor checks its inputs and sets up the inner client once. Every later method
 * forwards straight to that client, so all calls share the same base URL, token and JWT flag for
 * the life of the object. Exceptions from the inner calls are not caught here and reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class AbrechnungskreisClient
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced, so one instance always talks to one
        /// service address with one token.
        /// </summary>
        private readonly AbrechnungskreisApiClient _Client;

        public AbrechnungskreisClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Only the URI and the token are checked: a token of "  " is rejected just like a null
            // one. httpClient is passed on as given.
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }
           
            _Client = new AbrechnungskreisApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        
        /// <summary>
        /// Get
        /// </summary>
        public AbrechnungskreisModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        /// <summary>
        /// GetAll
        /// </summary>
        public List<AbrechnungskreisModel> GetAll()
        {
            // ToList copies the returned sequence into a new list, so the caller gets a list it
            // can change. An empty sequence gives an empty list.
            return _Client.GetAll().ToList();
        }

        /// <summary>
        /// Add
        /// </summary>
        public void Add(AbrechnungskreisModel abrechnungskreisModel)
        {
            _Client.Add(abrechnungskreisModel);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public AbrechnungskreisModel Edit(AbrechnungskreisModel abrechnungskreisModel)
        {
            return _Client.Edit(abrechnungskreisModel);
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
