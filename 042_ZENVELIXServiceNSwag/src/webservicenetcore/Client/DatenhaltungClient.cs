/*
 * Reads and edits the current DatenhaltungModel through DatenhaltungApiClient, with a full Edit
 * plus two narrower edits of single dates. Each call is forwarded unchanged and returns the model
 * the inner client passes back.
 */
using System;
using System.Net.Http;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class DatenhaltungClient
    {
        private readonly DatenhaltungApiClient _Client;

        public DatenhaltungClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) { throw new ArgumentNullException(nameof(connectionZWService)); }
            if (String.IsNullOrWhiteSpace(authenticationToken)) { throw new ArgumentNullException(nameof(authenticationToken)); }

            _Client = new DatenhaltungApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// GetCurrent
        /// </summary>
        public DatenhaltungModel GetCurrent()
        {
            return _Client.GetCurrent();
        }

        /// <summary>
        /// EditCurrentStartDate
        /// </summary>
        public DatenhaltungModel EditCurrentStartDate(DateTime editedDate)
        {
            // editedDate is not checked here; any DateTime, including DateTime.MinValue, is
            // forwarded.
            return _Client.EditCurrentStartDate(editedDate);
        }

        /// <summary>
        /// EditCurrentAbgeschlossenBisDate
        /// </summary>
        public DatenhaltungModel EditCurrentAbgeschlossenBisDate(DateTime editedDate, bool nichtRuecksetzen = false)
        {
            // nichtRuecksetzen defaults to false, so EditCurrentAbgeschlossenBisDate(d) forwards
            // (d, false). Callers must pass true explicitly to send true.
            return _Client.EditCurrentAbgeschlossenBisDate(editedDate, nichtRuecksetzen);
        }

        /// <summary>
        /// Edit
        /// </summary>
        public DatenhaltungModel Edit(DatenhaltungModel editModel)
        {
            // editModel is forwarded without a null check, unlike the Edit wrappers that guard
            // their model.
            return _Client.Edit(editModel);
        }
    }
}
