// Stand-in for SQL Server: the TDS 7.4 pieces it speaks (packets, tokens, types), written from the public MS-TDS description.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

enum Kind { Int, Bit, Float, Decimal, NVarChar, DateTime, Date, Time, DateTime2, Guid, VarBinary }

// One column or parameter: its TDS type. Len: Int 1/2/4/8, Float 4/8, NVarChar chars and VarBinary bytes (-1 = max).
class Col
{
    public string Name = "";
    public Kind Kind;
    public int Len, Type;
    public byte Prec = 38, Scale;
    public bool Output;
    public object Value = DBNull.Value;
    bool Plp => (Kind == Kind.NVarChar || Kind == Kind.VarBinary) && (Len < 0 || Len > (Kind == Kind.NVarChar ? 4000 : 8000));

    public void WriteTypeInfo(W w)
    {
        switch (Kind)
        {
            case Kind.Int: w.B(0x26); w.B(Len); break;
            case Kind.Bit: w.B(0x68); w.B(1); break;
            case Kind.Float: w.B(0x6D); w.B(Len); break;
            // The declared length is always 17, whatever the precision, whereas SQL Server sends
            // 5, 9, 13 or 17 depending on the column's precision.
            case Kind.Decimal: w.B(0x6A); w.B(17); w.B(Prec); w.B(Scale); break;
            case Kind.NVarChar: w.B(0xE7); w.U16(Plp ? 0xFFFF : Math.Max(Len, 1) * 2); w.Bytes(W.Collation); break;
            case Kind.VarBinary: w.B(0xA5); w.U16(Plp ? 0xFFFF : Math.Max(Len, 1)); break;
            case Kind.DateTime: w.B(0x6F); w.B(8); break;
            case Kind.Date: w.B(0x28); break;
            // Time and datetime2 always declare scale 7 here and ignore Scale, whereas SQL Server
            // declares the column's own scale.
            case Kind.Time: w.B(0x29); w.B(7); break;
            case Kind.DateTime2: w.B(0x2A); w.B(7); break;
            case Kind.Guid: w.B(0x24); w.B(16); break;
        }
    }

    public void WriteValue(W w, object v)
    {
        if (v == null || v is DBNull)
        {
            if (Plp) w.U64(ulong.MaxValue);
            else if (Kind == Kind.NVarChar || Kind == Kind.VarBinary) w.U16(0xFFFF);
            else w.B(0);
            return;
        }
        var inv = CultureInfo.InvariantCulture;
        switch (Kind)
        {
            case Kind.Int:
                long l = Convert.ToInt64(v, inv); w.B(Len);
                for (int i = 0; i < Len; i++) w.B((int)(l >> (8 * i)));
                break;
            case Kind.Bit: w.B(1); w.B(Convert.ToBoolean(v, inv) ? 1 : 0); break;
            case Kind.Float:
                w.B(Len);
                w.Bytes(Len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, inv)) : BitConverter.GetBytes(Convert.ToDouble(v, inv)));
                break;
            case Kind.Decimal:
                decimal d = Math.Round(Convert.ToDecimal(v, inv), Scale);
                var mag = BigInteger.Parse(Math.Abs(d).ToString("F" + Scale, inv).Replace(".", ""), inv);
                var mb = mag.ToByteArray();
                w.B(17); w.B(d < 0 ? 0 : 1);
                for (int i = 0; i < 16; i++) w.B(i < mb.Length ? mb[i] : 0);
                break;
            case Kind.NVarChar:
            case Kind.VarBinary:
                byte[] b = Kind == Kind.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, inv));
                if (Plp)
                {
                    w.U64((ulong)b.Length);
                    if (b.Length > 0) { w.U32((uint)b.Length); w.Bytes(b); }
                    w.U32(0);
                }
                else { w.U16(b.Length); w.Bytes(b); }
                break;
            case Kind.DateTime:
                var dt = ToDateTime(v);
                var ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                w.B(8); w.I32(days); w.U32((uint)ticks);
                break;
            case Kind.Date: w.B(3); W3(w, (ToDateTime(v) - DateTime.MinValue).Days); break;
            case Kind.Time:
                w.B(5); W5(w, v is TimeSpan ts ? ts.Ticks : ToDateTime(v).TimeOfDay.Ticks); break;
            case Kind.DateTime2:
                var d2 = ToDateTime(v); w.B(8); W5(w, d2.TimeOfDay.Ticks); W3(w, (d2.Date - DateTime.MinValue).Days); break;
            case Kind.Guid: w.B(16); w.Bytes((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray()); break;
        }
    }

    static void W3(W w, int n) { w.B(n); w.B(n >> 8); w.B(n >> 16); }
    static void W5(W w, long n) { for (int i = 0; i < 5; i++) w.B((int)(n >> (8 * i))); }
    static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d,
        DateTimeOffset o => o.LocalDateTime,
        DateOnly o => o.ToDateTime(TimeOnly.MinValue),
        TimeOnly o => new DateTime(o.Ticks),
        _ => Convert.ToDateTime(v, CultureInfo.InvariantCulture)
    };
}

// Builds a response: token bytes, sent as packets of type 4.
class W
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public MemoryStream S = new();
    public void B(int v) => S.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) => S.Write(BitConverter.GetBytes(v));
    public void U32(uint v) => S.Write(BitConverter.GetBytes(v));
    public void U64(ulong v) => S.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => S.Write(b);
    public void BVar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void Done(int token, int status, int curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); U64((ulong)Math.Max(count, 0));
    }

    public void Error(int number, string msg, int cls = 16, int token = 0xAA)
    {
        var body = new W();
        body.I32(number); body.B(1); body.B(cls); body.UsVar(msg); body.BVar("SqlServerStandIn"); body.BVar(""); body.I32(1);
        B(token); U16((int)body.S.Length); Bytes(body.S.ToArray());
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        B(0xE3); U16(2 + newValue.Length + oldValue.Length); B(type);
        B(type == 7 || type >= 8 ? newValue.Length : newValue.Length / 2); Bytes(newValue);
        B(type == 7 || type >= 8 ? oldValue.Length : oldValue.Length / 2); Bytes(oldValue);
    }

    public void EnvChange(int type, string newValue, string oldValue) =>
        EnvChange(type, Encoding.Unicode.GetBytes(newValue), Encoding.Unicode.GetBytes(oldValue));

    public void ColMetadata(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols) { U32(0); U16(0x0009); c.WriteTypeInfo(this); BVar(c.Name); }
    }

    public void Row(List<Col> cols, object[] values)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(this, values[i]);
    }

    public void ReturnValue(int ordinal, Col c)
    {
        B(0xAC); U16(ordinal); BVar(c.Name.StartsWith("@") ? c.Name : "@" + c.Name); B(1); U32(0); U16(0x0009);
        c.WriteTypeInfo(this); c.WriteValue(this, c.Value);
    }
}

// Reads a request's payload.
class R
{
    public byte[] D; public int P;
    public R(byte[] d, int p = 0) { D = d; P = p; }
    public int B() => D[P++];
    public int U16() { P += 2; return D[P - 2] | D[P - 1] << 8; }
    public int I32() { P += 4; return BitConverter.ToInt32(D, P - 4); }
    public ulong U64() { P += 8; return BitConverter.ToUInt64(D, P - 8); }
    public byte[] Bytes(int n) { P += n; return D[(P - n)..P]; }
    public string Ucs(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVar() => Ucs(B());

    public void SkipAllHeaders() { int len = BitConverter.ToInt32(D, P); P += len; }

    byte[] Plp()
    {
        if (U64() == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (int n; (n = I32()) != 0;) m.Write(Bytes(n));
        return m.ToArray();
    }

    // TYPE_INFO and value of one RPC parameter, as the client sends it.
    public Col Param()
    {
        var c = new Col { Name = BVar() };
        c.Output = (B() & 1) != 0;
        TypeInfo(c);
        if (c.Type == 0xF3) c.Value = Table();
        else Value(c);
        return c;
    }

    // A table-valued parameter (TVP_TYPE_INFO and its rows): the rows' values (SqlClient sends no column names).
    List<object[]> Table()
    {
        BVar(); BVar(); BVar();
        var cols = new List<Col>();
        int n = U16();
        for (int i = 0; n != 0xFFFF && i < n; i++) { I32(); U16(); var c = new Col(); TypeInfo(c); BVar(); cols.Add(c); }
        while (D[P] != 0) { int t = B(), k = U16(); Bytes(k * (t == 0x10 ? 3 : 2)); }   // TVP_ORDER_UNIQUE, TVP_COLUMN_ORDERING
        P++;
        var rows = new List<object[]>();
        while (B() == 1) rows.Add(cols.Select(c => { Value(c); return c.Value; }).ToArray());
        return rows;
    }

    public void TypeInfo(Col c)
    {
        int type = c.Type = B();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                c.Kind = type switch { 0x26 => Kind.Int, 0x68 => Kind.Bit, 0x6D => Kind.Float, 0x6F => Kind.DateTime, 0x24 => Kind.Guid, _ => Kind.Decimal };
                c.Len = B();
                if (type == 0x6E) { c.Prec = 19; c.Scale = 4; }
                break;
            case 0x6A: case 0x6C: B(); c.Kind = Kind.Decimal; c.Prec = (byte)B(); c.Scale = (byte)B(); break;
            case 0x28: c.Kind = Kind.Date; break;
            // A datetimeoffset parameter (0x2B) is read as Kind.DateTime2, and its value becomes a
            // plain DateTime at the sender's offset, so the offset that SQL Server would keep is
            // lost.
            case 0x29: case 0x2A: case 0x2B: c.Scale = (byte)B(); c.Kind = type == 0x29 ? Kind.Time : Kind.DateTime2; break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool bin = type == 0xA5 || type == 0xAD, uni = type == 0xE7 || type == 0xEF;
                    if (!bin) Bytes(5);
                    c.Kind = bin ? Kind.VarBinary : Kind.NVarChar;
                    c.Len = max == 0xFFFF ? -1 : uni ? max / 2 : max;
                    break;
                }
            case 0x23: case 0x63: case 0x22:
                I32();
                if (type != 0x22) Bytes(5);
                c.Kind = type == 0x22 ? Kind.VarBinary : Kind.NVarChar; c.Len = -1;
                break;
            // An XML parameter is treated as nvarchar(max), with any schema-collection names
            // skipped, whereas SQL Server keeps it typed as xml.
            case 0xF1:
                if (B() != 0) { BVar(); BVar(); Ucs(U16()); }
                c.Kind = Kind.NVarChar; c.Len = -1;
                break;
            case 0xF3: c.Kind = Kind.NVarChar; c.Len = -1; break;
            default: throw new NotSupportedException($"parameter type 0x{type:X2} of {c.Name}");
        }
    }

    // The value of a parameter or TVP column whose TYPE_INFO c holds.
    public void Value(Col c)
    {
        int type = c.Type;
        c.Value = DBNull.Value;
        long Le(byte[] b) { long l = 0; for (int i = b.Length - 1; i >= 0; i--) l = l << 8 | b[i]; return l; }
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int n = B();
                    if (n == 0) break;
                    var b = Bytes(n);
                    c.Value = type switch
                    {
                        0x26 => n switch { 1 => (short)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => (object)BitConverter.ToInt64(b) },
                        0x68 => b[0] != 0,
                        0x6D => n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                        0x6E => (n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4))) / 10000m,
                        0x6F => n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                       : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0))),
                        _ => new Guid(b)
                    };
                    break;
                }
            case 0x6A: case 0x6C:
                {
                    int n = B();
                    if (n == 0) break;
                    int sign = B();
                    var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                    decimal d = (decimal)mag / (decimal)Math.Pow(10, c.Scale);
                    c.Value = sign == 0 ? -d : d;
                    break;
                }
            case 0x28: if (B() == 3) c.Value = DateTime.MinValue.AddDays(Le(Bytes(3))); break;
            case 0x29: case 0x2A: case 0x2B:
                {
                    int n = B();
                    if (n == 0) break;
                    int tl = type == 0x29 ? n : type == 0x2A ? n - 3 : n - 5;
                    long t = Le(Bytes(tl)) * (long)Math.Pow(10, 7 - c.Scale);
                    if (type == 0x29) { c.Value = new TimeSpan(t); break; }
                    var dt = DateTime.MinValue.AddDays(Le(Bytes(3))).AddTicks(t);
                    if (type == 0x2B) { int off = (short)U16(); c.Value = new DateTimeOffset(dt, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(off)).DateTime; }
                    else c.Value = dt;
                    break;
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    bool bin = type == 0xA5 || type == 0xAD, uni = type == 0xE7 || type == 0xEF;
                    byte[] b;
                    if (c.Len < 0) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    if (b != null) c.Value = bin ? b : uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                    break;
                }
            case 0x23: case 0x63: case 0x22:
                {
                    int n = I32();
                    if (n == -1) break;
                    var b = Bytes(n);
                    c.Value = type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                    break;
                }
            case 0xF1:
                {
                    var b = Plp();
                    if (b != null) c.Value = Encoding.Unicode.GetString(b);
                    break;
                }
        }
    }
}
