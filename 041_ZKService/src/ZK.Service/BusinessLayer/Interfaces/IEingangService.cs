/*
 * Declares create, read, update and delete for entrances, plus lists filtered by entrance group or
 * by door controller.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IEingangService
    {
        EingangModel Get(Guid eingangId, AuthPrincipalModel apModel);

        EingangModel[] GetAll(AuthPrincipalModel apModel);

        EingangModel Add(EingangModel eingangModel, AuthPrincipalModel apModel);

        EingangModel Edit(EingangModel eingangModel, AuthPrincipalModel apModel);

        void Delete(Guid eingangId, AuthPrincipalModel apModel);

        EingangModel[] GetAllForEinganggruppe(Guid refIdEinganggruppe, AuthPrincipalModel apModel);

        EingangModel[] GetAllForTuercontroller(Guid refIdTuercontroller, AuthPrincipalModel apModel);

        /// <summary>
        /// This overload takes no AuthPrincipalModel, so it runs with no caller context; the
        /// overload above takes one.
        /// </summary>
        EingangModel[] GetAllForTuercontroller(Guid refIdTuercontroller);
    }
}
