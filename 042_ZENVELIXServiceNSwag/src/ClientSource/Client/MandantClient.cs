/*
 * Wraps MandantApiClient for Mandant work addressed by token: resolving a token to its ID, reading
 * the current Mandant, deleting, synchronising and copying. The constructor validates the service
 * address and token and builds the API client every method shares. DeleteByToken turns the API
 * client's response into a bool plus an out array of messages. Copy checks six strings for blank
 * values and then packs all seven arguments into one request model.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class MandantClient
    {
        /// <summary>
        /// Created once in the constructor; all methods, including the admin-style Sync, use this
        /// same instance and its token.
        /// </summary>
        private readonly MandantApiClient _Client;

        public MandantClient(Uri connectionZWService, HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException(nameof(connectionZWService));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            _Client = new MandantApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        /// <summary>
        /// Ermittelt die ID des MandantToken
        /// </summary>
        public Guid GetIdByToken(string mandantToken)
        {
            // A blank mandantToken fails here with ArgumentNullException before any call is made.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }

            return _Client.GetIdByToken(mandantToken);
        }

        /// <summary>
        /// Gibt die Stammdaten zum aktuellen MandantToken zurück
        /// </summary>
        public MandantModel GetCurrent()
        {
            // Takes no argument and returns the API client's model unchanged.
            return _Client.GetCurrent();
        }

        /// <summary>
        /// Löscht den Mandant über den Mandanttoken
        /// Rückgabewert "true" = OK; "false" = NOK
        /// </summary>
        public bool DeleteByToken(string mandantToken, out string[] messages)
        {
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }
            // The response is inspected below instead of being returned directly, because the
            // caller receives a bool and an out array.
            ZWResponseDeleteMandant result = _Client.DeleteByToken(mandantToken);
            // A null response is treated as failure: messages is set to null and false is
            // returned. Callers must therefore allow for a null array on this path.
            if (result == null)
            {
                messages = null;
                return false;
            }
            // The null-conditional operator keeps a response without Messages from throwing. In
            // that case messages is null while Success still decides the result, so Success true
            // with no Messages gives true and null.
            messages = result.Messages?.ToArray();
            return result.Success;
        }

        /// <summary>
        /// Übertragung von IDMMandant-Daten in ZW-Mandant (Admin)
        /// </summary>
        public string[] Sync(MandantModel[] idmMandantModels)
        {
            // Only the array reference is checked. The strings returned for the sync are copied
            // into a new array.
            if (idmMandantModels == null)
            {
                throw new ArgumentNullException(nameof(idmMandantModels));
            }
            return _Client.Sync(idmMandantModels).ToArray();
        }

        /// <summary>
        /// Kopieren eines Mandanten
        /// </summary>
        public string[] Copy(string mandantToken, string newMandantToken, string tokenOffset, string mandantName, string mandantKurzname, bool isActive, string personDisplayPattern)
        {
            // The checks run in this order: mandantToken, newMandantToken, mandantName,
            // mandantKurzname, tokenOffset, personDisplayPattern. With several blank values, the
            // first one in this order names the exception; for example, a blank mandantName and
            // tokenOffset report mandantName. isActive needs no check.
            if (string.IsNullOrWhiteSpace(mandantToken))
            {
                throw new ArgumentNullException(nameof(mandantToken));
            }
            if (string.IsNullOrWhiteSpace(newMandantToken))
            {
                throw new ArgumentNullException(nameof(newMandantToken));
            }
            if (string.IsNullOrWhiteSpace(mandantName))
            {
                throw new ArgumentNullException(nameof(mandantName));
            }
            if (string.IsNullOrWhiteSpace(mandantKurzname))
            {
                throw new ArgumentNullException(nameof(mandantKurzname));
            }
            if (string.IsNullOrWhiteSpace(tokenOffset))
            {
                throw new ArgumentNullException(nameof(tokenOffset));
            }
            if (string.IsNullOrWhiteSpace(personDisplayPattern))
            {
                throw new ArgumentNullException(nameof(personDisplayPattern));
            }
            // All seven arguments go into one ZWRequestCopyMandant, so the API client receives a
            // single object rather than separate parameters.
            var model = new ZWRequestCopyMandant() { IsActive = isActive, MandantKurzname = mandantKurzname, MandantName = mandantName, MandantToken = mandantToken, TokenOffset = tokenOffset, NewMandantToken = newMandantToken, PersonDisplayPattern = personDisplayPattern };
            // The returned strings are copied into a new array with ToArray.
            return _Client.Copy(model).ToArray();
        }
    }
}
