using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using Unity;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.BusinessLayer.Interfaces.Models;
using ZK.Service.Models;

namespace ZK.Service.Controllers
{
  /// <summary>
  /// Every action resolves its business service from the configured Unity container on each call
  /// and hands the current principal to it. The controller keeps no state between requests.
  /// </summary>
  public class ZKController : ApiController
  {
    #region ExportBerechtigungProfil

    /// <summary>
    /// The Obsolete marker only raises compile-time warnings. The action is still routed as a GET
    /// under this name.
    /// </summary>
    [HttpGet, ActionName("ExportBerechtigungProfil"), Obsolete("This method is obsolete. Use DataHub instead.")]
    public string ExportBerechtigungProfil(string requestedSchemaVersion, string tuercontrollerToken, string mandantToken, bool useEncryption)
    {
      // service von UnityContainer holen
      var berechtigungsProfilService = UnityConfig.GetConfiguredContainer().Resolve<ITuercontrollerService>();

      var exportModel = new BerechtigungsprofilExportModel
      {
        MandantToken = mandantToken,
        TuercontrollerToken = tuercontrollerToken,
        SchemaVersion = requestedSchemaVersion,
        IsEncryptionEnabled = true
      };

      // This is an explicit cast. A missing HttpContext or user gives a null principal, while a
      // principal of any other type throws InvalidCastException. Every action below that reads the
      // user behaves the same way.
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      var result = berechtigungsProfilService.ExportBerechtigungProfil(exportModel, authPrincipal);

      if (result != null)
      {
        // The bytes are returned as base64 text, with every 3 bytes becoming 4 characters. For
        // example, bytes 01 02 03 become "AQID".
        var base64 = Convert.ToBase64String(result);

        return base64;
      }

      // A null result and an empty byte array both reach the caller as an empty string, so the two
      // cases cannot be told apart.
      return string.Empty;
    }

    #endregion

    #region Tuercontroller

    /// <returns>a <see cref="ZkmTuercontrollerModel"/></returns>
    [Obsolete("verwendet authToken")]
    [HttpPost, ActionName("GetAllTuercontroller")]
    public ZkmTuercontrollerModel[] GetAllTuercontroller()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // This makes the same service call as GetAllTuercontrollerV2. The two actions differ only in
      // action name and Obsolete marking.
      return zkService.GetAllTuercontroller(authPrincipal);
    }

    /// <returns>a <see cref="ZkmTuercontrollerModel"/></returns>
    [HttpPost, ActionName("GetAllTuercontrollerV2")]
    public ZkmTuercontrollerModel[] GetAllTuercontrollerV2()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      return zkService.GetAllTuercontroller(authPrincipal);
    }

    /// <returns>a <see cref="ZkmTuercontrollerModel"/></returns>
    [Obsolete("verwendet authToken")]
    [HttpPost, ActionName("GetTuercontroller")]
    public ZkmTuercontrollerModel GetTuercontroller(string tuercontrollerToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // This makes the same service call as GetTuercontrollerV2, with the token passed through
      // unchanged.
      return zkService.GetTuercontroller(tuercontrollerToken, authPrincipal);
    }

    /// <returns>a <see cref="ZkmTuercontrollerModel"/></returns>
    [HttpPost, ActionName("GetTuercontrollerV2")]
    public ZkmTuercontrollerModel GetTuercontrollerV2(string tuercontrollerToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      return zkService.GetTuercontroller(tuercontrollerToken, authPrincipal);
    }

    /// <returns>a mandant access token <see cref="string"/>.</returns>
    [Obsolete("verwendet authToken")]
    [HttpPost, ActionName("AddMATForTuercontroller")]
    public string AddMATForTuercontroller(string tuercontrollerToken, string mandantAccessToken, string externalToken = null)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // This is identical to AddMATForTuercontrollerV2. When externalToken is omitted, null is
      // forwarded to the service.
      return zkService.AddMATForTuercontroller(tuercontrollerToken, mandantAccessToken, externalToken, authPrincipal);
    }

    /// <returns>a mandant access token token.</returns>
    [HttpPost, ActionName("AddMATForTuercontrollerV2"), Obsolete("Use AddExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
    public string AddMATForTuercontrollerV2(string tuercontrollerToken, string mandantAccessToken, string externalToken = null)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      return zkService.AddMATForTuercontroller(tuercontrollerToken, mandantAccessToken, externalToken, authPrincipal);
    }

    /// <returns>a mandant given mandantAccessToken token <see cref="string"/>.</returns>
    [HttpPost, ActionName("AddExternalTokenForTuercontroller")]
    public string AddExternalTokenForTuercontroller(string tuercontrollerToken, string externalToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // Unlike the MAT variants, no mandant access token is sent here. Only the controller token
      // and the external token reach the service.
      return zkService.AddExternalTokenForTuercontroller(tuercontrollerToken, externalToken, authPrincipal);
    }

    /// <summary>
    /// This action and DeleteMATForTuercontrollerV2 call the same service method. All three delete
    /// actions take only the controller token.
    /// </summary>
    [HttpPost, ActionName("DeleteMATForTuercontroller"), Obsolete("verwendet authToken")]
    public void DeleteMATForTuercontroller(string tuercontrollerToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      zkService.DeleteMATForTuercontroller(tuercontrollerToken, authPrincipal);
    }

    [HttpPost, ActionName("DeleteMATForTuercontrollerV2"), Obsolete("Use DeleteExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
    public void DeleteMATForTuercontrollerV2(string tuercontrollerToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      zkService.DeleteMATForTuercontroller(tuercontrollerToken, authPrincipal);
    }

    [HttpPost, ActionName("DeleteExternalTokenForTuercontroller")]
    public void DeleteExternalTokenForTuercontroller(string tuercontrollerToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      zkService.DeleteExternalTokenForTuercontroller(tuercontrollerToken, authPrincipal);
    }

    /// <summary>
    /// LOEPP-4173: State-Heartbeat
    /// Nachdem ein DC sich bei der AM registriert hat, kann er seinen Zustand melden
    /// und seine Firmware-Version sowie die Schema-Version, welche er nutzt.
    /// Ist der DC beim ersten Aufruf nicht der AM bekannt, d.h. gab es vorab noch keine Registrierung, so wird dieser automatisch angelegt.
    /// </summary>
    /// <param name="tuercontrollerToken">Token whose state is to be documented</param>
    /// <param name="hostAdress">the given host adress</param>
    /// <param name="firmwareVersion">the firmware version</param>
    /// <param name="schemaVersion">the timeprofile schema version</param>
    [HttpPost, ActionName("AddOrUpdateTuercontrollerState"), Obsolete("Use AddOrUpdateTuercontrollerStateV2")]
    public void AddOrUpdateTuercontrollerState(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // This heartbeat has no external token parameter, so null is passed where
      // AddOrUpdateTuercontrollerStateV2 forwards its externalToken.
      zkService.AddOrUpdateTuercontrollerState(tuercontrollerToken, hostAdress, firmwareVersion, schemaVersion, authPrincipal, null);
    }

    /// <summary>
    /// LOEPP-4173: State-Heartbeat
    /// Nachdem ein DC sich bei der AM registriert hat, kann er seinen Zustand melden
    /// und seine Firmware-Version sowie die Schema-Version, welche er nutzt.
    /// Ist der DC beim ersten Aufruf nicht der AM bekannt, d.h. gab es vorab noch keine Registrierung, so wird dieser automatisch angelegt.
    /// </summary>
    /// <param name="tuercontrollerToken">Token whose state is to be documented</param>
    /// <param name="hostAdress">the given host adress</param>
    /// <param name="firmwareVersion">the firmware version</param>
    /// <param name="schemaVersion">the timeprofile schema version</param>
    /// <param name="externalToken">the given external token</param>
    [HttpPost, ActionName("AddOrUpdateTuercontrollerStateV2"), Obsolete("Compatibility Heartbeat DCF-Firmware < 3.21.0")]
    public void AddOrUpdateTuercontrollerStateV2(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion, string externalToken)
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      zkService.AddOrUpdateTuercontrollerState(tuercontrollerToken, hostAdress, firmwareVersion, schemaVersion, authPrincipal, externalToken);
    }

    #endregion

    #region Mandant

    /// <summary>
    /// AllowAnonymous makes this action callable without authentication. No principal is read here
    /// or passed to the service.
    /// </summary>
    [AllowAnonymous, HttpGet, ActionName("IsMandantActive")]
    public bool IsMandantActive(string mandantToken)
    {
      // service von UnityContainer holen
      var service = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      return service.IsMandantActive(mandantToken);
    }

    #endregion

    #region Ereignis

    /// <param name="request">
    ///
    /// Example json:
    /// {"insertedSince":"2020-01-01T01:00:00"}
    ///
    /// </param>
    [HttpPost]
    public List<EreignisModel> GetEreignisse(ZkRequestGetEreignisse request)
    {
      // There is no ActionName attribute, so the action is addressed by its method name. request
      // must not be null, because InsertedSince is read from it without a check.
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();
      return zkService.GetEreignisse(request.InsertedSince, authPrincipal);
    }

    #endregion

    #region Badge

    /// <returns>public key as base64 string</returns>
    [HttpPost, ActionName("GetRsaPublicKey")]
    public string GetRsaPublicKey()
    {
      var authPrincipal = (AuthPrincipalModel)HttpContext.Current?.User;

      // service von UnityContainer holen
      var zkService = UnityConfig.GetConfiguredContainer().Resolve<IZKService>();

      // The service result is returned unchanged. The base64 form named in the return doc comes
      // from the service, since no encoding happens here.
      return zkService.GetRsaPublicKey(authPrincipal);
    }

    #endregion
  }
}
