/*
 * Wraps the generated MitarbeiterVertragssollmodellApiClient behind the shared constructor checks
 * for service address and token. Every method here validates its argument first, refusing
 * Guid.Empty or null with ArgumentNullException, and then forwards. Only GetAllForMitarbeiter
 * reshapes the result, copying it into an array.
 */
using System;
using ZENVELIX.Service.NSwag;
using System.Linq;
using System.Net.Http;

namespace ZENVELIX.Client
{
    public class MitarbeiterVertragssollmodellClient
    {
        /// <summary>
        /// Built once with the base URL, token and JWT flag, and shared by all nine methods.
        /// </summary>
        private readonly MitarbeiterVertragssollmodellApiClient _Client;

        public MitarbeiterVertragssollmodellClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new MitarbeiterVertragssollmodellApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// The parameter name starts with a capital letter, so nameof reports it that way in the
        /// exception.
        /// </summary>
        public MitarbeiterVertragssollmodellModel Get(Guid MitarbeiterVertragssollmodellId)
        {
            if(Guid.Empty == MitarbeiterVertragssollmodellId)
                throw new ArgumentNullException(nameof(MitarbeiterVertragssollmodellId));

            return _Client.Get(MitarbeiterVertragssollmodellId);
        }

        public MitarbeiterVertragssollmodellModel[] GetAllForMitarbeiter(Guid MitarbeiterId)
        {
            if (Guid.Empty == MitarbeiterId)
                throw new ArgumentNullException(nameof(MitarbeiterId));

            return _Client.GetAllForMitarbeiter(MitarbeiterId).ToArray();
        }

        public MitarbeiterVertragssollmodellUebersichtModel GetUebersichtModel(Guid mitarbeiterId)
        {
            if (Guid.Empty == mitarbeiterId)
                throw new ArgumentNullException(nameof(mitarbeiterId));

            return _Client.GetUebersichtModel(mitarbeiterId);
        }

        /// <summary>
        /// Returns the API client's create model for one Mitarbeiter, with the same empty-Guid
        /// check as the lookups.
        /// </summary>
        public MitarbeiterVertragssollmodellCreateModel GetCreateModel(Guid mitarbeiterId)
        {
            if (Guid.Empty == mitarbeiterId)
                throw new ArgumentNullException(nameof(mitarbeiterId));

            return _Client.GetCreateModel(mitarbeiterId);
        }

        public MitarbeiterVertragssollmodellModel Edit(MitarbeiterVertragssollmodellModel editMitarbeiterVertragssollmodellModel)
        {
            if (editMitarbeiterVertragssollmodellModel == null)
                throw new ArgumentNullException(nameof(editMitarbeiterVertragssollmodellModel));
            
            return _Client.Edit(editMitarbeiterVertragssollmodellModel);
        }

        public MitarbeiterVertragssollmodellModel Add(MitarbeiterVertragssollmodellModel addMitarbeiterVertragssollmodellModel)
        {
            if (addMitarbeiterVertragssollmodellModel == null)
                throw new ArgumentNullException(nameof(addMitarbeiterVertragssollmodellModel));

            return _Client.Add(addMitarbeiterVertragssollmodellModel);
        }

        /// <summary>
        /// No result is returned, so failures show only as exceptions.
        /// </summary>
        public void Delete(Guid mitarbeiterVertragssollmodellId)
        {
            if(Guid.Empty == mitarbeiterVertragssollmodellId)
                throw new ArgumentNullException(nameof(mitarbeiterVertragssollmodellId));
            _Client.Delete(mitarbeiterVertragssollmodellId);
        }

        /// <summary>
        /// Sends the whole model and returns the API client's bool unchanged; only a null model is
        /// refused, and its fields are not inspected here.
        /// </summary>
        public bool DateAssigned(MitarbeiterVertragssollmodellModel mitarbeiterVertragssollmodellModel)
        {
            if (mitarbeiterVertragssollmodellModel == null)
                throw new ArgumentNullException(nameof(mitarbeiterVertragssollmodellModel));

            return _Client.DateAssigned(mitarbeiterVertragssollmodellModel);
        }

        /// <summary>
        /// Checks only that the model is not null and leaves its contents to the API client.
        /// </summary>
        public void AssignMitarbeiter(VertragssollmodellAssignMitarbeiterModel model)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model));

            _Client.AssignMitarbeiter(model);
        }
    }
}
