/*
 * Declares one builder that assembles a Berechtigungsprofil document for the given schema version
 * from entrance models, a door controller and per-person permission rows of the
 * FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result type.
 */
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using RENBETIX.Extensions.BerechtigungsProfil.Abstracts.Profil;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IBerechtigungsprofilService
    {
        Berechtigungsprofil CreateBerechtigungsprofilDokument(string schemaVersion, AuthPrincipalModel apModel, EingangModel[] eingangModels, FUNC_BL_PERSONEN_BERECHTIGUNGEN_Result[] personZKEntities, TuercontrollerModel tuercontroller);
    }
}
