namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Urlaubsverwaltung.
    /// </summary>
    public class UrlaubsverwaltungClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.UrlaubsverwaltungApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public UrlaubsverwaltungClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // A whitespace-only token is rejected just like null.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            _Client = new ZENVELIX.Service.NSwag.UrlaubsverwaltungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Liefert die Urlaubseinträge eines Jahres.
        /// </summary>
        /// <param name="selectedMitarbeiterZeitraumModel">Auswahl Mitarbeiter und Zeitraum</param>
        public ZENVELIX.Service.NSwag.UrlaubsanspruchJahrModel GetUrlaubsanspruchJahr(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraumModel)
        {
            // A null selection is rejected here, before the wrapped client is called.
            if (selectedMitarbeiterZeitraumModel == null)
            {
                throw new System.ArgumentNullException("selectedMitarbeiterZeitraumModel");
            }

            return _Client.GetUrlaubsanspruchJahr(selectedMitarbeiterZeitraumModel);
        }

        /// <summary>
        /// Liefert die allgemeinen Urlaubeinstellungen eines Mitarbeiters
        /// </summary>
        /// <param name="selectedMitarbeiterZeitraumModel">Auswahl Mitarbeiter und Zeitraum</param>
        public ZENVELIX.Service.NSwag.UrlaubsanspruchAllgemeinModel GetUrlaubsanspruchAllgemein(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraumModel)
        {
            if (selectedMitarbeiterZeitraumModel == null)
            {
                throw new System.ArgumentNullException("selectedMitarbeiterZeitraumModel");
            }

            return _Client.GetUrlaubsanspruchAllgemein(selectedMitarbeiterZeitraumModel);
        }

        /// <summary>
        /// Liefert die Kalendereinträge für ein Jahr.
        /// </summary>
        /// <param name="selectedMitarbeiterZeitraumModel">Auswahl Mitarbeiter und Zeitraum</param>
        public System.Collections.Generic.ICollection<ZENVELIX.Service.NSwag.ArbeitsKalenderDataTableEintragModel> GeturlaubsverwaltungArbeitskalenderJahr(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraumModel)
        {
            // There is no null check here, so a null selection reaches the wrapped client. The
            // collection is returned as received, not copied into an array.
            return _Client.GetUrlaubsverwaltungArbeitskalenderJahr(selectedMitarbeiterZeitraumModel);
        }

        /// <summary>
        /// The selection is forwarded as given, including null.
        /// </summary>
        public ZENVELIX.Service.NSwag.UrlaubsverwaltungUebersichtModel GetUrlaubsverwaltungUebersicht(ZENVELIX.Service.NSwag.SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraumModel)
        {
            return _Client.GetUrlaubsverwaltungUebersicht(selectedMitarbeiterZeitraumModel);
        }

        /// <summary>
        /// Aktualisiert den Anspruch des Mitarbeiters.
        /// </summary>
        /// <param name="jahr">Berechtigungsjahr</param>
        /// <param name="refIdMitarbeiter">Mitarbeiter des Anspruchs.</param>
        public void UpdateMitarbeiterUrlaub(int jahr, System.Guid refIdMitarbeiter)
        {
            // jahr is not range-checked. Only an empty employee id is rejected, and it is reported
            // as ArgumentNullException.
            if (refIdMitarbeiter == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("refIdMitarbeiter");
            }

            _Client.UpdateMitarbeiterUrlaub(jahr, refIdMitarbeiter);
        }

        /// <summary>
        /// Aktualisiert den Anspruch des Mitarbeiters.
        /// </summary>
        /// <param name="jahr">Berechtigungsjahr</param>
        /// <param name="refTokenPerson">Mitarbeiter des Anspruchs.</param>
        public void UpdateMitarbeiterUrlaub(int jahr, string refTokenPerson)
        {
            // This overload calls the separate ByPersonToken operation. Whitespace-only tokens are
            // rejected before the request.
            if (string.IsNullOrWhiteSpace(refTokenPerson))
            {
                throw new System.ArgumentNullException("refTokenPerson");
            }

            _Client.UpdateMitarbeiterUrlaubByPersonToken(jahr, refTokenPerson);
        }
    }
}
