/*
 * Contract to read, add, edit and delete ZeitzoneModel entries for the caller, plus seeding
 * defaults for a mandant.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZeitzoneService
    {
        ZeitzoneModel Get(Guid zeitzoneId, AuthPrincipalModel apModel);
        ZeitzoneModel[] GetAll(AuthPrincipalModel apModel);
        ZeitzoneModel Add(ZeitzoneModel model, AuthPrincipalModel apModel);
        ZeitzoneModel Edit(ZeitzoneModel model, AuthPrincipalModel apModel);
        void Delete(Guid zeitzoneId, AuthPrincipalModel apModel);
        /// <summary>
        /// Takes only a mandant Guid and no AuthPrincipalModel.
        /// </summary>
        void AddDefaultsForMandant(Guid mandantId);
    }
}
