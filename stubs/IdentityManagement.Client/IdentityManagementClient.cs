// Stands in for the maker's IdentityManagement.Client package (client of the IdentityManagement service: POST {url}/api/IdentityManagement/{Method}).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using IdentityManagement.Service.NSwag;
using Newtonsoft.Json;

namespace IdentityManagement.Client
{
    public class IdentityManagementClient
    {
        #region Private Felder

        private readonly Uri _IdmUrl;
        private readonly HttpClient _HttpClient;
        private readonly string _AuthToken;
        private readonly bool _IsJWT;

        #endregion Private Felder

        #region Public Konstruktoren

        public IdentityManagementClient(Uri idmUrl, HttpClient httpClient)
            : this(idmUrl, httpClient, null, false)
        {
        }

        public IdentityManagementClient(Uri idmUrl, HttpClient httpClient, string authToken, bool isJWT)
        {
            _IdmUrl = idmUrl ?? throw new ArgumentNullException(nameof(idmUrl));
            _HttpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _AuthToken = authToken;
            _IsJWT = isJWT;
        }

        #endregion Public Konstruktoren

        #region Services

        public IdmServiceModel GetService(string serviceToken)
            => Post<IdmServiceModel>(nameof(GetService), new { serviceToken });

        public IdmServiceModel[] GetServicesByCategoryForMandantV2(string category, string mandantToken, bool includeInactive)
            => Post<IdmServiceModel[]>(nameof(GetServicesByCategoryForMandantV2), new { category, mandantToken, includeInactive });

        public IdmServiceModel GetServiceForMandantV2(string appToken, string mandantToken)
            => Post<IdmServiceModel>(nameof(GetServiceForMandantV2), new { appToken, mandantToken });

        #endregion Services

        #region Personen und Identitaeten

        public IdmUserIdentityModel GetUserIdentityV2(string authToken)
            => Post<IdmUserIdentityModel>(nameof(GetUserIdentityV2), new { authToken });

        public IdmPersonModel[] GetActualPersonByUser(string authToken)
            => Post<IdmPersonModel[]>(nameof(GetActualPersonByUser), new { authToken });

        public IdmPersonengruppeModel[] GetPersonengruppenForPersonToken(string personToken)
            => Post<IdmPersonengruppeModel[]>(nameof(GetPersonengruppenForPersonToken), new { personToken });

        public IdmPersonPersonengruppenModel GetPersonWithGruppenByToken(string personToken)
            => Post<IdmPersonPersonengruppenModel>(nameof(GetPersonWithGruppenByToken), new { personToken });

        public IDictionary<string, ICollection<string>> GetTranspondersForPersons(List<string> personTokens)
            => Post<Dictionary<string, ICollection<string>>>(nameof(GetTranspondersForPersons), new { personTokens });

        public IdmPersonIdentityModel[] GetAllActualPersonIdentitiesForMandant(string mandantToken, string lizenzpaketUri)
            => Post<IdmPersonIdentityModel[]>(nameof(GetAllActualPersonIdentitiesForMandant), new { mandantToken, lizenzpaketUri });

        public IdmHolidayModel[] GenerateAllHoliday(int jahr, string land, string bundesland)
            => Post<IdmHolidayModel[]>(nameof(GenerateAllHoliday), new { jahr, land, bundesland });

        #endregion Personen und Identitaeten

        #region MAT

        public IdmDeviceIdentityModelV2 GetMATByToken(string matToken, bool IsJWT)
            => Post<IdmDeviceIdentityModelV2>(nameof(GetMATByToken), new { matToken, IsJWT });

        public IdmDeviceIdentityModelV2 AddMAT(string accessToken, string matToken, string matType, string externalToken, string description, bool isTerminalMat)
            => Post<IdmDeviceIdentityModelV2>(nameof(AddMAT), new { accessToken, matToken, matType, externalToken, description, isTerminalMat });

        public IdmDeviceIdentityModelV2 EditMAT(string accessToken, string matToken, string matType, string externalToken, string description)
            => Post<IdmDeviceIdentityModelV2>(nameof(EditMAT), new { accessToken, matToken, matType, externalToken, description });

        public void DeleteMAT(string matToken)
            => Post<object>(nameof(DeleteMAT), new { matToken });

        #endregion MAT

        #region Private Methoden

        private T Post<T>(string method, object body)
            => PostAsync<T>(method, body).ConfigureAwait(false).GetAwaiter().GetResult();

        private async Task<T> PostAsync<T>(string method, object body)
        {
            var url = _IdmUrl.ToString().TrimEnd('/') + "/api/IdentityManagement/" + method;
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (!string.IsNullOrWhiteSpace(_AuthToken))
                {
                    if (_IsJWT)
                        request.Headers.TryAddWithoutValidation("Authorization", "Jwt " + _AuthToken);
                    else
                        request.Headers.TryAddWithoutValidation("authToken", _AuthToken);
                }

                using (var response = await _HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    var content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException($"IdentityManagement {method}: HTTP {(int)response.StatusCode} {content}");

                    if (response.StatusCode == HttpStatusCode.NoContent || string.IsNullOrWhiteSpace(content))
                        return default(T);

                    return JsonConvert.DeserializeObject<T>(content);
                }
            }
        }

        #endregion Private Methoden
    }
}
