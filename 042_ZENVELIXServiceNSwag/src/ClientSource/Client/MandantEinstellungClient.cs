using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Wrapper over MandantEinstellungApiClient. Only the constructor validates its arguments.
    /// </summary>
    public class MandantEinstellungClient
    {
        private readonly MandantEinstellungApiClient _Client;

        public MandantEinstellungClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new MandantEinstellungApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Rückgabe eines bestimmten MandantEinstellung-Satzes anhand der ID
        /// </summary>
        public MandantEinstellungModel Get(Guid id)
        {
            // No local check, so Guid.Empty is forwarded to the API client.
            return _Client.Get(id);
        }

        /// <summary>
        /// lesen aller MandantEinstellung-Saetze
        /// </summary>
        public List<MandantEinstellungModel> GetAll()
        {
            // ToList copies the result, so changes to the list stay with the caller.
            return _Client.GetAll().ToList();
        }

        /// <summary>
        /// Anlage neuer MandantEinstellung-Saetze
        /// </summary>
        public void Add(MandantEinstellungModel model)
        {
            // A null model is not rejected here; it passes straight to the API client.
            _Client.Add(model);
        }

        /// <summary>
        /// Änderung eines vorhandenen MandantEinstellung-Satzes anhand der ID
        /// </summary>
        public void Edit(MandantEinstellungModel model)
        {
            _Client.Edit(model);
        }

        /// <summary>
        /// Löschen von MandantEinstellung-Saetzen anhand der ID
        /// </summary>
        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
