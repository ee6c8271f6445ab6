/*
 * Wraps MitarbeiterBetriebskalenderApiClient for reading, creating, editing and deleting a
 * Mitarbeiter's Betriebskalender entries, plus an assign call that takes a
 * MitarbeiterBetriebskalenderSetzenModel. The constructor validates the service address and token
 * and builds the API client every method shares. None of the methods checks its argument, so IDs
 * (including Guid.Empty) and models (including null) are passed straight on.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MitarbeiterBetriebskalenderClient
    {
        /// <summary>
        /// Assigned once in the constructor; every call below uses its address, token and JWT flag.
        /// </summary>
        private readonly MitarbeiterBetriebskalenderApiClient _Client;

        public MitarbeiterBetriebskalenderClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            // Only the address and token are checked; httpClient and isJWT go into the API client
            // as given.
            _Client = new MitarbeiterBetriebskalenderApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Rückgabe eines bestimmten MitarbeiterBetriebskalender-Satzes anhand der ID
        /// </summary>
        public MitarbeiterBetriebskalenderModel Get(Guid id)
        {
            // Get returns the API client's model as is; there is no Guid.Empty check, unlike the
            // Betriebszugehoerigkeit client.
            return _Client.Get(id);
        }

        /// <summary>
        /// lesen aller MitarbeiterBetriebskalender-Saetze auf Übersicht
        /// </summary>
        public MitarbeiterBetriebskalenderUebersichtModel GetUebersicht(Guid refIdMitarbeiter)
        {
            // refIdMitarbeiter selects the Mitarbeiter, and the result is a single overview model
            // rather than an array.
            return _Client.GetUebersicht(refIdMitarbeiter);
        }

        /// <summary>
        /// Anlage neuer MitarbeiterBetriebskalender-Saetze
        /// </summary>
        public void Add(MitarbeiterBetriebskalenderModel model)
        {
            // Add and Edit return nothing, unlike the Betriebszugehoerigkeit client, whose Add and
            // Edit return the model.
            _Client.Add(model);
        }

        /// <summary>
        /// Änderung eines vorhandenen MitarbeiterBetriebskalender-Satzes anhand der ID
        /// </summary>
        public void Edit(MitarbeiterBetriebskalenderModel model)
        {
            _Client.Edit(model);
        }

        /// <summary>
        /// Löschen von MitarbeiterBetriebskalender-Saetzen anhand der ID
        /// </summary>
        public void Delete(Guid id)
        {
            // Any id, Guid.Empty included, goes on to the API client unchanged.
            _Client.Delete(id);
        }

        /// <summary>
        /// MitarbeiterBetriebskalender vergeben (Mehrfachselektierung)
        /// </summary>
        public void AssignBetriebskalender(MitarbeiterBetriebskalenderSetzenModel model)
        {
            // The whole assignment travels in one model, and no null check is made on it.
            _Client.AssignBetriebskalender(model);
        }
    }
}
