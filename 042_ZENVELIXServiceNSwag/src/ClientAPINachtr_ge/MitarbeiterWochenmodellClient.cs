/*
 * Wraps the generated MitarbeiterWochenmodellApiClient and checks arguments before each request.
 * The constructor validates the service Uri and token, then builds one inner client. Every method
 * after that forwards to the call of the same name on that client. Id-based calls reject
 * Guid.Empty, model-based calls reject null, and list calls copy the result into a new array. The
 * inner client is created once and is read-only, so all calls on one instance share the same base
 * address and credentials.
 */
using System.Linq;

namespace ZENVELIX.Client
{
    public class MitarbeiterWochenmodellClient
    {
        /// <summary>
        /// Set only in the constructor. Every method goes through this one instance, so its base
        /// address and token cannot change after construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.MitarbeiterWochenmodellApiClient _Client;

        public MitarbeiterWochenmodellClient(
            System.Uri connectionZWService,
            System.Net.Http.HttpClient httpClient,
            string authenticationToken,
            bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            // A null, empty or whitespace-only token is refused here, before any request is made.
            // httpClient is passed on as given.
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.MitarbeiterWochenmodellApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel Get(System.Guid MitarbeiterWochenmodellId)
        {
            // An empty Guid is reported as ArgumentNullException, the same way a null model is
            // reported elsewhere in this class.
            if (System.Guid.Empty == MitarbeiterWochenmodellId) throw new System.ArgumentNullException(nameof(MitarbeiterWochenmodellId));

            return _Client.Get(MitarbeiterWochenmodellId);
        }

        public ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel[] GetAllForMitarbeiter(System.Guid MitarbeiterId)
        {
            if (System.Guid.Empty == MitarbeiterId) throw new System.ArgumentNullException(nameof(MitarbeiterId));

            return _Client.GetAllForMitarbeiter(MitarbeiterId).ToArray();
        }

        public ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel[] GetAllForDate(System.DateTime currentDate)
        {
            // Converts to UTC before sending. A Local or Unspecified value is shifted by the
            // machine's offset; for example, 00:00 local at UTC+1 becomes 23:00 UTC on the
            // previous day. A Utc value stays unchanged.
            currentDate = currentDate.ToUniversalTime();

            return _Client.GetAllForDate(currentDate).ToArray();
        }

        public ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel Edit(ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel editMitarbeiterWochenmodellModel)
        {
            if (editMitarbeiterWochenmodellModel == null) throw new System.ArgumentNullException(nameof(editMitarbeiterWochenmodellModel));

            return _Client.Edit(editMitarbeiterWochenmodellModel);
        }

        public ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel Add(ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel addMitarbeiterWochenmodellModel)
        {
            if (addMitarbeiterWochenmodellModel == null) throw new System.ArgumentNullException(nameof(addMitarbeiterWochenmodellModel));

            return _Client.Add(addMitarbeiterWochenmodellModel);
        }

        public void Delete(System.Guid mitarbeiterWochenmodellId)
        {
            if (System.Guid.Empty == mitarbeiterWochenmodellId) throw new System.ArgumentNullException(nameof(mitarbeiterWochenmodellId));

            _Client.Delete(mitarbeiterWochenmodellId);
        }

        public bool IsDateAssigned(ZENVELIX.Service.NSwag.MitarbeiterWochenmodellModel mitarbeiterWochenmodellModel)
        {
            if (mitarbeiterWochenmodellModel == null) throw new System.ArgumentNullException(nameof(mitarbeiterWochenmodellModel));

            return _Client.IsDateAssigned(mitarbeiterWochenmodellModel);
        }

        /// <summary>
        /// The model is forwarded without a null check, unlike in the other methods here.
        /// </summary>
        public void AssignWochenmodell(ZENVELIX.Service.NSwag.MitarbeiterWochenmodellSetzenModel model)
        {
            _Client.AssignWochenmodell(model);
        }
    }
}
