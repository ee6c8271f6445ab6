/*
 * Handles visits (BesuchModel) through a BesuchApiClient. It lists, reads and adds visits and
 * checks a visit out by id. The class has no access modifier, so it is internal to its assembly.
 * Its only constructor takes the service address, token and JWT flag explicitly.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZK.Service.NSwag;

namespace ZK.Client
{
    class BesuchClient
    {
        private readonly BesuchApiClient _Client;

        /// <summary>
        /// Throws ArgumentNullException for a null Uri or a null, empty or whitespace token.
        /// Otherwise the inner client gets the Uri string as its base URL along with the
        /// credentials.
        /// </summary>
        public BesuchClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken,
            bool isJWT)
        {
            if (connectionZKService == null) throw new ArgumentNullException("connectionZKService");
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException("authenticationToken");

            _Client = new BesuchApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Guid.Empty throws before any request. Any other id is forwarded as given.
        /// </summary>
        public BesuchModel Get(Guid besuchId)
        {
            if (Guid.Empty == besuchId) throw new ArgumentNullException("eingangId");

            return _Client.Get(besuchId);
        }

        public BesuchModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public BesuchModel Add(BesuchModel besuchModel)
        {
            if (besuchModel == null) throw new ArgumentNullException("besuchModel");

            return _Client.Add(besuchModel);
        }

        /// <summary>
        /// Rejects an empty id like Get does, then returns the model the service produces for the
        /// checkout.
        /// </summary>
        public BesuchModel Checkout(Guid besuchId)
        {
            if (Guid.Empty == besuchId) throw new ArgumentNullException("eingangId");

            return _Client.Checkout(besuchId);
        }
    }
}
