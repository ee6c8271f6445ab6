/*
 * Wraps the generated TagesmodellApiClient, created once from the service Uri, token and JWT flag.
 * Besides the usual Get, GetAll, Add, Edit and Delete, it has a separate edit-model fetch, an edit
 * keyed by external token, a lookup by external token, and a name-existence check. Ids are checked
 * against Guid.Empty and models against null before forwarding. Strings are checked differently
 * per method: ExistsName refuses only null, while GetByExternalToken also refuses blank strings.
 */
using System.Linq;
namespace ZENVELIX.Client
{
    public class TagesmodellClient
    {
        private readonly ZENVELIX.Service.NSwag.TagesmodellApiClient _Client;

        public TagesmodellClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.TagesmodellApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ZENVELIX.Service.NSwag.TagesmodellModel Get(System.Guid TagesmodellId)
        {
            if (System.Guid.Empty == TagesmodellId) throw new System.ArgumentNullException(nameof(TagesmodellId));

            return _Client.Get(TagesmodellId);
        }
        /// <summary>
        /// Returns a TagesmodellEditModel, which is a different type from the TagesmodellModel that
        /// Get returns for the same id.
        /// </summary>
        public ZENVELIX.Service.NSwag.TagesmodellEditModel GetEditModel(System.Guid TagesmodellId)
        {
            if (System.Guid.Empty == TagesmodellId) throw new System.ArgumentNullException(nameof(TagesmodellId));

            return _Client.GetEditModel(TagesmodellId);
        }

        public ZENVELIX.Service.NSwag.TagesmodellModel[] GetAll()
        {
            // The full list from the service is copied into a new array.
            return _Client.GetAll().ToArray();
        }

        #region [ Editing ]

        public ZENVELIX.Service.NSwag.TagesmodellModel Edit(ZENVELIX.Service.NSwag.TagesmodellModel editTagesmodellModel)
        {
            if (editTagesmodellModel == null) throw new System.ArgumentNullException(nameof(editTagesmodellModel));

            return _Client.Edit(editTagesmodellModel);
        }
        /// <summary>
        /// Uses the same null check as Edit, but does not return the result of the inner call.
        /// </summary>
        public void EditExternalToken(ZENVELIX.Service.NSwag.TagesmodellModel editTagesmodellModel)
        {
            if (editTagesmodellModel == null) throw new System.ArgumentNullException(nameof(editTagesmodellModel));

            _Client.EditExternalToken(editTagesmodellModel);
        }

        public ZENVELIX.Service.NSwag.TagesmodellModel Add(ZENVELIX.Service.NSwag.TagesmodellModel addTagesmodellModel)
        {
            if (addTagesmodellModel == null) throw new System.ArgumentNullException(nameof(addTagesmodellModel));

            return _Client.Add(addTagesmodellModel);
        }

        public void Delete(System.Guid tagesmodellId)
        {
            if (System.Guid.Empty == tagesmodellId) throw new System.ArgumentNullException(nameof(tagesmodellId));

            _Client.Delete(tagesmodellId);
        }

        #endregion

        /// <summary>
        /// excludedGuid has no default here, so callers must pass it, null included. Only a null
        /// name is refused; an empty or whitespace-only name is still sent to the service.
        /// </summary>
        public bool ExistsName(string name, System.Guid? excludedGuid)
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));

            return _Client.ExistsName(name, excludedGuid);
        }

        public ZENVELIX.Service.NSwag.TagesmodellModel GetByExternalToken(string externalToken)
        {
            // Empty or whitespace-only tokens are refused before the lookup, so the service only
            // receives non-blank values.
            if (string.IsNullOrWhiteSpace(externalToken)) throw new System.ArgumentNullException(nameof(externalToken));

            return _Client.GetByExternalToken(externalToken);
        }
    }
}
