/*
 * Wraps the generated UrlaubsanspruchKorrekturApiClient so that callers get local argument checks
 * and plain arrays. The constructor configures the inner client once with base URL, token and JWT
 * flag. Both query methods then pass the same SelectedMitarbeiterZeitraumModel straight through to
 * it.
 */
using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Urlaub Korrektur
    /// </summary>
    public class UrlaubsanspruchKorrekturClient
    {
        /// <summary>
        /// Set only in the constructor and shared by both calls, so every request uses the same
        /// base URL and credentials.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.UrlaubsanspruchKorrekturApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public UrlaubsanspruchKorrekturClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // Rejects null, empty and whitespace-only tokens alike, all reported as
            // ArgumentNullException, so even "   " fails here.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            // The Uri becomes BaseUrl through ToString; httpClient is passed on without a check
            // here.
            _Client = new ZENVELIX.Service.NSwag.UrlaubsanspruchKorrekturApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Liefert alle Zeitkontobuchungen
        /// </summary>
        /// <param name="auswahlZeitraum">Modell "SelectedMitarbeiterZeitraumModel"</param>
        public ZENVELIX.Service.NSwag.ZeitkontoBuchungModel[] GetAll(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            // Fails before any request is built when no selection is given.
            if (auswahlZeitraum == null)
            {
                throw new System.ArgumentNullException("auswahlZeitraum");
            }

            // ToArray copies the returned collection into a new array that the caller owns.
            return _Client.GetAll(auswahlZeitraum).ToArray();
        }

        /// <summary>
        /// Erstellt das Übersichtsmodel (UrlaubsanspruchKorrekturUebersichtModel) anhand der übergebenen Parameter
        /// </summary>
        /// <param name="auswahlZeitraum">Modell "SelectedMitarbeiterZeitraumModel"</param>
        public ZENVELIX.Service.NSwag.UrlaubsanspruchKorrekturUebersichtModel GetUebersichtModel(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            if (auswahlZeitraum == null)
            {
                throw new System.ArgumentNullException("auswahlZeitraum");
            }

            return _Client.GetUebersichtModel(auswahlZeitraum);
        }
    }
}
