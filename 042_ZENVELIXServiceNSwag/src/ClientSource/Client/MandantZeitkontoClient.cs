/*
 * Wraps MandantZeitkontoApiClient with add, edit and delete calls for ZeitkontoModel records, none
 * of which returns a value. The constructor validates the service address and token and builds the
 * API client that all three methods share. Add and Edit reject a null model before passing it on,
 * while Delete forwards any id, including Guid.Empty.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MandantZeitkontoClient
    {
        /// <summary>
        /// Set once in the constructor; all three methods reuse it.
        /// </summary>
        private readonly MandantZeitkontoApiClient _Client;

        public MandantZeitkontoClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new MandantZeitkontoApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// A null model throws ArgumentNullException. Nothing is returned to the caller, unlike the
        /// Lookup clients whose Add hands a model back.
        /// </summary>
        public void Add(ZeitkontoModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            _Client.Add(model);
        }

        /// <summary>
        /// Applies the same null check as Add, and likewise returns nothing.
        /// </summary>
        public void Edit(ZeitkontoModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            _Client.Edit(model);
        }

        /// <summary>
        /// Löschen von MandantZeitkonto-Saetzen anhand der ID
        /// </summary>
        public void Delete(Guid id)
        {
            // Unlike Add and Edit, no check is made on the argument here.
            _Client.Delete(id);
        }
    }
}
