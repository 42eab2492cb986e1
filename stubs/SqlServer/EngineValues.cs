// Part of the SQL Server stand-in: a TDS server that keeps each database in SQLite, written for
// this project's tests and start command. This file holds the engine's value rules: SQL types,
// how values are stored in SQLite, and T-SQL's conversions, string patterns and date formats.
//
// Inside the engine every value is kept in its SQLite form ("storage"): null, long (integer
// kinds and bit), double (decimal, money, float), string (character kinds and uniqueidentifier),
// string "yyyy-MM-dd HH:mm:ss.fff" (date and datetime, so they compare and sort as text) or
// byte[]. The SqlType travels beside the value and decides what it becomes on the way out.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

static class SqlValues
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// datetime and datetime2 keep milliseconds in this stub. SQL Server rounds datetime to .000,
    /// .003 or .007 seconds and keeps datetime2 to 100 nanoseconds.
    /// </summary>
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    public static readonly SqlType IntType = new(SqlKind.Int);
    public static readonly SqlType BigIntType = new(SqlKind.BigInt);
    public static readonly SqlType BitType = new(SqlKind.Bit);
    public static readonly SqlType FloatType = new(SqlKind.Float);
    public static readonly SqlType DateTimeType = new(SqlKind.DateTime);
    public static readonly SqlType VarChar30 = new(SqlKind.VarChar, 30);
    public static readonly SqlType NVarChar4000 = new(SqlKind.NVarChar, 4000);

    public static bool IsString(SqlKind k) => k is SqlKind.Char or SqlKind.VarChar or SqlKind.NChar
        or SqlKind.NVarChar or SqlKind.Text or SqlKind.NText;
    public static bool IsUnicode(SqlKind k) => k is SqlKind.NChar or SqlKind.NVarChar or SqlKind.NText;
    public static bool IsInteger(SqlKind k) => k is SqlKind.Bit or SqlKind.TinyInt or SqlKind.SmallInt
        or SqlKind.Int or SqlKind.BigInt;
    public static bool IsExact(SqlKind k) => k is SqlKind.Decimal or SqlKind.Money;
    public static bool IsApprox(SqlKind k) => k is SqlKind.Float or SqlKind.Real;
    public static bool IsNumeric(SqlKind k) => IsInteger(k) || IsExact(k) || IsApprox(k);
    public static bool IsDate(SqlKind k) => k is SqlKind.Date or SqlKind.DateTime or SqlKind.DateTime2;
    public static bool IsBinary(SqlKind k) => k is SqlKind.Binary or SqlKind.VarBinary or SqlKind.Image;

    /// <summary>SQL Server's data type precedence: the higher one wins in a mixed expression.</summary>
    public static int Precedence(SqlKind k) => k switch
    {
        SqlKind.DateTime2 => 30, SqlKind.DateTime => 29, SqlKind.Date => 28, SqlKind.Time => 27,
        SqlKind.Float => 26, SqlKind.Real => 25, SqlKind.Decimal => 24, SqlKind.Money => 23,
        SqlKind.BigInt => 22, SqlKind.Int => 21, SqlKind.SmallInt => 20, SqlKind.TinyInt => 19,
        SqlKind.Bit => 18, SqlKind.NText => 17, SqlKind.Text => 16, SqlKind.Image => 15,
        SqlKind.UniqueIdentifier => 14, SqlKind.NVarChar => 13, SqlKind.NChar => 12,
        SqlKind.VarChar => 11, SqlKind.Char => 10, SqlKind.VarBinary => 9, SqlKind.Binary => 8,
        _ => 0
    };

    public static SqlType Dominant(SqlType a, SqlType b) => Precedence(b.Kind) > Precedence(a.Kind) ? b : a;

    public static string TypeName(SqlKind k) => k switch
    {
        SqlKind.Decimal => "numeric",
        SqlKind.DateTime2 => "datetime2",
        _ => k.ToString().ToLowerInvariant()
    };

    /// <summary>An integer kind seen as a decimal, for mixed arithmetic.</summary>
    public static SqlType AsDecimal(SqlType t) => t.Kind switch
    {
        SqlKind.Bit => new(SqlKind.Decimal, 0, 1, 0),
        SqlKind.TinyInt => new(SqlKind.Decimal, 0, 3, 0),
        SqlKind.SmallInt => new(SqlKind.Decimal, 0, 5, 0),
        SqlKind.Int => new(SqlKind.Decimal, 0, 10, 0),
        SqlKind.BigInt => new(SqlKind.Decimal, 0, 19, 0),
        SqlKind.Money => new(SqlKind.Decimal, 0, 19, 4),
        SqlKind.Decimal => t,
        _ => new(SqlKind.Decimal, 0, 18, 0)
    };

    public static SqlType Dec(int p, int s)
    {
        if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; }
        return new SqlType(SqlKind.Decimal, 0, (byte)Math.Max(p, 1), (byte)Math.Max(s, 0));
    }

    /// <summary>The declared type of a column, variable, parameter or CAST target.</summary>
    public static SqlType ParseType(DataTypeReference dt, bool forCast)
    {
        if (dt is SqlDataTypeReference s)
        {
            var ps = s.Parameters;
            int P(int i) => ps[i] is MaxLiteral ? -1 : int.Parse(ps[i].Value, Inv);
            int len(int dflt) => ps.Count > 0 ? P(0) : dflt;
            switch (s.SqlDataTypeOption)
            {
                case SqlDataTypeOption.BigInt: return BigIntType;
                case SqlDataTypeOption.Int: return IntType;
                case SqlDataTypeOption.SmallInt: return new(SqlKind.SmallInt);
                case SqlDataTypeOption.TinyInt: return new(SqlKind.TinyInt);
                case SqlDataTypeOption.Bit: return BitType;
                case SqlDataTypeOption.Decimal:
                case SqlDataTypeOption.Numeric:
                    return new(SqlKind.Decimal, 0, (byte)(ps.Count > 0 ? P(0) : 18), (byte)(ps.Count > 1 ? P(1) : 0));
                case SqlDataTypeOption.Money: return new(SqlKind.Money, 0, 19, 4);
                case SqlDataTypeOption.SmallMoney: return new(SqlKind.Money, 0, 10, 4);
                case SqlDataTypeOption.Float: return ps.Count > 0 && P(0) <= 24 ? new(SqlKind.Real) : FloatType;
                case SqlDataTypeOption.Real: return new(SqlKind.Real);
                case SqlDataTypeOption.DateTime:
                // smalldatetime becomes plain datetime in this stub, so it keeps its seconds. SQL
                // Server rounds smalldatetime to the minute.
                case SqlDataTypeOption.SmallDateTime: return DateTimeType;
                case SqlDataTypeOption.DateTime2:
                // datetimeoffset is held as datetime2 with no offset in this stub. SQL Server
                // stores and returns the offset.
                case SqlDataTypeOption.DateTimeOffset: return new(SqlKind.DateTime2);
                case SqlDataTypeOption.Date: return new(SqlKind.Date);
                case SqlDataTypeOption.Time: return new(SqlKind.Time);
                case SqlDataTypeOption.Char: return new(SqlKind.Char, len(forCast ? 30 : 1));
                case SqlDataTypeOption.VarChar: return new(SqlKind.VarChar, len(forCast ? 30 : 1));
                case SqlDataTypeOption.NChar: return new(SqlKind.NChar, len(forCast ? 30 : 1));
                case SqlDataTypeOption.NVarChar: return new(SqlKind.NVarChar, len(forCast ? 30 : 1));
                case SqlDataTypeOption.Text: return new(SqlKind.Text, -1);
                case SqlDataTypeOption.NText: return new(SqlKind.NText, -1);
                case SqlDataTypeOption.Binary: return new(SqlKind.Binary, len(forCast ? 30 : 1));
                case SqlDataTypeOption.VarBinary: return new(SqlKind.VarBinary, len(forCast ? 30 : 1));
                case SqlDataTypeOption.Image: return new(SqlKind.Image, -1);
                case SqlDataTypeOption.UniqueIdentifier: return new(SqlKind.UniqueIdentifier);
                // sql_variant is always nvarchar(4000) in this stub. SQL Server keeps each value's
                // own base type.
                case SqlDataTypeOption.Sql_Variant: return NVarChar4000;
            }
        }
        var name = dt.Name?.BaseIdentifier?.Value ?? dt.ToString() ?? "";
        if (name.Equals("sysname", StringComparison.OrdinalIgnoreCase)) return new(SqlKind.NVarChar, 128);
        throw new SqlServerError(2715, $"Column, parameter, or variable #1: Cannot find data type {name}.");
    }

    /// <summary>The SQLite column type for a declared SQL type (TSQL is the engine's collation).</summary>
    public static string StorageDecl(SqlType t)
    {
        if (IsInteger(t.Kind)) return "INTEGER";
        // decimal and money are stored as SQLite REAL doubles here, so digits beyond about 15
        // significant places are lost. SQL Server keeps them exact up to 38 digits.
        if (IsNumeric(t.Kind)) return "REAL";
        if (IsString(t.Kind) || t.Kind == SqlKind.UniqueIdentifier) return "TEXT COLLATE TSQL";
        if (IsBinary(t.Kind)) return "BLOB";
        return "TEXT";
    }

    // ---- type descriptors handed to the SQLite functions -------------------------------------

    static readonly ConcurrentDictionary<string, SqlType> Descs = new();
    public static string Desc(SqlType t) => $"{(int)t.Kind},{t.Length},{t.Precision},{t.Scale}";
    public static SqlType FromDesc(string d) => Descs.GetOrAdd(d, static x =>
    {
        var p = x.Split(',');
        return new SqlType((SqlKind)int.Parse(p[0], Inv), int.Parse(p[1], Inv), byte.Parse(p[2], Inv), byte.Parse(p[3], Inv));
    });

    // ---- CLR values in and out ----------------------------------------------------------------

    /// <summary>A parameter's CLR value as the engine keeps it.</summary>
    public static object? ClrToStorage(object? v, SqlType t) => v switch
    {
        null or DBNull => null,
        string s => s,
        bool b => b ? 1L : 0L,
        byte or sbyte or short or ushort or int or uint or long => Convert.ToInt64(v, Inv),
        ulong u => (double)u,
        decimal m => (double)m,
        double d => d,
        float f => (double)f,
        DateTime dt => (t.Kind == SqlKind.Date ? dt.Date : dt).ToString(DateFormat, Inv),
        DateTimeOffset dto => dto.DateTime.ToString(DateFormat, Inv),
        TimeSpan ts => ts.ToString(@"hh\:mm\:ss\.fff", Inv),
        byte[] bytes => bytes,
        Guid g => g.ToString().ToUpperInvariant(),
        char c => c.ToString(),
        _ => Convert.ToString(v, Inv)
    };

    /// <summary>A stored value as the CLR value the listener sends for the given type.</summary>
    public static object? FromStorage(object? v, SqlType t)
    {
        if (v is null or DBNull) return null;
        switch (t.Kind)
        {
            case SqlKind.Bit: return ToLong(v, t) != 0;
            case SqlKind.TinyInt: return (byte)ToLong(v, t);
            case SqlKind.SmallInt: return (short)ToLong(v, t);
            case SqlKind.Int: return (int)ToLong(v, t);
            case SqlKind.BigInt: return ToLong(v, t);
            case SqlKind.Decimal:
            case SqlKind.Money:
                return WithScale(ToDecimal(v), t.Kind == SqlKind.Money ? 4 : t.Scale);
            case SqlKind.Float: return ToDouble(v, VarChar30, t);
            case SqlKind.Real: return (float)ToDouble(v, VarChar30, t);
            case SqlKind.Date:
            case SqlKind.DateTime:
            case SqlKind.DateTime2:
                return v is string ds ? ParseStoredDate(ds) : throw Err241();
            case SqlKind.Binary:
            case SqlKind.VarBinary:
            case SqlKind.Image:
                return v is byte[] bb ? bb : Encoding.UTF8.GetBytes(ToText(v, VarChar30, 0));
            case SqlKind.UniqueIdentifier:
                return Guid.TryParse(v as string, out var g) ? g : v.ToString();
            default:
                return v is string s ? s : ToText(v, Guess(v), 0);
        }
    }

    static SqlType Guess(object v) => v switch { long => BigIntType, double => FloatType, _ => VarChar30 };

    static decimal ToDecimal(object v) => v switch
    {
        long l => l,
        double d => (decimal)d,
        string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
        _ => Convert.ToDecimal(v, Inv)
    };

    /// <summary>A decimal rounded to the scale and carrying it (100 with scale 2 is 100.00m).</summary>
    public static decimal WithScale(decimal d, int scale)
    {
        d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
        return d + new decimal(0, 0, 0, false, (byte)scale);
    }

    public static DateTime ParseStoredDate(string s)
    {
        if (DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var d)) return d;
        if (TryParseDate(s, 0, out d)) return d;
        throw Err241();
    }

    // ---- T-SQL conversions on stored values ---------------------------------------------------

    /// <summary>
    /// CAST/CONVERT of a stored value from one SQL type to another. Strict is for writing into a
    /// column, where an over-long string is an error rather than cut short.
    /// </summary>
    public static object? Cast(object? v, SqlType from, SqlType to, int style, bool strict)
    {
        if (v is null or DBNull) return null;
        switch (to.Kind)
        {
            case SqlKind.Char:
            case SqlKind.VarChar:
            case SqlKind.NChar:
            case SqlKind.NVarChar:
            case SqlKind.Text:
            case SqlKind.NText:
            {
                var s = ToText(v, from, style);
                if (to.Length > 0 && s.Length > to.Length)
                {
                    if (strict && s.TrimEnd(' ').Length > to.Length)
                        throw new SqlServerError(8152, "String or binary data would be truncated.");
                    s = s.Substring(0, to.Length);
                }
                if (to.Kind is SqlKind.Char or SqlKind.NChar && to.Length > 0 && s.Length < to.Length)
                    s = s.PadRight(to.Length);
                return s;
            }
            case SqlKind.UniqueIdentifier:
            {
                var s = ToText(v, from, style).Trim();
                if (!Guid.TryParse(s, out var g))
                    throw new SqlServerError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                return g.ToString().ToUpperInvariant();
            }
            case SqlKind.Bit:
            {
                if (v is string bs)
                {
                    var t = bs.Trim();
                    if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                }
                return ToDouble(v, from, to) != 0 ? 1L : 0L;
            }
            case SqlKind.TinyInt:
            case SqlKind.SmallInt:
            case SqlKind.Int:
            case SqlKind.BigInt:
            {
                long n = ToLong(v, from, to);
                var (min, max) = to.Kind switch
                {
                    SqlKind.TinyInt => (0L, 255L), SqlKind.SmallInt => (short.MinValue, short.MaxValue),
                    SqlKind.Int => (int.MinValue, int.MaxValue), _ => (long.MinValue, long.MaxValue)
                };
                if (n < min || n > max)
                    throw new SqlServerError(8115, $"Arithmetic overflow error converting expression to data type {TypeName(to.Kind)}.");
                return n;
            }
            case SqlKind.Decimal:
            case SqlKind.Money:
            {
                double d = ToDouble(v, from, to);
                int scale = to.Kind == SqlKind.Money ? 4 : to.Scale;
                int prec = to.Kind == SqlKind.Money ? 19 : (to.Precision == 0 ? 18 : to.Precision);
                decimal m;
                try { m = Math.Round((decimal)d, scale, MidpointRounding.AwayFromZero); }
                catch (OverflowException) { throw Overflow(from, to); }
                if (Math.Abs(m) >= Pow10(prec - scale)) throw Overflow(from, to);
                return (double)m;
            }
            case SqlKind.Float:
                return ToDouble(v, from, to);
            case SqlKind.Real:
                return (double)(float)ToDouble(v, from, to);
            case SqlKind.Date:
            case SqlKind.DateTime:
            case SqlKind.DateTime2:
            {
                DateTime d;
                // A number also converts to date and datetime2 here, as days after 1900-01-01. SQL
                // Server allows that only for datetime and raises error 529 for the others.
                if (v is string s)
                {
                    if (IsDate(from.Kind) && DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out d)) { }
                    else if (!TryParseDate(s, style, out d)) throw Err241();
                }
                else if (v is long or double && from.Kind is not SqlKind.Date)
                    d = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
                else
                    throw new SqlServerError(529, $"Explicit conversion from data type {TypeName(from.Kind)} to {TypeName(to.Kind)} is not allowed.");
                // No range check is made here, so any year a .NET DateTime holds is accepted. SQL
                // Server rejects datetime values before 1753 with error 242.
                if (to.Kind == SqlKind.Date) d = d.Date;
                return d.ToString(DateFormat, Inv);
            }
            case SqlKind.Time:
            {
                var s = v as string ?? ToText(v, from, style);
                if (DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var d)) return d.ToString("HH:mm:ss.fff", Inv);
                if (TimeSpan.TryParse(s, Inv, out var ts)) return ts.ToString(@"hh\:mm\:ss\.fff", Inv);
                throw Err241();
            }
            default:
                // Text becomes UTF-16 bytes here whatever its type. SQL Server uses UTF-16 only
                // for nvarchar and single-byte code-page bytes for varchar, so CAST('A' AS
                // varbinary) is 0x41 there but 0x4100 here.
                return v is byte[] ? v : Encoding.Unicode.GetBytes(ToText(v, from, style));
        }
    }

    static decimal Pow10(int n)
    {
        decimal r = 1;
        for (int i = 0; i < n && i < 28; i++) r *= 10;
        return n >= 29 ? decimal.MaxValue : r;
    }

    static SqlServerError Overflow(SqlType from, SqlType to) =>
        new(8115, $"Arithmetic overflow error converting {(IsString(from.Kind) ? TypeName(from.Kind) : "numeric")} to data type {TypeName(to.Kind)}.");

    public static SqlServerError Err241() =>
        new(241, "Conversion failed when converting date and/or time from character string.");

    static long ToLong(object v, SqlType to) => ToLong(v, VarChar30, to);

    static long ToLong(object v, SqlType from, SqlType to)
    {
        switch (v)
        {
            case long l: return l;
            case double d:
                if (double.IsNaN(d) || Math.Abs(d) >= 9.2233720368547758E18)
                    throw new SqlServerError(8115, $"Arithmetic overflow error converting expression to data type {TypeName(to.Kind)}.");
                return (long)Math.Truncate(d);
            case string s:
            {
                var t = s.Trim();
                if (t.Length == 0) return 0;
                if (long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out var n)) return n;
                if (IsDate(from.Kind) && DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var dd))
                    return (long)(dd - new DateTime(1900, 1, 1)).TotalDays;
                throw new SqlServerError(245, $"Conversion failed when converting the {TypeName(IsString(from.Kind) ? from.Kind : SqlKind.VarChar)} value '{s}' to data type {TypeName(to.Kind)}.");
            }
            case byte[] b:
                return b.Length == 0 ? 0 : b.Aggregate(0L, (acc, x) => (acc << 8) | x);
            default: return Convert.ToInt64(v, Inv);
        }
    }

    static double ToDouble(object v, SqlType from, SqlType to)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case string s:
            {
                var t = s.Trim();
                if (IsInteger(to.Kind)) return ToLong(v, from, to);
                if (t.Length == 0 && IsApprox(to.Kind)) return 0;
                var styles = IsApprox(to.Kind) ? NumberStyles.Float : NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
                if (to.Kind == SqlKind.Money) styles |= NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol;
                if (t.Length > 0 && double.TryParse(t, styles, Inv, out var r)) return r;
                if (IsDate(from.Kind) && DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var dd))
                    return (dd - new DateTime(1900, 1, 1)).TotalDays;
                throw new SqlServerError(8114, $"Error converting data type {TypeName(IsString(from.Kind) ? from.Kind : SqlKind.VarChar)} to {(to.Kind == SqlKind.Decimal ? "numeric" : TypeName(to.Kind))}.");
            }
            default: return Convert.ToDouble(v, Inv);
        }
    }

    /// <summary>A stored value as T-SQL writes it as text (CONVERT(varchar, v, style)).</summary>
    public static string ToText(object v, SqlType from, int style)
    {
        switch (v)
        {
            case string s:
                if (IsDate(from.Kind) && DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var d))
                    return FormatDate(d, from.Kind, style);
                if (from.Kind == SqlKind.Time && TimeSpan.TryParse(s, Inv, out var ts))
                    return ts.ToString(@"hh\:mm\:ss\.fffffff", Inv);
                return s;
            case long l:
                if (IsExact(from.Kind)) return FormatFixed(l, from.Kind == SqlKind.Money ? 2 : from.Scale);
                if (IsApprox(from.Kind)) return FormatFloat(l);
                return l.ToString(Inv);
            case double dbl:
                if (IsExact(from.Kind)) return FormatFixed(dbl, from.Kind == SqlKind.Money ? 2 : from.Scale);
                if (IsInteger(from.Kind)) return ((long)dbl).ToString(Inv);
                return FormatFloat(dbl);
            case byte[] b:
                return "0x" + Convert.ToHexString(b);
            default:
                return Convert.ToString(v, Inv) ?? "";
        }
    }

    static string FormatFixed(double d, int scale) =>
        Math.Round((decimal)d, scale, MidpointRounding.AwayFromZero).ToString("F" + scale, Inv);

    /// <summary>float as CONVERT(varchar, f) writes it: six significant digits, e+006 exponents.</summary>
    static string FormatFloat(double d)
    {
        if (d == 0) return "0";
        var s = d.ToString("G6", Inv);
        int e = s.IndexOf('E');
        if (e < 0) return s;
        var exp = int.Parse(s.Substring(e + 1), Inv);
        return s.Substring(0, e) + "e" + (exp < 0 ? "-" : "+") + Math.Abs(exp).ToString("000", Inv);
    }

    static string FormatDate(DateTime d, SqlKind kind, int style)
    {
        string ampm() => $"{d.ToString("MMM", Inv)} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d.Minute:00}{(d.Hour < 12 ? "AM" : "PM")}";
        return style switch
        {
            0 or 100 => kind == SqlKind.Date ? d.ToString("yyyy-MM-dd", Inv)
                : kind == SqlKind.DateTime2 ? d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv) : ampm(),
            1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
            2 => d.ToString("yy.MM.dd", Inv), 102 => d.ToString("yyyy.MM.dd", Inv),
            3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
            4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv),
            5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
            6 => d.ToString("dd MMM yy", Inv), 106 => d.ToString("dd MMM yyyy", Inv),
            7 => d.ToString("MMM dd, yy", Inv), 107 => d.ToString("MMM dd, yyyy", Inv),
            8 or 108 or 24 => d.ToString("HH:mm:ss", Inv),
            10 => d.ToString("MM-dd-yy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
            11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv),
            12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
            20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv),
            21 or 121 or 25 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
            23 => d.ToString("yyyy-MM-dd", Inv),
            126 or 127 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
            _ => ampm()
        };
    }

    static readonly string[] IsoFormats =
    {
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF",
        "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
        "yyyyMMdd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy.MM.dd", "yyyy-MM-dd hh:mm:ss tt",
        "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK"
    };
    static readonly string[] DayFirstFormats = Expand("d/M/yyyy", "d-M-yyyy", "d.M.yyyy", "d/M/yy", "d-M-yy", "d.M.yy");
    static readonly string[] MonthFirstFormats = Expand("M/d/yyyy", "M-d-yyyy", "M.d.yyyy", "M/d/yy", "M-d-yy");
    static readonly string[] WordFormats = Expand("d MMMM yyyy", "d MMM yyyy", "d-MMM-yyyy", "d-MMMM-yyyy", "MMM d yyyy",
        "MMMM d yyyy", "MMM d, yyyy", "MMMM d, yyyy", "dddd, d MMMM yyyy", "dddd, MMMM d, yyyy", "d MMM yy");

    static string[] Expand(params string[] dates)
    {
        var times = new[] { "", " H:mm", " H:mm:ss", " H:mm:ss.FFFFFFF", " h:mmtt", " h:mm tt", " h:mm:sstt", " h:mm:ss tt", " h:mm:ss.FFFFFFFtt" };
        return dates.SelectMany(d => times.Select(t => d + t)).ToArray();
    }

    /// <summary>
    /// A date written as text, read as SQL Server does for a British-English login: ISO forms
    /// first, then day-first (dd/MM/yyyy), or month-first when the style says so (101, 110...).
    /// </summary>
    public static bool TryParseDate(string s, int style, out DateTime d)
    {
        var t = Regex.Replace(s.Trim(), @"\s+", " ");
        d = default;
        if (t.Length == 0) { d = new DateTime(1900, 1, 1); return true; }
        const DateTimeStyles st = DateTimeStyles.AllowWhiteSpaces;
        if (DateTime.TryParseExact(t, IsoFormats, Inv, st, out d)) return true;
        bool monthFirst = style is 1 or 101 or 10 or 110 or 7 or 107;
        if (DateTime.TryParseExact(t, monthFirst ? MonthFirstFormats : DayFirstFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(t, WordFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(t, WordFormats, CultureInfo.GetCultureInfo("en-GB"), st, out d)) return true;
        return DateTime.TryParse(t, CultureInfo.GetCultureInfo(monthFirst ? "en-US" : "en-GB"), st, out d);
    }

    // ---- collation, LIKE and PATINDEX ---------------------------------------------------------

    /// <summary>The default collation: case-insensitive, trailing spaces ignored.</summary>
    public static int Collate(string? a, string? b) =>
        string.Compare((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '), Inv,
            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);

    static readonly ConcurrentDictionary<string, Regex> Patterns = new();

    /// <summary>A LIKE pattern as a regular expression (%, _, [a-z], [^a-z]), case-insensitive.</summary>
    public static Regex LikeRegex(string pattern, bool whole)
    {
        var key = (whole ? "W" : "P") + pattern;
        return Patterns.GetOrAdd(key, _ =>
        {
            var sb = new StringBuilder();
            string body = pattern;
            bool anchorStart = true, anchorEnd = true;
            if (!whole)
            {
                if (body.StartsWith('%')) { anchorStart = false; body = body.Substring(1); }
                if (body.EndsWith('%') && body.Length > 0) { anchorEnd = false; body = body.Substring(0, body.Length - 1); }
            }
            if (anchorStart) sb.Append('^');
            for (int i = 0; i < body.Length; i++)
            {
                char c = body[i];
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[')
                {
                    int close = body.IndexOf(']', i + 1);
                    if (close < 0) { sb.Append(@"\["); continue; }
                    var set = body.Substring(i + 1, close - i - 1);
                    sb.Append('[');
                    int k = 0;
                    if (set.StartsWith('^')) { sb.Append('^'); k = 1; }
                    for (; k < set.Length; k++)
                    {
                        char x = set[k];
                        if (x == '-' && k > 0 && k < set.Length - 1) sb.Append('-');
                        else if (x is '\\' or ']' or '[' or '^' or '-') sb.Append('\\').Append(x);
                        else sb.Append(x);
                    }
                    sb.Append(']');
                    i = close;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            if (anchorEnd) sb.Append('$');
            return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
    }

    public static long PatIndex(string pattern, string s)
    {
        var m = LikeRegex(pattern, false).Match(s);
        return m.Success ? m.Index + 1 : 0;
    }
}
