/*
 * Wraps the generated MitarbeiterMitarbeiterkategorieApiClient. The constructor validates the
 * address and token and builds one API client, and each method then forwards to it. The id-based
 * methods, Add and Edit refuse an empty Guid or a null model with ArgumentNullException. The date
 * query and the two assignment methods pass their arguments unchecked.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeiterMitarbeiterkategorieClient
    {
        /// <summary>
        /// Read-only and set once, so using a different token or address needs a new wrapper.
        /// </summary>
        private readonly MitarbeiterMitarbeiterkategorieApiClient _Client;

        public MitarbeiterMitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterMitarbeiterkategorieApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public MitarbeiterMitarbeiterkategorieModel Get(Guid mitarbeiterMitarbeiterkategorieId)
        {
            if (mitarbeiterMitarbeiterkategorieId == Guid.Empty)
                throw new ArgumentNullException(nameof(mitarbeiterMitarbeiterkategorieId));

            return _Client.Get(mitarbeiterMitarbeiterkategorieId);
        }

        /// <summary>
        /// Refuses Guid.Empty for the Mitarbeiter id and copies the result into an array.
        /// </summary>
        public MitarbeiterMitarbeiterkategorieModel[] GetAllForMitarbeiter(Guid refIdMitarbeiter)
        {
            if (refIdMitarbeiter == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMitarbeiter));

            return _Client.GetAllForMitarbeiter(refIdMitarbeiter).ToArray();
        }

        public MitarbeiterMitarbeiterkategorieModel Add(MitarbeiterMitarbeiterkategorieModel mitarbeiterMitarbeiterkategorieModel)
        {
            if (mitarbeiterMitarbeiterkategorieModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterMitarbeiterkategorieModel));

            return _Client.Add(mitarbeiterMitarbeiterkategorieModel);
        }

        public MitarbeiterMitarbeiterkategorieModel Edit(MitarbeiterMitarbeiterkategorieModel mitarbeiterMitarbeiterkategorieModel)
        {
            if (mitarbeiterMitarbeiterkategorieModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterMitarbeiterkategorieModel));

            return _Client.Edit(mitarbeiterMitarbeiterkategorieModel);
        }

        /// <summary>
        /// Returns nothing, so failure shows only as an exception from the argument check or from
        /// the API client.
        /// </summary>
        public void Delete(Guid mitarbeiterMitarbeiterkategorieId)
        {
            if (mitarbeiterMitarbeiterkategorieId == Guid.Empty)
                throw new ArgumentNullException(nameof(mitarbeiterMitarbeiterkategorieId));

            _Client.Delete(mitarbeiterMitarbeiterkategorieId);
        }

        /// <summary>
        /// Any date is accepted, including default(DateTime).
        /// </summary>
        public MitarbeiterMitarbeiterkategorieModel[] GetAllForDate(DateTime date)
        {
            return _Client.GetAllForDate(date).ToArray();
        }

        /// <summary>
        /// The model is passed on without a null check, unlike Add and Edit, so null reaches the
        /// API client.
        /// </summary>
        public void AssignMitarbeiterkategorie(MitarbeiterMitarbeiterkategorieAssignmentModel model)
        {
            _Client.AssignMitarbeiterkategorie(model);
        }

        /// <summary>
        /// Takes the same assignment model type as AssignMitarbeiterkategorie and, like it,
        /// forwards without a null check.
        /// </summary>
        public void RemoveMitarbeiterkategorie(MitarbeiterMitarbeiterkategorieAssignmentModel model)
        {
            _Client.RemoveMitarbeiterkategorie(model);
        }
    }
}
