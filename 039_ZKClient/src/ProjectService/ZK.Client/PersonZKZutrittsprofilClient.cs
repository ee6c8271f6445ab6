/*
 * Wraps the generated PersonZutrittsprofilApiClient for PersonZKZutrittsprofilModel records. It
 * offers reads by id, by person or for all, plus add, edit and delete, and assigns or removes a
 * Zutrittsprofil through a PersonZutrittsprofilAssignmentModel. Get and Delete reject Guid.Empty,
 * and Add and Edit reject null. The remaining methods forward their arguments as given. Lists come
 * back as new arrays.
 */
using Microsoft.Extensions.DependencyInjection;
using RENBETIX.Extensions.ClientCore.Extensions;
using System;
using System.Linq;
using System.Net.Http;
using ZK.Client.Interfaces;
using ZK.Service.NSwag;

namespace ZK.Client
{
    public class PersonZKZutrittsprofilClient
    {
        /// <summary>
        /// This is the single inner client. It is readonly and created once by a constructor.
        /// </summary>
        private readonly PersonZutrittsprofilApiClient _Client;

        /// <summary>
        /// Dependency injection picks this overload. httpClient.BaseAddress must be set before
        /// construction, because its string form becomes BaseUrl.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public PersonZKZutrittsprofilClient(HttpClient httpClient, IServiceProvider serviceProvider)
        {
            if (httpClient == null)
            {
                throw new ArgumentNullException(nameof(httpClient));
            }

            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            serviceProvider.CustomizeHttpClient<PersonZKZutrittsprofilClient, IZKClientCoreHttpClientBuilder>(httpClient);

            _Client = new PersonZutrittsprofilApiClient(httpClient)
            {
                BaseUrl = httpClient.BaseAddress.ToString()
            };
        }

        [Obsolete("Use Constructor with Http Client instead")]
        public PersonZKZutrittsprofilClient(Uri connectionZKService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZKService == null)
            {
                throw new ArgumentNullException(nameof(connectionZKService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new PersonZutrittsprofilApiClient(httpClient)
            {
                BaseUrl = connectionZKService.ToString(),
                AuthenticationToken = authenticationToken,
                IsJwt = isJWT
            };
        }
        public PersonZKZutrittsprofilModel Get(Guid personZutrittsprofilId)
        {
            // Guid.Empty is treated as a missing id and reported with ArgumentNullException rather
            // than ArgumentException.
            if (Guid.Empty == personZutrittsprofilId)
            {
                throw new ArgumentNullException(nameof(personZutrittsprofilId));
            }

            return _Client.Get(personZutrittsprofilId);
        }

        public PersonZKZutrittsprofilModel[] GetAllForPerson(Guid personId)
        {
            // personId is not checked here, so Guid.Empty reaches the inner call.
            return _Client.GetAllForPerson(personId).ToArray();
        }

        public PersonZKZutrittsprofilModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public PersonZKZutrittsprofilModel Add(PersonZKZutrittsprofilModel personZutrittsprofilModel)
        {
            if (personZutrittsprofilModel == null)
            {
                throw new ArgumentNullException(nameof(personZutrittsprofilModel));
            }

            return _Client.Add(personZutrittsprofilModel);
        }

        public PersonZKZutrittsprofilModel Edit(PersonZKZutrittsprofilModel personZutrittsprofilModel)
        {
            if (personZutrittsprofilModel == null)
            {
                throw new ArgumentNullException(nameof(personZutrittsprofilModel));
            }

            return _Client.Edit(personZutrittsprofilModel);
        }

        public void Delete(Guid personZutrittsprofilmodelId)
        {
            // The same empty-id rule as in Get applies, and it runs before the delete request.
            if (Guid.Empty == personZutrittsprofilmodelId)
            {
                throw new ArgumentNullException(nameof(personZutrittsprofilmodelId));
            }

            _Client.Delete(personZutrittsprofilmodelId);
        }

        public void AssignZutrittsprofil(PersonZutrittsprofilAssignmentModel model)
        {
            // The assignment model is forwarded without the null check that Add and Edit apply,
            // and nothing is returned.
            _Client.AssignZutrittsprofil(model);
        }

        public void RemoveZutrittsprofil(PersonZutrittsprofilAssignmentModel model)
        {
            // As in AssignZutrittsprofil, the model is forwarded unchecked.
            _Client.RemoveZutrittsprofil(model);
        }
    }
}
