using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Wrapper over LookupWertVerarbeitungsschrittApiClient. Only the constructor validates; every
    /// method forwards its arguments unchecked.
    /// </summary>
    public class LookupWertVerarbeitungsschrittClient
    {
        private readonly LookupWertVerarbeitungsschrittApiClient _Client;

        public LookupWertVerarbeitungsschrittClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new LookupWertVerarbeitungsschrittApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Rückgabe eines bestimmten LookupWertVerarbeitungsschritt-Satzes anhand der ID
        /// </summary>
        public LookupWertVerarbeitungsschrittModel Get(Guid id)
        {
            // No local check, so Guid.Empty is sent to the API client.
            return _Client.Get(id);
        }

        /// <summary>
        /// lesen aller LookupWertVerarbeitungsschritt-Saetze zu einen LookupWert kommend
        /// </summary>
        public List<LookupWertVerarbeitungsschrittModel> GetAll(Guid refIdLookupWert)
        {
            // ToList copies the result into a new list the caller may change.
            return _Client.GetAll(refIdLookupWert).ToList();
        }

        /// <summary>
        /// Anlage neuer LookupWertVerarbeitungsschritt-Saetze fuer einen LookupWert
        /// </summary>
        public void Add(LookupWertVerarbeitungsschrittModel model)
        {
            // A null model is not caught here; it goes straight to the API client.
            _Client.Add(model);
        }

        /// <summary>
        /// Änderung eines vorhandenen LookupWertVerarbeitungsschritt-Satzes anhand der ID
        /// </summary>
        public void Edit(LookupWertVerarbeitungsschrittModel model)
        {
            _Client.Edit(model);
        }

        /// <summary>
        /// Löschen von LookupWertVerarbeitungsschritt-Saetzen anhand der ID
        /// </summary>
        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
