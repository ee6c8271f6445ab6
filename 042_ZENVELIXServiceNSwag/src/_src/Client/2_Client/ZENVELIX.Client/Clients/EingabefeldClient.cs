/*
 * Wraps an EingabefeldApiClient and turns its collection results into new List instances. Apart
 * from the constructor, no method here validates its arguments: ids and models go to the inner
 * client exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class EingabefeldClient
    {
        private readonly EingabefeldApiClient _Client;

        public EingabefeldClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // The token is checked before the address, so when both are missing the exception
            // names authenticationToken.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }
            _Client = new EingabefeldApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// ToList copies the returned sequence into a new list. A null result would make ToList
        /// throw ArgumentNullException.
        /// </summary>
        public List<EingabefeldModel> GetAll()
        {
            return _Client.GetAll().ToList();
        }

        /// <summary>
        /// excludeId defaults to null and is forwarded as it is along with refIdEingabefolge.
        /// </summary>
        public List<EingabefeldModel> GetAllAvailableForEingabefolge(Guid refIdEingabefolge, Guid? excludeId = null)
        {
            return _Client.GetAllAvailableForEingabefolge(refIdEingabefolge, excludeId).ToList();
        }

        public List<EingabefeldModel> GetAllForLookupWertZuordnung(Guid refIdLookup)
        {
            return _Client.GetAllForLookupWertZuordnung(refIdLookup).ToList();
        }

        /// <summary>
        /// No null check on the model; the model the inner client returns is handed back.
        /// </summary>
        public EingabefeldModel Add(EingabefeldModel eingabefeldModel)
        {
            return _Client.Add(eingabefeldModel);
        }

        public EingabefeldModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        /// <summary>
        /// Like Add, Edit forwards without validation and returns the inner client's model.
        /// </summary>
        public EingabefeldModel Edit(EingabefeldModel eingabefeldModel)
        {
            return _Client.Edit(eingabefeldModel);
        }

        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
