// Part of the SQL Server stand-in: a TDS server that keeps each database in SQLite, written for
// this project's tests and start command. This file holds a session and the small interpreter
// that runs a batch statement by statement: DDL into the catalog, SELECT/INSERT/UPDATE/DELETE
// translated to SQLite, and the control flow of T-SQL (DECLARE, SET, IF, WHILE, TRY/CATCH, GOTO,
// transactions, PRINT, RETURN...) run here.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Var
{
    public Var(SqlType type, object? value) { Type = type; Value = value; }
    public SqlType Type { get; }
    public object? Value { get; set; }
    public DeclareVariableElement? DeclaredBy { get; init; }
}

/// <summary>The variables of a batch or of one procedure call, and where its results go.</summary>
sealed class Frame
{
    public Frame(string? procName, IResultSink sink, string text) { ProcName = procName; Sink = sink; Text = text; }
    public string? ProcName { get; }
    public IResultSink Sink { get; }
    /// <summary>The text the statements were parsed from (for CREATE PROCEDURE's definition).</summary>
    public string Text { get; }
    public Dictionary<string, Var> Vars { get; } = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>The error being handled, inside a CATCH block (ERROR_NUMBER() and the like).</summary>
    public SqlServerError? CurrentError { get; set; }

    public Var Get(string name) => Vars.TryGetValue(name, out var v) ? v
        : throw new SqlServerError(137, $"Must declare the scalar variable \"{name}\".");
}

sealed class GotoSignal : Exception { public GotoSignal(string label) { Label = label; } public string Label { get; } }
sealed class ReturnSignal : Exception { public ReturnSignal(int value) { Value = value; } public int Value { get; } }
sealed class BreakSignal : Exception { }
sealed class ContinueSignal : Exception { }

sealed partial class Session : ISession
{
    const int MaxLoop = 100_000;
    readonly Engine engine;
    Database db;
    SqliteConnection conn;
    bool noCount;

    internal SqlServerError? PendingError { get; set; }
    internal int TranCount { get; private set; }
    public string Database => db.Name;

    internal Session(Engine engine, Database db)
    {
        this.engine = engine;
        this.db = db;
        conn = Connect(db);
    }

    SqliteConnection Connect(Database d)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder
        {
            DataSource = d.Path, Pooling = false, DefaultTimeout = 1
        }.ToString());
        c.Open();
        SqliteFunctions.Register(c, this);
        lock (d.Gate) d.Load(c);
        return c;
    }

    public void Dispose()
    {
        lock (db.Gate)
        {
            AbortTransaction();
            conn.Dispose();
        }
    }

    public void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IResultSink sink) => Top(() =>
    {
        var f = new Frame(null, sink, sql);
        foreach (var p in parameters)
            f.Vars[ParamName(p.Name)] = new Var(p.Type, SqlValues.ClrToStorage(p.Value, p.Type));
        try { ExecText(sql, f); }
        catch (ReturnSignal) { }
        foreach (var p in parameters.Where(p => p.IsOutput))
            sink.ReturnValue(new Parameter
            {
                Name = p.Name, Type = p.Type, IsOutput = true,
                Value = SqlValues.FromStorage(f.Vars[ParamName(p.Name)].Value, p.Type)
            });
    });

    static string ParamName(string name) => name.StartsWith('@') ? name : "@" + name;

    /// <summary>
    /// Runs one call from the listener under the database's lock, every failure made a
    /// SqlServerError. As in SQL Server, a failed statement leaves an open transaction open; the
    /// caller rolls it back, or closing the session does.
    /// </summary>
    void Top(Action body)
    {
        lock (db.Gate)
        {
            try { body(); }
            catch (SqlServerError) { throw; }
            catch (GotoSignal g)
            {
                throw new SqlServerError(133, $"A GOTO statement references the label '{g.Label}' but the label has not been declared.", 15);
            }
            catch (BreakSignal) { throw new SqlServerError(135, "Cannot use a BREAK statement outside the scope of a WHILE statement.", 15); }
            catch (ContinueSignal) { throw new SqlServerError(136, "Cannot use a CONTINUE statement outside the scope of a WHILE statement.", 15); }
            catch (SqliteException ex) { throw Map(ex); }
            catch (Exception ex) when (ex is not ReturnSignal)
            {
                throw new SqlServerError(50000, "The SQL Server stand-in failed: " + ex.Message);
            }
        }
    }

    void AbortTransaction()
    {
        if (TranCount == 0) return;
        TranCount = 0;
        try { Run("ROLLBACK", new()); } catch (SqlServerError) { }
    }

    /// <summary>Parses a batch (102 on a syntax error) and runs its statements.</summary>
    internal void ExecText(string sql, Frame f)
    {
        var parser = new TSql180Parser(true);
        var script = parser.Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0)
        {
            var e = errors[0];
            var msg = e.Message.StartsWith("Incorrect syntax", StringComparison.Ordinal) ? e.Message
                : $"Incorrect syntax near '{Near(sql, e.Offset)}'.";
            throw new SqlServerError(102, msg, 15) { LineNumber = e.Line };
        }
        foreach (var batch in ((TSqlScript)script).Batches)
            ExecList(batch.Statements, f);
    }

    static string Near(string sql, int offset)
    {
        if (offset < 0 || offset >= sql.Length) return sql.Trim().Split(' ').LastOrDefault() ?? "";
        var m = Regex.Match(sql.Substring(offset), @"^\s*(\w+|\S)");
        return m.Success ? m.Groups[1].Value : "";
    }

    // ---- statement lists and control flow ------------------------------------------------------

    internal void ExecList(IList<TSqlStatement> list, Frame f)
    {
        int i = 0;
        while (i < list.Count)
        {
            try
            {
                Exec(list[i], f);
                i++;
            }
            catch (GotoSignal g)
            {
                int k = FindLabel(list, g.Label);
                if (k < 0) throw;
                i = k + 1;
            }
        }
    }

    static int FindLabel(IList<TSqlStatement> list, string label)
    {
        for (int i = 0; i < list.Count; i++)
            if (list[i] is LabelStatement l && l.Value.TrimEnd(':').Trim().Equals(label, StringComparison.OrdinalIgnoreCase))
                return i;
        return -1;
    }

    void Exec(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case BeginEndBlockStatement be:
                ExecList(be.StatementList.Statements, f);
                return;
            case IfStatement ifs:
                if (Truth(ifs.Predicate, f)) Exec(ifs.ThenStatement, f);
                else if (ifs.ElseStatement != null) Exec(ifs.ElseStatement, f);
                return;
            case WhileStatement ws:
            {
                int n = 0;
                while (Truth(ws.Predicate, f))
                {
                    if (++n > MaxLoop)
                        throw new SqlServerError(50000, $"The SQL Server stand-in stopped a WHILE loop after {MaxLoop} rounds (it would not end).") { LineNumber = ws.StartLine };
                    try { Exec(ws.Statement, f); }
                    catch (BreakSignal) { break; }
                    catch (ContinueSignal) { }
                }
                return;
            }
            case TryCatchStatement tc:
                try { ExecList(tc.TryStatements.Statements, f); }
                catch (SqlServerError e)
                {
                    var saved = f.CurrentError;
                    f.CurrentError = e;
                    try { ExecList(tc.CatchStatements.Statements, f); }
                    finally { f.CurrentError = saved; }
                }
                return;
            case LabelStatement:
                return;
            case GoToStatement g:
                throw new GotoSignal(g.LabelName.Value);
            case BreakStatement:
                throw new BreakSignal();
            case ContinueStatement:
                throw new ContinueSignal();
            case ReturnStatement r:
            {
                int value = 0;
                if (r.Expression != null)
                {
                    var (v, t) = Eval(r.Expression, f);
                    value = v == null ? 0 : (int)(long)SqlValues.Cast(v, t, SqlValues.IntType, 0, false)!;
                }
                throw new ReturnSignal(value);
            }
        }
        try { Simple(st, f); }
        catch (SqlServerError e) when (!e.Data.Contains("at"))
        {
            e.Data["at"] = true;
            e.LineNumber = st.StartLine;
            throw;
        }
    }

    void Simple(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case CreateDatabaseStatement cd:
                engine.CreateDatabase(cd.DatabaseName.Value);
                f.Sink.Done(null);
                break;
            case CreateTableStatement ct:
                CreateTable(ct);
                f.Sink.Done(null);
                break;
            case ProcedureStatementBody pb:
                SaveProcedure(pb, f);
                f.Sink.Done(null);
                break;
            case CreateSynonymStatement cs:
            {
                var name = cs.Name.BaseIdentifier.Value;
                if (db.Exists(name)) throw AlreadyExists(name);
                var target = cs.ForName.BaseIdentifier.Value;
                db.SaveObject(conn, name, "SN", target);
                db.Synonyms[name] = target;
                f.Sink.Done(null);
                break;
            }
            case SelectStatement ss:
                Select(ss, f);
                break;
            case InsertStatement ins:
                Insert(ins, f);
                break;
            case UpdateStatement up:
                Update(up, f);
                break;
            case DeleteStatement del:
                Delete(del, f);
                break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var name = d.VariableName.Value;
                    if (f.Vars.TryGetValue(name, out var old) && old.DeclaredBy != d)
                        throw new SqlServerError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
                    var t = SqlValues.ParseType(d.DataType, false);
                    object? value = null;
                    if (d.Value != null)
                    {
                        var (v, vt) = Eval(d.Value, f);
                        value = SqlValues.Cast(v, vt, t, 0, false);
                    }
                    else if (old != null) value = old.Value;
                    f.Vars[name] = new Var(t, value) { DeclaredBy = d };
                }
                break;
            case SetVariableStatement sv:
            {
                var target = f.Get(sv.Variable.Name);
                if (sv.Expression == null) throw Translator.Unsupported(sv);
                if (sv.AssignmentKind != AssignmentKind.Equals) throw Translator.Unsupported(sv);
                var (v, t) = Eval(sv.Expression, f);
                target.Value = SqlValues.Cast(v, t, target.Type, 0, false);
                break;
            }
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                break;
            case BeginTransactionStatement:
                if (TranCount == 0) Run("BEGIN IMMEDIATE", new());
                TranCount++;
                break;
            case CommitTransactionStatement:
                if (TranCount == 0)
                    throw new SqlServerError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--TranCount == 0) Run("COMMIT", new());
                break;
            case RollbackTransactionStatement:
                if (TranCount == 0)
                    throw new SqlServerError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                AbortTransaction();
                break;
            case PrintStatement pr:
            {
                var (v, t) = Eval(pr.Expression, f);
                f.Sink.Print(v == null ? "" : SqlValues.ToText(v, t, 0));
                break;
            }
            case WaitForStatement wf:
                if (wf.WaitForOption == WaitForOption.Delay && wf.Parameter != null)
                {
                    var (v, t) = Eval(wf.Parameter, f);
                    if (v != null && TimeSpan.TryParse(SqlValues.ToText(v, t, 0), out var ts))
                        Thread.Sleep(ts > TimeSpan.FromSeconds(30) ? TimeSpan.FromSeconds(30) : ts);
                }
                break;
            default:
                throw Translator.Unsupported(st);
        }
    }

    // ---- evaluation through SQLite -------------------------------------------------------------

    internal (object? Value, SqlType Type) Eval(ScalarExpression e, Frame f)
    {
        if (e is VariableReference vr)
        {
            var v = f.Get(vr.Name);
            return (v.Value, v.Type);
        }
        var tr = new Translator(this, f);
        var x = tr.X(e, new Scope(null));
        if (x.IsNull) return (null, x.Type);
        return (Scalar("SELECT " + x.Sql, tr.Params), x.Type);
    }

    bool Truth(BooleanExpression b, Frame f)
    {
        var tr = new Translator(this, f);
        var sql = "SELECT CASE WHEN " + tr.B(b, new Scope(null)) + " THEN 1 ELSE 0 END";
        return Scalar(sql, tr.Params) is long l && l == 1;
    }

    SqliteCommand Command(string sql, List<SqliteParameter> ps)
    {
        var c = conn.CreateCommand();
        c.CommandText = sql;
        foreach (var p in ps) c.Parameters.Add(p);
        return c;
    }

    /// <summary>
    /// Runs SQLite work, turning its failures into SQL Server's errors. While another session's
    /// transaction holds the file (SQLITE_BUSY), this waits with the database's lock released,
    /// so that session can go on and commit; after 30 s it gives up as a lock timeout.
    /// </summary>
    T Guard<T>(Func<T> work)
    {
        var started = DateTime.UtcNow;
        while (true)
        {
            PendingError = null;
            try { return work(); }
            catch (SqliteException ex) when (ex.SqliteErrorCode is 5 or 6 && PendingError == null)
            {
                if (DateTime.UtcNow - started > TimeSpan.FromSeconds(30))
                    throw new SqlServerError(1222, "Lock request time out period exceeded.");
                Monitor.Wait(db.Gate, 50);
            }
            catch (SqliteException ex)
            {
                var pending = PendingError;
                PendingError = null;
                if (pending != null) throw new SqlServerError(pending.Number, pending.Message, pending.Severity, pending.State);
                throw Map(ex);
            }
        }
    }

    SqlServerError Map(SqliteException ex)
    {
        var m = Regex.Match(ex.Message, @"NOT NULL constraint failed: ([^.\s]+)\.(\S+)");
        if (m.Success)
            return new SqlServerError(515, $"Cannot insert the value NULL into column '{m.Groups[2].Value.Trim('\'', '.')}', table '{db.Name}.dbo.{m.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        if (ex.SqliteErrorCode == 19)
            return new SqlServerError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key. " + ex.Message);
        m = Regex.Match(ex.Message, @"table ""?([^""\s]+)""? already exists");
        if (m.Success) return AlreadyExists(m.Groups[1].Value);
        return new SqlServerError(50000, "The SQL Server stand-in's SQLite said: " + ex.Message);
    }

    object? Scalar(string sql, List<SqliteParameter> ps)
    {
        using var c = Command(sql, ps);
        var v = Guard(() => c.ExecuteScalar());
        return v is DBNull ? null : v;
    }

    int Run(string sql, List<SqliteParameter> ps)
    {
        using var c = Command(sql, ps);
        return Guard(() => c.ExecuteNonQuery());
    }

    List<object?[]> Rows(string sql, List<SqliteParameter> ps)
    {
        using var c = Command(sql, ps);
        return Guard(() =>
        {
            var rows = new List<object?[]>();
            using var r = c.ExecuteReader();
            while (r.Read())
            {
                var row = new object?[r.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                rows.Add(row);
            }
            return rows;
        });
    }

    void Done(Frame f, int n) => f.Sink.Done(noCount ? null : n);

    // ---- catalog -------------------------------------------------------------------------------

    static SqlServerError AlreadyExists(string name) =>
        new(2714, $"There is already an object named '{name}' in the database.");

    internal TableInfo ResolveTable(SchemaObjectName n)
    {
        var name = n.BaseIdentifier.Value;
        if (db.Tables.TryGetValue(name, out var t)) return t;
        if (db.Synonyms.TryGetValue(name, out var target))
            return db.Tables.TryGetValue(target, out t) ? t
                : throw new SqlServerError(5313, $"Synonym '{name}' refers to an invalid object.");
        throw new SqlServerError(208, $"Invalid object name '{string.Join(".", n.Identifiers.Select(i => i.Value))}'.");
    }

    void CreateTable(CreateTableStatement ct)
    {
        var name = ct.SchemaObjectName.BaseIdentifier.Value;
        if (ct.Definition == null || ct.SelectStatement != null || name.StartsWith('#')) throw Translator.Unsupported(ct);
        if (db.Exists(name)) throw AlreadyExists(name);
        var cols = new List<ColumnInfo>();
        var defs = new List<string>();
        foreach (var cd in ct.Definition.ColumnDefinitions)
        {
            if (cd.ComputedColumnExpression != null) throw Translator.Unsupported(cd);
            var cname = cd.ColumnIdentifier.Value;
            if (cols.Any(c => c.Name.Equals(cname, StringComparison.OrdinalIgnoreCase)))
                throw new SqlServerError(2705, $"Column names in each table must be unique. Column name '{cname}' in table '{name}' specified more than once.");
            var t = SqlValues.ParseType(cd.DataType, false);
            bool ident = cd.IdentityOptions != null;
            if (ident && cols.Any(c => c.Identity))
                throw new SqlServerError(2744, $"Multiple identity columns specified for table '{name}'. Only one identity column per table is allowed.");
            bool notNull = ident || cd.Constraints.Any(c => c is NullableConstraintDefinition { Nullable: false }
                                                        or UniqueConstraintDefinition { IsPrimaryKey: true });
            cols.Add(new ColumnInfo(cname, t) { Identity = ident, NotNull = notNull });
            var def = Translator.Q(cname) + " " + (ident ? "INTEGER PRIMARY KEY AUTOINCREMENT"
                : SqlValues.StorageDecl(t) + (notNull ? " NOT NULL" : ""));
            if (cd.DefaultConstraint != null) throw Translator.Unsupported(cd.DefaultConstraint);
            defs.Add(def);
        }
        var table = new TableInfo(name, cols);
        Run($"CREATE TABLE {Translator.Q(name)} ({string.Join(", ", defs)})", new());
        db.SaveObject(conn, name, "U", null);
        db.SaveColumns(conn, table);
        db.Tables[name] = table;
    }

    void SaveProcedure(ProcedureStatementBody pb, Frame f)
    {
        if (pb is not CreateProcedureStatement) throw Translator.Unsupported(pb);
        var name = pb.ProcedureReference.Name.BaseIdentifier.Value;
        if (db.Exists(name)) throw AlreadyExists(name);
        var text = f.Text.Substring(pb.StartOffset, pb.FragmentLength);
        db.SaveObject(conn, name, "P", text);
        db.Procs[name] = new ProcInfo(name, text) { Parsed = pb };
    }

    // ---- queries and data changes --------------------------------------------------------------

    void Select(SelectStatement ss, Frame f)
    {
        if (ss.Into != null) throw Translator.Unsupported(ss);
        var tr = new Translator(this, f);
        var q = tr.Query(ss.QueryExpression, null);
        if (q.Targets != null)
        {
            var rows = Rows(q.Sql, tr.Params);
            foreach (var row in rows)
                for (int i = 0; i < q.Targets.Count; i++)
                {
                    var v = f.Get(q.Targets[i].Name);
                    v.Value = SqlValues.Cast(row[i], q.Columns[i].Type, v.Type, 0, false);
                }
            Done(f, rows.Count);
            return;
        }
        var rs = new ResultSet();
        foreach (var c in q.Columns) rs.Columns.Add(new Column(c.Name, Final(c.Type)));
        foreach (var row in Rows(q.Sql, tr.Params))
            rs.Rows.Add(row.Select((v, i) => SqlValues.FromStorage(v, rs.Columns[i].Type)).ToArray());
        f.Sink.Rows(rs);
    }

    /// <summary>A column type as the listener describes it: lengths and precisions filled in.</summary>
    static SqlType Final(SqlType t)
    {
        if (SqlValues.IsString(t.Kind) && t.Length == 0)
            return t with { Length = SqlValues.IsUnicode(t.Kind) ? 4000 : 8000 };
        if (t.Kind == SqlKind.Decimal && t.Precision == 0) return t with { Precision = 18 };
        if (t.Kind == SqlKind.Money && t.Precision == 0) return t with { Precision = 19, Scale = 4 };
        return t;
    }

    void Insert(InsertStatement ins, Frame f)
    {
        var spec = ins.InsertSpecification;
        if (spec.Target is not NamedTableReference nt || spec.OutputClause != null || spec.OutputIntoClause != null)
            throw Translator.Unsupported(ins);
        var table = ResolveTable(nt.SchemaObject);
        var cols = spec.Columns.Count > 0
            ? spec.Columns.Select(c => table.Find(c.MultiPartIdentifier.Identifiers[^1].Value)
                ?? throw new SqlServerError(207, $"Invalid column name '{c.MultiPartIdentifier.Identifiers[^1].Value}'.")).ToList()
            : table.Columns.Where(c => !c.Identity).ToList();
        if (cols.Any(c => c.Identity))
            throw new SqlServerError(544, $"Cannot insert explicit value for identity column in table '{table.Name}' when IDENTITY_INSERT is set to OFF.");
        var tr = new Translator(this, f);
        var target = $"INSERT INTO {Translator.Q(table.Name)} ({string.Join(", ", cols.Select(c => Translator.Q(c.Name)))})";
        string sql;
        switch (spec.InsertSource)
        {
            case ValuesInsertSource { IsDefaultValues: true }:
                sql = $"INSERT INTO {Translator.Q(table.Name)} DEFAULT VALUES";
                break;
            case ValuesInsertSource vs:
                sql = target + " VALUES " + string.Join(", ", vs.RowValues.Select(rv =>
                {
                    if (rv.ColumnValues.Count > cols.Count)
                        throw new SqlServerError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15);
                    if (rv.ColumnValues.Count < cols.Count)
                        throw new SqlServerError(109, "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15);
                    return "(" + string.Join(", ", rv.ColumnValues.Select((v, i) => v is DefaultLiteral ? "NULL"
                        : tr.Conv(tr.X(v, new Scope(null)), cols[i].Type, "0", true))) + ")";
                }));
                break;
            case SelectInsertSource si:
            {
                var q = tr.Query(si.Select, null);
                if (q.Targets != null) throw Translator.Unsupported(si);
                if (q.Columns.Count > cols.Count)
                    throw new SqlServerError(121, "The select list for the INSERT statement contains more items than the insert list. The number of SELECT values must match the number of INSERT columns.", 15);
                if (q.Columns.Count < cols.Count)
                    throw new SqlServerError(120, "The select list for the INSERT statement contains fewer items than the insert list. The number of SELECT values must match the number of INSERT columns.", 15);
                sql = target + " SELECT " + string.Join(", ", q.Columns.Select((c, i) =>
                    tr.Conv(new Expr("c" + i, c.Type) { IsNull = c.IsNull }, cols[i].Type, "0", true))) + $" FROM ({q.Sql}) WHERE 1";
                break;
            }
            default:
                throw Translator.Unsupported(spec.InsertSource);
        }
        Done(f, Run(sql, tr.Params));
    }

    void Update(UpdateStatement up, Frame f)
    {
        var spec = up.UpdateSpecification;
        if (spec.FromClause != null || spec.TopRowFilter != null || spec.OutputClause != null || spec.Target is not NamedTableReference nt)
            throw Translator.Unsupported(up);
        var table = ResolveTable(nt.SchemaObject);
        var tr = new Translator(this, f);
        var sc = new Scope(null);
        sc.Sources.Add(new Source(nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value, "u0", table.Columns));
        var sets = new List<string>();
        foreach (var clause in spec.SetClauses)
        {
            if (clause is not AssignmentSetClause a || a.Variable != null || a.Column == null) throw Translator.Unsupported(clause);
            var cname = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var col = table.Find(cname) ?? throw new SqlServerError(207, $"Invalid column name '{cname}'.");
            if (col.Identity) throw new SqlServerError(8102, $"Cannot update identity column '{col.Name}'.");
            if (a.AssignmentKind != AssignmentKind.Equals) throw Translator.Unsupported(a);
            var value = a.NewValue is DefaultLiteral ? "NULL" : tr.Conv(tr.X(a.NewValue, sc), col.Type, "0", true);
            sets.Add(Translator.Q(col.Name) + " = " + value);
        }
        var where = spec.WhereClause == null ? "" : " WHERE " + tr.B(spec.WhereClause.SearchCondition, sc);
        Done(f, Run($"UPDATE {Translator.Q(table.Name)} AS u0 SET {string.Join(", ", sets)}{where}", tr.Params));
    }

    void Delete(DeleteStatement del, Frame f)
    {
        var spec = del.DeleteSpecification;
        if (spec.FromClause != null || spec.TopRowFilter != null || spec.OutputClause != null || spec.Target is not NamedTableReference nt)
            throw Translator.Unsupported(del);
        var table = ResolveTable(nt.SchemaObject);
        var tr = new Translator(this, f);
        var sc = new Scope(null);
        sc.Sources.Add(new Source(nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value, "u0", table.Columns));
        var where = spec.WhereClause == null ? "" : " WHERE " + tr.B(spec.WhereClause.SearchCondition, sc);
        Done(f, Run($"DELETE FROM {Translator.Q(table.Name)} AS u0{where}", tr.Params));
    }
}
