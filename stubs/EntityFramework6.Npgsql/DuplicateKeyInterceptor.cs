// Part of the stand-in for the EntityFramework6.Npgsql package (see NpgsqlServices.cs). The
// product's code runs on SQL Server and recognises a duplicate key by SqlException number 2627;
// this reports PostgreSQL's unique violation (SQLSTATE 23505) the same way, so that code runs as
// it would on SQL Server.
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.SqlClient;
using System.Reflection;

namespace Npgsql
{
    internal sealed class DuplicateKeyInterceptor : DbCommandInterceptor
    {
        private const int UniqueKeyViolation = 2627;

        public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            interceptionContext.Exception = Translate(interceptionContext.Exception);
        }

        public override void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            interceptionContext.Exception = Translate(interceptionContext.Exception);
        }

        private static Exception Translate(Exception exception)
        {
            if (!(exception is PostgresException postgres) || postgres.SqlState != "23505")
                return exception;

            const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            var error = (SqlError)Activator.CreateInstance(typeof(SqlError), Internal, null,
                new object[] { UniqueKeyViolation, (byte)1, (byte)14, "PostgreSQL", postgres.MessageText, postgres.Routine ?? string.Empty, 0, null }, null);
            var errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", Internal).Invoke(errors, new object[] { error });
            var create = typeof(SqlException).GetMethod("CreateException", Internal, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null);
            return (SqlException)create.Invoke(null, new object[] { errors, "PostgreSQL" });
        }
    }
}
