/*
 * Wraps the generated TagesmodellZuschlagprofilApiClient, created once in the constructor from the
 * service Uri, token and JWT flag. Besides single-entry Get, Add, Edit and Delete, it fetches a
 * create model and an overview keyed by refIdTagesmodell, and an edit model keyed by entry id.
 * Every Guid is checked against Guid.Empty and every model against null, so invalid input throws
 * ArgumentNullException before any request.
 */
namespace ZENVELIX.Client
{
    public class TagesmodellZuschlagprofilClient
    {
        private readonly ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilApiClient _Client;

        public TagesmodellZuschlagprofilClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilModel Get(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilCreateModel GetCreateModel(System.Guid refIdTagesmodell)
        {
            if (refIdTagesmodell == System.Guid.Empty) throw new System.ArgumentNullException(nameof(refIdTagesmodell));

            // Keyed by refIdTagesmodell rather than by an entry id. The result is a create model,
            // typed separately from the edit model that GetEditModel returns.
            return _Client.GetCreateModel(refIdTagesmodell);
        }

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilEditModel GetEditModel(System.Guid id)
        {
            if (id == System.Guid.Empty) throw new System.ArgumentNullException(nameof(id));

            // Keyed by the entry id, like Get and Delete.
            return _Client.GetEditModel(id);
        }

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilUebersichtModel GetUebersicht(System.Guid refIdTagesmodell)
        {
            if (refIdTagesmodell == System.Guid.Empty) throw new System.ArgumentNullException(nameof(refIdTagesmodell));

            // Keyed by refIdTagesmodell, like GetCreateModel.
            return _Client.GetUebersicht(refIdTagesmodell);
        }

        #region [ Editing ]

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilModel Add(ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilModel addModel)
        {
            if (addModel == null) throw new System.ArgumentNullException(nameof(addModel));

            return _Client.Add(addModel);
        }

        public ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilModel Edit(ZENVELIX.Service.NSwag.TagesmodellZuschlagprofilModel editModel)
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
