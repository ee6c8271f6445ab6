/*
 * Declares event operations for reading, filtered listing, adding and age-based deletion, together
 * with a DataHub import path.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using DataHub.Service.NSwag;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IEreignisService
    {
        EreignisModel Get(Guid ereignisId, AuthPrincipalModel apModel);

        EreignisModel[] GetAll(SelectedEreignisModel selectedEreignisModel, AuthPrincipalModel apModel);

        /// <summary>
        /// Deletes all events dated before the given cutoff, not a single event by id.
        /// </summary>
        void Delete(DateTime ereignisseAelterAls, AuthPrincipalModel apModel);

        /// <summary>
        /// These two calls are keyed by a service token instead of a principal. The import takes
        /// DataHub DataModel items and returns an int.
        /// </summary>
        EreignisRawStatusModel GetEreignisRawStatus(string serviceToken);

        int ImportEventsFromDataHub(string serviceToken, DataModel[] data);

        bool Add(EreignisModel ereignisModel, AuthPrincipalModel apModel);
    }
}
