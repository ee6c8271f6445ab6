/*
 * Times each Entity Framework command between its executing and executed interception hooks and
 * reports it to Application Insights as a SQL dependency. Start times sit in a static dictionary
 * keyed by the command object, so the executing hook must run before the matching executed hook.
 * The executed hook records the command text, its parameters and whether it succeeded, and also
 * reports any exception separately.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;

namespace RENBETIX.Extensions.ApplicationInsights.DbCommandInterceptor
{
    public class TrackSqlTelemetryDbInterceptor : IDbCommandInterceptor
    {
        private static TelemetryClient _TelemetryClient;
        /// <summary>
        /// Holds start times only while commands are running; entries are removed when the command
        /// is reported.
        /// </summary>
        private static ConcurrentDictionary<DbCommand, DateTime> _RunningCommands;

        public TrackSqlTelemetryDbInterceptor()
        {
            _TelemetryClient = new TelemetryClient();
            _RunningCommands = new ConcurrentDictionary<DbCommand, DateTime>();
        }

        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            TrackSql(command, interceptionContext);
        }

        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            // TryAdd keeps the first start time if this command object is already recorded.
            _RunningCommands.TryAdd(command, DateTime.Now);
        }

        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            TrackSql(command, interceptionContext);
        }

        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            _RunningCommands.TryAdd(command, DateTime.Now);
        }

        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            TrackSql(command, interceptionContext);
        }

        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            _RunningCommands.TryAdd(command, DateTime.Now);
        }

        private void TrackSql<T>(DbCommand command, DbCommandInterceptionContext<T> interceptionContext)
        {
            // Removes the entry so the dictionary does not keep finished commands, and reads the
            // start time that the duration is measured from.
            _RunningCommands.TryRemove(command, out DateTime sqlStartTime);

            var duration = DateTime.Now - sqlStartTime;

            var dependency = new DependencyTelemetry();

            dependency.Type = "SQL.NETFramework";
            // For example, a connection to data source "srv" and database "shop" yields "srv |
            // shop".
            dependency.Name = $"{command.Connection.DataSource} | {command.Connection.Database}";

            dependency.Data = command.CommandText;
            dependency.Duration = duration;
            dependency.Timestamp = sqlStartTime;
            dependency.Success = interceptionContext.Exception == null;

            if (command.Parameters != null)
            {
                foreach (DbParameter dbParameter in command.Parameters)
                {
                    // A parameter "@id" with value 5 becomes property "SQL Parameter @id" = "5"; a
                    // null value formats as an empty string.
                    dependency.Properties.Add($"SQL Parameter {dbParameter.ParameterName}", string.Format("{0}", dbParameter.Value));
                }
            }

            _TelemetryClient.TrackDependency(dependency);

            if (interceptionContext.Exception != null)
            {
                // Sent in addition to the dependency, which is already marked as failed.
                _TelemetryClient.TrackException(interceptionContext.Exception);
            }
        }
    }
}
