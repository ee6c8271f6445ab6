/*
 * Wraps BuchungaktionMitarbeiterkategorieApiClient for single lookups, listing by
 * refIdBuchungaktion, and batch AddRange and DeleteRange calls. Each method rejects a Guid.Empty
 * id or a null array locally, then forwards the call to the inner client. That client is set up
 * once in the constructor with the address, token and JWT flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class BuchungaktionMitarbeiterkategorieClient
    {
        private readonly BuchungaktionMitarbeiterkategorieApiClient _Client;

        public BuchungaktionMitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new BuchungaktionMitarbeiterkategorieApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        /// <summary>
        /// Get
        /// </summary>
        public BuchungaktionMitarbeiterkategorieModel Get(Guid buchungaktionMitarbeiterkategorieId)
        {
            // Guid.Empty counts as a missing id and raises ArgumentNullException.
            if (buchungaktionMitarbeiterkategorieId == Guid.Empty) { throw new ArgumentNullException(nameof(buchungaktionMitarbeiterkategorieId)); }

            return _Client.Get(buchungaktionMitarbeiterkategorieId);
        }

        /// <summary>
        /// GetAllForBuchungaktion
        /// </summary>
        public BuchungaktionMitarbeiterkategorieModel[] GetAllForBuchungaktion(Guid refIdBuchungaktion)
        {
            if (refIdBuchungaktion == Guid.Empty) { throw new ArgumentNullException(nameof(refIdBuchungaktion)); }

            // A Guid.Empty reference id is stopped above. The returned models are copied into an
            // array.
            return _Client.GetAllForBuchungaktion(refIdBuchungaktion).ToArray();
        }

        /// <summary>
        /// AddRange
        /// </summary>
        public BuchungaktionMitarbeiterkategorieModel[] AddRange(BuchungaktionMitarbeiterkategorieModel[] buchungaktionMitarbeiterkategorieModels)
        {
            // Only a null array is rejected. An empty array, or one holding null entries, is
            // forwarded as is, and the returned models are copied into a new array.
            if (buchungaktionMitarbeiterkategorieModels == null) { throw new ArgumentNullException(nameof(buchungaktionMitarbeiterkategorieModels)); }

            return _Client.AddRange(buchungaktionMitarbeiterkategorieModels).ToArray();
        }

        /// <summary>
        /// DeleteRange
        /// </summary>
        public void DeleteRange(Guid[] buchungaktionMitarbeiterkategorieIds)
        {
            // As with AddRange, the contents are not checked: an empty array, or one with
            // Guid.Empty entries, goes to the inner client unchanged.
            if (buchungaktionMitarbeiterkategorieIds == null) { throw new ArgumentNullException(nameof(buchungaktionMitarbeiterkategorieIds)); }

            _Client.DeleteRange(buchungaktionMitarbeiterkategorieIds);
        }
    }
}
