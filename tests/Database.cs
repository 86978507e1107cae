using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Dispatcher;
using Npgsql;

namespace Metcal.Tests
{
    /// <summary>
    /// Direct access to the local PostgreSQL that scripts/db.sh starts, for setting up rows, and in-memory
    /// clients of the web programs' Web API configurations.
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

        /// <summary>
        /// Inserts an active row with the given columns; the audit columns get default values.
        /// </summary>
        public static void Insert(string table, object columns)
        {
            var values = new Dictionary<string, object>
            {
                ["lactive"] = 1, ["ldeleted"] = 0, ["lapproved"] = 1, ["ladded"] = 1,
                ["naddfacilityuid"] = Guid.Empty, ["nadduseruid"] = Guid.Empty, ["taddtime"] = DateTime.UtcNow,
                ["nupdatefacilityuid"] = Guid.Empty, ["nupdateuseruid"] = Guid.Empty, ["tupdatetime"] = DateTime.UtcNow,
                ["tmobiletime"] = DateTime.UtcNow,
            };
            foreach (var property in columns.GetType().GetProperties())
                values[property.Name.ToLowerInvariant()] = property.GetValue(columns);
            var names = values.Keys.ToList();
            Scalar($"INSERT INTO {table} ({string.Join(", ", names)}) VALUES ({string.Join(", ", names.Select((n, i) => "@p" + i))})",
                names.Select(n => values[n]).ToArray());
        }

        public static HttpClient ServiceClient()
        {
            return Client(MetConnectService.WebApiConfig.Register);
        }

        /// <summary>
        /// An in-memory client of a Web API configuration set up by the given Register. Controllers are
        /// looked up in the web program's own assembly, as in its bin folder: the test host also loads
        /// desktop assemblies whose WPF types Mono can't load.
        /// </summary>
        public static HttpClient Client(Action<HttpConfiguration> register)
        {
            return new HttpClient(new HttpServer(Configuration(register))) { BaseAddress = new Uri("http://localhost/") };
        }

        public static HttpConfiguration Configuration(Action<HttpConfiguration> register)
        {
            var config = new HttpConfiguration();
            config.Services.Replace(typeof(IAssembliesResolver), new OwnAssembly(register.Method.DeclaringType.Assembly));
            register(config);
            return config;
        }

        private class OwnAssembly : IAssembliesResolver
        {
            private readonly Assembly _assembly;

            public OwnAssembly(Assembly assembly) { _assembly = assembly; }

            public ICollection<Assembly> GetAssemblies() => new List<Assembly> { _assembly };
        }
    }
}
