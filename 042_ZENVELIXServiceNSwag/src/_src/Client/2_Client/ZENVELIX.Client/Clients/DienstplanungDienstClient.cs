/*
 * Forwards the service's Dienstplanung Dienst operations to a DienstplanungDienstApiClient built
 * once in the constructor from address, token and JWT flag. Besides the constructor, only Add and
 * Edit check their arguments, rejecting a null model. The getters, Delete and the lookup call pass
 * their values through unchanged, so an empty Guid or any date pair reaches the inner client as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class DienstplanungDienstClient
    {
        private readonly DienstplanungDienstApiClient _Client;

        public DienstplanungDienstClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new DienstplanungDienstApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// von, bis and uncompleteOnly are forwarded without a range check, so any ordering of the
        /// two dates is left to the inner client.
        /// </summary>
        public ICollection<DienstplanungDienstModel> GetAll(DateTime von, DateTime bis, bool uncompleteOnly)
        {
            return _Client.GetAll(von, bis, uncompleteOnly);
        }

        public void Add(DienstplanungDienstModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Add(model);
        }

        /// <summary>
        /// No Guid.Empty check here; the id and the returned model pass straight through.
        /// </summary>
        public DienstplanungDienstModel Get(Guid refIdDienst)
        {
            return _Client.Get(refIdDienst);
        }

        public void Edit(DienstplanungDienstModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Edit(model);
        }

        /// <summary>
        /// Unlike Add and Edit, Delete validates nothing before forwarding the id.
        /// </summary>
        public void Delete(Guid refIdDienst)
        {
            _Client.Delete(refIdDienst);
        }

        /// <summary>
        /// Both ids are forwarded unchecked, and the inner client's collection is returned as it
        /// is.
        /// </summary>
        public ICollection<DienstplanungDienstModel> GetOverlappingDienste(Guid refIdMitarbeiter, Guid refIdDienst)
        {
            return _Client.GetOverlappingDienste(refIdMitarbeiter, refIdDienst);
        }

        public ICollection<LookupWertModel> GetAllLookupWerteForEinsatzart()
        {
            return _Client.GetAllLookupWerteForEinsatzart();
        }

        /// <summary>
        /// The filter value goes to the inner client unchanged, together with the date range.
        /// </summary>
        public ICollection<DienstplanungDienstPersoenlichModel> GetAllPersoenlich(DateTime von, DateTime bis, DienstplanungDienstePersoenlichFilterEnum filter)
        {
            return _Client.GetAllPersoenlich(von, bis, filter);
        }
    }
}
