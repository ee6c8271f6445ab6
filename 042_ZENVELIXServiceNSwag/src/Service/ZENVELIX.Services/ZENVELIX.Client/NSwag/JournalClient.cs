/*
 * Wraps a journal API client so callers can read journal summaries and saldo values, start journal
 * updates for one person, and delete old journal data. The constructor checks the service URI and
 * the token, then builds the single API client held in _Client using the caller's HttpClient. Each
 * public method forwards its arguments to the matching method on that client. Collection results
 * are copied into arrays, and an identifier is checked only where a method does so itself.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class JournalClient
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and never replaced, so every call on an instance shares
        /// one base URL, token and HttpClient.
        /// </summary>
        private readonly JournalApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Fails before building anything when the URI is null, or when the token is null, empty or
        /// whitespace only (for example "  "), throwing ArgumentNullException; httpClient and isJWT
        /// are passed on as given.
        /// </summary>
        public JournalClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new JournalApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Get journal model detail information summary list.
        /// </summary>
        /// <param name="personZeitraum">The selected mitarbeiter and zeitraum.
        /// </param>
    /// <returns>The journal data.</returns>
    public SummaryEntryModel[] GetSummaryEntryModels(SelectedMitarbeiterZeitraumModel personZeitraum)
      {
            // ToArray copies the returned sequence into a new array; if the call yields null,
            // ToArray throws ArgumentNullException rather than returning null.
            var result = _Client.GetSummaryEntryModels(personZeitraum);
            return result.ToArray();
        }

        public SummaryEntryModel[] GetZeitkontoSummaryEntryModels(SelectedMitarbeiterZeitraumModel personZeitraum)
        {
            var result = _Client.GetZeitkontoSummaryEntryModels(personZeitraum);
            return result.ToArray();
        }

        public SummaryEntryModel[] GetFehlzeitSummaryEntryModels(SelectedMitarbeiterZeitraumModel personZeitraum)
        {
            var result = _Client.GetFehlzeitSummaryEntryModels(personZeitraum);
            return result.ToArray();
        }

        /// <summary>
        /// Gets the current saldo of the mitarbeiter.
        /// </summary>
        /// <param name="mitarbeiterId">The mitarbeiter rp Id.</param>
    public int GetActualSaldoForMitarbeiter(Guid mitarbeiterId, DateTime? date = null)
      {
            // The int comes back from the API client unchanged, and a null date is passed through
            // as null.
            return _Client.GetActualSaldoForMitarbeiter(mitarbeiterId, date);
        }

        public void UpdateJournal(string personToken, string source, DateTime? vonZeit = null, DateTime? bisZeit = null)
        {
            // Only personToken is checked for null or whitespace; source and both optional bounds
            // go through unchecked.
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException("personToken");
            }

            // This overload uses the token-based endpoint; the Guid overload below calls
            // UpdateJournal instead.
            _Client.UpdateJournalByPersonToken(personToken, source, vonZeit, bisZeit);
        }

    public void UpdateJournal(Guid mitarbeiterId, string source, DateTime? vonZeit = null, DateTime? bisZeit = null)
    {
      // An empty Guid counts as a missing identifier and raises ArgumentNullException, in the same
      // way the other overload rejects a blank token.
      if (mitarbeiterId == Guid.Empty)
      {
        throw new ArgumentNullException("mitarbeiterId");
      }

      _Client.UpdateJournal(mitarbeiterId, source, vonZeit, bisZeit);
    }

        public void DeleteJournalLog(DateTime olderThanDateTime)
        {
            _Client.DeleteJournalLog(olderThanDateTime);
        }

        public string[] DeleteJournalDeletedEntries(DateTime olderThanDateTime, int batchSize)
        {
            var result = _Client.DeleteJournalDeletedEntries(olderThanDateTime, batchSize);
            // Unlike the summary methods, the null-conditional operator lets a null result come
            // back as null instead of throwing.
            return result?.ToArray();
        }

    #endregion
    }
}
