/*
 * Compares the schema version stored in TAB_SYSTEM with the version the running code expects, and
 * publishes the result in a static flag that can be read without an instance.
 */
using System;
using System.Linq;
using log4net;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.Attributes;
using ZK.Service.DBContext;


namespace ZK.Service.BusinessLayer.Services 
{
    public class SystemService : ISystemService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(SystemService));

        private readonly ZK.Service.BusinessLayer.Interfaces.IDBContextFactory _DBContextFactory;


        /// <summary>
        /// Because it is static, every reader sees the result of the last check made by any
        /// instance. It stays false until a CheckDbVersion call succeeds.
        /// </summary>
        public  static bool IsDBVersionOk { get; private set; } = false;


        public SystemService(ZK.Service.BusinessLayer.Interfaces.IDBContextFactory dbContextFactory)
        {
            _DBContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
        }


        /// <summary>
        /// Überprüft die in der Datenbank hinterlegte Version.
        /// </summary>
        /// <param name="expectedDbVersion"></param>
        /// <returns>
        ///  Ergebnis des Vergleichs der Datenbankversion mit der erwarteten Datenbankversion als bool
        /// </returns>
        public bool CheckDbVersion(DBVersionAttribute expectedDbVersion)
        {
            if (expectedDbVersion == null)
            {
                throw new ArgumentNullException(nameof(expectedDbVersion));
            }

            // Reset first so that an empty table, an exception or a failed comparison all leave
            // the flag false.
            IsDBVersionOk = false;
            using (var dbContext = _DBContextFactory.CreateDBContext())
            {
                var tabSystem = dbContext.TAB_SYSTEM.FirstOrDefault();
                if (tabSystem == null)
                {
                    var msg = "TAB_SYSTEM leer";
                    _Log.Error(msg);
                    return IsDBVersionOk;
                }

                // Only the first row is read. Its stored version is trimmed before
                // DBVersion.CompareDBVersion compares it with the attribute's Version.
                IsDBVersionOk = DBVersion.CompareDBVersion(expectedDbVersion.Version, tabSystem.DB_SCHEMA_VERSION.Trim());
            }
            return IsDBVersionOk;
        }
    }
}
