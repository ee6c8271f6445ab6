/*
 * Wraps the generated TeamansichtApiClient, which is built once from the service Uri, token and
 * JWT flag. The single GetAll call packs its arguments into a request model and returns the result
 * as an array.
 */
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;
namespace ZENVELIX.Client
{
    public class TeamansichtClient
    {
        private readonly ZENVELIX.Service.NSwag.TeamansichtApiClient _Client;

        public TeamansichtClient(System.Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new ZENVELIX.Service.NSwag.TeamansichtApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public TeamansichtModel[] GetAll(bool isMitWaehlbarenMitarbeitern, bool isPersoenlich, string mitarbeiterGruppe = null)
        {
            // The two flags and the optional group go into one request model. mitarbeiterGruppe
            // defaults to null and is sent unchanged, with no blank check.
            var requestModel = new TeamansichtGetAllRequestModel() { IsMitWaehlbarenMitarbeitern = isMitWaehlbarenMitarbeitern, IsPersoenlich = isPersoenlich, MitarbeiterGruppe = mitarbeiterGruppe};
            // The service result is copied into a new array.
            return _Client.GetAll(requestModel).ToArray();
        }
    }
}
