/*
 * Declares the assignments between persons and access profiles. It covers create, read, update and
 * delete by assignment id, listing per person or overall, deleting all of one person's
 * assignments, and bulk assign and remove through an assignment model.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IPersonZutrittsprofilService
    {
        PersonZKZutrittsprofilModel Get(Guid personZutrittsprofilId, AuthPrincipalModel apModel);

        PersonZKZutrittsprofilModel[] GetAllForPerson(Guid personId, AuthPrincipalModel apModel);

        PersonZKZutrittsprofilModel[] GetAll(AuthPrincipalModel apModel);

        PersonZKZutrittsprofilModel Add(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel);

        PersonZKZutrittsprofilModel Edit(PersonZKZutrittsprofilModel personZutrittsprofilModel, AuthPrincipalModel apModel);

        /// <summary>
        /// The id here is the assignment's id, not the person's id.
        /// </summary>
        void Delete(Guid id, AuthPrincipalModel apModel);

        void DeleteAllForPerson(Guid personId, AuthPrincipalModel apModel);

        /// <summary>
        /// Assign and remove both take the same PersonZutrittsprofilAssignmentModel and return
        /// nothing.
        /// </summary>
        void AssignZutrittsprofil(PersonZutrittsprofilAssignmentModel model, AuthPrincipalModel apModel);

        void RemoveZutrittsprofil(PersonZutrittsprofilAssignmentModel model, AuthPrincipalModel apModel);
    }
}
