/*
 * Wraps a calendar API client covering whole calendars and their individual days. For calendars it
 * offers add, edit, delete, get, list, the standard calendar, copy and a name-existence check. For
 * days it offers get, list, list by range, add, edit, delete, holiday generation and a
 * date-existence check. The constructor checks the URI and the token and builds the single API
 * client in _Client. Most methods reject Guid.Empty, a null model or a blank name with
 * ArgumentNullException before forwarding the call, and list results are copied into arrays.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;


namespace ZENVELIX.Client
{
    public class KalenderClient
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor, so every calendar and day operation on an instance uses
        /// the same endpoint and credentials.
        /// </summary>
        private readonly KalenderApiClient _Client;

        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null URI or a token that is null, empty or whitespace
        /// only.
        /// </summary>
        public KalenderClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null)
            {
                throw new ArgumentNullException("connectionZWService");
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException("authenticationToken");
            }

            _Client = new KalenderApiClient(httpClient)
                {
                    BaseUrl = connectionZWService.ToString(),
                    AuthenticationToken = authenticationToken,
                    IsJwt = isJWT,
                };
        }

        #endregion

        #region PublicMethods


        public KalendertagModel GetKalenderTag(Guid kalenderTagId)
        {
            // Guid.Empty counts as a missing id and throws ArgumentNullException; the same rule
            // guards every other Guid-keyed method in this class.
            if (Guid.Empty == kalenderTagId)
            {
                throw new ArgumentNullException("kalenderTagId");
            }

            return _Client.GetKalenderTag(kalenderTagId);
        }

        public KalendertagModel[] GetAllKalenderTage(Guid refIdKalender)
        {
            if (Guid.Empty == refIdKalender)
            {
                throw new ArgumentNullException("refIdKalender");
            }

            var result = _Client.GetAllKalenderTage(refIdKalender);
            // ToArray copies the returned sequence; a null result would make ToArray throw
            // ArgumentNullException.
            return result.ToArray();
        }

        /// <summary>
        /// Only the calendar id is checked; von and bis are not compared, so a reversed range is
        /// forwarded as given.
        /// </summary>
        public KalendertagModel[] GetAllKalenderTageVonBis(Guid refIdKalender, DateTime von, DateTime bis)
        {
            if (Guid.Empty == refIdKalender)
            {
                throw new ArgumentNullException("refIdKalender");
            }

            var result = _Client.GetAllKalenderTageVonBis(refIdKalender, von, bis);
            return result.ToArray();
        }

        public KalendertagModel AddKalenderTag(KalendertagModel kalenderTagModel)
        {
            // Only null is rejected; the fields of the day model are not validated here.
            if (kalenderTagModel == null)
            {
                throw new ArgumentNullException("kalenderTagModel");
            }

            var result = _Client.AddKalenderTag(kalenderTagModel);
            return result;
        }

        public KalendertagModel EditKalenderTag(KalendertagModel kalenderTagModel)
        {
            if (kalenderTagModel == null)
            {
                throw new ArgumentNullException("kalenderTagModel");
            }

            // The edited day returned by the API client is passed back unchanged.
            var result = _Client.EditKalenderTag(kalenderTagModel);
            return result;
        }

        public void DeleteKalenderTag(Guid kalendertagId)
        {
            if (Guid.Empty == kalendertagId)
            {
                throw new ArgumentNullException("kalendertagId");
            }

            _Client.DeleteKalenderTag(kalendertagId);
        }

        /// <summary>
        /// year is not range-checked, so any int, including zero or a negative value, goes to the
        /// API client.
        /// </summary>
        public void GenerateHolidays(Guid refIdKalender, int year)
        {
            if (Guid.Empty == refIdKalender)
            {
                throw new ArgumentNullException("refIdKalender");
            }

            _Client.GenerateHolidays(refIdKalender, year);
        }


        public KalenderModel Add(KalenderModel kalenderModel)
        {
            // A null calendar model throws ArgumentNullException; otherwise the model returned
            // from the add is handed back.
            if (kalenderModel == null)
            {
                throw new ArgumentNullException("kalenderModel");
            }

            var result = _Client.Add(kalenderModel);
            return result;
        }

        public KalenderModel Edit(KalenderModel kalenderModel)
        {
            if (kalenderModel == null)
            {
                throw new ArgumentNullException("kalenderModel");
            }

            var result = _Client.Edit(kalenderModel);
            return result;
        }

        public void Delete(Guid kalenderId)
        {
            if (Guid.Empty == kalenderId)
            {
                throw new ArgumentNullException("kalenderId");
            }

            _Client.Delete(kalenderId);
        }

        public KalenderModel Get(Guid kalenderId)
        {
            if (Guid.Empty == kalenderId)
            {
                throw new ArgumentNullException("kalenderId");
            }

            var result = _Client.Get(kalenderId);
            return result;
        }

        public KalenderModel[] GetAll()
        {
            // The result is copied into an array, so a null result makes ToArray throw
            // ArgumentNullException.
            var result = _Client.GetAll();
            return result.ToArray();
        }

    /// <summary>
    /// This takes no arguments and does no checks; the returned model can be null if the API client
    /// yields null.
    /// </summary>
    public KalenderModel GetStandard()
    {
      var result = _Client.GetStandard();
      return result;
    }

    /// <summary>
    /// The boolean result comes from the API client as is; only an empty id is rejected beforehand.
    /// </summary>
    public bool CopyKalender(Guid kalenderId)
        {
            if (Guid.Empty == kalenderId)
            {
                throw new ArgumentNullException("kalenderId");
            }

            var result = _Client.CopyKalender(kalenderId);
            return result;
        }

        public bool ExistsDate(KalendertagModel kalenderTagModel)
        {
            // A null day model throws ArgumentNullException before the existence check is
            // forwarded.
            if (kalenderTagModel == null)
            {
                throw new ArgumentNullException("kalenderTagModel");
            }

            var result = _Client.ExistsDate(kalenderTagModel);
            return result;
        }


        public bool ExistsName(string name, Guid? excludedId = null)
        {
            // A blank name such as "  " throws ArgumentNullException; a null excludedId is passed
            // through as null.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            var result = _Client.ExistsName(name, excludedId);
            return result;
        }

        #endregion
    }
}
