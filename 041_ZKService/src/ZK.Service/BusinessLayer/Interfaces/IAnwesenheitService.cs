/*
 * Declares internal presence operations: listing all entries, reading one by person-area
 * reference, and adding an access-release event for a person, which reports success as a bool.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    internal interface IAnwesenheitService
    {
        AnwesenheitModel[] GetAll(AuthPrincipalModel apModel);

        AnwesenheitModel Get(Guid refIdPersonAnwesenheitsbereich, AuthPrincipalModel apModel);

        bool AddEreignisZutrittFreigeben(PersonAnwesenheitModel personAnwesenheitModel, AuthPrincipalModel apModel);
    }
}
