using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.Enums;

namespace ZK.Service.BusinessLayer.Interfaces
{
    /// <summary>
    /// The read and write members take the principal, while GetAll(Guid) and AddDefaultsForMandant
    /// are keyed by mandant id only. AddDefaultsForMandant returns nothing, so callers cannot see
    /// which sondertage were created. Delete also returns nothing, so a failure there can only show
    /// up as an exception.
    /// </summary>
    public interface ISondertagService
    {
        /// <summary>
        /// Returns specific SondertagModel identified by the ID provided.
        /// </summary>
        /// <param name="sondertagId"></param>
        /// <param name="apModel"></param>
        /// <returns></returns>
        SondertagModel Get(Guid sondertagId, AuthPrincipalModel apModel);

        /// <summary>
        /// Returns all SondertagModels
        /// </summary>
        /// <param name="apModel"></param>
        /// <returns></returns>
        SondertagModel[] GetAll(AuthPrincipalModel apModel);

        /// <summary>
        /// Returns all SondertagModels
        /// </summary>
        /// <param name="refIdMandant"></param>
        /// <returns></returns>
        SondertagModel[] GetAll(Guid refIdMandant);

        /// <summary>
        /// Creates a new Sondertag in the database.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="apModel"></param>
        /// <returns></returns>
        SondertagModel Add(SondertagModel model, AuthPrincipalModel apModel);

        /// <summary>
        /// Updates an existing Sondertag in the database.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="apModel"></param>
        /// <returns></returns>
        SondertagModel Edit(SondertagModel model, AuthPrincipalModel apModel);

        /// <summary>
        /// Deletes the Sondertag identified by the ID from the database
        /// </summary>
        /// <param name="sondertagId"></param>
        /// <param name="apModel"></param>
        void Delete(Guid sondertagId, AuthPrincipalModel apModel);


        /// <summary>
        /// Creates default sondertage for the provided mandant id.
        /// </summary>
        /// <param name="mandantId"></param>
        void AddDefaultsForMandant(Guid mandantId);

    }
}
