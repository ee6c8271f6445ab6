/*
 * Forwards Ereignis operations to an EreignisApiClient built once from address, token and JWT
 * flag. It mixes plain and Task-returning methods. The three Async methods hand back the inner
 * client's task without awaiting it, so errors from those calls surface where the caller awaits.
 * Apart from the constructor, nothing is validated here; ids, tokens and models go to the inner
 * client as given. The import and validation methods return the inner client's results unchanged.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class EreignisClient
    {
        private readonly EreignisApiClient _Client;

        public EreignisClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new EreignisApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public EreignisModel Get(Guid id)
        {
            return _Client.Get(id);
        }

        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }

        /// <summary>
        /// The task is returned without await, so this method adds no async state machine and the
        /// caller controls when it completes.
        /// </summary>
        public Task DeleteByTokenAsync(string ereignisToken)
        {
            return _Client.DeleteByTokenAsync(ereignisToken);
        }

        public Task SetWorkflowStatusByTokenAsync(SetWorkflowStatusRequestModel request)
        {
            return _Client.SetWorkflowStatusByTokenAsync(request);
        }

        public void Add(EreignisModel ereignis)
        {
            _Client.Add(ereignis);
        }

        public void AddZeitpaar(ZeitpaarModel zeitpaar)
        {
            _Client.AddZeitpaar(zeitpaar);
        }


        /// <summary>
        /// Returns the inner client's task for the token model directly. An exception thrown inside
        /// that task appears only when the task is awaited.
        /// </summary>
        public Task<WorkflowEreignisTokenModel> AddWorkflowEreignisAsync(WorkflowEreignisModel workflowEreignis)
        {
            return _Client.AddWorkflowEreignisAsync(workflowEreignis);
        }

        public void Edit(EreignisModel ereignis)
        {
            _Client.Edit(ereignis);
        }

        public EreignisModel GetFirstEreignisForActualMandant()
        {
            return _Client.GetFirstEreignisForActualMandant();
        }


        #region Usecase Import

        /// <summary>
        /// The service token is forwarded unchecked, and the status model comes back unchanged.
        /// </summary>
        public EreignisRawStatusModel GetEreignisRawStatus(string serviceToken)
        {
            return _Client.GetEreignisRawStatus(serviceToken);
        }

        /// <summary>
        /// The name here is plural, but it calls the inner client's ImportEventFromDataHub. The
        /// returned int is passed straight back, and the data array is forwarded unchecked.
        /// </summary>
        public int ImportEventsFromDataHub(string serviceToken, DataModel[] data)
        {
            return _Client.ImportEventFromDataHub(serviceToken, data);
        }

        #endregion Usecase Import

        /// <summary>
        /// The validation result comes from the inner client; nothing is checked or changed here.
        /// </summary>
        public AntragValidationResultModel ValidateBuchungAntrag(BuchungAntragModel model)
        {
            return _Client.ValidateBuchungAntrag(model);
        }

        public AntragValidationResultModel ValidateDeleteBuchungAntrag(Guid ereignisId)
        {
            return _Client.ValidateDeleteBuchungAntrag(ereignisId);
        }

        public AntragValidationResultModel ValidateZeitpaarAntrag(ZeitpaarModel zeitpaarModel)
        {
            return _Client.ValidateZeitpaarAntrag(zeitpaarModel);
        }
    }
}
