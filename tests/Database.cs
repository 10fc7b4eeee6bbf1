using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Diagnostics;
using System.IO;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melrania.ReleaseReporting.Tests
{
    /// <summary>Starts the database through stubs/postgres.sh once, and reaches it with plain SQL for checks and seed rows.</summary>
    public static class Database
    {
        /// <summary>
        /// Lazy, so the start script runs once, at the first query of the run. A non-zero exit
        /// fails whichever test reaches it first.
        /// </summary>
        static readonly Lazy<string> connectionString = new Lazy<string>(() =>
        {
            // Four levels up from the test binaries to the repository root, where stubs/ lives.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs/postgres.sh")) { UseShellExecute = false });
            start.WaitForExit();
            Assert.Equal(0, start.ExitCode);
            // The configured string is an Entity Framework one; only its inner Npgsql part can
            // open a plain connection.
            return new EntityConnectionStringBuilder(
                ConfigurationManager.ConnectionStrings["ReleaseReportingEntities"].ConnectionString).ProviderConnectionString;
        });

        /// <summary>A name no other test or run has used.</summary>
        public static string Unique(string prefix)
        {
            // The "N" format is 32 hex digits; keeping 10 still makes collisions between runs
            // unlikely.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Runs a statement and returns the first column of its first row (null when there is none).</summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (var connection = new NpgsqlConnection(connectionString.Value))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Arguments bind by position to @p0, @p1, …; a null becomes SQL NULL.
                    command.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                }
                connection.Open();
                object value = command.ExecuteScalar();
                // DBNull is turned into null so callers can Assert.Null on a NULL column as well
                // as on no row.
                return value == DBNull.Value ? null : value;
            }
        }

        public static int Id(string sql, params object[] args)
        {
            // Convert.ToInt32(null) is 0, so a query that finds nothing yields 0 here, not an
            // exception.
            return Convert.ToInt32(Scalar(sql, args));
        }
    }
}
