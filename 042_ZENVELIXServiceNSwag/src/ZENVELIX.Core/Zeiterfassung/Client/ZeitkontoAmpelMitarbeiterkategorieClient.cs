using System;

using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    /// <summary>
    ///     Client to get ZeitkontoAmpelMitarbeiterkategorie Entity via HTTP.
    /// </summary>
    public class ZeitkontoAmpelMitarbeiterkategorieClient
    {
        /// <summary>
        /// All methods pass their arguments straight through. Ids, models and collections are not
        /// inspected here.
        /// </summary>
        private readonly ZeitkontoAmpelMitarbeiterkategorieApiClient _Client;

        /// <summary>
        ///     Create an instance of ZeitkontoAmpelMitarbeiterkategorieClient.
        /// </summary>
        /// <param name="connectionZWService">ZWService connection string address.</param>
        /// <param name="httpClient">Http client.</param>
        /// <param name="authenticationToken">Authentication Token.</param>
        /// <param name="isJWT">Is User Credential JWT.</param>
        public ZeitkontoAmpelMitarbeiterkategorieClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Only the constructor checks input: a null address, or a null, empty or whitespace
            // token, throws ArgumentNullException.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            this._Client = new ZeitkontoAmpelMitarbeiterkategorieApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        ///     Get ZeitkontoAmpelMitarbeiterkategorie UebersichtModel.
        /// </summary>
        /// <param name="refIdZeitkontoAmpel">Id of the Zeitkontoampel</param>
        public ZeitkontoAmpelMitarbeiterkategorieUebersichtModel GetUebersichtModel(Guid refIdZeitkontoAmpel)
        {
            // refIdZeitkontoAmpel is not compared with Guid.Empty here, unlike the id checks in
            // other clients.
            return this._Client.GetUebersichtModel(refIdZeitkontoAmpel);
        }

        /// <summary>
        ///     Get ZeitkontoAmpelMitarbeiterkategorie AssignUebersichtModel.
        /// </summary>
        /// <param name="refIdZeitkontoAmpel">Id of the Zeitkontoampel</param>
        public ZeitkontoAmpelMitarbeiterkategorieAssignUebersichtModel GetAssignUebersichtModel(Guid refIdZeitkontoAmpel)
        {
            return this._Client.GetAssignUebersichtModel(refIdZeitkontoAmpel);
        }

        /// <summary>
        ///     Add Range of ZeitkontoAmpelMitarbeiterkategorieModel.
        /// </summary>
        /// <param name="addModels">Add models</param>
        public void AddRange(System.Collections.Generic.IEnumerable<ZeitkontoAmpelMitarbeiterkategorieModel> addModels)
        {
            // The sequence is handed over as is. An empty or null sequence is not intercepted, and
            // nothing is materialised before the call.
            this._Client.AddRange(addModels);
        }

        /// <summary>
        ///     Delete Range of ZeitkontoAmpelMitarbeiterkategorieModel.
        /// </summary>
        /// <param name="ids">Id Collection</param>
        public void DeleteRange(System.Collections.Generic.IEnumerable<Guid> ids)
        {
            // As with AddRange, ids are forwarded without filtering, so duplicates or Guid.Empty
            // entries reach the API client.
            this._Client.DeleteRange(ids);
        }
    }
}
