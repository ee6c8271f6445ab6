/*
 * Supplies the fixed option lists and defaults offered for terminal settings, and forwards
 * device-type lookups to a SOAP web service. Most members return constant data built in code. The
 * device-type info call goes through a SOAP client and credential model created once in the
 * constructor, and both are reused for every call on the instance.
 */
using AutoMapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using TS.Management.Lib.BusinessLayer.Interfaces;
using TS.Management.Lib.BusinessLayer.Interfaces.Enums;
using TS.Management.Lib.BusinessLayer.Interfaces.Models;
using TS.Management.Lib.TSWebserviceReference;

namespace TS.Management.Lib.BusinessLayer.Services
{
    public class MetaInfoService : IMetaInfoService
    {
        private IMapper _Mapper;

        /// <summary>
        /// Created in the constructor with its default configuration, and shared by all calls on
        /// this instance.
        /// </summary>
        private TSWebServiceSoapClient _tsWebClient;
        /// <summary>
        /// Sent along with every SOAP request as the caller identity.
        /// </summary>
        private readonly AuthUserModel _tsWebAuthUserModel;

        /// <summary>
        /// Logs under the HardwareService logger category, not under this class.
        /// </summary>
        private static ILog _Log = log4net.LogManager.GetLogger(typeof(HardwareService));

        public MetaInfoService(IMapper mapper)
        {
            if (mapper == null)
                throw new ArgumentNullException(nameof(mapper));
            _Mapper = mapper;

            _tsWebClient = new TSWebServiceSoapClient();
            _tsWebAuthUserModel = new AuthUserModel()
            {
                UserName = "TSAdmin",
                Password = "<PASSWORD>"
            };
        }


        public string[] GetAllDeviceTypes()
        {
            // Returns the member names of DeviceTypeEnum, ordered by their underlying values.
            return Enum.GetNames(typeof(DeviceTypeEnum));
        }


        public long[] GetAllTerminalGroups()
        {
            var terminalGroups = new List<long>();
            // Produces the values 1 through 31 inclusive, which is 31 entries.
            for (long cnt = 1; cnt <= 31; cnt++)
            {
                terminalGroups.Add(cnt);
            }
            return terminalGroups.ToArray();
        }

        public TSDeviceTypeInfo GetDeviceTypeInfo(string deviceType)
        {
            if (string.IsNullOrWhiteSpace(deviceType))
                throw new ArgumentNullException(nameof(deviceType));

            return _tsWebClient.GetDeviceTypeInfo(_tsWebAuthUserModel, deviceType);
        }

        public string[] GetSupportedPropertiesForDeviceType(string deviceType)
        {
            if (string.IsNullOrWhiteSpace(deviceType))
                throw new ArgumentNullException(nameof(deviceType));

            List<string> properties = new List<string>();

            // Enum.Parse matches names case-sensitively and throws ArgumentException for any name
            // that is not a DeviceTypeEnum member.
            DeviceTypeEnum deviceTypeEnum = (DeviceTypeEnum)Enum.Parse(typeof(DeviceTypeEnum), deviceType);

            return properties.ToArray();
        }

        /// <summary>
        /// Returns 1 through 20, then 25 and 30, so 22 ascending values. The default of 5 is among
        /// them.
        /// </summary>
        public int[] GetAllBookLockTimeOuts()
        {
            var timeOuts = new List<int>();
            for (int cnt = 1; cnt <= 20; cnt++)
            {
                timeOuts.Add(cnt);
            }
            timeOuts.Add(25);
            timeOuts.Add(30);
            return timeOuts.ToArray();
        }

        public int GetDefaultBookLockTimeOut()
        {
            return 5;
        }

        /// <summary>
        /// Builds the same 22-value list as the book-lock timeouts.
        /// </summary>
        public int[] GetAllBookOkTimeOuts()
        {
            var timeOuts = new List<int>();
            for (int cnt = 1; cnt <= 20; cnt++)
            {
                timeOuts.Add(cnt);
            }
            timeOuts.Add(25);
            timeOuts.Add(30);
            return timeOuts.ToArray();
        }

        public int GetDefaultBookOkTimeOut()
        {
            return 5;
        }

        public int[] GetAllPinLenValues()
        {
            // The default from GetDefaultPinLen, 0, is the first entry of this list.
            return new int[] { 0, 4, 5, 6 };
        }

        public int GetDefaultPinLen()
        {
            return 0;
        }
    }
}
