/*
 * Declares the identity-management client. It covers user, person and group lookups by token,
 * transponders per person, DataHub services and person identities per mandant, holiday generation,
 * and reading, adding and deleting device identities.
 */
using System.Collections.Generic;
using IdentityManagement.Client;
using IdentityManagement.Service.NSwag;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IIdentityManagementClientService
    {
        IdmUserIdentityModel GetUserIdentity(string jwt, string authTokenForIdentity);
        IdmPersonModel[] GetActualPersonByUser(string authTokenForUser);

        IdmPersonPersonengruppenModel GetPersonWithGruppenByToken(string personToken);

        IdmPersonengruppeModel[] GetPersonengruppenForPersonToken(string personToken);

        /// <summary>
        /// The result maps each person token to a collection of transponder strings.
        /// </summary>
        IDictionary<string, ICollection<string>> GetTranspondersForPersons(List<string> personTokens);

        /// <summary>
        /// Uses the Try pattern: the bool result says whether parsing succeeded, and the nullable
        /// out value carries the parsed type.
        /// </summary>
        bool TryParseIdentMediumType(string value, out EnumIdentMediumType? result);

        IdmServiceModel[] GetDataHubServicesForMandantToken(string mandantToken);

        IdmHolidayModel[] GenerateAllHoliday(int jahr, string land, string bundesland = "");

        IdmPersonIdentityModel[] GetAllActualPersonIdentitiesForMandant(string mandantToken, string lizenzpaketUri);

        /// <summary>
        /// When includeNotActive is true, inactive device identities are also eligible for the
        /// lookup.
        /// </summary>
        IdmDeviceIdentityModelV2 GetMATByToken(string matToken, bool includeNotActive);
        string GetDeviceIdentityTokenByMAT(string tuercontrollerMatToken, bool includeNotActiveDeviceIdentities);

        /// <summary>
        /// Only the three tokens and matType are required. externalToken and description default to
        /// null, and isTerminalMat defaults to false.
        /// </summary>
        IdmDeviceIdentityModelV2 AddMAT(string jwtToken, string accessToken, string matToken, string matType, string externalToken = null, string description = null, bool isTerminalMat = false);

        void DeleteMAT(string matToken, string jwtToken);
    }
}
