/*
 * Wraps a Korrekturbedarfsmeldung API client for get, list, add, edit and delete, including a
 * standard variant per error type. It also offers acknowledging and commenting operations. The
 * constructor checks the URI and the token and builds the single API client in _Client. Id- and
 * model-taking methods reject Guid.Empty or null before forwarding, while SetQuittiert,
 * Kommentieren and GetStandard forward their arguments unchecked.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KorrekturbedarfsmeldungClient
    {
        #region Fields

        /// <summary>
        /// Assigned once in the constructor and used by every method.
        /// </summary>
        private readonly KorrekturbedarfsmeldungApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null URI or a token that is null, empty or whitespace
        /// only.
        /// </summary>
        public KorrekturbedarfsmeldungClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KorrekturbedarfsmeldungApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KorrekturbedarfsmeldungModel Get(Guid id)
        {
            // Guid.Empty is treated as a missing id and raises ArgumentNullException; Delete uses
            // the same rule.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException("id");
            }

            var result = _Client.Get(id);
            return result;
    }

    public StandardKorrekturbedarfsmeldungModel GetStandard(EreignisIntervallFehlerTypeEnum fehlerType)
    {
      // The enum value is passed as is, so a value outside the defined members is not caught here.
      var result = _Client.GetStandard(fehlerType);
      return result;
    }

    public KorrekturbedarfsmeldungModel[] GetAll()
        {
            // The result is copied with ToArray; a null result makes ToArray throw
            // ArgumentNullException.
            var result = _Client.GetAll();
            return result.ToArray();
        }

        public KorrekturbedarfsmeldungModel Add(KorrekturbedarfsmeldungModel addModel)
        {
            // Only null is rejected; the model returned by the API client is handed back.
            if (addModel == null)
            {
                throw new ArgumentNullException("addModel");
            }

            var result = _Client.Add(addModel);
            return result;
        }

        public KorrekturbedarfsmeldungModel Edit(KorrekturbedarfsmeldungModel editModel)
        {
            if (editModel == null)
            {
                throw new ArgumentNullException("editModel");
            }

            var result = _Client.Edit(editModel);
            return result;
        }

        public void EditStandard(StandardKorrekturbedarfsmeldungModel editModel)
        {
            // The standard model is checked for null, but nothing is returned from the edit.
            if (editModel == null)
            {
                throw new ArgumentNullException("editModel");
            }

            _Client.EditStandard(editModel);
        }

        public void Delete(Guid id)
        {
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException("id");
            }

            _Client.Delete(id);
        }

        public void SetQuittiert(KorrekturbedarfsmeldungQuittierungModel model)
        {
            // There is no null check here, so a null model reaches the API client; Kommentieren
            // takes the same model type and behaves the same way.
            _Client.SetQuittiert(model);
        }

        public void Kommentieren(KorrekturbedarfsmeldungQuittierungModel model)
        {
            _Client.Kommentieren(model);
        }

        #endregion
    }
}
