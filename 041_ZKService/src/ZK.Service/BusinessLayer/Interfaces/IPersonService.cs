/*
 * Declares person operations: reading one by id or token, several caller-scoped lists, add, edit,
 * activation, deletion, and a bulk Sync.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IPersonService
    {
        PersonZKModel Get(Guid personId, AuthPrincipalModel apModel);

        PersonZKModel GetByToken(string personToken, AuthPrincipalModel apModel);

        PersonZKModel[] GetAll(AuthPrincipalModel apModel);

        /// <summary>
        /// These two lists are both derived from the calling user; GetActualPersonenByUser narrows
        /// the result to the currently valid persons.
        /// </summary>
        PersonZKModel[] GetAllByUser(AuthPrincipalModel apModel);

        /// <summary>
        /// Lists persons usable as guest passes for the caller.
        /// </summary>
        PersonZKModel[] GetAvailableGastausweise(AuthPrincipalModel apModel);

        PersonZKModel[] GetActualPersonenByUser(AuthPrincipalModel apModel);
        
        PersonZKModel Add(PersonZKModel personModel, AuthPrincipalModel apModel);

        /// <summary>
        /// Switches the ZK activity flag of the person given by token, in either direction,
        /// according to isActiveInZK.
        /// </summary>
        void ActivatePerson(string personToken, bool isActiveInZK, AuthPrincipalModel apModel);
        
        PersonZKModel Edit(PersonZKModel personModel, AuthPrincipalModel apModel);

        /// <summary>
        /// Deletes by person token instead of id and returns string messages instead of throwing
        /// for each problem.
        /// </summary>
        string[] Delete(string personToken, AuthPrincipalModel apModel);

        /// <summary>
        /// Synchronisiert (aktualisiert oder legt neu an) die Persondaten zu den übergebenen Daten
        /// </summary>
        /// <param name="personZkModels"></param>
        /// <returns>Die gegebenenfalls erstellten Fehlermeldungen</returns>
        string[] Sync(PersonZKModel[] personZkModels);
    }
}
