/*
 * Fetches Tagesansicht, Monatsansicht and Jahresansicht data and single EreignisAnzeigeModel
 * records from AnsichtApiClient. Most calls take a SelectedMitarbeiterZeitraumModel and pass it on
 * unchanged. The constructor fixes the address, token and JWT flag that every call uses. Only
 * GetTagesansicht, GetMonatsansicht and GetJahresansicht reject a null selection locally; the
 * Grid, PlanungSummary and Uebersicht calls forward it as given.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class AnsichtClient
    {
        private readonly AnsichtApiClient _Client;

        public AnsichtClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new AnsichtApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        
        /// <summary>
        /// GetTagesansicht
        /// </summary>
        public EreignisAnzeigeModel[] GetTagesansicht(SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            // A null selection is stopped here, before the inner client is called. The result is
            // copied into a new array.
            if (auswahlZeitraum == null) { throw new ArgumentNullException(nameof(auswahlZeitraum)); }

            return _Client.GetTagesansicht(auswahlZeitraum).ToArray();
        }

        /// <summary>
        /// GetTagesansichtGrid
        /// </summary>
        public TagesansichtGridModel GetTagesansichtGrid(SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            // There is no local null check, so a null selection reaches the inner client
            // unchanged.
            return _Client.GetTagesansichtGrid(auswahlZeitraum);
        }

        /// <summary>
        /// GetTagesansichtPlanungSummary
        /// </summary>
        public PlanungSummaryModel GetTagesansichtPlanungSummary(SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
			return _Client.GetTagesansichtPlanungSummary(auswahlZeitraum);
        }

        /// <summary>
        /// GetTagesansichtUebersicht
        /// </summary>
        public TagesansichtUebersichtModel GetTagesansichtUebersicht(SelectedMitarbeiterZeitraumModel auswahlZeitraum, bool includeAktionsets)
        {
            // includeAktionsets is forwarded as is; this wrapper gives it no meaning of its own.
            return _Client.GetTagesansichtUebersicht(auswahlZeitraum, includeAktionsets);
        }

        /// <summary>
        /// GetMonatsansicht
        /// </summary>
        public MonatsansichtModel GetMonatsansicht(SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            if (auswahlZeitraum == null) { throw new ArgumentNullException(nameof(auswahlZeitraum)); }

            return _Client.GetMonatsansicht(auswahlZeitraum);
        }

        /// <summary>
        /// GetJahresansicht
        /// </summary>
        public MitarbeiterMonatSummaryModel[] GetJahresansicht(SelectedMitarbeiterZeitraumModel auswahlZeitraum)
        {
            if (auswahlZeitraum == null) { throw new ArgumentNullException(nameof(auswahlZeitraum)); }

            // ToArray turns the returned sequence into an array of MitarbeiterMonatSummaryModel.
            return _Client.GetJahresansicht(auswahlZeitraum).ToArray();
        }

        /// <summary>
        /// GetEreignisAnzeigeModel
        /// </summary>
        public EreignisAnzeigeModel GetEreignisAnzeigeModel(Guid refIdEreignis)
        {
            // refIdEreignis is not checked for Guid.Empty here, unlike the id checks in several
            // other wrappers in this namespace.
            return _Client.GetEreignisAnzeigeModel(refIdEreignis);
        }
    }
}
