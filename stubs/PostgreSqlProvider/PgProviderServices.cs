// Stands in for SQL Server's EF provider / EntityFramework6.Npgsql, which is not served: the EF6 provider services for PostgreSQL (Npgsql).
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using Npgsql;

namespace PostgreSqlProvider
{
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new PgSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        /// <summary>
        /// This stub returns a fixed token whatever the connection; the Npgsql provider reads the
        /// server version from the connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PgProviderManifest();
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = value ?? DBNull.Value;
        }
    }
}
