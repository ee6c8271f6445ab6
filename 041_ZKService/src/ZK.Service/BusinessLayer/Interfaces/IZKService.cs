/*
 * Contract for Tuercontroller-facing operations keyed by string tokens. It lists controllers as
 * ZkmTuercontrollerModel, stores or removes an external token, and records controller state. It
 * also checks a mandant token, reads EreignisModel entries inserted since a given time and fetches
 * an RSA public key.
 */
using System;
using System.Collections.Generic;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.Models;

namespace ZK.Service.BusinessLayer.Interfaces
{
    public interface IZKService
    {
        ZkmTuercontrollerModel[] GetAllTuercontroller(AuthPrincipalModel apModel);
        ZkmTuercontrollerModel GetTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel);
        /// <summary>
        /// Obsolete per its attribute for DCF firmware up to 8.3.0; its replacement takes the same
        /// arguments minus mandantAccessToken.
        /// </summary>
        [Obsolete("Use AddExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
        string AddMATForTuercontroller(string tuercontrollerToken, string mandantAccessToken, string externalToken, AuthPrincipalModel apModel);
        string AddExternalTokenForTuercontroller(string tuercontrollerToken, string externalToken, AuthPrincipalModel apModel);
        [Obsolete("Use DeleteExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
        void DeleteMATForTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel);
        void DeleteExternalTokenForTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel);
        /// <summary>
        /// Obsolete heartbeat path; externalToken is optional and defaults to null.
        /// </summary>
        [Obsolete("Compatibility Heartbeat DCF-Firmware < 3.21.0")]
        void AddOrUpdateTuercontrollerState(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion, AuthPrincipalModel apModel, string externalToken = null);
        /// <summary>
        /// Takes only a token string and no AuthPrincipalModel.
        /// </summary>
        bool IsMandantActive(string mandantToken);
        /// <summary>
        /// Returns a List, unlike the array results elsewhere in this contract.
        /// </summary>
        List<EreignisModel> GetEreignisse(DateTime insertedSince, AuthPrincipalModel apModel);
        string GetRsaPublicKey(AuthPrincipalModel apModel);
    }
}
