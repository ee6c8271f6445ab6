/*
 * Wraps LohnartZeitkontoApiClient so callers can list, read, create, edit and delete
 * LohnartZeitkonto records. The constructor checks the service address and the token, then builds
 * one API client that every method shares for the object's lifetime. The methods add no checks of
 * their own: each passes its argument straight on and returns the API client's result, except
 * GetAll, which copies it into a List.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class LohnartZeitkontoClient
    {
        /// <summary>
        /// Set once in the constructor and shared by every method, so the base address, token and
        /// JWT flag are the same for all calls made through this instance.
        /// </summary>
        private readonly LohnartZeitkontoApiClient _Client;

        public LohnartZeitkontoClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            // Only the address and the token are validated; httpClient and isJWT are handed to the
            // API client as given.
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            // BaseUrl takes the string form of the Uri, so the address is fixed here and cannot be
            // changed for this instance afterwards.
            _Client = new LohnartZeitkontoApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Rückgabe aller LohnartZeitkonto
        /// </summary>
        public List<LohnartZeitkontoModel> GetAll()
        {
            // ToList copies the returned sequence into a new List. A null result from the API
            // client would make ToList throw ArgumentNullException.
            return _Client.GetAll().ToList();
        }

        /// <summary>
        /// Rückgabe eines bestimmten LohnartZeitkonto-Satzes anhand der ID
        /// </summary>
        public LohnartZeitkontoModel Get(Guid lohnartZeitkontoId)
        {
            // No Guid.Empty check is made here, unlike the Lookup clients; any id goes on to the
            // API client.
            return _Client.Get(lohnartZeitkontoId);
        }

        /// <summary>
        /// Anlage einer neuen LohnartZeitkonto
        /// </summary>
        public void Add(LohnartZeitkontoModel lohnartZeitkontoModel)
        {
            _Client.Add(lohnartZeitkontoModel);
        }

        /// <summary>
        /// Änderung einer vorhandenen LohnartZeitkonto
        /// </summary>
        public LohnartZeitkontoModel Edit(LohnartZeitkontoModel lohnartZeitkontoModel)
        {
            // Edit returns the model handed back by the API client, while Add and Delete return
            // nothing.
            return _Client.Edit(lohnartZeitkontoModel);
        }

        /// <summary>
        /// Löschen einer LohnartZeitkonto
        /// </summary>
        public void Delete(Guid lohnartZeitkontoId)
        {
            _Client.Delete(lohnartZeitkontoId);
        }
    }
}
