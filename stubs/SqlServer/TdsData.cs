// Part of the SQL Server stand-in (a TDS server that keeps each database in SQLite), written for
// this project's tests and start command. This file: the byte-level reading and writing of TDS
// messages, and the TYPE_INFO and value encodings of the data types the program's SqlClient sends
// and reads (parameters in, columns and return values out), following the MS-TDS documentation.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads the little-endian fields of a TDS message body.</summary>
sealed class TdsReader
{
    readonly byte[] _buf;
    public int Pos;

    public TdsReader(byte[] buf, int pos = 0) { _buf = buf; Pos = pos; }

    public bool AtEnd => Pos >= _buf.Length;
    public int Remaining => _buf.Length - Pos;
    public byte Peek() => _buf[Pos];
    public byte Byte() => _buf[Pos++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(_buf.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(_buf.AsSpan(Pos)); Pos += 4; return v; }
    public uint UInt() { var v = BinaryPrimitives.ReadUInt32LittleEndian(_buf.AsSpan(Pos)); Pos += 4; return v; }
    public ulong ULong() { var v = BinaryPrimitives.ReadUInt64LittleEndian(_buf.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = _buf.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(_buf, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Ucs2(Byte());

    /// <summary>Skips the ALL_HEADERS block that starts SQLBatch, RPC and transaction requests.</summary>
    public void SkipAllHeaders()
    {
        if (_buf.Length - Pos < 4) return;
        uint total = BinaryPrimitives.ReadUInt32LittleEndian(_buf.AsSpan(Pos));
        if (total >= 4 && total <= _buf.Length - Pos) Pos += (int)total;
    }
}

/// <summary>Builds a TDS message body (little-endian fields).</summary>
sealed class TdsWriter
{
    readonly MemoryStream _ms = new();

    public int Length => (int)_ms.Length;
    public byte[] ToArray() => _ms.ToArray();
    public void Clear() => _ms.SetLength(0);

    public void Byte(byte v) => _ms.WriteByte(v);
    public void UShort(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); _ms.Write(b); }
    public void Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); _ms.Write(b); }
    public void UInt(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); _ms.Write(b); }
    public void Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); _ms.Write(b); }
    public void ULong(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); _ms.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => _ms.Write(b);
    public void Ucs2(string s) => _ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { if (s.Length > 255) s = s[..255]; Byte((byte)s.Length); Ucs2(s); }
    public void UsVarChar(string s) { if (s.Length > 65535) s = s[..65535]; UShort(s.Length); Ucs2(s); }
    public void Append(TdsWriter other) => other._ms.WriteTo(_ms);

    /// <summary>Writes a USHORT length placeholder and returns where it is, for Patch.</summary>
    public int LengthPlaceholder() { int at = Length; UShort(0); return at; }
    public void PatchLength(int at)
    {
        long end = _ms.Position;
        int len = (int)(end - at - 2);
        _ms.Position = at;
        UShort(len);
        _ms.Position = end;
    }
}

/// <summary>A type as it goes on the wire: the TDS type byte and its TYPE_INFO fields.</summary>
readonly record struct WireType(byte Tds, int Size = 0, byte Precision = 0, byte Scale = 0, byte[]? Collation = null)
{
    public bool IsPlp => Size == 0xFFFF && Tds is TdsTypes.NVarChar or TdsTypes.NChar or TdsTypes.BigVarChar
        or TdsTypes.BigChar or TdsTypes.BigVarBinary or TdsTypes.BigBinary;
}

/// <summary>TDS data types: reading parameters, writing columns and return values.</summary>
static class TdsTypes
{
    // Fixed-length types.
    public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A,
        Flt4 = 0x3B, Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F;
    // Variable-length types.
    public const byte Guid = 0x24, IntN = 0x26, Decimal = 0x37, Numeric = 0x3F, BitN = 0x68, DecimalN = 0x6A,
        NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, DateN = 0x28, TimeN = 0x29,
        DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD,
        BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Text = 0x23, Image = 0x22, NText = 0x63;

    /// <summary>Latin1_General, case-insensitive, accent-sensitive (SQL_Latin1_General_CP1_CI_AS).</summary>
    public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static readonly System.DateTime Base1900 = new(1900, 1, 1);
    static readonly Encoding Ansi;

    static TdsTypes()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Ansi = Encoding.GetEncoding(1252);
    }

    // ---------------------------------------------------------------- reading (RPC parameters)

    public static WireType ReadTypeInfo(TdsReader r)
    {
        byte t = r.Byte();
        switch (t)
        {
            case Null: return new(t, 0);
            case Int1: case Bit: return new(t, 1);
            case Int2: return new(t, 2);
            case Int4: case DateTim4: case Flt4: case Money4: return new(t, 4);
            case Int8: case Flt8: case Money: case DateTime: return new(t, 8);
            case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid:
                return new(t, r.Byte());
            case DecimalN: case NumericN: case Decimal: case Numeric:
                return new(t, r.Byte(), r.Byte(), r.Byte());
            case DateN: return new(t);
            case TimeN: case DateTime2N: case DateTimeOffsetN: return new(t, 0, 0, r.Byte());
            case BigVarChar: case BigChar: case NVarChar: case NChar:
                return new(t, r.UShort(), Collation: r.Bytes(5));
            case BigVarBinary: case BigBinary: return new(t, r.UShort());
            case Text: case NText: return new(t, r.Int(), Collation: r.Bytes(5));
            case Image: return new(t, r.Int());
            default:
                throw new SqlServerError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Data type 0x{t:X2} is unknown.");
        }
    }

    /// <summary>The declared SQL type of a parameter that came with this TYPE_INFO.</summary>
    public static SqlType ToSqlType(WireType w) => w.Tds switch
    {
        Int1 => new(SqlKind.TinyInt),
        Int2 => new(SqlKind.SmallInt),
        Int4 => new(SqlKind.Int),
        Int8 => new(SqlKind.BigInt),
        IntN => new(w.Size switch { 1 => SqlKind.TinyInt, 2 => SqlKind.SmallInt, 8 => SqlKind.BigInt, _ => SqlKind.Int }),
        Bit or BitN => new(SqlKind.Bit),
        Flt4 => new(SqlKind.Real),
        Flt8 => new(SqlKind.Float),
        FltN => new(w.Size == 4 ? SqlKind.Real : SqlKind.Float),
        Money => new(SqlKind.Money, 0, 19, 4),
        Money4 => new(SqlKind.Money, 0, 10, 4),
        MoneyN => new(SqlKind.Money, 0, (byte)(w.Size == 4 ? 10 : 19), 4),
        DateTime or DateTim4 or DateTimeN => new(SqlKind.DateTime),
        DecimalN or NumericN or Decimal or Numeric => new(SqlKind.Decimal, 0, w.Precision, w.Scale),
        DateN => new(SqlKind.Date),
        TimeN => new(SqlKind.Time, 0, 0, w.Scale),
        DateTime2N or DateTimeOffsetN => new(SqlKind.DateTime2, 0, 0, w.Scale),
        Guid => new(SqlKind.UniqueIdentifier),
        NVarChar => new(SqlKind.NVarChar, w.IsPlp ? -1 : w.Size / 2),
        NChar => new(SqlKind.NChar, w.Size / 2),
        BigVarChar => new(SqlKind.VarChar, w.IsPlp ? -1 : w.Size),
        BigChar => new(SqlKind.Char, w.Size),
        NText => new(SqlKind.NText, -1),
        Text => new(SqlKind.Text, -1),
        BigVarBinary => new(SqlKind.VarBinary, w.IsPlp ? -1 : w.Size),
        BigBinary => new(SqlKind.Binary, w.Size),
        Image => new(SqlKind.Image, -1),
        _ => new(SqlKind.NVarChar, 4000),
    };

    /// <summary>Reads one value of the given type as a plain CLR value (null for NULL).</summary>
    public static object? ReadValue(TdsReader r, WireType w)
    {
        switch (w.Tds)
        {
            case Null: return null;
            case Int1: case Bit: case Int2: case Int4: case Int8: case Flt4: case Flt8:
            case Money: case Money4: case DateTime: case DateTim4:
                return Decode(w, r.Bytes(w.Size));
            case BigVarChar: case BigChar: case NVarChar: case NChar: case BigVarBinary: case BigBinary:
            {
                byte[]? data;
                if (w.IsPlp) data = ReadPlp(r);
                else { int len = r.UShort(); data = len == 0xFFFF ? null : r.Bytes(len); }
                return data == null ? null : Decode(w, data);
            }
            case Text: case NText: case Image:
            {
                int len = r.Int();
                return len < 0 ? null : Decode(w, r.Bytes(len));
            }
            default:
            {
                int len = r.Byte();
                return len == 0 ? null : Decode(w, r.Bytes(len));
            }
        }
    }

    static byte[]? ReadPlp(TdsReader r)
    {
        ulong total = r.ULong();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint chunk; (chunk = r.UInt()) != 0;) ms.Write(r.Bytes((int)chunk));
        return ms.ToArray();
    }

    static object Decode(WireType w, byte[] b)
    {
        switch (w.Tds)
        {
            case Int1: case Int2: case Int4: case Int8: case IntN:
                return b.Length switch
                {
                    1 => b[0],
                    2 => BinaryPrimitives.ReadInt16LittleEndian(b),
                    4 => BinaryPrimitives.ReadInt32LittleEndian(b),
                    _ => (object)BinaryPrimitives.ReadInt64LittleEndian(b),
                };
            case Bit: case BitN: return b[0] != 0;
            case Flt4: case Flt8: case FltN:
                return b.Length == 4 ? BinaryPrimitives.ReadSingleLittleEndian(b) : BinaryPrimitives.ReadDoubleLittleEndian(b);
            case Money: case Money4: case MoneyN:
            {
                long units = b.Length == 4
                    ? BinaryPrimitives.ReadInt32LittleEndian(b)
                    : ((long)BinaryPrimitives.ReadInt32LittleEndian(b) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4));
                ulong abs = units < 0 ? (ulong)(-(units + 1)) + 1 : (ulong)units;
                return new decimal((int)(uint)abs, (int)(uint)(abs >> 32), 0, units < 0, 4);
            }
            case DateTime: case DateTim4: case DateTimeN:
                if (b.Length == 4)
                    return Base1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2)));
                return Base1900.AddDays(BinaryPrimitives.ReadInt32LittleEndian(b))
                    .AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4)) / 0.3));
            case DecimalN: case NumericN: case Decimal: case Numeric:
            {
                var mag = new BigInteger(b.AsSpan(1), isUnsigned: true, isBigEndian: false);
                return ToDecimal(mag, b[0] == 0, w.Scale);
            }
            case DateN: return new System.DateTime(Read3(b, 0) * TimeSpan.TicksPerDay);
            case TimeN: return new TimeSpan(ReadTime(b, b.Length, w.Scale));
            case DateTime2N:
            {
                int tl = b.Length - 3;
                return new System.DateTime(Read3(b, tl) * TimeSpan.TicksPerDay + ReadTime(b, tl, w.Scale));
            }
            case DateTimeOffsetN:
            {
                int tl = b.Length - 5;
                var utc = new System.DateTime(Read3(b, tl) * TimeSpan.TicksPerDay + ReadTime(b, tl, w.Scale));
                // The offset is added to the stored UTC time and then dropped, so the value comes
                // back as a plain DateTime. SQL Server keeps a datetimeoffset value together with
                // its offset.
                return utc.AddMinutes(BinaryPrimitives.ReadInt16LittleEndian(b.AsSpan(tl + 3)));
            }
            case Guid: return new System.Guid(b);
            case NVarChar: case NChar: case NText: return Encoding.Unicode.GetString(b);
            case BigVarChar: case BigChar: case Text: return CollationEncoding(w.Collation).GetString(b);
            default: return b; // binaries
        }
    }

    static Encoding CollationEncoding(byte[]? collation)
    {
        // A UTF-8 collation has the fUTF8 bit (bit 27 of the collation's first four bytes).
        if (collation != null && (collation[3] & 0x08) != 0) return Encoding.UTF8;
        return Ansi;
    }

    static long Read3(byte[] b, int at) => b[at] | (b[at + 1] << 8) | (b[at + 2] << 16);

    static long ReadTime(byte[] b, int len, byte scale)
    {
        long v = 0;
        for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[i];
        for (int i = scale; i < 7; i++) v *= 10;
        return v;
    }

    static decimal ToDecimal(BigInteger mag, bool negative, int scale)
    {
        while (mag > MaxDecimalMantissa && scale > 0) { mag = BigInteger.Divide(mag + 5, 10); scale--; }
        if (mag > MaxDecimalMantissa)
            throw new SqlServerError(8115, "Arithmetic overflow error converting numeric to data type numeric.");
        var bytes = new byte[12];
        mag.TryWriteBytes(bytes, out _, isUnsigned: true, isBigEndian: false);
        return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8),
            negative && !mag.IsZero, (byte)Math.Min(scale, 28));
    }

    static readonly BigInteger MaxDecimalMantissa = (BigInteger.One << 96) - 1;

    // ---------------------------------------------------------------- writing (columns, return values)

    /// <summary>How a column (or return value) of this SQL type goes on the wire, given its values.</summary>
    public static WireType ForType(SqlType t, IEnumerable<object?> values)
    {
        switch (t.Kind)
        {
            case SqlKind.Bit: return new(BitN, 1);
            case SqlKind.TinyInt: return new(IntN, 1);
            case SqlKind.SmallInt: return new(IntN, 2);
            case SqlKind.Int: return new(IntN, 4);
            case SqlKind.BigInt: return new(IntN, 8);
            case SqlKind.Float: return new(FltN, 8);
            case SqlKind.Real: return new(FltN, 4);
            // Money and smallmoney columns go out as DecimalN here, unlike SQL Server, which sends
            // them as MoneyN with length 8 or 4.
            case SqlKind.Decimal:
            case SqlKind.Money:
            {
                int precision = t.Precision, scale = t.Scale;
                if (t.Kind == SqlKind.Money && precision == 0) { precision = 19; scale = 4; }
                if (precision == 0)
                {
                    // Unknown precision: wide enough for any value, with the largest scale seen.
                    precision = 38;
                    foreach (var v in values)
                        if (v != null && v is not DBNull)
                            try { scale = Math.Max(scale, ToDecimalValue(v).Scale); }
                            catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { }
                    scale = Math.Min(scale, 28);
                }
                precision = Math.Clamp(precision, 1, 38);
                scale = Math.Clamp(scale, 0, precision);
                return new(DecimalN, DecimalSize(precision), (byte)precision, (byte)scale);
            }
            case SqlKind.Date: return new(DateN);
            case SqlKind.DateTime: return new(DateTimeN, 8);
            // Time and datetime2 always go out at scale 7, whatever scale the column declares. SQL
            // Server sends the declared scale, with a shorter value for smaller scales.
            case SqlKind.DateTime2: return new(DateTime2N, 0, 0, 7);
            case SqlKind.Time: return new(TimeN, 0, 0, 7);
            case SqlKind.UniqueIdentifier: return new(Guid, 16);
            case SqlKind.Binary:
            case SqlKind.VarBinary:
            case SqlKind.Image:
            {
                // Binary, varbinary and image all go out as BigVarBinary here, unlike SQL Server,
                // which sends binary as BigBinary and image as Image.
                int size = t.Kind == SqlKind.Image || t.Length < 0 ? -1 : t.Length;
                foreach (var v in values)
                    if (v != null && size >= 0) size = Math.Max(size, ToBytes(v).Length);
                return new(BigVarBinary, size < 0 || size > 8000 ? 0xFFFF : Math.Max(size, 1));
            }
            default: // every character type goes out as nvarchar
            {
                // Char, varchar, text and ntext go out as nvarchar too. SQL Server sends char and
                // varchar as BigChar and BigVarChar in the column's collation, and text as Text.
                int chars = t.Kind is SqlKind.Text or SqlKind.NText || t.Length < 0 ? -1 : t.Length == 0 ? 4000 : t.Length;
                foreach (var v in values)
                    if (v != null && chars >= 0) chars = Math.Max(chars, ToStr(v).Length);
                return new(NVarChar, chars < 0 || chars > 4000 ? 0xFFFF : Math.Max(chars, 1) * 2, Collation: DefaultCollation);
            }
        }
    }

    static int DecimalSize(int precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

    public static void WriteTypeInfo(TdsWriter w, WireType t)
    {
        w.Byte(t.Tds);
        switch (t.Tds)
        {
            case IntN: case BitN: case FltN: case DateTimeN: case Guid: w.Byte((byte)t.Size); break;
            case DecimalN: w.Byte((byte)t.Size); w.Byte(t.Precision); w.Byte(t.Scale); break;
            case TimeN: case DateTime2N: w.Byte(t.Scale); break;
            case NVarChar: w.UShort(t.Size); w.Bytes(t.Collation ?? DefaultCollation); break;
            case BigVarBinary: w.UShort(t.Size); break;
        }
    }

    /// <summary>Writes one value in the given wire type, converting it when its CLR type differs.</summary>
    public static void WriteValue(TdsWriter w, WireType t, object? v)
    {
        if (v is DBNull) v = null;
        switch (t.Tds)
        {
            case IntN:
                if (v == null) { w.Byte(0); break; }
                long n = ToLong(v);
                w.Byte((byte)t.Size);
                switch (t.Size)
                {
                    case 1: w.Byte(checked((byte)n)); break;
                    case 2: w.UShort(checked((short)n)); break;
                    case 4: w.Int(checked((int)n)); break;
                    default: w.Long(n); break;
                }
                break;
            case BitN:
                if (v == null) { w.Byte(0); break; }
                w.Byte(1); w.Byte(ToBool(v) ? (byte)1 : (byte)0);
                break;
            case FltN:
                if (v == null) { w.Byte(0); break; }
                w.Byte((byte)t.Size);
                if (t.Size == 4) w.Int(BitConverter.SingleToInt32Bits((float)ToDouble(v)));
                else w.Long(BitConverter.DoubleToInt64Bits(ToDouble(v)));
                break;
            case DecimalN:
                if (v == null) { w.Byte(0); break; }
                WriteDecimal(w, t, ToDecimalValue(v));
                break;
            case DateTimeN:
            {
                if (v == null) { w.Byte(0); break; }
                var dt = ToDateTime(v);
                int days = (dt.Date - Base1900).Days;
                long ticks300 = (long)(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                if (ticks300 >= 300L * 86400) { days++; ticks300 = 0; }
                w.Byte(8); w.Int(days); w.UInt((uint)ticks300);
                break;
            }
            case DateN:
                if (v == null) { w.Byte(0); break; }
                w.Byte(3); Write3(w, ToDateTime(v).Ticks / TimeSpan.TicksPerDay);
                break;
            case TimeN:
                if (v == null) { w.Byte(0); break; }
                w.Byte(5); WriteTime(w, ToTime(v).Ticks);
                break;
            case DateTime2N:
            {
                if (v == null) { w.Byte(0); break; }
                var dt = ToDateTime(v);
                w.Byte(8); WriteTime(w, dt.TimeOfDay.Ticks); Write3(w, dt.Ticks / TimeSpan.TicksPerDay);
                break;
            }
            case Guid:
                if (v == null) { w.Byte(0); break; }
                w.Byte(16); w.Bytes(ToGuid(v).ToByteArray());
                break;
            case NVarChar:
                WriteVarData(w, t, v == null ? null : Encoding.Unicode.GetBytes(ToStr(v)));
                break;
            case BigVarChar:
                WriteVarData(w, t, v == null ? null : Ansi.GetBytes(ToStr(v)));
                break;
            case BigVarBinary:
                WriteVarData(w, t, v == null ? null : ToBytes(v));
                break;
            default:
                throw new InvalidOperationException($"no encoding for TDS type 0x{t.Tds:X2}");
        }
    }

    static void WriteVarData(TdsWriter w, WireType t, byte[]? data)
    {
        if (!t.IsPlp)
        {
            if (data == null) { w.UShort(0xFFFF); return; }
            w.UShort(data.Length); w.Bytes(data);
            return;
        }
        if (data == null) { w.ULong(ulong.MaxValue); return; }
        w.ULong((ulong)data.Length);
        if (data.Length > 0) { w.UInt((uint)data.Length); w.Bytes(data); }
        w.UInt(0);
    }

    static void WriteDecimal(TdsWriter w, WireType t, decimal d)
    {
        d = Math.Round(d, Math.Min((int)t.Scale, 28), MidpointRounding.AwayFromZero);
        int[] bits = decimal.GetBits(d);
        int scale = (bits[3] >> 16) & 0xFF;
        var raw = new byte[12];
        for (int i = 0; i < 3; i++) BinaryPrimitives.WriteInt32LittleEndian(raw.AsSpan(i * 4), bits[i]);
        var mag = new BigInteger(raw, isUnsigned: true, isBigEndian: false);
        if (scale < t.Scale) mag *= BigInteger.Pow(10, t.Scale - scale);
        int size = t.Size - 1;
        var digits = new byte[Math.Max(size, 16)];
        if (!mag.TryWriteBytes(digits, out int written, isUnsigned: true, isBigEndian: false) || written > size)
            throw new SqlServerError(8115, $"Arithmetic overflow error converting numeric to data type numeric.");
        w.Byte((byte)t.Size);
        w.Byte(d < 0 ? (byte)0 : (byte)1);
        w.Bytes(digits.AsSpan(0, size));
    }

    static void Write3(TdsWriter w, long v) { w.Byte((byte)v); w.Byte((byte)(v >> 8)); w.Byte((byte)(v >> 16)); }

    static void WriteTime(TdsWriter w, long ticks) // scale 7: five bytes of 100 ns units
    {
        for (int i = 0; i < 5; i++) w.Byte((byte)(ticks >> (8 * i)));
    }

    // ---------------------------------------------------------------- conversions

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static long ToLong(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) ? l
            : (long)Math.Truncate(decimal.Parse(s.Trim(), NumberStyles.Float, Inv)),
        decimal d => (long)Math.Truncate(d),
        double d => (long)Math.Truncate(d),
        float f => (long)Math.Truncate(f),
        _ => Convert.ToInt64(v, Inv),
    };

    static bool ToBool(object v) => v switch
    {
        bool b => b,
        string s => s.Trim() is var x && (x == "1" || x.Equals("true", StringComparison.OrdinalIgnoreCase)),
        _ => ToDouble(v) != 0,
    };

    static double ToDouble(object v) => v switch
    {
        string s => double.Parse(s.Trim(), NumberStyles.Float, Inv),
        bool b => b ? 1 : 0,
        _ => Convert.ToDouble(v, Inv),
    };

    static decimal ToDecimalValue(object v) => v switch
    {
        decimal d => d,
        string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
        bool b => b ? 1 : 0,
        double d => (decimal)d,
        float f => (decimal)f,
        _ => Convert.ToDecimal(v, Inv),
    };

    static System.DateTime ToDateTime(object v) => v switch
    {
        System.DateTime d => d,
        DateTimeOffset o => o.DateTime,
        string s => System.DateTime.Parse(s.Trim(), Inv, DateTimeStyles.AllowWhiteSpaces),
        TimeSpan t => Base1900 + t,
        double d => Base1900.AddDays(d),
        _ => Base1900.AddDays(ToDouble(v)),
    };

    static TimeSpan ToTime(object v) => v switch
    {
        TimeSpan t => t,
        System.DateTime d => d.TimeOfDay,
        string s when TimeSpan.TryParse(s.Trim(), Inv, out var t) => t,
        _ => ToDateTime(v).TimeOfDay,
    };

    static System.Guid ToGuid(object v) => v switch
    {
        System.Guid g => g,
        byte[] b => new System.Guid(b),
        _ => System.Guid.Parse(ToStr(v)),
    };

    static byte[] ToBytes(object v) => v switch
    {
        byte[] b => b,
        string s => Encoding.UTF8.GetBytes(s),
        System.Guid g => g.ToByteArray(),
        _ => Encoding.UTF8.GetBytes(ToStr(v)),
    };

    /// <summary>A value as SQL Server would show it converted to a string.</summary>
    public static string ToStr(object v) => v switch
    {
        string s => s,
        bool b => b ? "1" : "0",
        System.DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
        System.Guid g => g.ToString().ToUpperInvariant(),
        byte[] b => "0x" + Convert.ToHexString(b),
        double d => d.ToString("R", Inv),
        float f => f.ToString("R", Inv),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString() ?? "",
    };
}
