// Stand-in for System.Data.OleDb and the Microsoft Access (Jet/ACE) engine, which do not run here:
// Mono's OleDb throws NotImplementedException. These classes carry only the members that
// TELNOLOR's DataProvider calls and hand the SQL to SQLite (Mono.Data.Sqlite), in the file named by
// the connection string's Data Source. Access date literals (#yyyy/MM/dd#) and DateTime parameters
// are both stored as 'yyyy-MM-dd' text, so they compare equal and in order, and columns declared
// DATETIME read back as DateTime. As Access does, it refuses text that is not a number ('' included)
// in a numeric column and fails the statement: the CHECK of each table in Database/schema.sql does
// that, while numeric text such as '10' is stored as a number. Compiled into TELNOLOR.exe, where it
// takes precedence over System.Data's types of the same names (warning CS0436).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"] + ";Version=3;FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            Sqlite = transaction;
        }

        public void Commit()
        {
            Sqlite.Commit();
        }

        public void Rollback()
        {
            Sqlite.Rollback();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>OLE DB parameters are positional (?), so the name is not used.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            SqliteParameter parameter = new SqliteParameter();
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                value = date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex AccessDate = new Regex(@"#(\d{4})/(\d{1,2})/(\d{1,2})#");
        internal readonly SqliteCommand Sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection)
            : this(commandText, connection, null)
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
        {
            // #2026/12/4# becomes '2026-12-04'.
            string sql = AccessDate.Replace(commandText, m => string.Format("'{0}-{1:00}-{2:00}'", m.Groups[1].Value, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)));
            Sqlite = new SqliteCommand(sql, connection.Sqlite);
            if (transaction != null)
            {
                Sqlite.Transaction = transaction.Sqlite;
            }
            Parameters = new OleDbParameterCollection(Sqlite);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Sqlite.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Sqlite.ExecuteScalar();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.Sqlite);
        }

        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }
}
