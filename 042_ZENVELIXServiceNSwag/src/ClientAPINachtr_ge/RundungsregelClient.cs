/*
 * Forwards Rundungsregel requests to the generated RundungsregelApiClient, created once in the
 * constructor with the service base address and token. Single entries are read, added, edited and
 * deleted by id or by model. GetUebersicht fetches an overview model keyed by a
 * refIdRundungsprofil. Every id is checked against Guid.Empty and every model against null before
 * the inner client is called, so bad input fails locally with ArgumentNullException.
 */
namespace ZENVELIX.Client
{
    public class RundungsregelClient
    {
        private readonly ZENVELIX.Service.NSwag.RundungsregelApiClient _Client;

        public RundungsregelClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.RundungsregelApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ZENVELIX.Service.NSwag.RundungsregelModel Get(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        public ZENVELIX.Service.NSwag.RundungsregelUebersichtModel GetUebersicht(System.Guid refIdRundungsprofil)
        {
            if (refIdRundungsprofil == System.Guid.Empty) throw new System.ArgumentNullException(nameof(refIdRundungsprofil));

            // Returns the overview model built by the service for the given refIdRundungsprofil.
            return _Client.GetUebersicht(refIdRundungsprofil);
        }

        #region [ Editing ]

        public ZENVELIX.Service.NSwag.RundungsregelModel Add(ZENVELIX.Service.NSwag.RundungsregelModel addModel)
        {
            if (addModel == null) throw new System.ArgumentNullException(nameof(addModel));

            return _Client.Add(addModel);
        }

        public ZENVELIX.Service.NSwag.RundungsregelModel Edit(ZENVELIX.Service.NSwag.RundungsregelModel editModel)
        {
            if (editModel == null) throw new System.ArgumentNullException(nameof(editModel));

            // Returns the model from the service, not the instance passed in.
            return _Client.Edit(editModel);
        }

        public void Delete(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            _Client.Delete(id);
        }
        #endregion
    }
}
