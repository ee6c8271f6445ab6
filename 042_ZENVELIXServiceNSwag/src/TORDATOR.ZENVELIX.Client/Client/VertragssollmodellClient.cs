using System.Linq;

namespace ZENVELIX.Client
{
    /// <summary>
    /// Kommunikation mit API Vertragssollmodelle.
    /// </summary>
    public class VertragssollmodellClient
    {
        /// <summary>
        /// One wrapped client per instance. Its base URL, token and JWT flag are fixed at
        /// construction.
        /// </summary>
        private readonly ZENVELIX.Service.NSwag.VertragssollmodellApiClient _Client;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="connectionZWService">URI auf den ZW- bzw. DEPA-Dienst.</param>
        /// <param name="httpClient">Ein beliebiger http-Client.</param>
        public VertragssollmodellClient(System.Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new System.ArgumentNullException("connectionZWService");
            }

            // A whitespace-only token is rejected just like null.
            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new System.ArgumentNullException("authenticationToken");
            }

            _Client = new ZENVELIX.Service.NSwag.VertragssollmodellApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT,
            };
        }

        /// <summary>
        /// Holt alle Vertragssollmodelle.
        /// </summary>
        public ZENVELIX.Service.NSwag.VertragssollmodellModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        /// <summary>
        /// Holt alle Vertragssollmodelle, die als template markiert sind.
        /// </summary>
        public ZENVELIX.Service.NSwag.VertragssollmodellModel[] GetAllTemplate()
        {
            // This uses a separate operation from GetAll. The result is copied into a new array.
            return _Client.GetAllTemplate().ToArray();
        }

        /// <summary>
        /// Holt das Vertragssollmodell.
        /// </summary>
        /// <param name="idVertragssollmodellModel">die ID des Vertragssollmodelle</param>
        public ZENVELIX.Service.NSwag.VertragssollmodellModel Get(System.Guid idVertragssollmodellModel)
        {
            // An empty id is rejected before the request and reported as ArgumentNullException.
            if (System.Guid.Empty == idVertragssollmodellModel)
            {
                throw new System.ArgumentNullException("idVertragssollmodellModel");
            }

            return _Client.Get(idVertragssollmodellModel);
        }

        /// <summary>
        /// Ändert das Vertragssollmodell in der Datenbank.
        /// </summary>
        /// <param name="editVertragssollmodellModel">Daten Vertragssollmodell</param>
        public ZENVELIX.Service.NSwag.VertragssollmodellModel Edit(ZENVELIX.Service.NSwag.VertragssollmodellModel editVertragssollmodellModel)
        {
            if (editVertragssollmodellModel == null)
            {
                throw new System.ArgumentNullException("editVertragssollmodellModel");
            }

            return _Client.Edit(editVertragssollmodellModel);
        }

        /// <summary>
        /// Fügt ein Vertragssollmodell zur Datenbank hinzu.
        /// </summary>
        /// <param name="addVertragssollmodellModel">Daten des Vertragssollmodell</param>
        public ZENVELIX.Service.NSwag.VertragssollmodellModel Add(ZENVELIX.Service.NSwag.VertragssollmodellModel addVertragssollmodellModel)
        {
            if (addVertragssollmodellModel == null)
            {
                throw new System.ArgumentNullException("addVertragssollmodellModel");
            }

            return _Client.Add(addVertragssollmodellModel);
        }

        /// <summary>
        /// Löscht das Vertragssollmodell.
        /// </summary>
        /// <param name="idVertragssollmodellModel">die ID des Vertragssollmodell</param>
        public void Delete(System.Guid idVertragssollmodellModel)
        {
            if (System.Guid.Empty == idVertragssollmodellModel)
            {
                throw new System.ArgumentNullException("idVertragssollmodellModel");
            }

            _Client.Delete(idVertragssollmodellModel);
        }

        /// <summary>
        /// Prüft, ob der Vertrag (für einen gültigen Zeitraum) als Vorlage bereits vorhanden ist.
        /// Beim Bearbeiten wird der eigene Vertrag ausgenommen
        /// </summary>
        /// <param name="vertragssollmodellModel">gültiger zu prüfender Zeitraum</param>
        public bool TemplateExists(ZENVELIX.Service.NSwag.VertragssollmodellModel vertragssollmodellModel)
        {
            // There is no separate exclusion argument, unlike ExistsName in other clients. The
            // model is the only input, so the record to exclude when editing can only come from
            // it.
            if (vertragssollmodellModel == null)
            {
                throw new System.ArgumentNullException("vertragssollmodellModel");
            }

            return _Client.TemplateExists(vertragssollmodellModel);
        }

        /// <summary>
        /// prüft, ob die Vorlage einem Vertrag zugeordnet ist
        /// </summary>
        /// <param name="id">die ID der Vorlage</param>
        public bool TemplateAssigned(System.Guid id)
        {
            // An empty template id is rejected before the assignment check.
            if (id == System.Guid.Empty)
            {
                throw new System.ArgumentNullException("id");
            }

            return _Client.TemplateAssigned(id);
        }
    }
}
