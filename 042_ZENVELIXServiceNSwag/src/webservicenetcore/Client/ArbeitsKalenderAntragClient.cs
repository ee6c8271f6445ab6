/*
 * Bridges ArbeitsKalenderAntragApiClient for two kinds of work: validating Fehlzeit and
 * Tagesmodell Antrag models and their deletion by calendar entry id, and handling workflow entries
 * by token. The validation calls are synchronous and return an AntragValidationResultModel. The
 * workflow calls return tasks straight from the inner client. Only the two Fehlzeit validators
 * check their arguments locally.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class ArbeitsKalenderAntragClient
    {
        private readonly ArbeitsKalenderAntragApiClient _Client;

        public ArbeitsKalenderAntragClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }
            
            _Client = new ArbeitsKalenderAntragApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        #region ValidateFehlzeitAntrag
        /// <summary>
        /// ValidateFehlzeitantrag
        /// </summary>
        public AntragValidationResultModel ValidateFehlzeitantrag(FehlzeitAntragModel fehlzeitAntragModel)
        {
            // A null model is rejected here, so the inner client is never called with it.
            if (fehlzeitAntragModel == null) { throw new ArgumentNullException(nameof(fehlzeitAntragModel)); }

            return _Client.ValidateFehlzeitantrag(fehlzeitAntragModel);
        }

        /// <summary>
        /// ValidateDeleteFehlzeitAntrag
        /// </summary>
        public AntragValidationResultModel ValidateDeleteFehlzeitAntrag(Guid kalenderEintragId)
        {
            // Guid.Empty is treated as a missing id and raises ArgumentNullException.
            if (kalenderEintragId == Guid.Empty) { throw new ArgumentNullException(nameof(kalenderEintragId)); }

            return _Client.ValidateDeleteFehlzeitAntrag(kalenderEintragId);
        }
        #endregion

        #region ValidateTagesmodellAntrag
        /// <summary>
        /// ValidateTagesmodellantrag
        /// </summary>
        public AntragValidationResultModel ValidateTagesmodellantrag(ArbeitskalenderAntragModel tagesmodellAntragModel)
        {
            // Unlike the Fehlzeit validator above, this forwards a null model without a local
            // check.
            return _Client.ValidateTagesmodellantrag(tagesmodellAntragModel);
        }

        /// <summary>
        /// ValidateDeleteTagesmodellAntrag
        /// </summary>
        public AntragValidationResultModel ValidateDeleteTagesmodellAntrag(Guid kalenderEintragId)
        {
            // kalenderEintragId is not checked for Guid.Empty here, unlike
            // ValidateDeleteFehlzeitAntrag.
            return _Client.ValidateDeleteTagesmodellAntrag(kalenderEintragId);
        }
        #endregion

        #region DataEntry Workflow
        /// <summary>
        /// AddWorkflowEintragAsync
        /// </summary>
        public Task<WorkflowEintragModel> AddWorkflowEintragAsync(WorkflowEintragRequestModel addFehlzeitWorkflowEintragModel)
        {
            // The inner task is returned without await. The caller must await it to get the
            // created WorkflowEintragModel and to see any failure it carries.
            return _Client.AddWorkflowEintragAsync(addFehlzeitWorkflowEintragModel);
        }

        /// <summary>
        /// DeleteByTokenAsync
        /// </summary>
        public Task DeleteByTokenAsync(string eintragToken, KalenderEintragTypeEnum eintragType)
        {
			// The token and the entry type are forwarded unchanged and unchecked; a blank token is
			// not rejected here. The returned task completes when the inner call does.
			return _Client.DeleteByTokenAsync(eintragToken, eintragType);
        }

        /// <summary>
        /// SetWorkflowStatusByTokenAsync
        /// </summary>
        public Task SetWorkflowStatusByTokenAsync(SetArbeitskalenderWorkflowStatusRequestModel request)
        {
            // The request is forwarded as given. As with the other workflow calls, awaiting the
            // task is left to the caller.
            return _Client.SetWorkflowStatusByTokenAsync(request);
        }
		#endregion
	}
}
