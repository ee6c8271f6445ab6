/*
 * Forwards operations for DienstplanungDienstMitarbeiter records to a
 * DienstplanungDienstMitarbeiterApiClient built once from address, token and JWT flag. Add, Edit
 * and Delete take an optional notInPast flag that defaults to false and is passed on unchanged.
 * Only Add and Edit reject a null model; ids are never checked here.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class DienstplanungDienstMitarbeiterClient
    {
        private readonly DienstplanungDienstMitarbeiterApiClient _Client;

        public DienstplanungDienstMitarbeiterClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new DienstplanungDienstMitarbeiterApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// Callers that omit notInPast send false. What the flag does is decided by the inner
        /// client.
        /// </summary>
        public void Add(DienstplanungDienstMitarbeiterModel model, bool notInPast = false)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Add(model, notInPast);
        }

        public DienstplanungDienstMitarbeiterModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        /// <summary>
        /// A null model throws before the call; notInPast follows the same default as in Add.
        /// </summary>
        public void Edit(DienstplanungDienstMitarbeiterModel model, bool notInPast = false)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Edit(model, notInPast);
        }

        /// <summary>
        /// The id is forwarded without a Guid.Empty check, together with the notInPast flag.
        /// </summary>
        public void Delete(Guid id, bool notInPast = false)
        {
            _Client.Delete(id, notInPast);
        }

        /// <summary>
        /// refIdDienst is passed through unchecked, and the inner client's collection is returned
        /// unchanged.
        /// </summary>
        public ICollection<MitarbeiterModel> GetAllAvailableMitarbeiterForDienst(Guid refIdDienst)
        {
            return _Client.GetAllAvailableMitarbeiterForDienst(refIdDienst);
        }
    }
}
