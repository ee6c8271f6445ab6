/*
 * Reads and updates door controller records, their reported state, events and mandant status, all
 * for the calling principal's mandant, and hands out a mandant's RSA public key. Most public
 * methods first reject a principal without a mandant reference. They then open a fresh database
 * context from the injected factory inside a using block and filter rows by that mandant id.
 * Results are either mapped to models through AutoMapper or edited in place and saved. Controller
 * lookups match both mandant id and controller token, so a token owned by another mandant behaves
 * exactly like an unknown one. Calls share nothing but the injected collaborators and the static
 * logger.
 */
using System;
using RENBETIX.Extensions.Authentication.Abstracts.Models;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using AutoMapper;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.Models;
using log4net;
using ZK.Service.DBContext;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Services
{
  public class ZKService : IZKService
  {
    #region Private Memberes

    #region Static

    /// <summary>
    /// One logger shared by all instances; it records failed authentication and missing tokens
    /// before the methods throw or return early.
    /// </summary>
    private static readonly ILog _Log = LogManager.GetLogger(typeof(ZKService));

    #endregion

    #endregion

    #region Private Fields

    private readonly IMapper _Mapper;
    private readonly IDBContextFactory _DBContextFactory;
    private readonly IRsaKeyVerwaltungService _RsaKeyVerwaltungService;

    #endregion

    #region Constructors 

    public ZKService(IMapper mapper, IDBContextFactory dbContextFactory, IRsaKeyVerwaltungService rsaKeyVerwaltungService)
    {

      // Each dependency is checked here so a misconfigured container fails at construction instead
      // of on the first call.
      _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
      _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
      _RsaKeyVerwaltungService = rsaKeyVerwaltungService ?? throw new ArgumentNullException(nameof(rsaKeyVerwaltungService));
    }

    #endregion

    #region Public Methods

    public ZkmTuercontrollerModel[] GetAllTuercontroller(AuthPrincipalModel apModel)
    {
      // Rejects a null principal or one with no mandant reference. Unlike the other methods, this
      // one throws a plain Exception, so callers catching UnauthorizedAccessException will not see
      // it.
      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new Exception(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using(var db = _DBContextFactory.CreateDBContext())
      {
        // Materialises the controllers before mapping, so AutoMapper works on in-memory entities
        // rather than on the query. A mandant with no controllers yields an empty array.
        var entities = db.TAB_TUERCONTROLLER.Where(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant).ToArray();

        var result = _Mapper.Map<ZkmTuercontrollerModel[]>(entities);

        return result;
      }
    }

    [Obsolete("Use AddExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
    public string AddMATForTuercontroller(string tuercontrollerToken, string mandantAccessToken, string externalToken, AuthPrincipalModel apModel)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = _DBContextFactory.CreateDBContext())
      {
        // Matching on both mandant and token keeps one mandant from editing another's controller;
        // the first match is taken if rows repeat.
        var tuercontrollerEntity = db.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.TUERCONTROLLERTOKEN == tuercontrollerToken);

        if (tuercontrollerEntity == null)
        {
          _Log.Error($"TuercontrollerToken '{tuercontrollerToken}' not found");
          // An unknown token returns null instead of throwing, so callers must treat null as "not
          // updated".
          return null;
        }

        // This variant writes the mandant access token as well as the external token; the
        // replacement method below leaves REFTOKEN_MAT untouched.
        tuercontrollerEntity.REFTOKEN_MAT = mandantAccessToken;
        tuercontrollerEntity.EXTERNALTOKEN = externalToken;
        // Stamps change time and modifier on the entity before the single SaveChanges that
        // persists both token fields.
        db.UpdateLastChangeAndModifier(tuercontrollerEntity);
        db.SaveChanges();

        // Returns the value just stored, which is the passed mandantAccessToken; it is null when
        // null was passed.
        return tuercontrollerEntity.REFTOKEN_MAT;
      }
    }

    public string AddExternalTokenForTuercontroller(string tuercontrollerToken, string externalToken, AuthPrincipalModel apModel)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = _DBContextFactory.CreateDBContext())
      {
        var tuercontrollerEntity = db.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.TUERCONTROLLERTOKEN == tuercontrollerToken);

        if (tuercontrollerEntity == null)
        {
          _Log.Error($"TuercontrollerToken '{tuercontrollerToken}' not found");
          return null;
        }

        // Only the external token changes here. Passing null clears it but still succeeds and
        // returns null, the same value as the not-found case.
        tuercontrollerEntity.EXTERNALTOKEN = externalToken;
        db.UpdateLastChangeAndModifier(tuercontrollerEntity);
        db.SaveChanges();

        return tuercontrollerEntity.EXTERNALTOKEN;
      }
    }

    [Obsolete("Use DeleteExternalTokenForTuercontroller. DCF Firmware Version <= 8.3.0")]
    public void DeleteMATForTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = _DBContextFactory.CreateDBContext())
      {
        var tuercontrollerEntity = db.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.TUERCONTROLLERTOKEN == tuercontrollerToken);

        if (tuercontrollerEntity == null)
        {
          _Log.Error($"TuercontrollerToken '{tuercontrollerToken}' not found");
          return;
        }

        // Clears the access token as well as the connection data (external token, host, last
        // connection), so the controller appears disconnected afterwards.
        tuercontrollerEntity.REFTOKEN_MAT = null;
        tuercontrollerEntity.EXTERNALTOKEN = null;
        tuercontrollerEntity.HOST = null;
        tuercontrollerEntity.LAST_CONNECTION = null;
        db.UpdateLastChangeAndModifier(tuercontrollerEntity);
        db.SaveChanges();
      }
    }

    public void DeleteExternalTokenForTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = _DBContextFactory.CreateDBContext())
      {
        var tuercontrollerEntity = db.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.TUERCONTROLLERTOKEN == tuercontrollerToken);

        if (tuercontrollerEntity == null)
        {
          _Log.Error($"TuercontrollerToken '{tuercontrollerToken}' not found");
          return;
        }

        // Same reset as the obsolete delete, except REFTOKEN_MAT is kept.
        tuercontrollerEntity.EXTERNALTOKEN = null;
        tuercontrollerEntity.HOST = null;
        tuercontrollerEntity.LAST_CONNECTION = null;
        db.UpdateLastChangeAndModifier(tuercontrollerEntity);
        db.SaveChanges();
      }
    }

    public ZkmTuercontrollerModel GetTuercontroller(string tuercontrollerToken, AuthPrincipalModel apModel)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = this._DBContextFactory.CreateDBContext())
      {
        // A missing or foreign token gives a null entity, which is passed straight to the mapper.
        var entity = db.TAB_TUERCONTROLLER.FirstOrDefault(ds => ds.S_REFID_MANDANT == apModel.RefIdMandant && ds.TUERCONTROLLERTOKEN == tuercontrollerToken);

        var result = _Mapper.Map<ZkmTuercontrollerModel>(entity);

        return result;
      }
    }

    [Obsolete("Compatibility Heartbeat DCF-Firmware < 3.21.0")]
    public void AddOrUpdateTuercontrollerState(string tuercontrollerToken, string hostAdress, string firmwareVersion, string schemaVersion, AuthPrincipalModel apModel, string externalToken = null)
    {
      if (string.IsNullOrWhiteSpace(tuercontrollerToken))
        throw new ArgumentNullException(nameof(tuercontrollerToken));

      if (apModel?.RefIdMandant == null)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      using (var db = this._DBContextFactory.CreateDBContext())
      {
        // The controller must exist for this mandant before any state row is created; otherwise
        // the heartbeat is logged and ignored.
        var tuercontrollerEntity = db.TAB_TUERCONTROLLER.FirstOrDefault(t => t.S_REFID_MANDANT == apModel.RefIdMandant && t.TUERCONTROLLERTOKEN == tuercontrollerToken);

        if (tuercontrollerEntity == null)
        {
          _Log.Error($"TuercontrollerToken '{tuercontrollerToken}' not found");
          return;
        }

        // Holds at most one state row per controller and mandant in practice: the first match is
        // updated, and a new row is added only when none exists.
        var tuercontrollerStateEntity = db.TAB_TUERCONTROLLER_STATE.FirstOrDefault(t => t.S_REFID_MANDANT == apModel.RefIdMandant && t.REFID_TUERCONTROLLER == tuercontrollerEntity.ID);

        if (tuercontrollerStateEntity == null)
        {
          // New state rows get a fresh Guid and carry the mandant id so later lookups by mandant
          // find them.
          tuercontrollerStateEntity = new TAB_TUERCONTROLLER_STATE()
          {
            ID = Guid.NewGuid(),
            REFID_TUERCONTROLLER = tuercontrollerEntity.ID,
            HOSTADRESS = hostAdress,
            FIRMWAREVERSION = firmwareVersion,
            SCHEMAVERSION = schemaVersion,
            EXTERNALTOKEN = externalToken,
            S_REFID_MANDANT = apModel.RefIdMandant
          };

          db.TAB_TUERCONTROLLER_STATE.Add(tuercontrollerStateEntity);

          _Log.Debug($"TuercontrollerState for Token '{tuercontrollerToken}' added.");
        }
        else
        {
          // Every field is overwritten, including with nulls, so a heartbeat without an external
          // token clears the stored one.
          tuercontrollerStateEntity.HOSTADRESS = hostAdress;
          tuercontrollerStateEntity.FIRMWAREVERSION = firmwareVersion;
          tuercontrollerStateEntity.SCHEMAVERSION = schemaVersion;
          tuercontrollerStateEntity.EXTERNALTOKEN = externalToken;

          _Log.Debug($"TuercontrollerState for Token '{tuercontrollerToken}' updated.");
        }

        if (!string.IsNullOrWhiteSpace(firmwareVersion))
        {
          tuercontrollerEntity.FIRMWAREVERSION = Version.Parse(firmwareVersion)
            .ToString(3);
        }
        else
        {
          // Null or blank firmware versions are copied as given, without parsing.
          tuercontrollerEntity.FIRMWAREVERSION = firmwareVersion;
        }

        // Only the state entity is stamped; the controller's firmware change is still saved by the
        // same SaveChanges because the context tracks it.
        db.UpdateLastChangeAndModifier(tuercontrollerStateEntity);
        db.SaveChanges();
      }
    }

    /// <summary>
    /// Takes a bare mandant token with no principal, so it can be asked before a caller is
    /// authenticated.
    /// </summary>
    public bool IsMandantActive(string mandantToken)
    {
      if (string.IsNullOrWhiteSpace(mandantToken))
        throw new ArgumentNullException(nameof(mandantToken));

      using (var db = _DBContextFactory.CreateDBContext())
      {
        var mandantEntity = db.TAB_MANDANT.FirstOrDefault(m => m.MANDANTTOKEN == mandantToken);

        if (mandantEntity == null)
        {
          // An unknown token counts as inactive instead of raising an error.
          _Log.Warn($"Mandant null for mandanttoken {mandantToken}");

          return false;
        }

        return mandantEntity.ISACTIVE;
      }
    }

    public List<EreignisModel> GetEreignisse(DateTime insertedSince, AuthPrincipalModel apModel)
    {
      using (var db = _DBContextFactory.CreateDBContext())
      {
        // The comparison is strictly greater, so an event inserted exactly at insertedSince is
        // excluded. This method does not check the principal; it reads RefIdMandant directly.
        var ereignisse = db.TAB_EREIGNIS.Where(e => e.S_REFID_MANDANT == apModel.RefIdMandant && e.INSERT_DATETIME > insertedSince);

        // The inner join drops events whose REFID_EINGANG has no matching entrance row. ToList
        // runs the whole query in one round trip before mapping starts.
        var result = ereignisse
          .Join(
            db.TAB_EINGANG,
            ev => ev.REFID_EINGANG,
            ei => ei.ID,
            (ev, ei) => new { Ereignis = ev, Eingang = ei })
          .ToList();

        var resultMapped = new List<EreignisModel>();

        foreach (var ereignis in result)
        {
          // The base fields come from AutoMapper; the entrance name and booking action are then
          // copied by hand from the joined row.
          var mappedEreignis = _Mapper.Map<EreignisModel>(ereignis.Ereignis);

          mappedEreignis.RefNameEingang = ereignis.Eingang.NAME;
          mappedEreignis.RefIdBuchungaktion = ereignis.Eingang.REFID_BUCHUNGAKTION;

          resultMapped.Add(mappedEreignis);
        }

        return resultMapped;
      }
    }

    public string GetRsaPublicKey(AuthPrincipalModel apModel)
    {
      // Here a Guid.Empty mandant id counts as unauthenticated, in addition to a null principal.
      if (apModel == null || apModel.RefIdMandant == Guid.Empty)
      {
        _Log.Error("User nicht Authentifiziert");
        throw new UnauthorizedAccessException(ServiceText._ErrorMsg_NichtAuthentifiziertKeinMandant);
      }

      // Key lookup is delegated entirely to the key management service, keyed by mandant id.
      var key = _RsaKeyVerwaltungService.GetPublicRsaKeyForMandant(apModel.RefIdMandant);

      // A null, empty or whitespace key is logged with the mandant and identity tokens and
      // reported to the caller as null, not as an exception.
      if (string.IsNullOrWhiteSpace(key))
      {
        _Log.Error($"PublicRsaKey not found for MandantId '{apModel.RefIdMandant}' MandantToken '{apModel.MandantToken}' IdentityToken '{apModel.IdentityToken}'");

        return null;
      }

      return key;
    }
    #endregion
  }
}
