/*
 * Wraps an EingabeschrittApiClient, guarding single-record calls against null models and empty
 * ids. Collection results are copied into arrays with ToArray. The two list queries forward their
 * ids unchecked. The constructor validates address and token and fixes the inner client's settings
 * for this object's lifetime.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class EingabeschrittClient
    {
        private readonly EingabeschrittApiClient _Client;

        public EingabeschrittClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new EingabeschrittApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// No Guid.Empty check here, unlike Get and Delete. The returned sequence is copied into a
        /// new array.
        /// </summary>
        public EingabeschrittModel[] GetAllForBuchungaktion(Guid refIdBuchungaktion)
        {
            return _Client.GetAllForBuchungaktion(refIdBuchungaktion).ToArray();
        }

        public EingabeschrittModel Get(Guid id)
        {
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return _Client.Get(id);
        }

        /// <summary>
        /// A null model throws before the call, and the inner client's result is returned.
        /// </summary>
        public EingabeschrittModel Add(EingabeschrittModel addModel)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }

            return _Client.Add(addModel);
        }

        public EingabeschrittModel Edit(EingabeschrittModel editModel)
        {
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }

            return _Client.Edit(editModel);
        }

        /// <summary>
        /// An empty id is rejected before the delete request.
        /// </summary>
        public void Delete(Guid id)
        {
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            _Client.Delete(id);
        }

        /// <summary>
        /// Calls the inner client's GetAllForEingabefolgeForMitarbeiter, so the name here is
        /// shorter than the call it makes. All three arguments go through without checks.
        /// </summary>
        public EingabeschrittModel[] GetAllForEingabefolge(Guid refIdEingabefolge, Guid refIdMitarbeiter, DateTime selectedDate)
        {
            return _Client.GetAllForEingabefolgeForMitarbeiter(refIdEingabefolge, refIdMitarbeiter, selectedDate).ToArray();
        }
    }
}
