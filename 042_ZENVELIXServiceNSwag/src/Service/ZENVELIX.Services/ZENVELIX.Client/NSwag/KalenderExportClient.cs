/*
 * Wraps a calendar-export API client. GetCreateModel fetches a create model, and Export runs an
 * export for a date range, an export-format id and a group. The constructor checks the URI and the
 * token and builds the single API client kept in _Client.
 */
using System;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KalenderExportClient
    {
        #region Fields

        private readonly KalenderExportApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null URI or a blank token; other arguments are not
        /// checked.
        /// </summary>
        public KalenderExportClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KalenderExportApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public KalenderExportCreateModel GetCreateModel()
        {
            var result = _Client.GetCreateModel();
            return result;
        }

    /// <summary>
    /// Nothing is checked here: a dateVon after dateBis, an empty format Guid or a null group are
    /// handed on unchanged.
    /// </summary>
    public KalenderExportModel Export(DateTime dateVon, DateTime dateBis, Guid refIdExportformat, string mitarbeitergruppe)
    {
      var result = _Client.Export(dateVon, dateBis, refIdExportformat, mitarbeitergruppe);
      return result;
    }


    #endregion
  }
}
