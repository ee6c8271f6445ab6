/*
 * Exposes get, add, edit and delete for Eingabefolge records through one EingabefolgeApiClient
 * configured in the constructor. Each method rejects a null model or an empty Guid with
 * ArgumentNullException before any request. Add, AddForBuchungaktion and Edit return the model the
 * inner client hands back.
 */
using System;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class EingabefolgeClient
    {
        private readonly EingabefolgeApiClient _Client;

        public EingabefolgeClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new EingabefolgeApiClient(httpClient)
            {
                BaseUrl = connectionZWService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public EingabefolgeModel Get(Guid id)
        {
            // Guid.Empty is treated as a missing id and reported as ArgumentNullException, not
            // ArgumentException.
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            return _Client.Get(id);
        }

        public EingabefolgeModel Add(EingabefolgeModel addModel)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }

            return _Client.Add(addModel);
        }

        /// <summary>
        /// The model is checked before the id, so with both invalid the exception names addModel.
        /// The Buchungaktion id travels as a separate argument rather than being set on the model.
        /// </summary>
        public EingabefolgeModel AddForBuchungaktion(EingabefolgeModel addModel, Guid refIdBuchungaktion)
        {
            if (addModel == null)
            {
                throw new ArgumentNullException(nameof(addModel));
            }
            if (refIdBuchungaktion == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(refIdBuchungaktion));
            }

            return _Client.AddForBuchungaktion(addModel, refIdBuchungaktion);
        }

        public EingabefolgeModel Edit(EingabefolgeModel editModel)
        {
            // Only null is rejected; the model's contents are not inspected before forwarding.
            if (editModel == null)
            {
                throw new ArgumentNullException(nameof(editModel));
            }

            return _Client.Edit(editModel);
        }

        public void Delete(Guid id)
        {
            // As in Get, an empty id throws before the delete is sent.
            if (Guid.Empty == id)
            {
                throw new ArgumentNullException(nameof(id));
            }

            _Client.Delete(id);
        }
    }
}
