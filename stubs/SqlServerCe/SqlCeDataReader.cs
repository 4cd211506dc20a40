// Stand-in for System.Data.SqlServerCe.SqlCeDataReader: the rows a SqlCeCommand returns, read from
// the Mono.Data.Sqlite reader. SQL Server Compact's int is 32 bits while SQLite gives back every
// INTEGER as Int64 (an INTEGER PRIMARY KEY, COUNT(*), ...); so any Int64 column whose declared
// type is not BIGINT is returned as Int32, in its field type, its values and its schema.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;

        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        private bool IsNarrowed(int ordinal)
        {
            return inner.GetFieldType(ordinal) == typeof(long)
                && inner.GetDataTypeName(ordinal).IndexOf("BIGINT", StringComparison.OrdinalIgnoreCase) < 0;
        }

        private object Narrow(int ordinal, object value)
        {
            // Because of checked, a value beyond the Int32 range throws OverflowException here
            // instead of being read, and a SQL Server Compact int column could not hold such a
            // value.
            return value is long && IsNarrowed(ordinal) ? (object)checked((int)(long)value) : value;
        }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public override bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public override bool NextResult()
        {
            return inner.NextResult();
        }

        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }

        public override Type GetFieldType(int ordinal)
        {
            return IsNarrowed(ordinal) ? typeof(int) : inner.GetFieldType(ordinal);
        }

        public override object GetValue(int ordinal)
        {
            return Narrow(ordinal, inner.GetValue(ordinal));
        }

        public override int GetValues(object[] values)
        {
            int count = inner.GetValues(values);
            for (int i = 0; i < count; i++)
                values[i] = Narrow(i, values[i]);
            return count;
        }

        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        /// <summary>
        /// Converts whatever the column holds, so 12.7 in a REAL column reads as 13 and the string
        /// "12" reads as 12. The library's GetInt32 throws InvalidCastException for a column that
        /// is not int.
        /// </summary>
        public override int GetInt32(int ordinal) { return Convert.ToInt32(inner.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this, false);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            if (schema != null)
                foreach (DataRow row in schema.Rows)
                    if (IsNarrowed((int)row[SchemaTableColumn.ColumnOrdinal]))
                        row[SchemaTableColumn.DataType] = typeof(int);
            return schema;
        }
    }
}
