/*
 * Wraps the generated TagesmodellPausenregelungApiClient, created once from the service Uri, token
 * and JWT flag. Entries can be listed per Tagesmodell id or for a date, read by id, added, edited,
 * deleted, or checked with IsDateAssigned. Ids are checked against Guid.Empty and models against
 * null before forwarding. List results are copied into arrays.
 */
using System;
using System.Linq;
using ZENVELIX.Service.NSwag;
namespace ZENVELIX.Client
{
    public class TagesmodellPausenregelungClient
    {
        private readonly TagesmodellPausenregelungApiClient _Client;

        public TagesmodellPausenregelungClient(Uri connectionZWService, System.Net.Http.HttpClient httpClient, string authenticationToken, bool isJWT)
        {
            if (connectionZWService == null) throw new ArgumentNullException(nameof(connectionZWService));
            if (string.IsNullOrWhiteSpace(authenticationToken)) throw new ArgumentNullException(nameof(authenticationToken));

            _Client = new TagesmodellPausenregelungApiClient(httpClient) { BaseUrl = connectionZWService.ToString(), AuthenticationToken = authenticationToken, IsJwt = isJWT };
        }

        public TagesmodellPausenregelungModel[] GetAll(Guid tagesmodellId)
        {
            if (tagesmodellId == Guid.Empty) throw new ArgumentNullException(nameof(tagesmodellId));

            // Forwards the Tagesmodell id and copies the result into a new array.
            return _Client.GetAll(tagesmodellId).ToArray();
        }

        public TagesmodellPausenregelungModel[] GetAllForDate(DateTime currentDate)
        {
            // Converts to UTC first. Local and Unspecified values are shifted by the machine's
            // offset; for example, 00:00 local at UTC+1 is sent as 23:00 UTC on the previous day.
            // Only the local copy of the parameter is changed.
            currentDate = currentDate.ToUniversalTime();

            return _Client.GetAllForDate(currentDate).ToArray();
        }

        public TagesmodellPausenregelungModel Get(Guid id)
        {
            if (id == Guid.Empty) throw new ArgumentNullException(nameof(id));

            return _Client.Get(id);
        }

        public TagesmodellPausenregelungModel Add(TagesmodellPausenregelungModel tagesmodellPausenregelungModel)
        {
            if (tagesmodellPausenregelungModel == null) throw new ArgumentNullException(nameof(tagesmodellPausenregelungModel));

            return _Client.Add(tagesmodellPausenregelungModel);
        }

        public void Delete(Guid id)
        {
            if (id == Guid.Empty) throw new ArgumentNullException(nameof(id));

            _Client.Delete(id);
        }

        public TagesmodellPausenregelungModel Edit(TagesmodellPausenregelungModel tagesmodellPausenregelungModel)
        {
            if (tagesmodellPausenregelungModel == null) throw new ArgumentNullException(nameof(tagesmodellPausenregelungModel));

            // Returns the model from the service, not the instance passed in.
            return _Client.Edit(tagesmodellPausenregelungModel);
        }

        public bool IsDateAssigned(TagesmodellPausenregelungModel tagesmodellPausenregelungModel)
        {
            if (tagesmodellPausenregelungModel == null) throw new ArgumentNullException(nameof(tagesmodellPausenregelungModel));

            // The whole model is sent, and the service's answer comes back as a bool.
            return _Client.IsDateAssigned(tagesmodellPausenregelungModel);
        }
    }
}
