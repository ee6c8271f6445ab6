/*
 * Wraps the generated PersonApiClient for PersonZKModel records, covering reads by list, token or
 * id and writes that add, change, activate, delete or sync persons. Each method forwards to the
 * inner method of the same name. Write methods reject null models and null or blank person tokens
 * before any request, while the read methods pass their arguments through unchecked. Lists from
 * the inner client are copied into arrays.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;

namespace ZK.Client
{
    public class PersonZKClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and assigned only by a constructor, so
        /// all calls share one base URL.
        /// </summary>
        private readonly PersonApiClient _Client;

        /// <summary>
        /// This is the overload chosen by dependency injection. httpClient.BaseAddress must be set,
        /// because its string form becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public PersonZKClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<PersonZKClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new PersonApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public PersonZKClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new PersonApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }

        public PersonZKModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public PersonZKModel[] GetAllByUser()
        {
            return _Client.GetAllByUser().ToArray();
        }

        public PersonZKModel[] GetActualPersonenByUser()
        {
            return _Client.GetActualPersonenByUser().ToArray();
        }

        public PersonZKModel GetByToken(string personToken)
        {
            // personToken is forwarded unchecked here, unlike in Activate and Delete, which reject
            // a null or blank token.
            return _Client.GetByToken(personToken);
        }

        public PersonZKModel Get(Guid personId)
        {
            // Guid.Empty is passed to the inner call as is.
            return _Client.Get(personId);
        }

        public PersonZKModel Add(PersonZKModel personZKModel)
        {
            if (personZKModel == null)
            {
                throw new ArgumentNullException(nameof(personZKModel));
            }

            return _Client.Add(personZKModel);
        }

        public void Activate(string personToken, bool isActiveInZK)
        {
            // A blank token is rejected before isActiveInZK is sent. The flag itself is forwarded
            // as given in either direction.
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }

            _Client.Activate(personToken, isActiveInZK);
        }

        public PersonZKModel Edit(PersonZKModel personZKModel)
        {
            if (personZKModel == null)
            {
                throw new ArgumentNullException(nameof(personZKModel));
            }

            return _Client.Edit(personZKModel);
        }

        public string[] Delete(string personToken)
        {
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException(nameof(personToken));
            }

            // The strings the inner client returns for the deletion are copied into an array.
            return _Client.Delete(personToken).ToArray();
        }

        public string[] Sync(PersonZKModel[] personModels)
        {
            // Only the array reference is checked. An empty array or one with null entries goes to
            // the inner Sync unchanged.
            if (personModels == null)
            {
                throw new ArgumentNullException(nameof(personModels));
            }

            return _Client.Sync(personModels).ToArray();
        }

    }
}
