/*
 * Wraps the generated RundungsprofilApiClient for reading, editing and name checks. The
 * constructor checks the Uri and token and creates the inner client once. Each method then rejects
 * an empty Guid, a null model or a blank name before forwarding. Add and Edit return the model the
 * service sends back, which may differ from the one passed in.
 */
using System.Linq;

namespace ZENVELIX.Client
{
    public class RundungsprofilClient
    {
        private readonly ZENVELIX.Service.NSwag.RundungsprofilApiClient _Client;

        public RundungsprofilClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.RundungsprofilApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ZENVELIX.Service.NSwag.RundungsprofilModel Get(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        public ZENVELIX.Service.NSwag.RundungsprofilModel[] GetAll()
        {
            // The service result is copied into a new array.
            return _Client.GetAll().ToArray();
        }

        #region [ Editing ]

        public ZENVELIX.Service.NSwag.RundungsprofilModel Add(ZENVELIX.Service.NSwag.RundungsprofilModel addModel)
        {
            if (addModel == null) throw new System.ArgumentNullException(nameof(addModel));

            return _Client.Add(addModel);
        }

        public ZENVELIX.Service.NSwag.RundungsprofilModel Edit(ZENVELIX.Service.NSwag.RundungsprofilModel editModel)
        {
            if (editModel == null) throw new System.ArgumentNullException(nameof(editModel));

            return _Client.Edit(editModel);
        }

        public void Delete(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            _Client.Delete(id);
        }

        /// <summary>
        /// excludedGuid defaults to null and is forwarded unchanged. A null, empty or
        /// whitespace-only name is refused with ArgumentNullException before any request.
        /// </summary>
        public bool ExistsName(string name, System.Guid? excludedGuid = default)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new System.ArgumentNullException(nameof(name));

            return _Client.ExistsName(name, excludedGuid);
        }

        #endregion
    }
}
