using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace EncryptionUpdateTool {
    /// <summary>
    /// Finds SQL Server instances on the network and the databases of a server
    /// </summary>
    public static class SqlInstanceFinder {
        /// <summary>
        /// Names ("server" or "server\instance") of the instances that answer the SQL Server Browser
        /// broadcast; empty when none answer or the search fails
        /// </summary>
        public static List<string> ListInstances() {
            var instances = new List<string>();
            try {
                using (DataTable sources = SqlDataSourceEnumerator.Instance.GetDataSources()) {
                    foreach (DataRow row in sources.Rows) {
                        var instanceName = $"{row["InstanceName"]}";
                        instances.Add(string.IsNullOrWhiteSpace(instanceName) ? $"{row["ServerName"]}" : $"{row["ServerName"]}\\{instanceName}");
                    }
                }
            } catch {
                // No instances can be listed; the user may still type a server name.
            }
            instances.Sort(StringComparer.OrdinalIgnoreCase);
            return instances;
        }

        /// <summary>
        /// Database names of a server; a null user selects Windows authentication.
        /// Empty when the server cannot be reached or the login fails.
        /// </summary>
        public static List<string> ListDatabases(string server, string user, string password) {
            var databases = new List<string>();
            if (string.IsNullOrWhiteSpace(server)) {
                return databases;
            }

            var builder = new SqlConnectionStringBuilder {
                DataSource = server,
                InitialCatalog = "master",
                IntegratedSecurity = user == null
            };
            if (user != null) {
                builder.UserID = user;
                builder.Password = password ?? string.Empty;
            }

            try {
                using (var conn = new SqlConnection(builder.ConnectionString)) {
                    using (var cmd = new SqlCommand("SELECT [name] FROM sys.databases ORDER BY [name]", conn)) {
                        conn.Open();
                        using (var reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                databases.Add(reader.GetString(0));
                            }
                        }
                    }
                }
            } catch {
                databases.Clear();
            }
            return databases;
        }
    }
}
