/*
 * Wraps a GeraeteKategorieApiClient for device category records, adding argument checks before
 * each call. Get, Edit and Delete reject empty ids or null models. Add and Edit return the inner
 * client's model. The two Exists methods require a non-blank text and forward an optional Guid to
 * exclude. GetAll copies its result into an array.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class GeraetekategorieClient
    {
        private readonly GeraeteKategorieApiClient _Client;

        public GeraetekategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new GeraeteKategorieApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public GeraeteKategorieModel Get(Guid id)
        {
            // Guid.Empty is treated as a missing id and throws ArgumentNullException before the
            // request.
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return _Client.Get(id);
        }

        public GeraeteKategorieModel Add(GeraeteKategorieModel geraetekategorieModel)
        {
            if (geraetekategorieModel == null)
            {
                throw new ArgumentNullException(nameof(geraetekategorieModel));
            }

            return _Client.Add(geraetekategorieModel);
        }

        /// <summary>
        /// A null, empty or whitespace name throws first. excludedGuid defaults to null and is
        /// forwarded alongside the name; the bool comes from the inner client.
        /// </summary>
        public bool ExistsName(string geraetekategorieName, Guid? excludedGuid = null)
        {
            if (string.IsNullOrWhiteSpace(geraetekategorieName))
            {
                throw new ArgumentNullException(nameof(geraetekategorieName));
            }

            return _Client.ExistsName(geraetekategorieName, excludedGuid);
        }

        /// <summary>
        /// Same pattern as ExistsName, applied to the abbreviation field.
        /// </summary>
        public bool ExistsKuerzel(string geraetekategorieKuerzel, Guid? excludedGuid = null)
        {
            if (string.IsNullOrWhiteSpace(geraetekategorieKuerzel))
            {
                throw new ArgumentNullException(nameof(geraetekategorieKuerzel));
            }

            return _Client.ExistsKuerzel(geraetekategorieKuerzel, excludedGuid);
        }

        /// <summary>
        /// Takes no arguments; the returned sequence is copied into a new array.
        /// </summary>
        public GeraeteKategorieModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public GeraeteKategorieModel Edit(GeraeteKategorieModel geraetekategorieModel)
        {
            if (geraetekategorieModel == null)
            {
                throw new ArgumentNullException(nameof(geraetekategorieModel));
            }

            return _Client.Edit(geraetekategorieModel);
        }

        /// <summary>
        /// An empty id is rejected before the delete request is sent.
        /// </summary>
        public void Delete(Guid geraetekategorieId)
        {
            if (geraetekategorieId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(geraetekategorieId));
            }

            _Client.Delete(geraetekategorieId);
        }
    }
}
