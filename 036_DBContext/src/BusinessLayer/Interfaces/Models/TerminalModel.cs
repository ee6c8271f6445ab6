/*
 * Terminal model that extends HardwareModel with connection details, booking and display settings,
 * and a nested TerminalAuthenticationModel. Each value sits in a backing field behind a plain
 * get/set property. The only computed member is DeviceToken, which is rebuilt from SerialNo on
 * every read. The nullable settings can hold no value, whereas Disabled, TGroup and the other
 * value-type fields always carry one.
 */
using System;
using TS.Management.Lib.BusinessLayer.Interfaces.Enums;

namespace TS.Management.Lib.BusinessLayer.Interfaces.Models;

public class TerminalModel : HardwareModel
{
    private DeviceTypeEnum _DeviceType;
    private string _Protocol;
    private long _TGroup;
    private TerminalConnectionTypeEnum _ConnectionType;
    private TerminalAuthenticationModel _Authentication;
    private string _Description;
    private string _SerialNo;
    private bool _Disabled;
    private string _IPAdress;
    private string _DeviceAdress;

    /// <summary>
    /// Nullable settings: any of these can be left unset, which is distinct from false or zero.
    /// </summary>
    private int? _EventLogMode;
    private bool? _HandlingErrorMode;
    private bool? _InfoDisplayMode;
    private int? _BookOkTimeOut;
    private int? _BookLockTimeOut;
    private bool? _BookSecondsEnabled;
    private bool? _BookLogicalOrder;

    private int? _RefIdSelectListFG;
    private bool _AlleAusweiseBuchenEnabled;
    private int? _PinLen;

    /// <summary>
    /// Auto-property without a backing field, unlike the other members here; nothing in this class
    /// keeps it in step with Authentication.MandantToken.
    /// </summary>
    public string MandantToken { get; set; }

    public string DeviceToken
    {
        get
        {
            if (string.IsNullOrWhiteSpace(_SerialNo))
            {
                return null;
            }
            else
            {
                if (_SerialNo.Contains("*"))
                {
                    return _SerialNo + "://TS@" + Environment.MachineName;
                }
                else
                {
                    return _SerialNo + "://TS";
                }
            }
        }
    }

    public DeviceTypeEnum DeviceType
    {
        get { return _DeviceType; }
        set { _DeviceType = value; }
    }

    public long TGroup
    {
        get { return _TGroup; }
        set { _TGroup = value; }
    }

    public TerminalConnectionTypeEnum ConnectionType
    {
        get { return _ConnectionType; }
        set { _ConnectionType = value; }
    }

    public string Description
    {
        get { return _Description; }
        set { _Description = value; }
    }

    public string SerialNo
    {
        get { return _SerialNo; }
        set { _SerialNo = value; }
    }

    public bool Disabled
    {
        get { return _Disabled; }
        set { _Disabled = value; }
    }

    public string Protocol
    {
        get { return _Protocol; }
        set { _Protocol = value; }
    }

    public TerminalAuthenticationModel Authentication
    {
        get { return _Authentication; }
        set { _Authentication = value; }
    }

    public string DeviceAdress
    {
        get { return _DeviceAdress; }
        set { _DeviceAdress = value; }
    }

    public string IPAdress
    {
        get { return _IPAdress; }
        set { _IPAdress = value; }
    }

    public bool? BookSecondsEnabled
    {
        get { return _BookSecondsEnabled; }
        set { _BookSecondsEnabled = value; }
    }

    public bool? BookLogicalOrder
    {
        get { return _BookLogicalOrder; }
        set { _BookLogicalOrder = value; }
    }

    public int? BookLockTimeOut
    {
        get { return _BookLockTimeOut; }
        set { _BookLockTimeOut = value; }
    }

    public int? BookOkTimeOut
    {
        get { return _BookOkTimeOut; }
        set { _BookOkTimeOut = value; }
    }

    public bool? InfoDisplayMode
    {
        get { return _InfoDisplayMode; }
        set { _InfoDisplayMode = value; }
    }

    public bool? HandlingErrorMode
    {
        get { return _HandlingErrorMode; }
        set { _HandlingErrorMode = value; }
    }

    public int? EventLogMode
    {
        get { return _EventLogMode; }
        set { _EventLogMode = value; }
    }

    public int? RefIdSelectListFG
    {
        get { return _RefIdSelectListFG; }
        set { _RefIdSelectListFG = value; }
    }

    public bool AlleAusweiseBuchenEnabled
    {
        get { return _AlleAusweiseBuchenEnabled; }
        set { _AlleAusweiseBuchenEnabled = value; }
    }

    public int? PinLen
    {
        get { return _PinLen; }
        set { _PinLen = value; }
    }
}
