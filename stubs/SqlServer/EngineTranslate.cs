// Part of the SQL Server stand-in: a TDS server that keeps each database in SQLite, written for
// this project's tests and start command. This file translates T-SQL expressions and queries
// (as ScriptDom parses them) into SQLite SQL, working out on the way the SQL Server type of every
// expression, so that results come back typed, comparisons convert as SQL Server converts, `+`
// joins strings or adds numbers, and text compares case-insensitively (collation TSQL).
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>A translated expression: its SQLite text, its SQL Server type and its column name.</summary>
sealed class Expr
{
    public Expr(string sql, SqlType type, string name = "") { Sql = sql; Type = type; Name = name; }
    public string Sql { get; }
    public SqlType Type { get; }
    public string Name { get; set; }
    public bool IsNull { get; init; }
}

/// <summary>A table in a FROM clause: the name T-SQL sees, the alias used in SQLite, its columns.</summary>
sealed record Source(string Exposed, string Alias, List<ColumnInfo> Columns);

sealed class Scope
{
    public Scope(Scope? parent) { Parent = parent; }
    public Scope? Parent { get; }
    public List<Source> Sources { get; } = new();
}

/// <summary>A translated query: SQLite text whose columns are named c0, c1..., and their types.</summary>
sealed class QueryResult
{
    public string Sql = "";
    public List<Expr> Columns = new();
    /// <summary>For SELECT @v = ...: the variables the columns go to.</summary>
    public List<VariableReference>? Targets;
}

/// <summary>Translates one statement's expressions; variables and values are bound as parameters.</summary>
sealed class Translator
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly Session session;
    readonly Frame frame;
    public List<SqliteParameter> Params { get; } = new();
    int aliasNo;

    public Translator(Session session, Frame frame) { this.session = session; this.frame = frame; }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    static bool IsStr(Expr e) => SqlValues.IsString(e.Type.Kind);

    public string Bind(object? value)
    {
        var n = "$p" + Params.Count.ToString(Inv);
        Params.Add(new SqliteParameter(n, value ?? DBNull.Value));
        return n;
    }

    public static SqlServerError Unsupported(TSqlFragment f) =>
        new(40517, $"Keyword or statement option '{f.GetType().Name}' is not supported by the SQL Server stand-in.");

    // ---- conversions ---------------------------------------------------------------------------

    /// <summary>SQL converting e to the type, or e itself when nothing would change.</summary>
    public string Conv(Expr e, SqlType to, string style = "0", bool strict = false)
    {
        if (e.IsNull) return "NULL";
        if (!NeedsCast(e.Type, to) && style == "0") return e.Sql;
        return $"tsql_cast({e.Sql}, '{SqlValues.Desc(e.Type)}', '{SqlValues.Desc(to)}', {style}, {(strict ? 1 : 0)})";
    }

    static bool NeedsCast(SqlType from, SqlType to)
    {
        if (from == to) return false;
        SqlKind f = from.Kind, t = to.Kind;
        if (SqlValues.IsString(f) && SqlValues.IsString(t))
            return t is SqlKind.Char or SqlKind.NChar || to.Length > 0 && (from.Length <= 0 || from.Length > to.Length);
        if (SqlValues.IsInteger(f) && SqlValues.IsInteger(t))
            return t == SqlKind.Bit || SqlValues.Precedence(t) < SqlValues.Precedence(f);
        if (SqlValues.IsInteger(f) && (SqlValues.IsExact(t) || SqlValues.IsApprox(t))) return false;
        if (SqlValues.IsExact(f) && SqlValues.IsExact(t))
            return (t == SqlKind.Money ? 4 : to.Scale) < (f == SqlKind.Money ? 4 : from.Scale);
        if (SqlValues.IsExact(f) && SqlValues.IsApprox(t)) return false;
        if (SqlValues.IsApprox(f) && SqlValues.IsApprox(t)) return false;
        if (SqlValues.IsDate(f) && SqlValues.IsDate(t)) return t == SqlKind.Date && f != SqlKind.Date;
        return true;
    }

    /// <summary>e as text (strings stay as they are).</summary>
    string S(Expr e) => IsStr(e) || e.IsNull ? e.Sql : Conv(e, SqlValues.VarChar30);

    static SqlType StrType(Expr e, int len = 0)
    {
        bool n = SqlValues.IsUnicode(e.Type.Kind);
        int l = e.Type.Length == -1 ? -1 : len != 0 ? len : (n ? 4000 : 8000);
        return new SqlType(n ? SqlKind.NVarChar : SqlKind.VarChar, l);
    }

    /// <summary>e for a comparison against a value of type t (strings become numbers, dates...).</summary>
    string Coerce(Expr e, SqlType t)
    {
        SqlKind k = e.Type.Kind;
        if (SqlValues.IsNumeric(k) && SqlValues.IsNumeric(t.Kind)) return e.Sql;
        if (SqlValues.IsDate(k) && SqlValues.IsDate(t.Kind)) return e.Sql;
        if (k == t.Kind) return e.Sql;
        if (SqlValues.IsDate(t.Kind)) return Conv(e, SqlValues.DateTimeType);
        if (t.Kind == SqlKind.Decimal) return Conv(e, new SqlType(SqlKind.Decimal, 0, 38, t.Scale));
        return Conv(e, t);
    }

    public string Compare(Expr a, Expr b, string op)
    {
        if (a.IsNull || b.IsNull) return $"({a.Sql} {op} {b.Sql})";
        if (IsStr(a) && IsStr(b)) return $"({a.Sql} {op} {b.Sql} COLLATE TSQL)";
        var t = SqlValues.Dominant(a.Type, b.Type);
        return $"({Coerce(a, t)} {op} {Coerce(b, t)})";
    }

    // ---- scalar expressions --------------------------------------------------------------------

    public Expr X(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case NullLiteral:
                return new Expr("NULL", SqlValues.IntType) { IsNull = true };
            case IntegerLiteral i:
                if (long.TryParse(i.Value, NumberStyles.None, Inv, out var l))
                    return new Expr(l.ToString(Inv), l <= int.MaxValue ? SqlValues.IntType : SqlValues.BigIntType);
                return new Expr(i.Value + ".0", SqlValues.Dec(i.Value.Length, 0));
            case NumericLiteral n:
            {
                var v = n.Value;
                int dot = v.IndexOf('.');
                int scale = dot < 0 ? 0 : v.Length - dot - 1;
                int prec = Math.Max(v.Count(char.IsDigit), 1);
                return new Expr(double.Parse(v, Inv).ToString("R", Inv), SqlValues.Dec(Math.Max(prec, scale), scale));
            }
            case RealLiteral r:
                return new Expr(double.Parse(r.Value, Inv).ToString("R", Inv), SqlValues.FloatType);
            case StringLiteral s:
                return new Expr(Lit(s.Value), new SqlType(s.IsNational ? SqlKind.NVarChar : SqlKind.VarChar, Math.Max(s.Value.Length, 1)));
            case VariableReference v:
            {
                var var = frame.Get(v.Name);
                return new Expr(Bind(var.Value), var.Type);
            }
            case ColumnReferenceExpression c:
                return Column(c, sc);
            case ParenthesisExpression p:
            {
                var inner = X(p.Expression, sc);
                return new Expr("(" + inner.Sql + ")", inner.Type, inner.Name) { IsNull = inner.IsNull };
            }
            case UnaryExpression u:
            {
                var x = X(u.Expression, sc);
                if (IsStr(x)) x = new Expr(Conv(x, SqlValues.FloatType), SqlValues.FloatType);
                // The ~ (bitwise NOT) operator raises error 40517 in this stub, while SQL Server
                // evaluates it on integer operands.
                if (u.UnaryExpressionType == UnaryExpressionType.BitwiseNot) throw Unsupported(u);
                return u.UnaryExpressionType == UnaryExpressionType.Negative
                    ? new Expr("(-" + x.Sql + ")", x.Type.Kind == SqlKind.Bit ? SqlValues.IntType : x.Type) : x;
            }
            case BinaryExpression b:
                return Binary(b, sc);
            case FunctionCall fc:
                return Function(fc, sc);
            case LeftFunctionCall lf:
            {
                var a = X(lf.Parameters[0], sc);
                return new Expr($"tsql_left({S(a)}, {X(lf.Parameters[1], sc).Sql})", StrType(a, a.Type.Length > 0 ? a.Type.Length : 0));
            }
            case RightFunctionCall rf:
            {
                var a = X(rf.Parameters[0], sc);
                return new Expr($"tsql_right({S(a)}, {X(rf.Parameters[1], sc).Sql})", StrType(a, a.Type.Length > 0 ? a.Type.Length : 0));
            }
            case CastCall cc:
            {
                var t = SqlValues.ParseType(cc.DataType, true);
                return new Expr(Conv(X(cc.Parameter, sc), t), t);
            }
            case ConvertCall cv:
            {
                var t = SqlValues.ParseType(cv.DataType, true);
                var style = cv.Style == null ? "0" : X(cv.Style, sc).Sql;
                return new Expr(Conv(X(cv.Parameter, sc), t, style), t);
            }
            case CoalesceExpression ce:
            {
                var xs = ce.Expressions.Select(x => X(x, sc)).ToList();
                var t = Common(xs);
                return new Expr("COALESCE(" + string.Join(", ", xs.Select(x => Conv(x, t))) + ")", t);
            }
            case NullIfExpression ni:
            {
                var a = X(ni.FirstExpression, sc);
                var b = X(ni.SecondExpression, sc);
                return new Expr($"(CASE WHEN {Compare(a, b, "=")} THEN NULL ELSE {a.Sql} END)", a.Type);
            }
            case SearchedCaseExpression sce:
            {
                var whens = sce.WhenClauses.Select(w => (B(w.WhenExpression, sc), X(w.ThenExpression, sc))).ToList();
                var other = sce.ElseExpression == null ? null : X(sce.ElseExpression, sc);
                return Case(whens, other);
            }
            case SimpleCaseExpression sce:
            {
                var input = X(sce.InputExpression, sc);
                var whens = sce.WhenClauses.Select(w => (Compare(input, X(w.WhenExpression, sc), "="), X(w.ThenExpression, sc))).ToList();
                var other = sce.ElseExpression == null ? null : X(sce.ElseExpression, sc);
                return Case(whens, other);
            }
            case ScalarSubquery sq:
            {
                var q = Query(sq.QueryExpression, sc);
                if (q.Columns.Count != 1)
                    throw new SqlServerError(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                return new Expr("(" + q.Sql + ")", q.Columns[0].Type);
            }
            default:
                throw Unsupported(e);
        }
    }

    Expr Case(List<(string When, Expr Then)> whens, Expr? other)
    {
        var all = whens.Select(w => w.Then).ToList();
        if (other != null) all.Add(other);
        var t = Common(all);
        var sql = "(CASE" + string.Concat(whens.Select(w => $" WHEN {w.When} THEN {Conv(w.Then, t)}"))
                  + (other != null ? " ELSE " + Conv(other, t) : "") + " END)";
        return new Expr(sql, t);
    }

    /// <summary>The type of CASE/COALESCE: the highest precedence, strings widened to the longest.</summary>
    static SqlType Common(List<Expr> xs)
    {
        var typed = xs.Where(x => !x.IsNull).ToList();
        if (typed.Count == 0) return SqlValues.IntType;
        var t = typed[0].Type;
        foreach (var x in typed.Skip(1)) t = SqlValues.Dominant(t, x.Type);
        if (SqlValues.IsString(t.Kind))
        {
            int len = typed.Any(x => x.Type.Length == -1) ? -1 : typed.Max(x => SqlValues.IsString(x.Type.Kind) ? x.Type.Length : 30);
            t = t with { Length = len };
        }
        else if (t.Kind == SqlKind.Decimal)
        {
            int scale = typed.Max(x => x.Type.Kind == SqlKind.Decimal ? x.Type.Scale : 0);
            int whole = typed.Max(x => SqlValues.AsDecimal(x.Type).Precision - SqlValues.AsDecimal(x.Type).Scale);
            t = SqlValues.Dec(whole + scale, scale);
        }
        return t;
    }

    Expr Column(ColumnReferenceExpression c, Scope sc)
    {
        // Only plain column names bind here; $IDENTITY and $ROWGUID raise error 40517 in this
        // stub, while SQL Server resolves them.
        if (c.ColumnType != ColumnType.Regular || c.MultiPartIdentifier == null) throw Unsupported(c);
        var ids = c.MultiPartIdentifier.Identifiers;
        string col = ids[^1].Value;
        string? tbl = ids.Count >= 2 ? ids[^2].Value : null;
        for (var s = sc; s != null; s = s.Parent)
        {
            if (tbl != null)
            {
                var src = s.Sources.Find(x => x.Exposed.Equals(tbl, StringComparison.OrdinalIgnoreCase));
                if (src == null) continue;
                var ci = src.Columns.Find(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase))
                         ?? throw new SqlServerError(207, $"Invalid column name '{col}'.");
                return new Expr(src.Alias + "." + Q(ci.SqlName), ci.Type, ci.Name);
            }
            Source? found = null;
            ColumnInfo? fc = null;
            foreach (var src in s.Sources)
            {
                var ci = src.Columns.Find(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (ci == null) continue;
                if (found != null) throw new SqlServerError(209, $"Ambiguous column name '{col}'.");
                found = src;
                fc = ci;
            }
            if (found != null) return new Expr(found.Alias + "." + Q(fc!.SqlName), fc.Type, fc.Name);
        }
        if (tbl != null)
            throw new SqlServerError(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        throw new SqlServerError(207, $"Invalid column name '{col}'.");
    }

    Expr Binary(BinaryExpression b, Scope sc)
    {
        var a = X(b.FirstExpression, sc);
        var c = X(b.SecondExpression, sc);
        var op = b.BinaryExpressionType;
        if (op == BinaryExpressionType.Add && (IsStr(a) || a.IsNull) && (IsStr(c) || c.IsNull) && !(a.IsNull && c.IsNull))
        {
            bool n = SqlValues.IsUnicode(a.Type.Kind) || SqlValues.IsUnicode(c.Type.Kind);
            int len = a.Type.Length == -1 || c.Type.Length == -1 ? -1 : Math.Max(a.Type.Length, 1) + Math.Max(c.Type.Length, 1);
            if (len > (n ? 4000 : 8000)) len = n ? 4000 : 8000;
            var t = new SqlType(n ? SqlKind.NVarChar : SqlKind.VarChar, len);
            return new Expr($"({S(a)} || {S(c)})", t);
        }
        // Numbers: a string operand takes the other operand's type, as SQL Server converts it.
        if (a.IsNull) a = new Expr("NULL", c.Type) { IsNull = true };
        if (c.IsNull) c = new Expr("NULL", a.Type) { IsNull = true };
        if (IsStr(a) && IsStr(c)) throw new SqlServerError(8117, $"Operand data type {SqlValues.TypeName(a.Type.Kind)} is invalid for {OpName(op)} operator.");
        if (IsStr(a)) a = new Expr(Conv(a, c.Type), c.Type);
        if (IsStr(c)) c = new Expr(Conv(c, a.Type), a.Type);
        if (!SqlValues.IsNumeric(a.Type.Kind) || !SqlValues.IsNumeric(c.Type.Kind))
            throw new SqlServerError(8117, $"Operand data type {SqlValues.TypeName((SqlValues.IsNumeric(a.Type.Kind) ? c : a).Type.Kind)} is invalid for {OpName(op)} operator.");
        var rt = ArithType(a.Type, c.Type, op);
        // Only + - * / are translated here; % and the bitwise operators raise error 40517 in this
        // stub, while SQL Server evaluates them.
        return op switch
        {
            BinaryExpressionType.Add => new Expr($"({a.Sql} + {c.Sql})", rt),
            BinaryExpressionType.Subtract => new Expr($"({a.Sql} - {c.Sql})", rt),
            BinaryExpressionType.Multiply => new Expr($"({a.Sql} * {c.Sql})", rt),
            BinaryExpressionType.Divide => new Expr(SqlValues.IsInteger(rt.Kind) ? $"tsql_div({a.Sql}, {c.Sql})" : $"tsql_div({a.Sql}, {c.Sql}, 1)", rt),
            _ => throw new SqlServerError(40517, $"The operator {op} is not supported by the SQL Server stand-in.")
        };
    }

    static string OpName(BinaryExpressionType op) => op switch
    {
        BinaryExpressionType.Add => "add", BinaryExpressionType.Subtract => "subtract",
        BinaryExpressionType.Multiply => "multiply", BinaryExpressionType.Divide => "divide",
        _ => op.ToString().ToLowerInvariant()
    };

    /// <summary>The result type of arithmetic, with SQL Server's precision and scale rules.</summary>
    static SqlType ArithType(SqlType a, SqlType b, BinaryExpressionType op)
    {
        if (SqlValues.IsApprox(a.Kind) || SqlValues.IsApprox(b.Kind)) return SqlValues.FloatType;
        if (SqlValues.IsInteger(a.Kind) && SqlValues.IsInteger(b.Kind))
        {
            var t = SqlValues.Dominant(a, b);
            return t.Kind == SqlKind.Bit ? SqlValues.IntType : t;
        }
        if (a.Kind == SqlKind.Money && (b.Kind == SqlKind.Money || SqlValues.IsInteger(b.Kind)) ||
            b.Kind == SqlKind.Money && SqlValues.IsInteger(a.Kind))
            return new SqlType(SqlKind.Money, 0, 19, 4);
        var x = SqlValues.AsDecimal(a);
        var y = SqlValues.AsDecimal(b);
        int p1 = x.Precision, s1 = x.Scale, p2 = y.Precision, s2 = y.Scale;
        switch (op)
        {
            case BinaryExpressionType.Multiply: return SqlValues.Dec(p1 + p2 + 1, s1 + s2);
            case BinaryExpressionType.Divide:
            {
                int s = Math.Max(6, s1 + p2 + 1);
                return SqlValues.Dec(p1 - s1 + s2 + s, s);
            }
            default:
            {
                int s = Math.Max(s1, s2);
                return SqlValues.Dec(Math.Max(p1 - s1, p2 - s2) + s + 1, s);
            }
        }
    }

    Expr Function(FunctionCall fc, Scope sc)
    {
        var name = fc.FunctionName.Value.ToUpperInvariant();
        var ps = fc.Parameters;
        Expr A(int i) => i < ps.Count ? X(ps[i], sc)
            : throw new SqlServerError(174, $"The {fc.FunctionName.Value} function requires {i + 1} argument(s).");
        string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        string Collated(Expr e) => IsStr(e) ? e.Sql + " COLLATE TSQL" : e.Sql;
        Expr Text(string sql, Expr of, bool keepLength) =>
            new(sql, StrType(of, keepLength && of.Type.Length > 0 ? of.Type.Length : 0));
        switch (name)
        {
            case "COUNT":
                if (ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard })
                    return new Expr("COUNT(*)", SqlValues.IntType);
                return new Expr($"COUNT({distinct}{Collated(A(0))})", SqlValues.IntType);
            case "SUM":
            {
                var a = A(0);
                var k = a.Type.Kind;
                if (!SqlValues.IsNumeric(k) && !a.IsNull || k == SqlKind.Bit)
                    throw new SqlServerError(8117, $"Operand data type {SqlValues.TypeName(k)} is invalid for sum operator.");
                SqlType t = k switch
                {
                    SqlKind.BigInt => SqlValues.BigIntType,
                    SqlKind.TinyInt or SqlKind.SmallInt or SqlKind.Int => SqlValues.IntType,
                    SqlKind.Decimal => SqlValues.Dec(38, a.Type.Scale),
                    SqlKind.Money => a.Type,
                    _ => SqlValues.FloatType
                };
                return new Expr($"SUM({distinct}{a.Sql})", t);
            }
            case "MAX":
            case "MIN":
            {
                var a = A(0);
                return new Expr($"{name}({distinct}{Collated(a)})", a.Type);
            }
            case "ISNULL":
            {
                var a = A(0);
                var b = A(1);
                var t = a.IsNull ? b.Type : a.Type;
                return new Expr($"COALESCE({Conv(a, t)}, {Conv(b, t)})", t);
            }
            case "LEN":
                return new Expr($"tsql_len({S(A(0))})", SqlValues.IntType);
            case "PATINDEX":
                return new Expr($"tsql_patindex({S(A(0))}, {S(A(1))})", SqlValues.IntType);
            case "SUBSTRING":
            {
                var a = A(0);
                return Text($"tsql_substring({S(a)}, {A(1).Sql}, {A(2).Sql})", a, true);
            }
            case "LTRIM":
            case "RTRIM":
            {
                var a = A(0);
                return Text($"{name.ToLowerInvariant()}({S(a)}, ' ')", a, true);
            }
            case "UPPER":
            {
                var a = A(0);
                return Text($"tsql_upper({S(a)})", a, true);
            }
            case "REPLACE":
            {
                var a = A(0);
                return Text($"tsql_replace({S(a)}, {S(A(1))}, {S(A(2))})", a, false);
            }
            case "REPLICATE":
            {
                var a = A(0);
                return Text($"tsql_replicate({S(a)}, {A(1).Sql})", a, false);
            }
            case "GETDATE":
                return new Expr("tsql_getdate()", SqlValues.DateTimeType);
            case "ERROR_NUMBER":
                return new Expr(Bind(frame.CurrentError == null ? null : (long)frame.CurrentError.Number), SqlValues.IntType);
            case "ERROR_MESSAGE":
                return new Expr(Bind(frame.CurrentError?.Message), SqlValues.NVarChar4000);
            default:
                // Functions outside the list above raise error 195 in this stub, even ones SQL
                // Server has built in, such as ABS or DATEADD.
                throw new SqlServerError(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
        }
    }

    // ---- conditions ----------------------------------------------------------------------------

    public string B(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
            {
                var op = c.ComparisonType switch
                {
                    BooleanComparisonType.Equals => "=",
                    BooleanComparisonType.GreaterThan => ">",
                    BooleanComparisonType.LessThan => "<",
                    BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                    BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                    BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                    _ => throw Unsupported(c)
                };
                return Compare(X(c.FirstExpression, sc), X(c.SecondExpression, sc), op);
            }
            case BooleanBinaryExpression bb:
                return $"({B(bb.FirstExpression, sc)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression, sc)})";
            case BooleanNotExpression n:
                return $"(NOT {B(n.Expression, sc)})";
            case BooleanParenthesisExpression p:
                return $"({B(p.Expression, sc)})";
            case BooleanIsNullExpression isn:
                return $"({X(isn.Expression, sc).Sql} IS {(isn.IsNot ? "NOT " : "")}NULL)";
            case BooleanTernaryExpression t:
            {
                var a = X(t.FirstExpression, sc);
                var sql = $"({Compare(a, X(t.SecondExpression, sc), ">=")} AND {Compare(a, X(t.ThirdExpression, sc), "<=")})";
                return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? $"(NOT {sql})" : sql;
            }
            case LikePredicate lp:
            {
                // LIKE with an ESCAPE clause raises error 40517 in this stub, while SQL Server
                // honours the escape character.
                if (lp.EscapeExpression != null) throw Unsupported(lp);
                var sql = $"tsql_like({S(X(lp.FirstExpression, sc))}, {S(X(lp.SecondExpression, sc))})";
                return lp.NotDefined ? $"(NOT {sql})" : $"({sql})";
            }
            case InPredicate ip:
            {
                var a = X(ip.Expression, sc);
                string sql;
                if (ip.Subquery != null)
                {
                    var q = Query(ip.Subquery.QueryExpression, sc);
                    if (q.Columns.Count != 1)
                        throw new SqlServerError(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                    var col = new Expr("c0", q.Columns[0].Type);
                    if (IsStr(a) && IsStr(col)) sql = $"({a.Sql} COLLATE TSQL IN (SELECT c0 FROM ({q.Sql})))";
                    else
                    {
                        var t = SqlValues.Dominant(a.Type, col.Type);
                        sql = $"({Coerce(a, t)} IN (SELECT {Coerce(col, t)} FROM ({q.Sql})))";
                    }
                }
                else
                    sql = "(" + string.Join(" OR ", ip.Values.Select(v => Compare(a, X(v, sc), "="))) + ")";
                return ip.NotDefined ? $"(NOT {sql})" : sql;
            }
            case ExistsPredicate ep:
                return $"(EXISTS ({Query(ep.Subquery.QueryExpression, sc).Sql}))";
            default:
                throw Unsupported(b);
        }
    }

    // ---- queries -------------------------------------------------------------------------------

    public QueryResult Query(QueryExpression q, Scope? parent) =>
        q is QuerySpecification qs ? Spec(qs, parent) : throw Unsupported(q);

    /// <summary>
    /// Only a single SELECT specification is translated; UNION, EXCEPT and INTERSECT raise error
    /// 40517 in Query, while SQL Server runs them.
    /// </summary>
    QueryResult Spec(QuerySpecification qs, Scope? parent)
    {
        var sc = new Scope(parent);
        var from = qs.FromClause == null ? ""
            : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => TableRef(t, sc)));
        var res = new QueryResult();
        bool plain = false;
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectScalarExpression se:
                {
                    var e = X(se.Expression, sc);
                    if (se.ColumnName != null) e.Name = se.ColumnName.Identifier?.Value ?? se.ColumnName.Value;
                    res.Columns.Add(e);
                    plain = true;
                    break;
                }
                case SelectStarExpression st:
                {
                    var q = st.Qualifier?.Identifiers[^1].Value;
                    var srcs = q == null ? sc.Sources : sc.Sources.Where(s => s.Exposed.Equals(q, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (srcs.Count == 0)
                        throw q == null ? new SqlServerError(263, "Must specify table to select from.")
                                        : new SqlServerError(4104, $"The multi-part identifier \"{q}\" could not be bound.");
                    foreach (var s in srcs)
                        foreach (var c in s.Columns)
                            res.Columns.Add(new Expr(s.Alias + "." + Q(c.SqlName), c.Type, c.Name));
                    plain = true;
                    break;
                }
                case SelectSetVariable sv:
                {
                    var e = X(sv.Expression, sc);
                    // Only SELECT @v = is accepted; compound forms such as += raise error 40517 in
                    // this stub, while SQL Server applies them.
                    if (sv.AssignmentKind != AssignmentKind.Equals) throw Unsupported(sv);
                    frame.Get(sv.Variable.Name);
                    (res.Targets ??= new()).Add(sv.Variable);
                    res.Columns.Add(e);
                    break;
                }
                default:
                    throw Unsupported(el);
            }
        }
        if (plain && res.Targets != null)
            throw new SqlServerError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
        var where = qs.WhereClause == null ? "" : " WHERE " + B(qs.WhereClause.SearchCondition, sc);
        var group = "";
        if (qs.GroupByClause != null)
        {
            var items = qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg
                ? X(eg.Expression, sc) : throw Unsupported(g)).Select(e => IsStr(e) ? e.Sql + " COLLATE TSQL" : e.Sql);
            group = " GROUP BY " + string.Join(", ", items);
        }
        var having = qs.HavingClause == null ? "" : " HAVING " + B(qs.HavingClause.SearchCondition, sc);
        bool distinct = qs.UniqueRowFilter == UniqueRowFilter.Distinct;
        var list = string.Join(", ", res.Columns.Select((c, i) =>
            (distinct && IsStr(c) ? c.Sql + " COLLATE TSQL" : c.Sql) + " AS c" + i.ToString(Inv)));
        var order = qs.OrderByClause == null ? "" : OrderBy(qs.OrderByClause, sc, res.Columns);
        var limit = "";
        if (qs.TopRowFilter != null)
        {
            // TOP with PERCENT or WITH TIES raises error 40517 in this stub, while SQL Server
            // supports both.
            if (qs.TopRowFilter.Percent || qs.TopRowFilter.WithTies) throw Unsupported(qs.TopRowFilter);
            limit = " LIMIT " + X(qs.TopRowFilter.Expression, sc).Sql;
        }
        res.Sql = "SELECT " + (distinct ? "DISTINCT " : "") + list + from + where + group + having + order + limit;
        return res;
    }

    string OrderBy(OrderByClause ob, Scope sc, List<Expr> cols)
    {
        var items = new List<string>();
        foreach (var o in ob.OrderByElements)
        {
            string sql;
            SqlType? type = null;
            if (o.Expression is IntegerLiteral il)
            {
                int n = int.Parse(il.Value, Inv);
                if (n < 1 || n > cols.Count)
                    throw new SqlServerError(108, $"The ORDER BY position number {n} is out of range of the number of items in the select list.");
                sql = "c" + (n - 1).ToString(Inv);
                type = cols[n - 1].Type;
            }
            else if (o.Expression is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } cr &&
                     cols.FindIndex(c => c.Name.Equals(cr.MultiPartIdentifier.Identifiers[0].Value, StringComparison.OrdinalIgnoreCase)) is var k and >= 0)
            {
                sql = "c" + k.ToString(Inv);
                type = cols[k].Type;
            }
            else
            {
                var e = X(o.Expression, sc);
                sql = e.Sql;
                type = e.Type;
            }
            if (SqlValues.IsString(type.Kind)) sql += " COLLATE TSQL";
            items.Add(sql + (o.SortOrder == SortOrder.Descending ? " DESC" : ""));
        }
        return " ORDER BY " + string.Join(", ", items);
    }

    public TableInfo Table(SchemaObjectName name) => session.ResolveTable(name);

    string TableRef(TableReference t, Scope sc)
    {
        switch (t)
        {
            case NamedTableReference n:
            {
                var table = Table(n.SchemaObject);
                var alias = "t" + (++aliasNo).ToString(Inv);
                sc.Sources.Add(new Source(n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, alias, table.Columns));
                return Q(table.Name) + " AS " + alias;
            }
            case QualifiedJoin j:
            {
                var left = TableRef(j.FirstTableReference, sc);
                var right = TableRef(j.SecondTableReference, sc);
                var kind = j.QualifiedJoinType switch
                {
                    QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN",
                    QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN"
                };
                return $"{left} {kind} {right} ON {B(j.SearchCondition, sc)}";
            }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return $"{TableRef(u.FirstTableReference, sc)} CROSS JOIN {TableRef(u.SecondTableReference, sc)}";
            // Derived tables, table-valued functions and CROSS or OUTER APPLY end up here and
            // raise error 40517, while SQL Server accepts them in FROM.
            default:
                throw Unsupported(t);
        }
    }
}
