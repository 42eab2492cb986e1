// Part of the SQL Server stand-in: a TDS server that keeps each database in SQLite, written for
// this project's tests and start command. This file holds the engine: the databases (one SQLite
// file each in the data folder, master always there), their catalogs (declared column types,
// procedures, synonyms, kept in tables of the file whose names start with __standin_) and the
// SQLite functions and collation through which the translated T-SQL keeps its meaning.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>The engine behind the listener: opens sessions on databases kept as SQLite files.</summary>
public sealed class Engine : IEngine
{
    readonly string dir;
    readonly object sync = new();
    readonly Dictionary<string, Database> dbs = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string dataDirectory)
    {
        dir = Path.GetFullPath(dataDirectory);
        Directory.CreateDirectory(dir);
        lock (sync)
            if (Find("master") == null) CreateFile("master");
    }

    public ISession Open(string? database)
    {
        var name = string.IsNullOrEmpty(database) ? "master" : database;
        var db = Find(name) ?? throw new SqlServerError(4060,
            $"Cannot open database \"{name}\" requested by the login. The login failed.", 11);
        return new Session(this, db);
    }

    internal Database? Find(string name)
    {
        lock (sync)
        {
            if (dbs.TryGetValue(name, out var db)) return db;
            var path = PathFor(name);
            if (!File.Exists(path)) return null;
            db = new Database(name, path);
            dbs[name] = db;
            return db;
        }
    }

    /// <summary>CREATE DATABASE: a new SQLite file; 1801 when the name is taken.</summary>
    internal void CreateDatabase(string name)
    {
        lock (sync)
        {
            if (Find(name) != null)
                throw new SqlServerError(1801, $"Database '{name}' already exists. Choose a different database name.");
            CreateFile(name);
        }
    }

    void CreateFile(string name)
    {
        using var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = PathFor(name), Pooling = false }.ToString());
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL;" + Database.MetaDdl + "INSERT INTO \"__standin_info\"(key, value) VALUES ('name', $n);";
        cmd.Parameters.AddWithValue("$n", name);
        cmd.ExecuteNonQuery();
    }

    /// <summary>The file of a database: its name in lower case, unsafe characters escaped.</summary>
    string PathFor(string name)
    {
        var sb = new StringBuilder();
        foreach (var b in Encoding.UTF8.GetBytes(name.ToLowerInvariant()))
            sb.Append(b is >= (byte)'a' and <= (byte)'z' or >= (byte)'0' and <= (byte)'9' or (byte)'_' or (byte)'-'
                ? ((char)b).ToString() : "%" + b.ToString("X2", CultureInfo.InvariantCulture));
        return Path.Combine(dir, sb + ".sqlite");
    }
}

sealed class ColumnInfo
{
    public ColumnInfo(string name, SqlType type, string? sqlName = null) { Name = name; Type = type; SqlName = sqlName ?? name; }
    public string Name { get; }
    /// <summary>The column's name on the SQLite side (c0, c1... for a derived table).</summary>
    public string SqlName { get; }
    public SqlType Type { get; }
    public bool Identity { get; init; }
    public bool NotNull { get; init; }
}

sealed class TableInfo
{
    public TableInfo(string name, List<ColumnInfo> columns) { Name = name; Columns = columns; }
    public string Name { get; }
    public List<ColumnInfo> Columns { get; }
    public ColumnInfo? Find(string name) => Columns.Find(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
}

sealed class ProcInfo
{
    public ProcInfo(string name, string text) { Name = name; Text = text; }
    public string Name { get; }
    public string Text { get; }
    public ProcedureStatementBody? Parsed { get; set; }
}

/// <summary>One database: its file, the lock its sessions take per call, and its catalog.</summary>
sealed class Database
{
    public const string MetaDdl =
        "CREATE TABLE IF NOT EXISTS \"__standin_info\"(key TEXT PRIMARY KEY, value TEXT);" +
        "CREATE TABLE IF NOT EXISTS \"__standin_objects\"(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT);" +
        "CREATE TABLE IF NOT EXISTS \"__standin_columns\"(tbl TEXT COLLATE NOCASE, ord INTEGER, name TEXT, kind INTEGER," +
        " len INTEGER, prec INTEGER, scale INTEGER, ident INTEGER, nonull INTEGER);";

    public Database(string name, string path) { Name = name; Path = path; }
    public string Name { get; private set; }
    public string Path { get; }
    /// <summary>Held by a session for the whole of each call, so calls on one database run one at a time.</summary>
    public object Gate { get; } = new();
    public Dictionary<string, TableInfo> Tables { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, ProcInfo> Procs { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, string> Synonyms { get; } = new(StringComparer.OrdinalIgnoreCase);
    bool loaded;

    public bool Exists(string name) => Tables.ContainsKey(name) || Procs.ContainsKey(name) || Synonyms.ContainsKey(name)
        || name.StartsWith("__standin_", StringComparison.OrdinalIgnoreCase);

    /// <summary>Reads the catalog from the file the first time a session opens the database.</summary>
    public void Load(SqliteConnection c)
    {
        if (loaded) return;
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = MetaDdl;
            cmd.ExecuteNonQuery();
            cmd.CommandText = "SELECT value FROM \"__standin_info\" WHERE key = 'name'";
            if (cmd.ExecuteScalar() is string n) Name = n;
        }
        var cols = new Dictionary<string, List<ColumnInfo>>(StringComparer.OrdinalIgnoreCase);
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "SELECT tbl, name, kind, len, prec, scale, ident, nonull FROM \"__standin_columns\" ORDER BY tbl, ord";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var t = new SqlType((SqlKind)r.GetInt32(2), r.GetInt32(3), (byte)r.GetInt32(4), (byte)r.GetInt32(5));
                if (!cols.TryGetValue(r.GetString(0), out var list)) cols[r.GetString(0)] = list = new();
                list.Add(new ColumnInfo(r.GetString(1), t) { Identity = r.GetInt32(6) != 0, NotNull = r.GetInt32(7) != 0 });
            }
        }
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "SELECT name, kind, definition FROM \"__standin_objects\"";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var name = r.GetString(0);
                switch (r.GetString(1))
                {
                    case "U": Tables[name] = new TableInfo(name, cols.GetValueOrDefault(name) ?? new()); break;
                    case "P": Procs[name] = new ProcInfo(name, r.GetString(2)); break;
                    case "SN": Synonyms[name] = r.GetString(2); break;
                }
            }
        }
        loaded = true;
    }

    public void SaveObject(SqliteConnection c, string name, string kind, string? definition)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO \"__standin_objects\"(name, kind, definition) VALUES ($n, $k, $d)";
        cmd.Parameters.AddWithValue("$n", name);
        cmd.Parameters.AddWithValue("$k", kind);
        cmd.Parameters.AddWithValue("$d", (object?)definition ?? DBNull.Value);
        cmd.ExecuteNonQuery();
    }

    public void SaveColumns(SqliteConnection c, TableInfo t)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "INSERT INTO \"__standin_columns\"(tbl, ord, name, kind, len, prec, scale, ident, nonull)" +
                          " VALUES ($t, $o, $n, $k, $l, $p, $s, $i, $nn)";
        for (int i = 0; i < t.Columns.Count; i++)
        {
            var col = t.Columns[i];
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("$t", t.Name);
            cmd.Parameters.AddWithValue("$o", i);
            cmd.Parameters.AddWithValue("$n", col.Name);
            cmd.Parameters.AddWithValue("$k", (int)col.Type.Kind);
            cmd.Parameters.AddWithValue("$l", col.Type.Length);
            cmd.Parameters.AddWithValue("$p", (int)col.Type.Precision);
            cmd.Parameters.AddWithValue("$s", (int)col.Type.Scale);
            cmd.Parameters.AddWithValue("$i", col.Identity ? 1 : 0);
            cmd.Parameters.AddWithValue("$nn", col.NotNull ? 1 : 0);
            cmd.ExecuteNonQuery();
        }
    }

    public void DropObject(SqliteConnection c, string name)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "DELETE FROM \"__standin_objects\" WHERE name = $n; DELETE FROM \"__standin_columns\" WHERE tbl = $n;";
        cmd.Parameters.AddWithValue("$n", name);
        cmd.ExecuteNonQuery();
        Tables.Remove(name);
        Procs.Remove(name);
        Synonyms.Remove(name);
    }
}

/// <summary>The collation and functions the translated SQL calls, on each session's connection.</summary>
static class SqliteFunctions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Register(SqliteConnection c, Session s)
    {
        c.CreateCollation("TSQL", SqlValues.Collate);

        void F(string name, Func<object?[], object?> f, bool deterministic = true) =>
            c.CreateFunction(name, (object?[] args) =>
            {
                for (int i = 0; i < args.Length; i++) if (args[i] is DBNull) args[i] = null;
                try { return f(args) ?? DBNull.Value; }
                catch (SqlServerError e) { s.PendingError = e; throw; }
            }, deterministic);

        F("tsql_cast", a => SqlValues.Cast(a[0], SqlValues.FromDesc((string)a[1]!), SqlValues.FromDesc((string)a[2]!),
            a[3] == null ? 0 : (int)(long)a[3]!, a.Length > 4 && a[4] is long l && l != 0));
        F("tsql_like", a => a[0] == null || a[1] == null ? null
            : SqlValues.LikeRegex((string)a[1]!, true).IsMatch((string)a[0]!) ? 1L : 0L);
        F("tsql_patindex", a => a[0] == null || a[1] == null ? null : SqlValues.PatIndex((string)a[0]!, (string)a[1]!));
        F("tsql_substring", a =>
        {
            if (a[0] is not string str || a[1] == null || a[2] == null) return null;
            long start = ToLong(a[1]), len = ToLong(a[2]);
            if (len < 0) throw new SqlServerError(537, "Invalid length parameter passed to the substring function.");
            long from = Math.Max(start, 1), to = Math.Min(start + len, str.Length + 1L);
            return to <= from ? "" : str.Substring((int)from - 1, (int)(to - from));
        });
        F("tsql_left", a =>
        {
            if (a[0] is not string str || a[1] == null) return null;
            long n = ToLong(a[1]);
            if (n < 0) throw new SqlServerError(536, "Invalid length parameter passed to the left function.");
            return str.Substring(0, (int)Math.Min(n, str.Length));
        });
        F("tsql_right", a =>
        {
            if (a[0] is not string str || a[1] == null) return null;
            long n = ToLong(a[1]);
            if (n < 0) throw new SqlServerError(536, "Invalid length parameter passed to the right function.");
            return str.Substring(str.Length - (int)Math.Min(n, str.Length));
        });
        F("tsql_len", a => a[0] is string str ? (long)str.TrimEnd(' ').Length : null);
        F("tsql_replicate", a =>
        {
            if (a[0] is not string str || a[1] == null) return null;
            long n = ToLong(a[1]);
            if (n < 0) return null;
            var sb = new StringBuilder();
            for (long i = 0; i < n && sb.Length < 1_000_000; i++) sb.Append(str);
            return sb.ToString();
        });
        F("tsql_replace", a =>
        {
            if (a[0] is not string str || a[1] is not string find || a[2] is not string with) return null;
            return find.Length == 0 ? str : str.Replace(find, with, StringComparison.OrdinalIgnoreCase);
        });
        F("tsql_upper", a => (a[0] as string)?.ToUpperInvariant());
        F("tsql_div", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            if (a.Length < 3 && a[0] is long x && a[1] is long y)
            {
                if (y == 0) throw DivideByZero();
                return x / y;
            }
            double d = ToDouble(a[1]);
            if (d == 0) throw DivideByZero();
            return ToDouble(a[0]) / d;
        });
        F("tsql_getdate", _ => DateTime.Now.ToString(SqlValues.DateFormat, Inv), false);
    }

    static SqlServerError DivideByZero() => new(8134, "Divide by zero error encountered.");

    static long ToLong(object? v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s => long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, Inv, out var n) ? n
            : throw new SqlServerError(245, $"Conversion failed when converting the varchar value '{s}' to data type int."),
        _ => 0
    };

    static double ToDouble(object? v) => v switch
    {
        long l => l,
        double d => d,
        string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var n) ? n
            : throw new SqlServerError(8114, "Error converting data type varchar to float."),
        _ => 0
    };
}
