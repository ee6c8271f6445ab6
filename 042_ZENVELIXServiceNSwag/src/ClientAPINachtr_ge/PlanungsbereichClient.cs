/*
 * Forwards Planungsbereich requests to the generated PlanungsbereichApiClient. The inner client is
 * built once in the constructor from the service Uri, HttpClient, token and JWT flag. Collections
 * come back exactly as the inner client returns them, not copied into arrays. Add and Edit return
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class PlanungsbereichClient
    {
        private readonly PlanungsbereichApiClient _Client;
        public PlanungsbereichClient(
            System.Uri connectionZWService,
            HttpClient httpClient,
            string authenticationToken,
            bool isJWT)
        {
            if (connectionZWService == null) throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new PlanungsbereichApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public ICollection<PlanungsbereichModel> GetAll()
        {
            // Returns the inner client's collection as is, rather than an array copy as most other
            // clients here do.
            return _Client.GetAll();
        }

        public PlanungsbereichModel Get(Guid id)
        {
            // The id is passed on without a Guid.Empty check, so the service decides what happens
            // for an empty id. GetEditModel and Delete behave the same way.
            return _Client.Get(id);
        }
        public PlanungsbereichEditModel GetEditModel(Guid id)
        {
            return _Client.GetEditModel(id);
        }

        public ICollection<string> GetGruppenAuswahl()
        {
            return _Client.GetGruppenAuswahl();
        }

        public void Add(PlanungsbereichModel model)
        {
            if(model == null) throw new ArgumentNullException(nameof(model));
            _Client.Add(model);
        }

        public void Edit(PlanungsbereichModel model)
        {
            if(model == null) throw new ArgumentNullException(nameof(model));
            _Client.Edit(model);
        }

        public void Delete(Guid id)
        {
            _Client.Delete(id);
        }
    }
}
