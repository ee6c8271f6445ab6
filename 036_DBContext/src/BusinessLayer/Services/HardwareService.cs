/*
 * Loads, lists, adds, edits, deletes, enables and disables terminal devices whose data is spread
 * over the Hardware, Terminals, TerminalAuthentication and TerminalStates tables, and which have
 * child door and card reader rows. Every data method opens and disposes its own context from the
 * factory. Add and Edit first run CompleteHardwareModel, which derives the base type, protocol,
 * connection, serial prefix and EventLogMode bit from the device type, and then
 * ValidateTerminalModel. After saving, they reload the device through GetTerminal, so callers get
 * the stored state. Two further methods derive the identity management host and URL from the
 * DefaultIdmServiceUrl app setting.
 */
namespace TS.Management.Lib.BusinessLayer.Services
{
  using System;
  using System.Configuration;
  using System.Linq;

  using AutoMapper;

  using TS.Management.Lib.BusinessLayer.Interfaces;
  using TS.Management.Lib.BusinessLayer.Interfaces.Enums;
  using TS.Management.Lib.BusinessLayer.Interfaces.Models;
  using TS.Management.Lib.DBContext;

  public class HardwareService : IHardwareService
  {
    /// <summary>
    /// Static, so one logger is shared by all instances of the service.
    /// </summary>
    private static log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(HardwareService));

    private IMapper _Mapper;
    private IDBContextFactory _DBContextFactory;
    private IEntranceService _EntranceService;

    /// <summary>
    /// A null mapper, context factory or entrance service fails here with ArgumentNullException
    /// instead of later at first use.
    /// </summary>
    public HardwareService(IMapper mapper, IDBContextFactory dbContextFactory, IClientFactoryService clientFactoryService, IEntranceService entranceService)
    {
      _Mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
      _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
      _EntranceService = entranceService ?? throw new ArgumentNullException(nameof(entranceService));
    }

    /// <summary>
    /// Returns a <see cref="TerminalModel"/> for the give device id.
    /// </summary>
    /// <param name="deviceId"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    public TerminalModel GetTerminal(int deviceId)
    {
      using (var db = _DBContextFactory.CreateDBContext())
      {
        // Inner join of Hardware to Terminals on DeviceID, so a device that has a row in only one
        // of the two tables never appears. TerminalAuthentication is left-joined, so a terminal
        // without an authentication row still appears, with Authentication null.
        var query = from hw in db.Hardware
                    join term in db.Terminals on hw.DeviceID equals term.DeviceID
                    join ta in db.TerminalAuthentication on term.DeviceID equals ta.DeviceID into taGroup
                    from taEntry in taGroup.DefaultIfEmpty()
                    select new { Terminal = term, Hardware = hw, Authentication = taEntry };

        // The id filter is applied after the join. The query has no ordering, so if several
        // authentication rows match a device, this code does not fix which one is taken.
        var found = query.FirstOrDefault(t => t.Terminal.DeviceID == deviceId);
        if (found is null)
        {
          _Log.Error($"DeviceId {deviceId} in Terminals not found.");
          return null;
        }

        TerminalModel terminalModel = null;
        // Switches on the raw short stored in Hardware. Only the two terminal base types build a
        // model; the listed unsupported types and any value outside the enum reach the throw.
        switch (found.Hardware.DeviceBaseType)
        {
          case (short)DeviceBaseTypeEnum.Terminal:
          case (short)DeviceBaseTypeEnum.TimiProTerminal:
            terminalModel = CreateTerminalModel(found.Terminal, found.Hardware, found.Authentication);
            break;
          case (short)DeviceBaseTypeEnum.ReadingDevice:
          case (short)DeviceBaseTypeEnum.Terminal2:
          default:
            throw new NotSupportedException($"DeviceBaseType {found.Hardware.DeviceBaseType} nicht unterstützt");
        }

        return terminalModel;
      }
    }

    /// <summary>
    /// Returns an array of <see cref="TerminalModel"/> objects. Array is empty when no <see cref="TerminalModel"/> are available.
    /// </summary>
    /// <returns>Empty array when no <see cref="TerminalModel"/> objects are available.</returns>
    public TerminalModel[] GetAllTerminals()
    {
      // Unlike GetTerminal, this list does not filter on DeviceBaseType, so it never throws
      // NotSupportedException for other base types.
      using (var db = _DBContextFactory.CreateDBContext())
      {
        var terminals = new System.Collections.Generic.List<TerminalModel>();

        var query = from hw in db.Hardware
                    join term in db.Terminals on hw.DeviceID equals term.DeviceID
                    join ta in db.TerminalAuthentication on term.DeviceID equals ta.DeviceID into taGroup
                    from taEntry in taGroup.DefaultIfEmpty()
                    select new { Terminal = term, Hardware = hw, Authentication = taEntry };

        // AsEnumerable switches to in-memory evaluation, so the Trim and Enum.TryParse below run
        // on the client for each joined row.
        foreach (var t in query.AsEnumerable())
        {
          // Rows whose trimmed DeviceType text does not parse case-insensitively are skipped
          // without a log entry. The parsed value is only a filter; Enum.TryParse also accepts
          // numeric text, even for numbers that are not declared members.
          if (Enum.TryParse(t.Terminal.DeviceType.Trim(), true, out DeviceTypeEnum deviceType))
          {
            var terminalModel = CreateTerminalModel(t.Terminal, t.Hardware, t.Authentication);
            terminals.Add(terminalModel);
          }
        }

        return terminals.ToArray();
      }
    }

    /// <summary>
    /// Updates (saves) the given <see cref="TerminalModel"/> instance.
    /// </summary>
    /// <param name="terminalModel">Object instance and it's properties to be saved.</param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="NotSupportedException"></exception>
    public TerminalModel Edit(TerminalModel terminalModel)
    {
      if (terminalModel is null)
      {
        throw new ArgumentNullException(nameof(terminalModel));
      }

      // ensure that hardware properties are adapted to terminal model (device type)
      terminalModel = CompleteHardwareModel(terminalModel);
      // Validation runs after completion so that the serial prefix for app devices is already
      // applied when uniqueness is checked.
      ValidateTerminalModel(terminalModel);

      // A blank address is stored as null rather than as whitespace.
      if (string.IsNullOrWhiteSpace(terminalModel.DeviceAdress))
      {
        terminalModel.DeviceAdress = null;
      }

      using (var db = _DBContextFactory.CreateDBContext())
      {
        // Only the Terminals row is updated here; the matching Hardware row, including its
        // DeviceBaseType, is left unchanged.
        var entityHw = db.Terminals.Where(t => t.DeviceID == terminalModel.DeviceId).FirstOrDefault();
        if (entityHw is null)
        {
          _Log.Info($"Device Id {terminalModel.DeviceId} not found.");
          // A missing device returns null instead of throwing, but validation (including its
          // database query) has already run at this point.
          return null;
        }

        entityHw.BookLockTimeOut = terminalModel.BookLockTimeOut;
        // Nullable bool options are stored as 1 when true and as null when false or unset, never
        // as 0. Disabled, by contrast, is stored as 1 or 0.
        entityHw.BookLogicalOrder = terminalModel.BookLogicalOrder == true ? 1 : default(int?);
        entityHw.BookOkTimeOut = terminalModel.BookOkTimeOut;
        entityHw.BookSecondsEnabled = terminalModel.BookSecondsEnabled == true ? 1 : default(int?);
        entityHw.Description = terminalModel.Description;
        entityHw.DeviceAdress = terminalModel.DeviceAdress;
        entityHw.Disabled = terminalModel.Disabled ? 1 : 0;
        entityHw.EventLogMode = terminalModel.EventLogMode;
        entityHw.HandlingErrorMode = terminalModel.HandlingErrorMode == true ? 1 : default(int?);
        entityHw.InfoDisplayMode = terminalModel.InfoDisplayMode == true ? 1 : default(int?);
        entityHw.PinLen = terminalModel.PinLen ?? default(int?);
        entityHw.IPAdress = terminalModel.IPAdress;
        entityHw.SerialNumber = terminalModel.SerialNo;
        // TGroup is an enum on the model and an int column in the table.
        entityHw.TGroup = (int)terminalModel.TGroup;
        entityHw.FGSelectList = terminalModel.RefIdSelectListFG;
        entityHw.MandantToken = terminalModel.MandantToken;

        db.UpdateLastChangeAndModifier(entityHw);
        db.SaveChanges();
        _Log.Debug($"Device {terminalModel.DeviceId} updated.");

        // Reloads through a separate context after SaveChanges. This returns null if the Hardware
        // row is missing and throws NotSupportedException if its stored base type is not a
        // terminal type.
        var updatedEntryTerminalModel = GetTerminal(terminalModel.DeviceId);
        return updatedEntryTerminalModel;
      }
    }

    /// <summary>
    /// Adds the incoming <see cref="TerminalModel"/> to storage. Returns added instance.
    /// </summary>
    /// <param name="terminalModel"></param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="NotSupportedException"></exception>
    public TerminalModel Add(TerminalModel terminalModel)
    {
      // The model is mutated in place: DeviceId, SerialNo, EventLogMode and the hardware fields
      // are overwritten on the caller's instance.
      if (terminalModel is null)
      {
        throw new ArgumentNullException(nameof(terminalModel));
      }

      // generate a new device id
      terminalModel.DeviceId = GetNewDeviceId();

      // ensure that hardware properties are adapted to terminal model (device type)
      terminalModel = CompleteHardwareModel(terminalModel);
      // Because the new id is not yet in Terminals, any existing terminal whose trimmed serial
      // number matches makes the add fail.
      ValidateTerminalModel(terminalModel);

      using (var db = _DBContextFactory.CreateDBContext())
      {
        // new entry
        if (terminalModel.GetType() == typeof(TerminalModel))
        {
          // The exact type comparison rejects subclasses of TerminalModel. The one model is mapped
          // into both a Terminals entity and a Hardware entity that share the generated DeviceId,
          // and a single SaveChanges inserts both.
          var entityTerm = _Mapper.Map<DBContext.Terminals>(terminalModel);
          db.UpdateLastChangeAndModifier(entityTerm);
          db.Terminals.Add(entityTerm);

          var entityHw = _Mapper.Map<DBContext.Hardware>(terminalModel);
          db.UpdateLastChangeAndModifier(entityHw);
          db.Hardware.Add(entityHw);
          db.SaveChanges();

          var addedEntryTerminalMode = GetTerminal(terminalModel.DeviceId);
          return addedEntryTerminalMode;
        }

        // The message names DeviceBaseType, although what rejects the model here is its runtime
        // type.
        var msg = $"DeviceBaseType {terminalModel.DeviceBaseType} nicht unterstützt";
        _Log.Error(msg);
        throw new NotSupportedException(msg);
      }
    }

    /// <summary>
    /// Deletes the <see cref="TerminalModel"/> with the given device id.
    /// </summary>
    /// <param name="deviceId"></param>
    public void Delete(int deviceId)
    {
      // All removals are staged and committed by one SaveChanges at the end. A missing row is only
      // logged, so an unknown id leaves the tables unchanged. TerminalStates and
      // TerminalAuthentication lose only their first matching row.
      using (var db = _DBContextFactory.CreateDBContext())
      {
        // delete hardware table entry
        var hw = db.Hardware.FirstOrDefault(ds => ds.DeviceID == deviceId);
        if (hw is null)
        {
          _Log.Error($"Hardware DeviceId {deviceId} not found.");
        }
        else
        {
          db.Hardware.Remove(hw);
        }

        // delete terminals table entry
        var terminal = db.Terminals.FirstOrDefault(ds => ds.DeviceID == deviceId);
        if (terminal is null)
        {
          _Log.Error($"Terminals DeviceId {deviceId} not found.");
        }
        else
        {
          db.Terminals.Remove(terminal);
        }

        var terminalStates = db.TerminalStates.FirstOrDefault(ts => ts.DeviceID == deviceId);
        if (terminalStates is null)
        {
          _Log.Debug($"TerminalStates DeviceId {deviceId} not found.");
        }
        else
        {
          db.TerminalStates.Remove(terminalStates);
        }

        var terminalAuth = db.TerminalAuthentication.FirstOrDefault(ts => ts.DeviceID == deviceId);
        if (terminalAuth is null)
        {
          _Log.Debug($"TerminalAuthentication DeviceId {deviceId} not found.");
        }
        else
        {
          db.TerminalAuthentication.Remove(terminalAuth);
        }

        // delete dependend entries
        foreach (var subhardwareEntity in db.Hardware.Where(ds => ds.Parent == deviceId))
        {
          // For each child Hardware row whose Parent is this device, its door and card reader rows
          // are removed and the entrance service deletes their entrances. The child Hardware rows
          // themselves are not removed. The entrance service is called before this context saves.
          var doorEntity = db.Doors.Where(ds => ds.DeviceID == subhardwareEntity.DeviceID).FirstOrDefault();
          if (doorEntity is object)
          {
            db.Doors.Remove(doorEntity);
            _EntranceService.DeleteAllByDoor(doorEntity.DeviceID);
          }

          var cardReaderEntity = db.CardReaders.Where(ds => ds.DeviceID == subhardwareEntity.DeviceID).FirstOrDefault();
          if (cardReaderEntity is object)
          {
            db.CardReaders.Remove(cardReaderEntity);
            _EntranceService.DeleteAllByDoor(cardReaderEntity.DeviceID);
          }
        }

        db.SaveChanges();
      }
    }

    /// <summary>
    /// Returns the next higher device id or 1 if no entry is available.
    /// </summary>
    /// <returns></returns>
    public int GetNewDeviceId()
    {
      using (var db = _DBContextFactory.CreateDBContext())
      {
        // DefaultIfEmpty(0) makes an empty table yield 1. Otherwise the result is the highest id
        // plus one, for example ids 3 and 7 give 8. Gaps below the maximum are not reused.
        var id = db.Hardware.Select(x => x.DeviceID).DefaultIfEmpty(0).Max() + 1;
        return id;
      }
    }

    /// <summary>
    /// Sets Disabled property of device to zero.
    /// </summary>
    /// <param name="deviceId"></param>
    public void Enable(int deviceId)
    {
      // Only the Terminals row changes. Unlike Edit, it does not call UpdateLastChangeAndModifier
      // before saving.
      using (var db = _DBContextFactory.CreateDBContext())
      {
        var entityTerm = db.Terminals.Where(ds => ds.DeviceID == deviceId).FirstOrDefault();
        if (entityTerm is null)
        {
          _Log.Error($"Terminal for DeviceId {deviceId} not found.");
          return;
        }

        entityTerm.Disabled = 0;
        db.SaveChanges();
      }
    }

    /// <summary>
    /// Sets Disabled property of device to one.
    /// </summary>
    /// <param name="deviceId"></param>
    public void Disable(int deviceId)
    {
      // Mirrors Enable, writing 1, and a missing terminal is likewise only logged.
      using (var db = _DBContextFactory.CreateDBContext())
      {
        var entityTerm = db.Terminals.Where(ds => ds.DeviceID == deviceId).FirstOrDefault();
        if (entityTerm is null)
        {
          _Log.Error($"Terminal for DeviceId {deviceId} not found.");
          return;
        }

        entityTerm.Disabled = 1;
        db.SaveChanges();
      }
    }

    /// <summary>
    /// Returns the host for the <see cref="IWCFServiceDataProviderClient"/> (IdentityManagement service) of terminal.
    /// </summary>
    /// <returns></returns>
    public string GetDefaultIdmHost()
    {
      // Scheme, port and path of the configured URL are discarded; only its host name is returned.
      var identityManagementDefaultServiceUrl = ConfigurationManager.AppSettings["DefaultIdmServiceUrl"];
      if (string.IsNullOrWhiteSpace(identityManagementDefaultServiceUrl))
      {
        _Log.Error($"Config.AppSettings: DefaultIdmServiceUrl nicht gefunden.");
        // The reported parameter name does not match any parameter of this method; callers see it
        // as the name of the configured connection.
        throw new ArgumentNullException("identityManagementServiceConnection");
      }

      var urlBuilder = new UriBuilder(identityManagementDefaultServiceUrl);
      return urlBuilder.Host;
    }

    /// <summary>
    /// Returns the url of the IdentityManagement service with the given host.
    /// </summary>
    /// <returns></returns>
    public string BuildIdmServiceUrl(string host)
    {
      // A null, empty or whitespace host is rejected before the configuration is read.
      if (string.IsNullOrWhiteSpace(host))
      {
        throw new ArgumentNullException(nameof(host));
      }

      var identityManagementDefaultServiceUrl = ConfigurationManager.AppSettings["DefaultIdmServiceUrl"];
      if (string.IsNullOrWhiteSpace(identityManagementDefaultServiceUrl))
      {
        _Log.Error($"Config.AppSettings: DefaultIdmServiceUrl nicht gefunden.");
        throw new ArgumentNullException("identityManagementServiceConnection");
      }

      // Only the host of the configured URL is replaced; its scheme, port, path and query are
      // kept.
      var urlBuilder = new UriBuilder(identityManagementDefaultServiceUrl) { Host = host };
      return urlBuilder.ToString();
    }

    /// <summary>
    /// The terminal entity is the mapping source, the base type comes from Hardware, and
    /// authentication comes from the left join, so it may be a null entity.
    /// AlleAusweiseBuchenEnabled is bit 8 of EventLogMode; for example, 9 &amp; 8 = 8 gives true, 5
    /// &amp; 8 = 0 gives false, and null gives false. CompleteHardwareModel writes this bit back.
    /// </summary>
    private TerminalModel CreateTerminalModel(DBContext.Terminals terminalEntity, DBContext.Hardware hardwareEntity, DBContext.TerminalAuthentication terminalAuthenticationEntity)
    {
      // map entity table terminal model
      var terminalModel = _Mapper.Map<TerminalModel>(terminalEntity);
      terminalModel.DeviceBaseType = (DeviceBaseTypeEnum)hardwareEntity.DeviceBaseType;
      terminalModel.Authentication = _Mapper.Map<TerminalAuthenticationModel>(terminalAuthenticationEntity);
      terminalModel.AlleAusweiseBuchenEnabled = terminalModel.EventLogMode.HasValue ? (terminalModel.EventLogMode.Value & 8) > 0 : false;

      return terminalModel;
    }

    /// <summary>
    /// Throws <see cref="ArgumentNullException"/> or <see cref="ArgumentException"/> when incoming <see cref="TerminalModel"/> property values are wrong.
    /// </summary>
    /// <param name="terminalModel"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    private bool ValidateTerminalModel(TerminalModel terminalModel)
    {
      // Returns true or throws; both callers ignore the return value and rely only on the
      // exceptions.
      if (terminalModel is null)
      {
        throw new ArgumentNullException(nameof(terminalModel));
      }

      // Enum.IsDefined accepts only values declared as members, so a combination of several device
      // type values that is not itself a member is rejected.
      if (!Enum.IsDefined(typeof(DeviceTypeEnum), terminalModel.DeviceType))
      {
        throw new ArgumentException($"Unknown DeviceType '{terminalModel.DeviceType}'");
      }

      if (string.IsNullOrWhiteSpace(terminalModel.SerialNo))
      {
        throw new ArgumentNullException(nameof(terminalModel.SerialNo));
      }

      if (string.IsNullOrWhiteSpace(terminalModel.Description))
      {
        throw new ArgumentNullException(nameof(terminalModel.Description));
      }

      // is serial number unique?
      using (var db = _DBContextFactory.CreateDBContext())
      {
        // The stored serial is trimmed but the incoming one is not. The terminal's own DeviceId is
        // excluded, so an edit may keep its serial number.
        if (db.Terminals.Count(ds => ds.SerialNumber.Trim() == terminalModel.SerialNo && ds.DeviceID != terminalModel.DeviceId) > 0)
        {
          throw new ArgumentException("SerialNo already exists");
        }
      }

      return true;
    }

    /// <summary>
    /// Returns <see cref="TerminalModel"/> with completed hardware information.
    /// </summary>
    /// <param name="terminalModel"></param>
    /// <returns></returns>
    private TerminalModel CompleteHardwareModel(TerminalModel terminalModel)
    {
      // The parent reference is always reset to 0, so a terminal is always saved as a top-level
      // device.
      terminalModel.RefIdHardwareParent = 0;

      // check what DeviceType we want to save or update and update the model according to that
      if (terminalModel.DeviceType.HasFlag(DeviceTypeEnum.Timi2LAN) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.Timi2WLAN)
         || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.TimiLAN) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.TimiWLAN)
         || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.TimiProLAN) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.TimiProWLAN))
      {
        // For a device type in neither group, DeviceBaseType, Protocol and ConnectionType keep
        // whatever the caller supplied. A device type matching both groups ends with the DCF and
        // Cloudtime settings of the second block.
        terminalModel.DeviceBaseType = DeviceBaseTypeEnum.Terminal;
        terminalModel.Protocol = Enum.GetName(typeof(TerminalProtocolTypeEnum), TerminalProtocolTypeEnum.ITX);
        terminalModel.ConnectionType = TerminalConnectionTypeEnum.IP | TerminalConnectionTypeEnum.RS485;
      }

      if (terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXKaro) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXKaroTouch)
         || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.CTIKFS2) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.CTITC2)
         || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXDataHub)
         || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXMobileApp) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXWebApp))
      {
        terminalModel.DeviceBaseType = DeviceBaseTypeEnum.Terminal;
        terminalModel.Protocol = Enum.GetName(typeof(TerminalProtocolTypeEnum), TerminalProtocolTypeEnum.DCF);
        terminalModel.ConnectionType = TerminalConnectionTypeEnum.Cloudtime;
      }

      if (terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXMobileApp) || terminalModel.DeviceType.HasFlag(DeviceTypeEnum.RENBETIXWebApp))
      {
        // The prefix is the enum name with "RENBETIX" removed, for example RENBETIXMobileApp gives
        // "MobileApp".
        var deviceTypeString = terminalModel.DeviceType.ToString().Replace("RENBETIX", string.Empty);

        if (string.IsNullOrWhiteSpace(terminalModel.SerialNo))
        {
          terminalModel.SerialNo = $"{deviceTypeString}/*";
        }
        else
        {
          // The prefix check ignores case, so "mobileapp-1" is kept as it is, while "123" becomes
          // "MobileApp/123".
          if (!terminalModel.SerialNo.StartsWith(deviceTypeString, StringComparison.OrdinalIgnoreCase))
          {
            terminalModel.SerialNo = $"{deviceTypeString}/{terminalModel.SerialNo}";
          }
        }
      }

      // Keeps bit 8 of EventLogMode in step with the flag. For example, 3 with the flag becomes
      // 11, null with the flag becomes 8, 11 without the flag becomes 3, and null without the flag
      // stays null.
      if (terminalModel.AlleAusweiseBuchenEnabled)
      {
        if (terminalModel.EventLogMode.HasValue)
        {
          terminalModel.EventLogMode = terminalModel.EventLogMode |= 8;
        }
        else
        {
          terminalModel.EventLogMode = 8;
        }
      }
      else
      {
        if (terminalModel.EventLogMode.HasValue)
        {
          terminalModel.EventLogMode = terminalModel.EventLogMode &= ~8;
        }
      }

      return terminalModel;
    }
  }
}
