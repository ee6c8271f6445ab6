using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit dem API Unverarebeitete Buchungen.
    /// </summary>
    public class UnverarbeiteteBuchungenClient
    {
        /// <summary>
        /// The wrapped generated client. Base URL, token and JWT flag are set once in the
        /// constructor, and this class never changes them afterwards.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.UnverarbeiteteBuchungenApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public UnverarbeiteteBuchungenClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // The URI is checked before the token, so when both are missing the exception names
            // connectionZWService.
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // A whitespace-only token counts as missing. Even a present but blank value is
            // reported as ArgumentNullException, not ArgumentException.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            _Client = new ZENVELIX.Service.NSwag.UnverarbeiteteBuchungenApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Liefert alle unverarbeiteten Buchungen.
        /// </summary>
        /// <returns>Liste von unverarbeiteten Buchungen</returns>
        public ZENVELIX.Service.NSwag.UnverarbeiteteBuchungenModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Holt eine unverarbeitete Buchung anhand der Id.
        /// </summary>
        /// <param name="id">Die Id der unverarbeiteten Buchung</param>
        public ZENVELIX.Service.NSwag.UnverarbeiteteBuchungenModel Get(System.Guid id)
        {
            // Guid.Empty is treated like a missing id. It is rejected before any request is sent
            // and reported as ArgumentNullException.
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            return _Client.Get(id);
        }

        /// <summary>
        /// Löscht eine unverarbeitete Buchung anhand der Id.
        /// </summary>
        /// <param name="id">Die Id der unverarbeiteten Buchung</param>
        public void Delete(System.Guid id)
        {
            if (System.Guid.Empty == id)
            {
                throw new System.ArgumentNullException("id");
            }

            _Client.Delete(id);
        }

        /// <summary>
        /// Löscht alle unverarbeiteten Buchungen, die älter als 30 Tage sind.
        /// </summary>
        public void DeleteOlderThan30Days()
        {
            _Client.DeleteOlderThan30Days();
        }

        /// <summary>
        /// Holt alle RawEvents und führt diese durch die Zuordnungslogik
        /// </summary>
        /// <returns>Leere Liste bei Erfolg, anderfalls Listeneintraege mit den nicht zugeordneten Transpondern.</returns>
        public System.Collections.Generic.List<string> AssignRawEventsByTransponder()
        {
            // ToList gives the caller its own list. An empty list means every transponder was
            // assigned.
            return _Client.AssignRawEventsByTransponder().ToList();
        }
    }
}
