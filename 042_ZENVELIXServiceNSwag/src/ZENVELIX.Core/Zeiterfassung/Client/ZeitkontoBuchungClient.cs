using System;
using System.Linq;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZW_M_KONTO_BUCHUNGS Entity via HTTP.
    /// </summary>
    public class ZeitkontoBuchungClient
    {
        /// <summary>
        /// The synchronous methods cover reading, adding and deleting bookings. The workflow
        /// methods return the API client's Task without awaiting it.
        /// </summary>
        private readonly ZeitkontoBuchungApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeitkontoBuchungClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeitkontoBuchungClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // A null address, or a null, empty or whitespace token, throws ArgumentNullException
            // before the API client exists.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeitkontoBuchungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Gets Zeitkontobuchungen for Zeitkonto and Timespan.
        /// </summary>
        public ZeitkontoBuchungModel[] GetAll(SelectedMitarbeiterZeitraumModel auswahlZeitraum, string buchungType = null)
        {
            // auswahlZeitraum is required, while buchungType may stay null.
            if (auswahlZeitraum == null)
            {
                throw new ArgumentNullException(nameof(auswahlZeitraum));
            }

            // GetAll sends both values wrapped in one request object. GetUebersichtModel and
            // GetGridModel pass them as separate arguments.
            var zwRequest = new ZwRequestGetAllZeitkontoBuchungen
            {
                PersonTimespan = auswahlZeitraum,
                BuchungType = buchungType
            };

            // ToArray gives the caller a new array of the returned bookings.
            return this._Client.GetAll(zwRequest).ToArray();
        }

        /// <summary>
        ///     Add Zeitkontobuchung.
        /// </summary>
        /// <param name="zeitkontoBuchungModel">Data for inserting new Zeitkontobuchung.</param>
        public void Add(ZeitkontoBuchungModel zeitkontoBuchungModel)
        {
            if (zeitkontoBuchungModel == null)
            {
                throw new ArgumentNullException(nameof(zeitkontoBuchungModel));
            }

            this._Client.Add(zeitkontoBuchungModel);
        }

        /// <summary>
        ///     Delete Zeitkontobuchung.
        /// </summary>
        /// <param name="zeitkontoBuchungId">Id of the zeitkontoBuchung to delete.</param>
        public void Delete(Guid zeitkontoBuchungId)
        {
            // Guid.Empty is rejected before the delete request.
            if (zeitkontoBuchungId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(zeitkontoBuchungId));
            }

            this._Client.Delete(zeitkontoBuchungId);
        }

        /// <summary>
        ///     Get Zeitkontobuchung UebersichtModel.
        /// </summary>
        /// <param name="auswahlZeitraum">Timespan of the time account bookings</param>
        /// <param name="buchungType">Type of the bookings for that the overview chould be calculated</param>
        public ZeitkontoBuchungUebersichtModel GetUebersichtModel(SelectedMitarbeiterZeitraumModel auswahlZeitraum, string buchungType = null)
        {
            if (auswahlZeitraum == null)
            {
                throw new ArgumentNullException(nameof(auswahlZeitraum));
            }

            // buchungType is passed on as given, including null.
            return this._Client.GetUebersichtModel(auswahlZeitraum, buchungType);
        }

        /// <summary>
        ///     Get ZeitkontoBuchungen Grid Model.
        /// </summary>
        /// <param name="auswahlZeitraum">Timespan of the time account bookings</param>
        /// <param name="buchungType">Type of the bookings for that the overview chould be calculated</param>
        public ZeitkontoBuchungGridModel GetGridModel(SelectedMitarbeiterZeitraumModel auswahlZeitraum, string buchungType = null)
        {
            if (auswahlZeitraum == null)
            {
                throw new ArgumentNullException(nameof(auswahlZeitraum));
            }

            return this._Client.GetGridModel(auswahlZeitraum, buchungType);
        }

        #region Workflow
        /// <summary>
        ///     Adds Workflow Kontoebuchung.
        /// </summary>
        public System.Threading.Tasks.Task<string> AddWorkflowKontobuchungAsync(WorkflowZeitkontobuchungModel model)
        {
            // These methods are not async, so a null model throws at the call itself rather than
            // inside the returned Task.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The API client's Task is returned as is, without being awaited here.
            return this._Client.AddWorkflowKontobuchungAsync(model);
        }

        /// <summary>
        ///     Set Workflow Status By Token.
        /// </summary>
        public System.Threading.Tasks.Task SetWorkflowStatusByTokenAsync(SetWorkflowStatusRequestModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return this._Client.SetWorkflowStatusByTokenAsync(model);
        }

        /// <summary>
        ///     Delete By Token.
        /// </summary>
        public System.Threading.Tasks.Task DeleteByTokenAsync(string eintragToken)
        {
            // Only null is rejected. An empty or whitespace token is forwarded, unlike the
            // IsNullOrWhiteSpace checks elsewhere.
            if (eintragToken == null)
            {
                throw new ArgumentNullException(nameof(eintragToken));
            }

            return this._Client.DeleteByTokenAsync(eintragToken);
        }
        #endregion

        #region Antrag

        /// <summary>
        ///     Validates if zeitkonto buchung antrag should be allowed
        /// </summary>
        public AntragValidationResultModel ValidateZeitkontoBuchungAntrag(ZENVELIX.Service.NSwag.ZeitkontoBuchungAntragModel model)
        {
            // A null model throws before validation is requested.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return _Client.ValidateZeitkontoBuchungAntrag(model);
        }

        /// <summary>
        ///     Validates if zeitkonto buchung antrag to delete should be allowed
        /// </summary>
        public AntragValidationResultModel ValidateDeleteZeitkontoBuchungAntrag(System.Guid refIdZeitkontoBuchung)
        {
            // refIdZeitkontoBuchung is not checked, so Guid.Empty is forwarded to the API client.
            return _Client.ValidateDeleteZeitkontoBuchungAntrag(refIdZeitkontoBuchung);
        }
        #endregion
    }
}
