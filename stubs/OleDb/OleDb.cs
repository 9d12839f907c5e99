// Stands in for System.Data.OleDb with the Jet provider (Microsoft.Jet.OLEDB.4.0), which Mono
// lacks: only the members ChannelAuthorityBuilder calls. The Data Source file is an SQLite
// database opened through Mono.Data.Sqlite; the Jet SQL the program sends is rewritten into
// SQLite SQL and its parameters are bound by position, as Jet binds them.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date = 7
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public void Open()
        {
            var jet = new DbConnectionStringBuilder() { ConnectionString = ConnectionString };
            // Paths may be joined with backslashes, which SQLite would keep as part of the name.
            string file = ((string)jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder() { DataSource = file }.ToString());
            Sqlite.Open();
            // Jet waits for another connection's lock; SQLite would fail at once as "database is locked".
            Run("PRAGMA busy_timeout = 30000");
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this);
        }

        internal void Run(string sql)
        {
            using (var cmd = Sqlite.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
        }
    }

    public class OleDbTransaction
    {
        private OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            this.connection = connection;
            // Deferred, as Jet's: no lock is taken until a statement runs on this connection.
            connection.Run("BEGIN");
        }

        public void Commit()
        {
            connection.Run("COMMIT");
        }
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> List = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            var p = new OleDbParameter() { ParameterName = name };
            List.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            var p = new OleDbParameter() { ParameterName = name, Value = value };
            List.Add(p);
            return p;
        }

        public OleDbParameter this[string name]
        {
            get { return List.Find(x => x.ParameterName == name); }
        }
    }

    public class OleDbCommand : IDisposable
    {
        private OleDbConnection connection;

        public OleDbCommand(string query, OleDbConnection connection)
        {
            CommandText = query;
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string query, OleDbConnection connection, OleDbTransaction transaction)
            : this(query, connection)
        {
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (var cmd = Translate())
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The first column of the first row; null when there is no row.
        /// </summary>
        public object ExecuteScalar()
        {
            using (var cmd = Translate())
            using (var reader = cmd.ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            var cmd = Translate();
            return new OleDbDataReader(cmd, cmd.ExecuteReader());
        }

        public void Dispose()
        {
        }

        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex AlterId = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+\w+\s+(number|AUTOINCREMENT)\s*;?\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Rewrites the Jet SQL into SQLite SQL and binds the parameters in placeholder order.
        /// Date-times are kept as "yyyy-MM-dd HH:mm:ss" text, which SQLite compares in time order
        /// and Mono.Data.Sqlite reads back as DateTime from columns declared DATETIME.
        /// </summary>
        private SqliteCommand Translate()
        {
            var cmd = connection.Sqlite.CreateCommand();
            string sql = CommandText;

            // Each @name outside quotes, [brackets] and `backticks` is the next positional
            // parameter; parameters beyond the placeholders are left unbound.
            var text = new StringBuilder();
            int count = 0;
            char close = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (close != '\0')
                {
                    if (c == close)
                        close = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                    close = c;
                else if (c == '[')
                    close = ']';
                else if (c == '@')
                {
                    while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                        i++;
                    text.Append("@p" + count);
                    if (count < Parameters.List.Count)
                        cmd.Parameters.AddWithValue("@p" + count, JetValue(Parameters.List[count].Value));
                    count++;
                    continue;
                }
                text.Append(c);
            }
            sql = text.ToString();

            // Utils.FlushData switches Id to number and back to AUTOINCREMENT to restart the numbering.
            Match alter = AlterId.Match(sql);
            if (alter.Success)
                sql = "DELETE FROM sqlite_sequence WHERE name = '" + alter.Groups[1].Value + "'";

            Match top = Top.Match(sql);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd(' ', ';') + " LIMIT " + top.Groups[1].Value;

            sql = Regex.Replace(sql, @"\bNow\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bDate\(\)\s*-\s*(\d+)", "datetime('now','localtime','start of day','-$1 days')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bDate\(\)", "datetime('now','localtime','start of day')", RegexOptions.IgnoreCase);
            // Int of a date-time is its day.
            sql = Regex.Replace(sql, @"\bInt\(([^()]*)\)", "datetime($1,'start of day')", RegexOptions.IgnoreCase);

            cmd.CommandText = sql;
            return cmd;
        }

        /// <summary>
        /// Jet stores a DateTime, or text in the "yyyy-MM-dd hh:mm:ss tt" form the program writes,
        /// as the date-time it names.
        /// </summary>
        private static object JetValue(object value)
        {
            DateTime date;
            if (value is string && (DateTime.TryParseExact((string)value, "yyyy-MM-dd hh:mm:ss tt", CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParseExact((string)value, "yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
                value = date;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return value;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private SqliteCommand command;
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public void Dispose()
        {
            reader.Dispose();
            command.Dispose();
        }
    }
}
