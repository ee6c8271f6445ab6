/*
 * Single read contract returning one TuercontrollerStatusModel for a Tuercontroller Guid, scoped
 * by the caller's AuthPrincipalModel.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces.Models;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface ITuercontrollerStatusService
    {
        TuercontrollerStatusModel GetLastest(Guid refIdTuercontroller, AuthPrincipalModel apModel);
    }
}
