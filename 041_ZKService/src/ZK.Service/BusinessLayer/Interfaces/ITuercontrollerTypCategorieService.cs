using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    /// <summary>
    /// Both lookups return the category as a string, not as TuercontrollerCategoryTypeEnum. Callers
    /// must convert it themselves.
    /// </summary>
    public interface ITuercontrollerTypCategorieService
    {
        /// <summary>
        /// Get the TuercontrollerTypCategorie for a Eingang. No creation is possible
        /// </summary>
        /// <param name="eingangId"></param>
        /// <param name="apModel"></param>
        /// <returns></returns>
        string GetTypCategorieForEingang(Guid eingangId, AuthPrincipalModel apModel);

        /// <summary>
        /// Get the TuercontrollerTypCategorie for a Einganggruppe. No creation is possible
        /// </summary>
        /// <param name="einganggruppeId"></param>
        /// <param name="apModel"></param>
        /// <returns></returns>
        string GetTypCategorieForEinganggruppe(Guid einganggruppeId, AuthPrincipalModel apModel);
    }
}
