/*
 * Wraps a calendar-entry API client for reading, adding, editing and deleting entries, with
 * separate Bereitschaft entry operations and a duration check. The constructor validates the URI
 * and the token and builds the one API client kept in _Client. Each public method checks its key
 * argument where it chooses to, then forwards the call. The optional persoenlichOnly flags default
 * to false and are passed through unchanged.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KalenderEintragClient
    {
        #region Fields

        /// <summary>
        /// Set only in the constructor, so every entry operation on an instance uses the same base
        /// URL, token and HttpClient.
        /// </summary>
        private readonly KalenderEintragApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// A null URI, or a token that is null, empty or whitespace only, throws
        /// ArgumentNullException before the API client is built.
        /// </summary>
        public KalenderEintragClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KalenderEintragApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KalenderEintragModel Get(Guid id, bool persoenlichOnly = false)
        {
            // Guid.Empty is treated as a missing id and rejected with ArgumentNullException before
            // any call is made.
            if (id == Guid.Empty)
            {
                throw new ArgumentNullException("id");
            }

            var result = _Client.Get(id, persoenlichOnly);
            return result;
        }

    public KalenderEintragModel GetByToken(string token, bool persoenlichOnly = false)
    {
      // A token made only of whitespace, such as " ", is rejected the same way as null.
      if (string.IsNullOrWhiteSpace(token))
      {
        throw new ArgumentNullException("token");
      }

      var result = _Client.GetByToken(token, persoenlichOnly);
      return result;
    }

    public KalenderEintragModel[] GetAll(int eintragType, DateTime editDateFrom)
    {
      var result = _Client.GetAll(eintragType, editDateFrom);
      // eintragType is not range-checked here; ToArray copies the result, and a null result makes
      // ToArray throw ArgumentNullException.
      return result.ToArray();
    }

    public KalenderEintragModel Add(KalenderEintragModel kalenderEintragModel, bool persoenlichOnly = false)
    {
      if (kalenderEintragModel == null)
      {
        throw new ArgumentNullException("kalenderEintragModel");
      }

      var result = _Client.Add(kalenderEintragModel, persoenlichOnly);
      return result;
    }

    public KalenderEintragModel Edit(KalenderEintragModel kalenderEintragModel, bool persoenlichOnly = false)
    {
      if (kalenderEintragModel == null)
      {
        throw new ArgumentNullException("kalenderEintragModel");
      }

      var result = _Client.Edit(kalenderEintragModel, persoenlichOnly);
      return result;
    }

    public void EditExternalToken(Guid kalenderEintragId, string externalToken)
    {
      // Nothing is checked here, so an empty Guid or a null externalToken reaches the API client
      // as given.
      _Client.EditExternalToken(kalenderEintragId, externalToken);
    }

    public void Delete(Guid id, bool persoenlichOnly = false)
    {
      if (id == Guid.Empty)
      {
        throw new ArgumentNullException("id");
      }

      _Client.Delete(id, persoenlichOnly);
    }

    public bool ValidateEintragDauer(int dauer)
    {
      // dauer is not range-checked, so zero or negative values are passed on; the boolean answer
      // comes entirely from the API client.
      var result = _Client.ValidateEintragDauer(dauer);
      return result;
    }

    public KalenderEintragModel AddBereitschaftEintrag(KalenderEintragModel model)
    {
      if (model == null)
      {
        throw new ArgumentNullException(nameof(model));
      }

      // Unlike Add, this call takes no persoenlichOnly flag.
      var result = _Client.AddBereitschaftEintrag(model);
      return result;
    }

    public KalenderEintragModel EditBereitschaftEintrag(KalenderEintragModel model, bool persoenlichOnly = false)
    {
      if (model == null)
      {
        throw new ArgumentNullException(nameof(model));
      }

      // The edit variant does pass persoenlichOnly along, unlike AddBereitschaftEintrag.
      var result = _Client.EditBereitschaftEintrag(model, persoenlichOnly);
      return result;
    }


    #endregion
  }
}
