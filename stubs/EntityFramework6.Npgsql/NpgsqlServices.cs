// Stand-in for the EntityFramework6.Npgsql package, which no registry here serves: an Entity
// Framework 6 provider over Npgsql (ADO.NET for PostgreSQL), written from EF6's public provider
// API. It turns the command trees that this project's jobs produce (queries, function imports,
// inserts, updates and deletes) into PostgreSQL commands; see SqlGenerator.cs.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using NpgsqlTypes;

namespace Npgsql
{
    /// <summary>
    /// Builds one NpgsqlCommand for each EF command tree, with text from SqlGenerator and typed
    /// parameters. Unlike the package, creating Instance also registers RowCountInterceptor and
    /// DuplicateKeyInterceptor with DbInterception, so they see every EF command in the process.
    /// </summary>
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static NpgsqlServices Instance { get; } = new NpgsqlServices();

        private NpgsqlServices()
        {
            System.Data.Entity.Infrastructure.Interception.DbInterception.Add(new RowCountInterceptor());
            System.Data.Entity.Infrastructure.Interception.DbInterception.Add(new DuplicateKeyInterceptor());
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new SqlGenerator(command, providerManifest).Generate(commandTree);
            if (commandTree is DbFunctionCommandTree function)
            {
                foreach (var parameter in function.EdmFunction.Parameters)
                {
                    var storeParameter = CreateParameter(parameter.Name, parameter.TypeUsage);
                    storeParameter.Direction = parameter.Mode == ParameterMode.InOut ? ParameterDirection.InputOutput
                        : parameter.Mode == ParameterMode.Out ? ParameterDirection.Output : ParameterDirection.Input;
                    command.Parameters.Add(storeParameter);
                }
            }
            foreach (var parameter in commandTree.Parameters)
            {
                if (!command.Parameters.Contains(parameter.Key))
                    command.Parameters.Add(CreateParameter(parameter.Key, parameter.Value));
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The connection is never opened: the token is this fixed text, whereas the package
            // reads the server's version from the connection.
            return "9.5";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The token is ignored, where the package hands it to the manifest.
            return new NpgsqlProviderManifest();
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = value ?? DBNull.Value;
        }

        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type)
        {
            var parameter = new NpgsqlParameter(name, DBNull.Value);
            if (type.EdmType is PrimitiveType primitive)
                parameter.NpgsqlDbType = DbType(primitive.PrimitiveTypeKind);
            return parameter;
        }

        private static NpgsqlDbType DbType(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Interval;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Text;
            }
        }
    }
}
