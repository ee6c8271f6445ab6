/*
 * Exposes the service's Dienst operations as synchronous, argument-checked methods over one
 * DienstApiClient. The constructor validates the service address and token, then builds that inner
 * client with base URL, token and JWT flag. Every later method forwards to the same instance, so
 * those settings stay fixed for this object's lifetime. Each method checks its required arguments
 * first and throws before anything reaches the inner client. The two reset methods pack their
 * arguments into a request model instead of passing them separately.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class DienstClient
    {
        /// <summary>
        /// Assigned only in the constructor and readonly, so every method shares this one
        /// configured inner client.
        /// </summary>
        private readonly DienstApiClient _Client;

        /// <summary>
        /// httpClient is handed on without a check; only the address and token are validated. A
        /// null, empty or whitespace-only token throws ArgumentNullException.
        /// </summary>
        public DienstClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new DienstApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public DienstEinteilungPlanzeitModel GetDienstPlanzeit(Guid refIdMitarbeiter, DateTime date, Guid? refIdDienstEinteilung)
        {
            // Guid.Empty counts as a missing employee id and is reported as ArgumentNullException.
            // The date and the nullable refIdDienstEinteilung are forwarded unchecked, so a null
            // is passed on as it is.
            if (refIdMitarbeiter == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMitarbeiter));
            }

            DienstEinteilungPlanzeitModel result = _Client.GetDienstPlanzeit(refIdMitarbeiter, date, refIdDienstEinteilung);
            return result;
        }

        public DienstEinteilungBereitschaftModel GetDienstBereitschaft(Guid refIdMitarbeiter, DateTime date, Guid? refIdInterval, Guid? refIdDienstEinteilung)
        {
            // Only the employee id is checked; refIdInterval and refIdDienstEinteilung may be null
            // and are forwarded unchanged.
            if (refIdMitarbeiter == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMitarbeiter));
            }

            DienstEinteilungBereitschaftModel result = _Client.GetDienstBereitschaft(refIdMitarbeiter, date, refIdInterval, refIdDienstEinteilung);
            return result;
        }

        public void Add(DienstEinteilungModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Add(model);
        }

        public void Edit(DienstEinteilungModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            _Client.Edit(model);
        }

        public DienstEinteilungModel ResetPlanzeitDienst(Guid refIdMitarbeiter, DateTime date, Guid? refIdDienstEinteilung)
        {
            if (refIdMitarbeiter == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMitarbeiter));
            }

            // The loose arguments are bundled into a ResetPlanzeitDienstRequestModel, and the
            // inner client's returned model is passed straight back.
            var requestModel = new ResetPlanzeitDienstRequestModel { RefIdMitarbeiter = refIdMitarbeiter, Date = date, RefIdDienstEinteilung = refIdDienstEinteilung };
            DienstEinteilungModel result = _Client.ResetPlanzeitDienst(requestModel);
            return result;
        }

        public DienstEinteilungModel ResetBereitschaftDienst(Guid refIdBereitschaftInterval, Guid refIdMitarbeiter, DateTime date, Guid? refIdDienstEinteilung)
        {
            // Both ids must be non-empty. The interval id is checked first, so a call with both
            // empty reports refIdBereitschaftInterval.
            if (refIdBereitschaftInterval == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdBereitschaftInterval));
            }

            if (refIdMitarbeiter == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdMitarbeiter));
            }

            var requestModel = new ResetBereitschaftDienstRequestModel
            {
                RefIdBereitschaftInterval = refIdBereitschaftInterval,
                RefIdMitarbeiter = refIdMitarbeiter,
                Date = date,
                RefIdDienstEinteilung = refIdDienstEinteilung
            };

            DienstEinteilungModel result = _Client.ResetBereitschaftDienst(requestModel);
            return result;
        }

        /// <summary>
        /// The duration comes entirely from the inner client; this method only rejects a null range
        /// model.
        /// </summary>
        public TimeSpan ComputeDauerDienst(SelectedMitarbeiterZeitraumModel selectedMitarbeiterZeitraum)
        {
            if (selectedMitarbeiterZeitraum == null)
            {
                throw new ArgumentNullException(nameof(selectedMitarbeiterZeitraum));
            }

            TimeSpan result = _Client.ComputeDauerDienst(selectedMitarbeiterZeitraum);
            return result;
        }

        public void Delete(Guid id)
        {
            // An empty id is rejected before the delete request is made.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(id));
            }

            _Client.Delete(id);
        }
    }
}
