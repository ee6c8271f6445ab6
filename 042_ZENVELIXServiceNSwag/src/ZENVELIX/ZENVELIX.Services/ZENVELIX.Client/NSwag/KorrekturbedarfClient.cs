/*
 * Wraps a Korrekturbedarf API client to list correction needs, fetch an overview model and trigger
 * a computation. A computation can be triggered either from a selected person and period or from a
 * person token and a date range. The constructor checks the URI and the token and builds the
 * single API client in _Client. Only the compute methods validate their input.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KorrekturbedarfClient
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and shared by every method.
        /// </summary>
        private readonly KorrekturbedarfApiClient _Client;

    #endregion

    #region Construction

    /// <summary>
    /// Throws ArgumentNullException for a null URI or a blank token before the API client is built.
    /// </summary>
    public KorrekturbedarfClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
    {
      if (connectionZWService == null)
      {
        throw new ArgumentNullException("connectionZWService");
      }

      if (string.IsNullOrWhiteSpace(authenticationToken))
      {
        throw new ArgumentNullException("authenticationToken");
      }

            _Client = new KorrekturbedarfApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods

    /// <summary>
    /// No argument is checked: a null refIdMitarbeiter or gruppe and a reversed von/bis go through
    /// as given; a null result would make ToArray throw ArgumentNullException.
    /// </summary>
    public KorrekturbedarfModel[] GetKorrekturbedarf(Guid? refIdMitarbeiter, string gruppe, DateTime von, DateTime bis, bool isMitWaehlbarenMitarbeitern, bool isPersoenlich, string securityRoleToken)
    {
      var result = _Client.GetKorrekturbedarf(refIdMitarbeiter, gruppe, von, bis, isMitWaehlbarenMitarbeitern, isPersoenlich, securityRoleToken);
      return result.ToArray();
    }


    public KorrekturbedarfUebersichtModel GetUebersicht(bool isMitWaehlbarenMitarbeitern, bool isPersoenlich, string securityRoleToken)
    {
      // The three flags and the role token are forwarded unchanged, and the overview model is
      // returned as is.
      var result = _Client.GetUebersicht(isMitWaehlbarenMitarbeitern, isPersoenlich, securityRoleToken);
      return result;
    }

    public void ComputeKorrekturbedarf(SelectedMitarbeiterZeitraumModel personZeitraum)
    {
            // A null selection throws ArgumentNullException before the compute call is forwarded.
            if (personZeitraum == null)
            {
                throw new ArgumentNullException("personZeitraum");
            }

            _Client.ComputeKorrekturbedarf(personZeitraum);
        }

        public void ComputeKorrekturbedarf(string personToken, DateTime von, DateTime bis)
        {
            // A token that is null, empty or whitespace only throws; the two dates are not checked
            // or compared.
            if (string.IsNullOrWhiteSpace(personToken))
            {
                throw new ArgumentNullException("personToken");
            }

            // The three values are packed into one request model, because the token-based endpoint
            // takes a single request object rather than separate arguments.
            var request = new ComputeKorrekturbedarfRequestModel
                              {
                                  PersonToken = personToken,
                                  Von = von,
                                  Bis = bis,
                              };

            _Client.ComputeKorrekturbedarfByPersonToken(request);
        }

    #endregion
  }
}
