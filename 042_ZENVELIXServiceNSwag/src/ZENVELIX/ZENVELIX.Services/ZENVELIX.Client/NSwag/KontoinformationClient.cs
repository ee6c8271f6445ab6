/*
 * Wraps a Kontoinformation API client with get, list, add, edit and delete operations. It also
 * fetches a message string for one employee and the Kontoinformation records tied to an employee.
 * The constructor checks the URI and the token and builds the single API client in _Client. No
 * public method checks its arguments, and the list methods copy their results into List instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KontoinformationClient
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and shared by all methods.
        /// </summary>
        private readonly KontoinformationApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null URI or a blank token.
        /// </summary>
        public KontoinformationClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KontoinformationApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KontoinformationModel Get(Guid id)
        {
            var result = _Client.Get(id);
            return result;
        }

        public List<KontoinformationModel> GetAll()
        {
            // ToList copies the sequence into a new List; a null result makes ToList throw
            // ArgumentNullException.
            var result = _Client.GetAll().ToList();
            return result;
        }

    public void Add(KontoinformationModel addModel)
    {
      // Add, Edit and Delete do no null or empty checks, so their arguments reach the API client
      // as given.
      _Client.Add(addModel);
    }

    public void Edit(KontoinformationModel editModel)
    {
      _Client.Edit(editModel);
    }

    public void Delete(Guid id)
    {
      _Client.Delete(id);
    }

    public string GetMessageStringForMitarbeiter(Guid refIdMitarbeiter)
    {
      var result = _Client.GetMessageStringForMitarbeiter(refIdMitarbeiter);
      return result;
    }

    public List<KontoinformationMitarbeiterModel> GetKontoinformationenForMitarbeiter(Guid mitarbeiterId)
    {
      // The employee id is not checked, and the sequence is copied into a List the same way as in
      // GetAll.
      var result = _Client.GetKontoinformationenForMitarbeiter(mitarbeiterId).ToList();
      return result;
    }


    #endregion
  }
}
