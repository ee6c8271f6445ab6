// Stands in for the client of the TService SOAP web service (contract TSWebserviceReference.TSWebServiceSoap, namespace
// http://TServiceV0.org/): only the types and the one operation that MetaInfoService uses. The TService host that serves
// this web service is not part of this repository, so the operation is refused.
using System;

namespace TS.Management.Lib.TSWebserviceReference
{
    public class AuthUserModel
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// Abstract type with no members. Nothing here creates an instance.
    /// </summary>
    public abstract class TSDeviceTypeInfo
    {
    }

    public class TSWebServiceSoapClient
    {
        /// <summary>
        /// Every call throws NotSupportedException carrying the device and the user name. A null
        /// user model still formats, because of ?.
        /// </summary>
        public TSDeviceTypeInfo GetDeviceTypeInfo(AuthUserModel AuthUserModel, string device)
        {
            throw new NotSupportedException($"TService web service not available: GetDeviceTypeInfo({device}) for {AuthUserModel?.UserName}");
        }
    }
}
