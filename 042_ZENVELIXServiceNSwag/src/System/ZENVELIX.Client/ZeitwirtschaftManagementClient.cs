/*
 * Wraps one ZwPUBLICApiClient and exposes its device, Mandant, Ereignis, Zeitpaar and import calls
 * as plain methods. The constructor checks the service Uri and the token, then sets the base URL,
 * token and JWT flag once on that client, so every later call shares them. Each method rejects
 * null or whitespace in the arguments it checks, packs the rest into a Zw request object where the
 * call takes one, and forwards it. Sequence results are copied into arrays or lists where the
 * method says so. Obsolete members sit beside V2 or external-token methods that take the same
 * device token.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;
using System.Linq;

namespace ZENVELIX.ZeitwirtschaftManagementClient
{
    public class ZeitwirtschaftManagementClient
    {
        /// <summary>
        /// Created in the constructor and never replaced, so its BaseUrl, token and IsJwt settings
        /// apply to every call made through this class.
        /// </summary>
        private readonly ZwPUBLICApiClient _Client;

        /// <summary>
        /// Only the Uri and the token are validated, and httpClient is passed on as given; the
        /// client is built only after both checks pass.
        /// </summary>
        public ZeitwirtschaftManagementClient(
            Uri connectionZWService,
            System.Net.Http.HttpClient httpClient,
            string authenticationToken,
            bool isJWT)
        {
            if (connectionZWService == null)
                throw new ArgumentNullException(nameof(connectionZWService));
          

            // A whitespace-only token such as "  " is rejected with ArgumentNullException, the
            // same as null or empty, not with ArgumentException.
            if (String.IsNullOrWhiteSpace(authenticationToken))
                throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new ZwPUBLICApiClient(httpClient);

            // BaseUrl takes a string, so the Uri is stored in its string form.
            _Client.BaseUrl = connectionZWService.ToString();
            _Client.AuthenticationToken = authenticationToken;
            // The flag is copied as given; nothing here checks that it matches the token's format.
            _Client.IsJwt = isJWT;
        }

        [Obsolete("verwendet authToken. DCF Firmware bis Version 6.0.0")]
        public ZwZeiterfassungsgeraetModel[] GetAllZeiterfassungsgeraet()
        {
            // ToArray copies the returned sequence, so the caller gets its own array.
            return _Client.GetAllZeiterfassungsgeraet().ToArray();
        }

        public ZwZeiterfassungsgeraetModel[] GetAllZeiterfassungsgeraetV2()
        {
            return _Client.GetAllZeiterfassungsgeraetV2().ToArray();
        }

        [Obsolete("verwendet authToken. DCF Firmware bis Version 6.0.0")]
        public ZwZeiterfassungsgeraetModel GetZeiterfassungsgeraet(string zeiterfassungsgeraetToken)
        {
            // Same guard as the V2 method below; the token is sent directly, without a request
            // object.
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));
       
            return _Client.GetZeiterfassungsgeraet(zeiterfassungsgeraetToken);
        }

        public ZwZeiterfassungsgeraetModel GetZeiterfassungsgeraetV2(string zeiterfassungsgeraetToken)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));

            return _Client.GetZeiterfassungsgeraetV2(zeiterfassungsgeraetToken);
        }

        [Obsolete("verwendet authToken. DCF Firmware bis Version 6.0.0")]
        public string AddMATForZeiterfassungsgeraet(string zeiterfassungsgeraetToken, string mandantAccessToken, string? externalToken=null)
        {
            // Only the device token is checked; mandantAccessToken is sent as given and
            // externalToken defaults to null, so the request may carry neither of them.
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));
          
            var request = new ZwRequestAddMATForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken,
                MandantAccessToken = mandantAccessToken,
                ExternalToken = externalToken
            };

            return _Client.AddMATForZeiterfassungsgeraet(request);
        }

        [Obsolete("Use AddExternalTokenForZeiterfassungsgeraet. DCF Firmware bis Version 8.3.0")]
        public string AddMATForZeiterfassungsgeraetV2(string zeiterfassungsgeraetToken, string mandantAccessToken, string? externalToken = null)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));

            // Builds the same request shape as the older method; only the client call it goes to
            // differs.
            var request = new ZwRequestAddMATForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken,
                MandantAccessToken = mandantAccessToken,
                ExternalToken = externalToken
            };

            return _Client.AddMATForZeiterfassungsgeraetV2(request);
        }

        public string AddExternalTokenForZeiterfassungsgeraet(string zeiterfassungsgeraetToken, string externalToken)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));

            // Both tokens are required here, unlike the MAT variants above, where externalToken
            // may be null.
            if (String.IsNullOrWhiteSpace(externalToken))
                throw new ArgumentNullException(nameof(externalToken));

            var request = new ZwRequestAddExternalTokenForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken,
                ExternalToken = externalToken
            };

            return _Client.AddExternalTokenForZeiterfassungsgeraet(request);
        }

        [Obsolete("verwendet authToken. DCF Firmware bis Version 6.0.0")]
        public void DeleteMATForZeiterfassungsgeraet(string zeiterfassungsgeraetToken)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));
          
            // The request carries only the device token, which identifies the entry to remove.
            var request = new ZwRequestDeleteMATForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken
            };

            _Client.DeleteMATForZeiterfassungsgeraet(request);
        }

        [Obsolete("Use DeletedExternalTokenForZeiterfassungsgeraet. DCF Firmware bis Version 8.3.0")]
        public void DeleteMATForZeiterfassungsgeraetV2(string zeiterfassungsgeraetToken)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));

            var request = new ZwRequestDeleteMATForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken
            };

            _Client.DeleteMATForZeiterfassungsgeraetV2(request);
        }

        public void DeletedExternalTokenForZeiterfassungsgeraet(string zeiterfassungsgeraetToken)
        {
            if (String.IsNullOrWhiteSpace(zeiterfassungsgeraetToken))
                throw new ArgumentNullException(nameof(zeiterfassungsgeraetToken));

            // Uses its own request type, but like the MAT delete it carries only the device token.
            var request = new ZwRequestDeleteExternalTokenForZeiterfassungsgeraet
            {
                ZeiterfassungsgeraetToken = zeiterfassungsgeraetToken
            };

            _Client.DeleteExternalTokenForZeiterfassungsgeraet(request);
        }

        public bool ExistsZeiterfassungsgeraetForUser(ZeiterfassungsgeraetTypKategorieEnum geraeteTyp, string userToken)
        {
            // No argument is checked; geraeteTyp and userToken, even a null userToken, go into the
            // request as given.
            var request = new ZwRequestExistsZeiterfassungsgeraetForUser
            {
                GeraeteTyp = geraeteTyp,
                UserToken = userToken
            };

            return _Client.ExistsZeiterfassungsgeraetForUser(request);
        }

        public Task<bool> ExistsZeiterfassungsgeraetForUserAsync(ZeiterfassungsgeraetTypKategorieEnum geraeteTyp, string userToken)
        {
            var request = new ZwRequestExistsZeiterfassungsgeraetForUser
            {
                GeraeteTyp = geraeteTyp,
                UserToken = userToken
            };

            // The client's task is returned without awaiting, so the sync and async variants send
            // an identical request.
            return _Client.ExistsZeiterfassungsgeraetForUserAsync(request);
        }

        public bool IsMandantActive(string mandantToken)
        {
            // The token is passed as a plain string rather than wrapped in a request object.
            if (String.IsNullOrWhiteSpace(mandantToken))
                throw new ArgumentNullException(nameof(mandantToken));

            return _Client.IsMandantActive(mandantToken);
        }

        public List<EreignisModel> GetEreignisse(DateTime? insertedSince, string? identityToken, DateTime? zeitstempelFrom)
        {
            // All three filters are optional and forwarded unchanged; a null filter is sent as
            // null rather than replaced by a default.
            var request = new ZwRequestGetEreignisse
            {
                InsertedSince = insertedSince,
                IdentityToken = identityToken,
                ZeitstempelFrom = zeitstempelFrom
            };

            // ToList copies the result into a new List owned by the caller.
            return _Client.GetEreignisse(request).ToList();
        }

        public void ImportLookup(LookupModel? lookupModel)
        {
            // lookupModel may be null and is forwarded without a check, unlike
            // ImportMitarbeiterkategorien below.
            _Client.ImportLookup(lookupModel);
        }

        public void ImportFehlzeitArten(List<FehlzeitArtModel> fehlzeitArtModels)
        {
            // The list is forwarded directly, without a null check or a wrapping request.
            _Client.ImportFehlzeitArten(fehlzeitArtModels);
        }

        public void ImportMitarbeiterkategorien(ZwRequestImportMitarbeiterkategorien request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            _Client.ImportMitarbeiterkategorien(request);
        }

        public ICollection<ZeiterfassungsgeraetAssignmentModel> GetAllZeiterfassungsgeraeteForTServiceSync()
        {
            // Returns the client's collection as is, without copying it into an array or list.
            return _Client.GetAllZeiterfassungsgeraeteForTServiceSync();
        }

        public ICollection<ZwZeitpaarModel> GetZeitpaare(DateTime insertedSince)
        {
            // InsertedSince is required here, unlike GetEreignisse, where it is nullable.
            var request = new ZwRequestGetZeitpaare()
            {
                InsertedSince = insertedSince
            };

            return _Client.GetZeitpaare(request);
        }

        public void AddEreignisse(ICollection<ZwAddEreignisModel> ereignisse)
        {
            // A null collection is rejected, but an empty one passes and is sent as an empty
            // Ereignisse list.
            if (ereignisse == null)
                throw new ArgumentNullException(nameof(ereignisse));

            var request = new ZwRequestAddEreignisse()
            {
                Ereignisse = ereignisse
            };

            _Client.AddEreignisse(request);
        }

        public void DeleteEreignisse(ICollection<Guid> Ids)
        {
            // Same rule as AddEreignisse: only null is rejected, and an empty Ids collection is
            // still sent.
            if (Ids == null)
                throw new ArgumentNullException(nameof(Ids));

            var request = new ZwRequestDeleteEreignisse()
            {
                Ids = Ids
            };

            _Client.DeleteEreignisse(request);
        }
    }
}
