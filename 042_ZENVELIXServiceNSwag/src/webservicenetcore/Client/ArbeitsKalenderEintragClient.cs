/*
 * Wraps ArbeitsKalenderEintragApiClient for table queries, Dauer day counts, create data, lookups
 * of existing entries, the Uebersicht, and reading and writing Tagesnotiz values. Each method
 * forwards to the inner client set up once in the constructor. Some methods first reject null or
 * blank arguments, naming the parameter with a string literal rather than nameof.
 * GetAllArbeitsKalenderEintraege maps onto the inner GetAll.
 */
using System;
using System.Linq;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class ArbeitsKalenderEintragClient
    {
        private readonly ArbeitsKalenderEintragApiClient _Client;

        public ArbeitsKalenderEintragClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new ArbeitsKalenderEintragApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
                
        /// <summary>
        /// GetAllArbeitsKalenderEintraege
        /// </summary>
        public ArbeitsKalenderDataTableModel GetAllArbeitsKalenderEintraege(ArbeitsKalenderDataTableRequestModel dataTableRequestModel)
        {
            // The exception carries the literal name "dataTableRequestModel", which matches the
            // parameter only while the two names stay the same. The call itself goes to the inner
            // GetAll.
            if (dataTableRequestModel == null) { throw new ArgumentNullException("dataTableRequestModel"); }

            return _Client.GetAll(dataTableRequestModel);
        }

        /// <summary>
        /// ComputeDauerTage
        /// </summary>
        public int ComputeDauerTage(ArbeitsKalenderEintragModel arbeitsKalenderEintragModel) 
        {
            if (arbeitsKalenderEintragModel == null) { throw new ArgumentNullException("arbeitsKalenderEintragModel"); }

            // The day count comes from the inner client; this method only guards against a null
            // model.
            return _Client.ComputeDauerTage(arbeitsKalenderEintragModel);
        }
                
        /// <summary>
        /// GetCreateData
        /// </summary>
        public ArbeitsKalenderEintragCreateDataModel GetCreateData(bool isMitFehlzeitArten = true, bool isMitTagesmodellen = true)
        {
            // Both flags default to true. So GetCreateData() forwards (true, true), and
            // GetCreateData(false) forwards (false, true).
            return _Client.GetCreateData(isMitFehlzeitArten, isMitTagesmodellen);
        }

        /// <summary>
        /// GetCreateDataForMitarbeiter
        /// </summary>
        public ArbeitsKalenderEintragCreateDataModel GetCreateDataForMitarbeiter(Guid mitarbeiterId, bool isMitFehlzeitArten = true, bool isMitTagesmodellen = true)
        {
            // mitarbeiterId is not checked for Guid.Empty. The two flags default to true, as in
            // GetCreateData.
            return _Client.GetCreateDataForMitarbeiter(mitarbeiterId, isMitFehlzeitArten, isMitTagesmodellen);
        }

        /// <summary>
        /// GetAllExistingEintraege
        /// </summary>
        public ArbeitsKalenderEintragExistingModel[] GetAllExistingEintraege(SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraumModel, KalenderEintragTypeEnum newEintragType, Guid? excludeId = null)
        {
            if (selectedMitarbeiterZeitraumModel == null) { throw new ArgumentNullException("selectedMitarbeiterZeitraumModel"); }

            // excludeId defaults to null and is forwarded as is. The returned entries are copied
            // into an array.
            return _Client.GetAllExistingEintraege(selectedMitarbeiterZeitraumModel, newEintragType, excludeId).ToArray();
        }

        /// <summary>
        /// GetArbeitskalenderUebersicht
        /// </summary>
        public ArbeitsKalenderUebersichtModel GetArbeitskalenderUebersicht(string securityRoleTokenForGruppen)
        {
            // A null, empty or whitespace-only token is rejected before the inner client is
            // called.
            if (String.IsNullOrWhiteSpace(securityRoleTokenForGruppen)) { throw new ArgumentNullException("securityRoleTokenForGruppen"); }

            return _Client.GetArbeitskalenderUebersicht(securityRoleTokenForGruppen);
        }
        #region Tagesnotiz
        /// <summary>
        /// SetTagesnotiz
        /// </summary>
        public void SetTagesnotiz(PlanungsbereichTagNotizModel model)
        {
            if (model == null) { throw new ArgumentNullException("model"); }

            // The call returns nothing, so any outcome other than an exception is not reported to
            // the caller.
            _Client.SetTagesnotiz(model);
        }

        /// <summary>
        /// GetTagesnotizen
        /// </summary>
        public ArbeitskalenderTagesnotizenModel GetTagesnotizen(string gruppenname, DateTime dateVon, DateTime dateBis) 
        {
            // gruppenname and both dates go through without checks, so a dateVon later than
            // dateBis reaches the inner client unchanged.
            return _Client.GetTagesnotizen(gruppenname, dateVon, dateBis);
        }
        #endregion
    }
}
