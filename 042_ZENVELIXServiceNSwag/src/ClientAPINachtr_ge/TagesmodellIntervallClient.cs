/*
 * Wraps the generated TagesmodellIntervallApiClient. The constructor checks the Uri and token and
 * builds the inner client once. Intervals are listed by Tagesmodell id, then added, edited or
 * deleted singly. ExistsIntervalTypeForTagesmodell adapts its own parameters to the inner call
 * before forwarding. Empty Guids and null models are refused with ArgumentNullException before any
 * request.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;

namespace ZENVELIX.Client
{
    public class TagesmodellIntervallClient
    {
        private readonly TagesmodellIntervallApiClient _Client;

        public TagesmodellIntervallClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new System.ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new System.ArgumentNullException(nameof(authenticationToken));

            _Client = new TagesmodellIntervallApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public TagesmodellIntervallModel[] GetAll(Guid tagesmodellId)
        {
            if (tagesmodellId == Guid.Empty) throw new ArgumentNullException(nameof(tagesmodellId));

            // The Tagesmodell id is forwarded, and the result is copied into a new array.
            return _Client.GetAll(tagesmodellId).ToArray();
        }

        #region [ Editing ]

        public TagesmodellIntervallModel Add(TagesmodellIntervallModel tagesmodellIntervallModel)
        {
            if (tagesmodellIntervallModel == null) throw new ArgumentNullException(nameof(tagesmodellIntervallModel));

            return _Client.Add(tagesmodellIntervallModel);
        }

        public void Delete(Guid id)
        {
            if (id == Guid.Empty) throw new ArgumentNullException(nameof(id));

            _Client.Delete(id);
        }

        public TagesmodellIntervallModel Edit(TagesmodellIntervallModel tagesmodellIntervallModel)
        {
            if (tagesmodellIntervallModel == null) throw new ArgumentNullException(nameof(tagesmodellIntervallModel));

            return _Client.Edit(tagesmodellIntervallModel);
        }
        #endregion

        /// <summary>
        /// giltVon is forwarded as given, with no UTC conversion, and excludedGuid defaults to
        /// null. Only refIdTagesmodell is checked for Guid.Empty.
        /// </summary>
        public bool ExistsIntervalTypeForTagesmodell(PlanIntervallTypeEnum type, DateTime giltVon, Guid refIdTagesmodell, Guid? excludedGuid = default)
        {
            if (refIdTagesmodell == Guid.Empty) throw new ArgumentNullException(nameof(refIdTagesmodell));

            // The enum is cast to its underlying int value. The arguments are passed as
            // refIdTagesmodell then giltVon, the reverse of this method's own order. Since one is
            // a Guid and the other a DateTime, swapping them would not compile.
            return _Client.ExistsIntervalTypeForTagesmodell((int)type, refIdTagesmodell, giltVon, excludedGuid);
        }
    }
}
