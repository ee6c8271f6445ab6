/*
 * Declares management of an RSA key pair: caller-scoped get, create, delete and public-key read,
 * plus reads by mandant id that take no principal.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IRsaKeyVerwaltungService
    {
        RsaKeyVerwaltungModel Get(AuthPrincipalModel apModel);

        bool Create(AuthPrincipalModel apModel);

        void Delete(AuthPrincipalModel apModel);

        string GetPublicRsaKey(AuthPrincipalModel apModel);

        /// <summary>
        /// These per-mandant reads take no AuthPrincipalModel, and they return the public or
        /// private key as a string.
        /// </summary>
        string GetPublicRsaKeyForMandant(Guid refIdMandant);

        string GetPrivateRsaKeyForMandant(Guid refIdMandant);

        RsaKeyVerwaltungModel GetForMandant(Guid refIdMandant);
    }
}
