/*
 * Wraps the generated VerbuchungsregelZuordnungApiClient behind argument checks that run before
 * any request. The constructor configures the inner client once, and every method forwards to it.
 * Get and Delete address an assignment by its id together with a VerbuchungsregelZuordnungstypEnum
 * value. Add and Edit send a whole model and hand back the model that the inner client returns.
 */
namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Verbuchungsregelzuordnung.
    /// </summary>
    public class VerbuchungsregelZuordnungClient
    {
        /// <summary>
        /// Assigned once in the constructor; it holds the base URL, token and JWT flag for all
        /// later calls.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public VerbuchungsregelZuordnungClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // The URI is checked before the token, so when both are missing the exception names
            // connectionZWService.
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // Whitespace-only tokens such as "  " are rejected too, with ArgumentNullException
            // rather than ArgumentException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            // httpClient goes to the inner client unchecked; the Uri is turned into the BaseUrl
            // string.
            _Client = new ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt die Verbuchungsregelzuordnung
        /// </summary>
        /// <param name="verbuchungsregelId">Verbuchungsregel Id</param>
        /// <param name="verbuchungsregelZuordnungId">Verbuchungsregelzuordnung Id</param>
        /// <param name="zuordnungstyp">Zuordnungstyp</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungModel Get(System.Guid verbuchungsregelId, System.Guid verbuchungsregelZuordnungId, ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungstypEnum zuordnungstyp)
        {
            // Only the assignment id is checked; verbuchungsregelId is forwarded even when it is
            // Guid.Empty, and zuordnungstyp is passed as given.
            if (verbuchungsregelZuordnungId == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("verbuchungsregelZuordnungId");
            }

            // Arguments keep the order rule id, assignment id, type, so swapping the two Guids
            // would still compile.
            return _Client.Get(verbuchungsregelId, verbuchungsregelZuordnungId, zuordnungstyp);
        }

        /// <summary>
        /// Fügt eine Verbuchungsregelzuordnung zur Datenbank hinzu.
        /// </summary>
        /// <param name="verbuchungsregelZuordnungModel">Daten Verbuchungsregelzuordnung</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungModel Add(ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungModel verbuchungsregelZuordnungModel)
        {
            // A null model fails locally before anything is sent.
            if (verbuchungsregelZuordnungModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelZuordnungModel");
            }

            // Returns whatever model the inner client yields, not the instance that was passed in.
            return _Client.Add(verbuchungsregelZuordnungModel);
        }

        /// <summary>
        /// Ändert eine Verbuchungsregelzuordnung in der Datenbank.
        /// </summary>
        /// <param name="verbuchungsregelZuordnungModel">Verbuchungsregelzuordnung Modell</param>
        public ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungModel Edit(ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungModel verbuchungsregelZuordnungModel)
        {
            // Same null check as Add; the model is otherwise forwarded unchanged.
            if (verbuchungsregelZuordnungModel == null)
            {
                throw new System.ArgumentNullException("verbuchungsregelZuordnungModel");
            }

            return _Client.Edit(verbuchungsregelZuordnungModel);
        }

        /// <summary>
        /// Löscht die Verbuchungsregelzuordnung
        /// </summary>
        /// <param name="verbuchungsregelZuordnungId">Verbuchungsregelzuordnung Id</param>
        /// <param name="zuordnungstyp">Zuordnungstyp</param>
        public void Delete(System.Guid verbuchungsregelZuordnungId, ZENVELIX.Service.NSwag.VerbuchungsregelZuordnungstypEnum zuordnungstyp)
        {
            // An empty id fails here, while the type value is forwarded without a check.
            if (verbuchungsregelZuordnungId == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("verbuchungsregelZuordnungId");
            }

            // Both id and type go to the inner client, so the same id with another type addresses
            // a different deletion call.
            _Client.Delete(verbuchungsregelZuordnungId, zuordnungstyp);
        }
    }
}
