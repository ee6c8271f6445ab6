/*
 * Gives access to three Lohnschnittstelle operations of LohnschnittstelleApiClient: fetching a
 * create model, and fetching export info or the export itself for an Abrechnungskreis ID, a month
 * and a category. The constructor validates the service address and token and configures the
 * single API client that all three methods share. The methods do no validation and return the API
 * client's results unchanged.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LohnschnittstelleClient
    {
        /// <summary>
        /// Configured once in the constructor; every call below goes through this instance with the
        /// same address, token and JWT flag.
        /// </summary>
        private readonly LohnschnittstelleApiClient _Client;

        public LohnschnittstelleClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            // BaseUrl comes from Uri.ToString, and httpClient is passed on without a check.
            _Client = new LohnschnittstelleApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Für die Anzeige des Bereiches 
        /// </summary>
        public LohnschnittstelleCreateModel GetCreateModel()
        {
            // Takes no arguments and returns the API client's model as is.
            return _Client.GetCreateModel();
        }

        /// <summary>
        /// Für die Anzeige des Bereiches abhängig vom Parameter
        /// </summary>
        public LohnschnittstelleExportInfoModel ExportInfo(Guid refIdAbrechnungskreis, DateTime monat, string kategorie)
        {
            // Takes the same three arguments as Export. None is checked here, so Guid.Empty, any
            // DateTime or a null kategorie goes on to the API client unchanged.
            return _Client.ExportInfo(refIdAbrechnungskreis, monat, kategorie);
        }
        
        /// <summary>
        /// Erstellen des Exports / lese Zahlen aus
        /// </summary>
        public LohnschnittstelleExportModel Export(Guid refIdAbrechnungskreis, DateTime monat, string kategorie)
        {
            // The argument list matches ExportInfo, so both calls can be made with identical
            // values for the same Abrechnungskreis, month and category.
            return _Client.Export(refIdAbrechnungskreis, monat, kategorie);
        }
    }
}
