/*
 * Contract to read, add, edit and delete ZutrittsprofilModel entries, with every call scoped by
 * the caller's AuthPrincipalModel.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZutrittsprofilService
    {
        ZutrittsprofilModel Get(Guid zutrittsprofilId, AuthPrincipalModel apModel);
        ZutrittsprofilModel[] GetAll(AuthPrincipalModel apModel);
        ZutrittsprofilModel Add(ZutrittsprofilModel zutrittsprofilModel, AuthPrincipalModel apModel);
        ZutrittsprofilModel Edit(ZutrittsprofilModel zutrittsprofilModel, AuthPrincipalModel apModel);
        void Delete(Guid zutrittsprofilId, AuthPrincipalModel apModel);
        /// <summary>
        /// Returns ZutrittsprofilAnzahlUsedModel entries instead of profile models.
        /// </summary>
        ZutrittsprofilAnzahlUsedModel[] GetAllAnzahlUsed(AuthPrincipalModel apModel);
    }
}
