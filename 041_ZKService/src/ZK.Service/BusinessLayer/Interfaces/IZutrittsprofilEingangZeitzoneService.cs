/*
 * Contract for the Eingang and Zeitzone pairs assigned to a Zutrittsprofil. Single pairs are
 * assigned, edited, read or removed by their own Guid. Listing and bulk deletion go by the
 * Zutrittsprofil Guid. CheckForDuplicate reports through a bool whether a given pair already
 * exists.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZutrittsprofilEingangZeitzoneService
    {
        void AssignEingangZeitzone(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel);

        void RemoveEingangZeitzone(Guid zutrittsprofilEingangZeitzoneId, AuthPrincipalModel apModel);

        ZutrittsprofilEingangZeitzoneModel Get(Guid zutrittsprofilEingangZeitzoneId, AuthPrincipalModel apModel);

        /// <summary>
        /// withDetailNames defaults to true when it is omitted.
        /// </summary>
        ZutrittsprofilEingangZeitzoneModel[] GetAllForZutrittsprofil(Guid zutrittsprofilId, AuthPrincipalModel apModel, bool withDetailNames = true);

        void DeleteAllForZutrittsprofil(Guid zutrittsprofilId, AuthPrincipalModel apModel);

        ZutrittsprofilEingangZeitzoneModel Edit(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel);

        /// <summary>
        /// Returns a bool and changes nothing by its signature alone.
        /// </summary>
        bool CheckForDuplicate(ZutrittsprofilEingangZeitzoneModel eingangZeitzoneModel, AuthPrincipalModel apModel);
    }
}
