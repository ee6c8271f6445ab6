/*
 * Two reads returning PersonZKZutrittberechtigungModel arrays, one keyed by a person
 * Zutrittsprofil Guid, the other by a person Guid.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZutrittBerechtigungService
    {
        PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungen(Guid personZutrittsprofilId, AuthPrincipalModel apModel);

        PersonZKZutrittberechtigungModel[] GetPersonZutrittBerechtigungForPerson(Guid personId, AuthPrincipalModel apModel);
    }
}
