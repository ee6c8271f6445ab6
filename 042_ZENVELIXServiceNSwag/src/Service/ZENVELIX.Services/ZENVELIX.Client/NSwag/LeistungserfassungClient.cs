/*
 * Wraps a Leistungserfassung API client to read one person's bookings and their overview for a
 * date range, and to fetch export data and its overview model. The constructor checks the URI and
 * the token and builds the single API client held in _Client. No method checks its arguments; each
 * one forwards them and returns the client's result unchanged.
 */
using System;
using System.Collections.Generic;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class LeistungserfassungClient
    {
        #region Fields

        /// <summary>
        /// Set only by the constructor and shared by all four read methods.
        /// </summary>
        private readonly LeistungserfassungApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// A null URI or a null, empty or whitespace-only token throws ArgumentNullException.
        /// </summary>
        public LeistungserfassungClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new LeistungserfassungApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        public LeistungserfassungBuchungenUebersichtModel GetBuchungenUebersicht(Guid refIdMitarbeiter, DateTime datumVon, DateTime datumBis)
        {
            // The public name lacks the Model suffix, but it forwards to
            // GetBuchungenUebersichtModel with the same three arguments.
            var result = _Client.GetBuchungenUebersichtModel(refIdMitarbeiter, datumVon, datumBis);
            return result;
        }

        /// <summary>
        /// The dates are not ordered or checked, and the collection is returned directly, not
        /// copied.
        /// </summary>
        public ICollection<LeistungserfassungBuchungModel> GetBuchungen(Guid refIdMitarbeiter, DateTime datumVon, DateTime datumBis)
        {
            var result = _Client.GetBuchungen(refIdMitarbeiter, datumVon, datumBis);
            return result;
        }

      public LeistungserfassungExportUebersichtModel GetExportUebersichtModel()
        {
            var result = _Client.GetExportUebersichtModel();
            return result;
        }

        /// <summary>
        /// A null refIdMitarbeiter and a null mitarbeitergruppe are both passed through as null.
        /// </summary>
        public ICollection<LeistungserfassungExportModel> GetExport(DateTime datumVon, DateTime datumBis, Guid? refIdMitarbeiter, string mitarbeitergruppe)
        {
            var result = _Client.GetExport(datumVon, datumBis, refIdMitarbeiter, mitarbeitergruppe);
            return result;
        }

        #endregion
    }
}
