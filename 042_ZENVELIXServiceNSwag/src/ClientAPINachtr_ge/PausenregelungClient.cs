/*
 * Gives checked access to the generated PausenregelungApiClient. The constructor validates the
 * service Uri and token and builds the inner client once. Each method then guards its argument and
 * forwards the call. Reads return either one model or an array copy of all models. The editing
 * methods add, change or remove one model.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class PausenregelungClient
    {
        private readonly PausenregelungApiClient _Client;

        public PausenregelungClient(
            System.Uri connectionZWService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT)
        {
            if (connectionZWService == null) throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            // The Uri is stored in its string form as BaseUrl. The token and the JWT flag are
            // passed through unchanged.
            _Client = new PausenregelungApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public PausenregelungModel[] GetAll()
        {
            // Takes no filter; the whole collection returned by the service is copied into a new
            // array.
            return _Client.GetAll().ToArray();
        }

        public PausenregelungModel Get(Guid id)
        {
            if (id == Guid.Empty) throw new ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        #region [ Editing ]

        public void Delete(Guid id)
        {
            if (id == Guid.Empty) throw new ArgumentNullException(nameof(id));

            _Client.Delete(id);
        }

        public PausenregelungModel Add(PausenregelungModel pausenregelungModel)
        {
            if (pausenregelungModel == null) throw new ArgumentNullException(nameof(pausenregelungModel));

            return _Client.Add(pausenregelungModel);
        }

        public PausenregelungModel Edit(PausenregelungModel pausenregelungModel)
        {
            if (pausenregelungModel == null) throw new ArgumentNullException(nameof(pausenregelungModel));

            return _Client.Edit(pausenregelungModel);
        }
        #endregion
    }
}
