// Replacement for the System.Data.OleDb classes that the site calls, because Mono's OleDb is not
// implemented and the Jet engine can't be had here. It opens the file named by "Data source=" as
// an SQLite database (Mono.Data.Sqlite) and takes the Jet SQL the code gives as it stands:
// `top N` (also in subqueries), `now`, `now()`, `getdate()`, `datediff('d',a,b)`, [bracketed]
// names and `?` parameters bound in order. A reader is read whole when it is opened, so no open
// reader holds a lock on the file.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            string file = Regex.Match(connectionString, @"Data source\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            file = Regex.Replace(file.Replace('\\', '/'), "/+", "/");
            Sqlite = new SqliteConnection("Data Source=" + file + ";Default Timeout=30");
        }

        public ConnectionState State { get { return Sqlite.State; } }
        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    public sealed class OleDbCommand
    {
        private readonly string text;
        private readonly OleDbConnection connection;
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            text = cmdText;
            this.connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            var command = new SqliteCommand(JetSql.ToSqlite(text), connection.Sqlite);
            for (int i = 0; i < Parameters.Values.Count; i++)
                command.Parameters.Add(new SqliteParameter("@p" + i, Parameters.Values[i] ?? DBNull.Value));
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (var command = ToSqlite()) return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var command = ToSqlite()) return command.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            var table = new DataTable();
            using (var command = ToSqlite())
            using (var adapter = new SqliteDataAdapter(command))
                adapter.Fill(table);
            return new OleDbDataReader(table.CreateDataReader());
        }
    }

    public sealed class OleDbDataReader
    {
        private readonly DataTableReader rows;

        internal OleDbDataReader(DataTableReader rows)
        {
            this.rows = rows;
        }

        public object this[string name] { get { return rows[name]; } }
        public bool Read() { return rows.Read(); }
        public void Close() { rows.Close(); }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (var command = SelectCommand.ToSqlite())
            using (var adapter = new SqliteDataAdapter(command))
                return adapter.Fill(dataSet, srcTable);
        }
    }

    /// <summary>Rewrites the Jet SQL the site sends into SQLite's dialect.</summary>
    internal static class JetSql
    {
        private static readonly Regex Literal = new Regex("'(?:[^']|'')*'|\"(?:[^\"]|\"\")*\"");
        private static readonly Regex Top = new Regex(@"\bselect\s+(distinct\s+)?top\s+(\d+)\s*", RegexOptions.IgnoreCase);
        private static readonly Regex Now = new Regex(@"\b(now\b(\s*\(\s*\))?|getdate\s*\(\s*\))", RegexOptions.IgnoreCase);
        private static readonly Regex DateDiff = new Regex(@"\bdatediff\s*\(", RegexOptions.IgnoreCase);

        public static string ToSqlite(string sql)
        {
            // String literals are set aside first, so that nothing inside them is rewritten.
            var literals = new List<string>();
            sql = Literal.Replace(sql, m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });
            int parameter = 0;
            sql = Regex.Replace(sql, @"\?", m => "@p" + parameter++);
            sql = Now.Replace(sql, "datetime('now','localtime')");
            for (Match m = DateDiff.Match(sql); m.Success; m = DateDiff.Match(sql))
            {
                int end;
                List<string> args = Arguments(sql, m.Index + m.Length, out end);
                string days = "CAST(julianday(date(" + args[2] + ")) - julianday(date(" + args[1] + ")) AS INTEGER)";
                sql = sql.Substring(0, m.Index) + days + sql.Substring(end + 1);
            }
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                int end = CloseOf(sql, m.Index + m.Length);
                string select = "select " + m.Groups[1].Value;
                sql = sql.Substring(0, m.Index) + select + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) + " limit " + m.Groups[2].Value + sql.Substring(end);
            }
            return Regex.Replace(sql, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // The index of the ')' that closes the level that `start` is in, or the end of the text.
        private static int CloseOf(string sql, int start)
        {
            int depth = 0;
            for (int i = start; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && depth-- == 0) return i;
            }
            return sql.Length;
        }

        private static List<string> Arguments(string sql, int start, out int end)
        {
            var args = new List<string>();
            end = CloseOf(sql, start);
            int depth = 0, from = start;
            for (int i = start; i < end; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')') depth--;
                else if (sql[i] == ',' && depth == 0) { args.Add(sql.Substring(from, i - from)); from = i + 1; }
            }
            args.Add(sql.Substring(from, end - from));
            return args;
        }
    }
}
