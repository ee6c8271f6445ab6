/*
 * Forwards TagesmodellMitarbeiterkategorie requests to the generated
 * TagesmodellMitarbeiterkategorieApiClient, built once in the constructor. It offers two overview
 * reads keyed by a refIdFehlzeitArt, and bulk add and delete calls that take whole sequences.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class TagesmodellMitarbeiterkategorieClient
    {
        private readonly TagesmodellMitarbeiterkategorieApiClient _Client;

        public TagesmodellMitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new TagesmodellMitarbeiterkategorieApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public TagesmodellMitarbeiterkategorieUebersichtModel GetUebersichtModel(Guid refIdFehlzeitArt)
        {
            // refIdFehlzeitArt is forwarded without a Guid.Empty check, as in
            // GetAssignUebersichtModel.
            return _Client.GetUebersichtModel(refIdFehlzeitArt);
        }

        public TagesmodellMitarbeiterkategorieAssignUebersichtModel GetAssignUebersichtModel(Guid refIdFehlzeitArt)
        {
            return _Client.GetAssignUebersichtModel(refIdFehlzeitArt);
        }

        public void AddRange(IEnumerable<TagesmodellMitarbeiterkategorieModel> addModels)
        {
            // Only the sequence itself is checked. An empty sequence or null elements inside it
            // are sent to the service.
            if (addModels == null) throw new ArgumentNullException(nameof(addModels));

            _Client.AddRange(addModels);
        }

        public void DeleteRange(IEnumerable<Guid> ids)
        {
            // An empty sequence is not refused, and the Guids inside are not checked against
            // Guid.Empty.
            if (ids == null) throw new ArgumentNullException(nameof(ids));

            _Client.DeleteRange(ids);
        }
    }
}
