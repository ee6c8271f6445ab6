/*
 * Declares visit operations: adding a visit, reading one by id or all of them, and Checkout, which
 * takes a visit id and returns a BesuchModel. Every call takes the caller's principal.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IBesuchService
    {
        BesuchModel Add(BesuchModel besuchModel, AuthPrincipalModel apModel);

        BesuchModel Get(Guid besuchId, AuthPrincipalModel apModel);

        BesuchModel[] GetAll(AuthPrincipalModel apModel);

        BesuchModel Checkout(Guid besuchId, AuthPrincipalModel apModel);
    }
}
