/*
 * Forwards FehlzeitArt-to-Mitarbeiterkategorie assignments to a
 * FehlzeitArtMitarbeiterkategorieApiClient built once from address, token and JWT flag. The two
 * overview getters pass the FehlzeitArt id unchecked. The bulk add and delete methods reject only
 * a null sequence.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class FehlzeitArtMitarbeiterkategorieClient
    {
        private readonly FehlzeitArtMitarbeiterkategorieApiClient _Client;

        public FehlzeitArtMitarbeiterkategorieClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new FehlzeitArtMitarbeiterkategorieApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        /// <summary>
        /// refIdFehlzeitArt is not checked for Guid.Empty; the overview model is returned
        /// unchanged.
        /// </summary>
        public FehlzeitArtMitarbeiterkategorieUebersichtModel GetUebersichtModel(Guid refIdFehlzeitArt)
        {
            return _Client.GetUebersichtModel(refIdFehlzeitArt);
        }

        public FehlzeitArtMitarbeiterkategorieAssignUebersichtModel GetAssignUebersichtModel(Guid refIdFehlzeitArt)
        {
            return _Client.GetAssignUebersichtModel(refIdFehlzeitArt);
        }

        /// <summary>
        /// Only a null sequence is rejected; an empty sequence or null elements are forwarded as
        /// given.
        /// </summary>
        public void AddRange(IEnumerable<FehlzeitArtMitarbeiterkategorieModel> addModels)
        {
            if (addModels == null)
            {
                throw new ArgumentNullException(nameof(addModels));
            }

            _Client.AddRange(addModels);
        }

        /// <summary>
        /// Only a null id sequence throws. Empty Guids inside it are not filtered here.
        /// </summary>
        public void DeleteRange(IEnumerable<Guid> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            _Client.DeleteRange(ids);
        }
    }
}
