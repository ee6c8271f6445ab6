/*
 * Wraps the generated MitarbeiterUrlaubsanspruchApiClient, built from a checked service address
 * and token. The id lookups, Add, Edit, Delete and Exists refuse Guid.Empty or a null model with
 * ArgumentNullException before forwarding. GetAllForDate and AssignUrlaubsanspruch forward
 * unchecked, and list results are copied into arrays.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeiterUrlaubsanspruchClient
    {
        /// <summary>
        /// Configured once with the base URL, token and JWT flag; every method shares this single
        /// instance.
        /// </summary>
        private readonly MitarbeiterUrlaubsanspruchApiClient _Client;

        public MitarbeiterUrlaubsanspruchClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterUrlaubsanspruchApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public MitarbeiterUrlaubsanspruchModel Get(Guid mitarbeiterUrlaubsanspruchId)
        {
            if (mitarbeiterUrlaubsanspruchId == Guid.Empty)
                throw new ArgumentNullException(nameof(mitarbeiterUrlaubsanspruchId));

            return _Client.Get(mitarbeiterUrlaubsanspruchId);
        }

        public MitarbeiterUrlaubsanspruchModel[] GetAllForMitarbeiter(Guid refIdMitarbeiter)
        {
            if (refIdMitarbeiter == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMitarbeiter));

            return _Client.GetAllForMitarbeiter(refIdMitarbeiter).ToArray();
        }

        public MitarbeiterUrlaubsanspruchModel Add(MitarbeiterUrlaubsanspruchModel mitarbeiterUrlaubsanspruchModel)
        {
            if (mitarbeiterUrlaubsanspruchModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterUrlaubsanspruchModel));

            return _Client.Add(mitarbeiterUrlaubsanspruchModel);
        }

        public MitarbeiterUrlaubsanspruchModel Edit(MitarbeiterUrlaubsanspruchModel mitarbeiterUrlaubsanspruchModel)
        {
            if (mitarbeiterUrlaubsanspruchModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterUrlaubsanspruchModel));
            return _Client.Edit(mitarbeiterUrlaubsanspruchModel);
        }

        /// <summary>
        /// Returns nothing. An empty id throws ArgumentNullException here, and any other failure
        /// comes from the API client.
        /// </summary>
        public void Delete(Guid mitarbeiterUrlaubsanspruchId)
        {
            if(mitarbeiterUrlaubsanspruchId == Guid.Empty)
                throw new ArgumentNullException(nameof(mitarbeiterUrlaubsanspruchId));

            _Client.Delete(mitarbeiterUrlaubsanspruchId);
        }

        /// <summary>
        /// Accepts any date and copies the result into an array.
        /// </summary>
        public MitarbeiterUrlaubsanspruchModel[] GetAllForDate(DateTime date)
        {
            return _Client.GetAllForDate(date).ToArray();
        }

        /// <summary>
        /// Only the Mitarbeiter id is checked; giltVon is sent as given, and excludedId defaults to
        /// null and is forwarded unchanged.
        /// </summary>
        public bool Exists(DateTime giltVon, Guid refIdMitarbeiter, Guid? excludedId = null)
        {
            if (refIdMitarbeiter == Guid.Empty)
                throw new ArgumentNullException(nameof(refIdMitarbeiter));

            return _Client.Exists(giltVon, refIdMitarbeiter, excludedId);
        }

        /// <summary>
        /// The model is forwarded without a null check, unlike Add and Edit.
        /// </summary>
        public void AssignUrlaubsanspruch(MitarbeiterUrlaubsanspruchSetzenModel model)
        {
            _Client.AssignUrlaubsanspruch(model);
        }
    }
}
