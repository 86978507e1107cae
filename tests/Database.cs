using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using Npgsql;

namespace Metcal.Tests
{
    /// <summary>
    /// Direct access to the local PostgreSQL that scripts/db.sh starts, for setting up rows.
    /// </summary>
    internal static class Database
    {
        private static readonly string ConnectionString = new EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["metconnectEntities"].ConnectionString).ProviderConnectionString;

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
    }
}
