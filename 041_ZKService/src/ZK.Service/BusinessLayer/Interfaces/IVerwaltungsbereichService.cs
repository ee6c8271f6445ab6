/*
 * Contract to read, add, edit and delete VerwaltungsbereichModel entries. Reads fetch one by Guid
 * or all of them. Every call carries the caller's AuthPrincipalModel.
 */
using ZK.Service.BusinessLayer.Interfaces.Models;
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IVerwaltungsbereichService
    {
        VerwaltungsbereichModel Get(Guid verwaltungsbereichId, AuthPrincipalModel apModel);

        VerwaltungsbereichModel[] GetAll(AuthPrincipalModel apModel);

        /// <summary>
        /// Add and Edit both return a model rather than void.
        /// </summary>
        VerwaltungsbereichModel Add(VerwaltungsbereichModel verwaltungsbereichModel, AuthPrincipalModel apModel);

        VerwaltungsbereichModel Edit(VerwaltungsbereichModel verwaltungsbereichModel, AuthPrincipalModel apModel);

        void Delete(Guid verwaltungsbereichId, AuthPrincipalModel apModel);
    }
}
