/*
 * Wraps the generated MitarbeiterApiClient for Mitarbeiter records. The constructor checks the
 * service address and token, then builds one API client bound to the given HttpClient, base URL,
 * token and JWT flag, and every method forwards to it. Where a method checks its input, it throws
 * ArgumentNullException before any call is made, and an empty Guid counts as missing. Collection
 * results are copied into arrays, so callers get a fixed snapshot.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MitarbeiterClient
    {
        /// <summary>
        /// Built once in the constructor and shared by all calls; it carries the base URL, token
        /// and JWT flag, so these stay fixed for the lifetime of this wrapper.
        /// </summary>
        private readonly MitarbeiterApiClient _Client;

        /// <summary>
        /// The HttpClient is not checked and goes straight to the API client, while a token of only
        /// whitespace is rejected like null. Both checks run before the API client exists, so a
        /// failed construction leaves no half-configured instance.
        /// </summary>
        public MitarbeiterClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            // BaseUrl is taken from Uri.ToString(), so the API client uses the Uri's string form,
            // including any path.
            _Client = new MitarbeiterApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Both values are forwarded unchecked, so a null or blank token reaches the API client as
        /// given.
        /// </summary>
        public void ActivateMitarbeiter(string personToken, bool isActiveInZW)
        {
            _Client.ActivateMitarbeiter(personToken, isActiveInZW);
        }

        /// <summary>
        /// Guid.Empty is refused up front with ArgumentNullException rather than sent on.
        /// </summary>
        public MitarbeiterModel Get(Guid mitarbeiterId)
        {
            if (Guid.Empty == mitarbeiterId)
                throw new ArgumentNullException(nameof(mitarbeiterId));

            return _Client.Get(mitarbeiterId);
        }

        public MitarbeiterModel GetByToken(string personenToken)
        {
            if (string.IsNullOrWhiteSpace(personenToken))
                throw new ArgumentNullException(nameof(personenToken));

            return _Client.GetByToken(personenToken);
        }

        public MitarbeiterModel[] GetAll()
        {
            return _Client.GetAll().ToArray();
        }

        public MitarbeiterModel Edit(MitarbeiterModel editMitarbeiterModel)
        {
            if (editMitarbeiterModel == null)
                throw new ArgumentNullException(nameof(editMitarbeiterModel));
            return _Client.Edit(editMitarbeiterModel);
        }

        public MitarbeiterModel GetMitarbeiterByIdentmediumActualUser()
        {
            return _Client.GetMitarbeiterByIdentmediumActualUser();
        }

        /// <summary>
        /// securityRoleToken defaults to null and is passed on as null; mitarbeiterGruppe is not
        /// checked at all.
        /// </summary>
        public MitarbeiterModel[] GetActualMitarbeiterByUserAndBySecurityRolesForMitarbeitergruppe(bool IsMitWaehlbarenMitarbeitern, bool IsPersoenlich, string mitarbeiterGruppe, string securityRoleToken = null)
        {
            return _Client.GetActualMitarbeiterByUserAndBySecurityRolesForMitarbeitergruppe(IsMitWaehlbarenMitarbeitern, IsPersoenlich, mitarbeiterGruppe, securityRoleToken).ToArray();
        }

        public MitarbeiterModel[] GetActualMitarbeiterByUserAndBySecurityRoles(bool IsMitWaehlbarenMitarbeitern, bool IsPersoenlich, string securityRoleToken = null)
        {
            return _Client.GetActualMitarbeiterByUserAndBySecurityRoles(IsMitWaehlbarenMitarbeitern, IsPersoenlich, securityRoleToken).ToArray();
        }

        public MitarbeiterModel[] GetAllByUserAndBySecurityRoles(bool IsMitWaehlbarenMitarbeitern, bool IsPersoenlich)
        {
            return _Client.GetAllByUserAndBySecurityRoles(IsMitWaehlbarenMitarbeitern, IsPersoenlich).ToArray();
        }

        /// <summary>
        /// Only the token is checked here, and a blank token throws before any call.
        /// </summary>
        public string[] Delete(string personenToken)
        {
            if(string.IsNullOrWhiteSpace(personenToken))
                throw new ArgumentNullException(nameof(personenToken));

            return _Client.Delete(personenToken).ToArray();
        }

        public MitarbeiterRueckrechnungsdedarfModel[] GetAllActiveWithRueckrechnungsbedarf()
        {
            return _Client.GetAllActiveWithRueckrechnungsbedarf().ToArray();
        }

        public MitarbeiterUrlaubabrechnungsbedarfModel[] GetAllActiveWithUrlaubabrechnungsbedarf()
        {
            return _Client.GetAllActiveWithUrlaubabrechnungsbedarf().ToArray();
        }

        public bool IsUserAuthorizedForMitarbeiter(Guid mitarbeiterId, bool IsMitWaehlbarenMitarbeitern, bool isPersoenlich)
        {
            return _Client.IsUserAuthorizedForMitarbeiter(mitarbeiterId, IsMitWaehlbarenMitarbeitern, isPersoenlich);
        }

        public MitarbeiterAssignmentModel GetWithZWAssignments(Guid mitarbeiterId)
        {
            if (Guid.Empty == mitarbeiterId)
                throw new ArgumentNullException(nameof(mitarbeiterId));

            return _Client.GetWithZWAssignments(mitarbeiterId);
        }

        public MitarbeiterAssignmentModel[] GetAllWithZWAssignments(bool IsMitWaehlbarenMitarbeitern, bool IsPersoenlich)
        {
            return _Client.GetAllWithZWAssignments(IsMitWaehlbarenMitarbeitern, IsPersoenlich).ToArray();
        }

        /// <summary>
        /// Only a null list is refused; an empty list and any datum, including DateTime.MinValue,
        /// go through unchanged.
        /// </summary>
        public string Export(List<Guid> selectedMitarbeiter, DateTime datum)
        {
            if (selectedMitarbeiter == null)
                throw new ArgumentNullException(nameof(selectedMitarbeiter));

            return _Client.Export(selectedMitarbeiter, datum);
        }

        /// <summary>
        /// Returns the API client's collection as is, without the array copy the other list methods
        /// make, and passes the CSV text unchecked.
        /// </summary>
        public ICollection<MitarbeiterImportExportModel> ParseImport(string csvString)
        {
            return _Client.ParseImport(csvString);
        }

        public void AssignAbrechnungskreis(MitarbeiterAbrechnungskreisSetzenModel model)
        {
            _Client.AssignAbrechnungskreis(model);
        }

        /// <summary>
        /// A null array is refused, but an empty array or null entries inside it are forwarded.
        /// </summary>
        public string[] Sync(MitarbeiterModel[] mitarbeiterModels)
        {
            if (mitarbeiterModels == null)
                throw new ArgumentNullException(nameof(mitarbeiterModels));

            return _Client.Sync(mitarbeiterModels).ToArray();
        }
    }
}
