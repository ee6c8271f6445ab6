using Backend.Tests;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace TS.TerminalAdapters.Tests
{
    /// <summary>
    /// DataHub.Service as its users start it (AuthSecret mode), on a temporary SQLite file.
    /// </summary>
    public sealed class DataHubServiceFixture : IDisposable
    {
        public const string AuthSecret = "s3cret";

        public const string Collection = "DataHub.Service";

        /// <summary>
        /// One database file per fixture, so runs never share DataHub data.
        /// </summary>
        private readonly string _DatabaseFile = Path.Combine(Path.GetTempPath(), $"ta-datahub-test-{Guid.NewGuid():N}.db");

        public DataHubServiceFixture()
        {
            // Auth-secret mode: the service, the adapters and the test clients all use AuthSecret.
            Service = new ProgramProcess(ProgramProcess.Program("007_DataHubService/src/DataHub.Service", "DataHub.Service"),
                                         new Dictionary<string, string>
                                         {
                                             ["AuthSecret"] = AuthSecret,
                                             ["AuthenticationServiceUrl"] = "http://127.0.0.1:9",
                                             ["ConnectionStrings__DataHubDatabase"] = $"Data Source={_DatabaseFile}"
                                         });
        }

        public ProgramProcess Service { get; }

        public void Dispose()
        {
            Service.Dispose();
            // SQLite can leave -wal and -shm files beside the database. They are removed only
            // after the service process has been disposed.
            foreach (var file in new[] { _DatabaseFile, _DatabaseFile + "-wal", _DatabaseFile + "-shm" })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }
    }

    /// <summary>
    /// All tests in this collection share one running service and run one after another.
    /// </summary>
    [CollectionDefinition(DataHubServiceFixture.Collection)]
    public class DataHubServiceCollection : ICollectionFixture<DataHubServiceFixture>
    {
    }
}
