// Part of the stand-in for the EntityFramework6.Npgsql package (see NpgsqlServices.cs). EF reads
// the result of a function import that returns no rows from RecordsAffected; PostgreSQL reports
// none for a SELECT, so the functions return one row for each row they wrote, and this counts
// them: a reader that reports no records affected reports the rows read instead.
using System;
using System.Collections;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;

namespace Npgsql
{
    /// <summary>
    /// Wraps the reader of an Npgsql command whose RecordsAffected is negative, so that it reports
    /// the rows read instead. Rows still unread count as read when the caller moves to the next
    /// result, closes or disposes the reader, and the count sums over all result sets. The package
    /// has no such interceptor and leaves RecordsAffected as Npgsql reports it.
    /// </summary>
    internal sealed class RowCountInterceptor : DbCommandInterceptor
    {
        public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            if (command is NpgsqlCommand && interceptionContext.Result != null && interceptionContext.Result.RecordsAffected < 0)
                interceptionContext.Result = new CountingDataReader(interceptionContext.Result);
        }

        private sealed class CountingDataReader : DbDataReader
        {
            private readonly DbDataReader _reader;
            private int _rowsRead;

            public CountingDataReader(DbDataReader reader)
            {
                _reader = reader;
            }

            public override int RecordsAffected => _reader.RecordsAffected < 0 ? _rowsRead : _reader.RecordsAffected;

            public override bool Read()
            {
                bool read = _reader.Read();
                if (read)
                    _rowsRead++;
                return read;
            }

            public override bool NextResult()
            {
                Drain();
                return _reader.NextResult();
            }

            public override void Close()
            {
                Drain();
                _reader.Close();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Drain();
                    _reader.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>Counts the rows that the caller skips without reading them.</summary>
            private void Drain()
            {
                while (!_reader.IsClosed && Read())
                {
                }
            }

            public override int Depth => _reader.Depth;
            public override int FieldCount => _reader.FieldCount;
            public override bool HasRows => _reader.HasRows;
            public override bool IsClosed => _reader.IsClosed;
            public override object this[int ordinal] => _reader[ordinal];
            public override object this[string name] => _reader[name];
            public override bool GetBoolean(int ordinal) => _reader.GetBoolean(ordinal);
            public override byte GetByte(int ordinal) => _reader.GetByte(ordinal);
            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
            public override char GetChar(int ordinal) => _reader.GetChar(ordinal);
            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
            public override string GetDataTypeName(int ordinal) => _reader.GetDataTypeName(ordinal);
            public override DateTime GetDateTime(int ordinal) => _reader.GetDateTime(ordinal);
            public override decimal GetDecimal(int ordinal) => _reader.GetDecimal(ordinal);
            public override double GetDouble(int ordinal) => _reader.GetDouble(ordinal);
            public override IEnumerator GetEnumerator() => new DbEnumerator(this);
            public override Type GetFieldType(int ordinal) => _reader.GetFieldType(ordinal);
            public override float GetFloat(int ordinal) => _reader.GetFloat(ordinal);
            public override Guid GetGuid(int ordinal) => _reader.GetGuid(ordinal);
            public override short GetInt16(int ordinal) => _reader.GetInt16(ordinal);
            public override int GetInt32(int ordinal) => _reader.GetInt32(ordinal);
            public override long GetInt64(int ordinal) => _reader.GetInt64(ordinal);
            public override string GetName(int ordinal) => _reader.GetName(ordinal);
            public override int GetOrdinal(string name) => _reader.GetOrdinal(name);
            public override string GetString(int ordinal) => _reader.GetString(ordinal);
            public override object GetValue(int ordinal) => _reader.GetValue(ordinal);
            public override int GetValues(object[] values) => _reader.GetValues(values);
            public override bool IsDBNull(int ordinal) => _reader.IsDBNull(ordinal);
        }
    }
}
