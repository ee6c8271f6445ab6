/*
 * Declares create, read, update and delete for presence areas, each scoped by the caller's
 * AuthPrincipalModel, plus a yes/no IsAusserhalb query for a single area. Add and Edit return a
 * model and Delete returns nothing.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IAnwesenheitsbereichService
    {
        AnwesenheitsbereichModel[] GetAll(AuthPrincipalModel apModel);

        AnwesenheitsbereichModel Get(Guid anwesenheitsbereichId, AuthPrincipalModel apModel);

        AnwesenheitsbereichModel Add(AnwesenheitsbereichModel anwesenheitsbereichModel, AuthPrincipalModel apModel);

        AnwesenheitsbereichModel Edit(AnwesenheitsbereichModel anwesenheitsbereichModel, AuthPrincipalModel apModel);

        void Delete(Guid anwesenheitsbereichId, AuthPrincipalModel apModel);

        bool IsAusserhalb(Guid anwesenheitssbereichId, AuthPrincipalModel apModel);
    }
}
