// Part of the SQL Server stand-in: TDS 7.x packets, tokens and data types.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class PacketType { public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransMgr = 14, Login7 = 16, PreLogin = 18; }

sealed class TdsMessage { public byte Type; public byte Status; public byte[] Data; }

sealed class TdsConnection
{
    readonly NetworkStream net;
    public int PacketSize = 4096;
    byte packetId;
    public TdsConnection(NetworkStream s) { net = s; }

    void ReadExact(byte[] buf, int off, int len)
    {
        while (len > 0) { int n = net.Read(buf, off, len); if (n <= 0) throw new EndOfStreamException(); off += n; len -= n; }
    }

    public TdsMessage Read()
    {
        var msg = new TdsMessage(); var ms = new MemoryStream(); var hdr = new byte[8]; bool first = true;
        while (true)
        {
            ReadExact(hdr, 0, 8);
            int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
            if (first) { msg.Type = hdr[0]; msg.Status = hdr[1]; first = false; }
            var body = new byte[len - 8]; ReadExact(body, 0, body.Length); ms.Write(body);
            if ((hdr[1] & 0x01) != 0 || hdr[0] == PacketType.Attention) break;
        }
        msg.Data = ms.ToArray();
        return msg;
    }

    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = type; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
            pkt[6] = ++packetId;
            Array.Copy(data, off, pkt, 8, n);
            net.Write(pkt); off += n;
        } while (off < data.Length);
        net.Flush();
    }
}

/// Builds a response token stream.
sealed class TokenWriter
{
    public static readonly byte[] Collation = { 0x04, 0x08, 0xd0, 0x00, 0x00 }; // Chinese_PRC_CI_AS, code page 936
    readonly MemoryStream ms = new();
    public byte[] ToArray() => ms.ToArray();
    public long Length => ms.Length;

    public void U8(byte b) => ms.WriteByte(b);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void Bytes(byte[] b) => ms.Write(b);
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, byte[] newVal, byte[] oldVal)
    {
        U8(0xE3); U16(1 + newVal.Length + oldVal.Length); U8(type); Bytes(newVal); Bytes(oldVal);
    }
    public static byte[] BVar(string s) { s ??= ""; var b = Encoding.Unicode.GetBytes(s); var r = new byte[b.Length + 1]; r[0] = (byte)s.Length; b.CopyTo(r, 1); return r; }
    public static byte[] BBytes(byte[] v) { var r = new byte[v.Length + 1]; r[0] = (byte)v.Length; v.CopyTo(r, 1); return r; }

    public void LoginAck()
    {
        var name = "Microsoft SQL Server";
        U8(0xAD); U16(1 + 4 + 1 + name.Length * 2 + 4);
        // The login ack always sends the same interface and version bytes and the fixed server
        // name, whereas SQL Server reports its own version.
        U8(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(name); Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });
    }

    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(byte token, ushort status, ushort curCmd, long count) { U8(token); U16(status); U16(curCmd); I64(count); }

    public void Error(int number, byte cls, string msg, int line = 1, string proc = "")
    {
        var body = new TokenWriter();
        // The state byte is always 1 and the server name is always STANDIN, whereas SQL Server
        // sends the error's own state and the name of the instance that raised it.
        body.I32(number); body.U8(1); body.U8(cls); body.UsVarChar(msg); body.BVarChar("STANDIN"); body.BVarChar(proc); body.I32(line);
        var b = body.ToArray(); U8(0xAA); U16(b.Length); Bytes(b);
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    // ---- column metadata and values ----
    public void TypeInfo(ColType c)
    {
        switch (c.Type)
        {
            case SqlType.BigInt: U8(0x26); U8(8); break;
            case SqlType.Int: U8(0x26); U8(4); break;
            case SqlType.SmallInt: U8(0x26); U8(2); break;
            case SqlType.TinyInt: U8(0x26); U8(1); break;
            case SqlType.Bit: U8(0x68); U8(1); break;
            case SqlType.DateTime: U8(0x6F); U8(8); break;
            case SqlType.Money: U8(0x6E); U8(8); break;
            case SqlType.Float: U8(0x6D); U8(8); break;
            // Decimal and numeric columns always declare and send 17-byte values, whereas SQL
            // Server declares 5, 9, 13 or 17 bytes depending on the precision.
            case SqlType.Decimal: U8(0x6A); U8(17); U8(c.Precision); U8(c.Scale); break;
            case SqlType.Numeric: U8(0x6C); U8(17); U8(c.Precision); U8(c.Scale); break;
            case SqlType.UniqueIdentifier: U8(0x24); U8(16); break;
            // Binary and character columns are declared as 8000 bytes or max, whatever their real
            // length. Every character column carries the one fixed collation, whereas SQL Server
            // declares each column's own length and collation.
            case SqlType.VarBinary: U8(0xA5); U16(c.Max ? 0xFFFF : 8000); break;
            default: U8(0xE7); U16(c.Max ? 0xFFFF : 8000); Bytes(Collation); break;
        }
    }

    public void ColMetadata(IList<(string Name, ColType Type)> cols)
    {
        U8(0x81); U16(cols.Count);
        // Every column gets user type 0 and the same fixed flags, so nullability and the other
        // column flags do not come from a column definition as they do in SQL Server.
        foreach (var (name, type) in cols) { I32(0); U16(0x0009); TypeInfo(type); BVarChar(name); }
    }

    static readonly DateTime Epoch = new(1900, 1, 1);

    public void Value(ColType c, object v)
    {
        bool nul = v == null || v is DBNull;
        switch (c.Type)
        {
            case SqlType.BigInt: case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt:
                {
                    int len = c.Type switch { SqlType.BigInt => 8, SqlType.Int => 4, SqlType.SmallInt => 2, _ => 1 };
                    if (nul) { U8(0); return; }
                    long x = (long)v; U8((byte)len);
                    if (len == 8) I64(x); else if (len == 4) I32((int)x); else if (len == 2) U16((ushort)(short)x); else U8((byte)x);
                    return;
                }
            case SqlType.Bit: if (nul) U8(0); else { U8(1); U8((byte)((long)v != 0 ? 1 : 0)); } return;
            case SqlType.Float: if (nul) U8(0); else { U8(8); I64(BitConverter.DoubleToInt64Bits((double)v)); } return;
            case SqlType.Money:
                if (nul) { U8(0); return; }
                {
                    long m = (long)decimal.Round((decimal)v * 10000m); U8(8); I32((int)(m >> 32)); U32((uint)m);
                }
                return;
            case SqlType.DateTime:
                {
                    if (nul) { U8(0); return; }
                    var d = (DateTime)v;
                    int days = (d.Date - Epoch).Days;
                    long ticks = (long)Math.Round((d - d.Date).TotalMilliseconds * 300.0 / 1000.0);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    U8(8); I32(days); U32((uint)ticks);
                    return;
                }
            case SqlType.Decimal: case SqlType.Numeric:
                {
                    if (nul) { U8(0); return; }
                    decimal dv = decimal.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                    bool neg = dv < 0; if (neg) dv = -dv;
                    var bits = decimal.GetBits(dv);
                    // mantissa / 10^scale(dv) → we need mantissa at the column's scale
                    int s = (bits[3] >> 16) & 0xFF;
                    System.Numerics.BigInteger mant = new System.Numerics.BigInteger((uint)bits[0]) | (new System.Numerics.BigInteger((uint)bits[1]) << 32) | (new System.Numerics.BigInteger((uint)bits[2]) << 64);
                    if (s < c.Scale) mant *= System.Numerics.BigInteger.Pow(10, c.Scale - s);
                    else if (s > c.Scale) mant /= System.Numerics.BigInteger.Pow(10, s - c.Scale);
                    var mb = new byte[16]; var raw = mant.ToByteArray(isUnsigned: true, isBigEndian: false); Array.Copy(raw, mb, Math.Min(16, raw.Length));
                    U8(17); U8((byte)(neg ? 0 : 1)); Bytes(mb);
                    return;
                }
            case SqlType.UniqueIdentifier:
                if (nul) { U8(0); return; }
                U8(16); Bytes(((Guid)v).ToByteArray()); return;
            case SqlType.VarBinary:
                {
                    var b = nul ? null : (byte[])v;
                    if (c.Max) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    return;
                }
            default:
                {
                    var b = nul ? null : Encoding.Unicode.GetBytes((string)v);
                    if (c.Max) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    return;
                }
        }
    }

    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); Bytes(b); }
        I32(0);
    }
}

/// Reads request payloads (LOGIN7, RPC parameters).
sealed class PayloadReader
{
    readonly byte[] d; public int Pos;
    public PayloadReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public bool More => Pos < d.Length;
    public byte U8() => d[Pos++];
    public byte Peek() => d[Pos];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Unicode(U8());
    public string UsVarChar() => Unicode(U16());

    public void SkipAllHeaders()
    {
        if (d.Length - Pos >= 4)
        {
            int total = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos));
            if (total >= 4 && total <= d.Length - Pos && total < 1024) Pos += total;
        }
    }

    byte[] ReadPlp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    static Encoding Ansi(byte[] coll)
    {
        int lcid = coll == null ? 0x0804 : (coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16));
        try
        {
            int cp = new System.Globalization.CultureInfo(lcid & 0xFFFF).TextInfo.ANSICodePage;
            return Encoding.GetEncoding(cp);
        }
        catch { return Encoding.GetEncoding(936); }
    }

    /// One RPC parameter: (name, output?, value as a SQLite-ready object, type).
    public RpcParam Param()
    {
        var p = new RpcParam { Name = BVarChar() };
        byte status = U8(); p.Output = (status & 1) != 0; p.IsDefault = (status & 2) != 0;
        byte type = U8(); p.WireType = type;
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    U8(); int len = U8(); if (len == 0) { p.Value = null; break; }
                    var b = Bytes(len);
                    p.Value = type switch
                    {
                        0x26 => len switch { 1 => (object)(long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                        0x68 => (long)(b[0] != 0 ? 1 : 0),
                        0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                        0x6E => len == 4 ? BitConverter.ToInt32(b) / 10000.0 : (double)(((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000.0,
                        0x6F => Fmt(len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                             : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0))),
                        _ => new Guid(b).ToString().ToUpperInvariant(),
                    };
                    p.Type = type switch { 0x26 => len == 8 ? ColType.BigInt : ColType.Int, 0x68 => new ColType(SqlType.Bit), 0x6D => ColType.Float, 0x6E => new ColType(SqlType.Money), 0x6F => ColType.DateTime, _ => new ColType(SqlType.UniqueIdentifier) };
                    break;
                }
            case 0x6A: case 0x6C:
                {
                    U8(); byte prec = U8(), scale = U8(); int len = U8();
                    p.Type = new ColType(SqlType.Decimal) { Precision = prec, Scale = scale };
                    if (len == 0) break;
                    bool pos = U8() == 1; var mb = Bytes(len - 1);
                    var big = new System.Numerics.BigInteger(mb, isUnsigned: true, isBigEndian: false);
                    // Decimal and numeric parameter values become double, so digits beyond double
                    // precision are lost, unlike SQL Server, which keeps the exact scaled value.
                    double v = (double)big / Math.Pow(10, scale);
                    p.Value = pos ? v : -v;
                    break;
                }
            // Date and time parameters are stored as formatted strings rather than as typed values
            // as in SQL Server. Time-only values keep just milliseconds, and for datetimeoffset
            // the offset is added into the value and then dropped.
            case 0x28: { int len = U8(); p.Type = ColType.DateTime; if (len == 0) break; var b = Bytes(3); p.Value = Fmt(new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16))); break; }
            case 0x29: case 0x2A: case 0x2B:
                {
                    byte scale = U8(); int len = U8(); p.Type = ColType.DateTime; if (len == 0) break;
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var tb = Bytes(tlen); long t = 0; for (int i = tlen - 1; i >= 0; i--) t = (t << 8) | tb[i];
                    var time = TimeSpan.FromTicks(t * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) { p.Value = time.ToString(@"hh\:mm\:ss\.fff"); break; }
                    var db = Bytes(3); var dt = new DateTime(1, 1, 1).AddDays(db[0] | (db[1] << 8) | (db[2] << 16)).Add(time);
                    if (type == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                    p.Value = Fmt(dt); break;
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16(); byte[] coll = null;
                    bool text = type is 0xA7 or 0xAF or 0xE7 or 0xEF, uni = type is 0xE7 or 0xEF;
                    if (text) coll = Bytes(5);
                    byte[] b;
                    if (max == 0xFFFF) b = ReadPlp();
                    else { int len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                    p.Type = text ? new ColType(SqlType.NVarChar) { Max = max == 0xFFFF } : ColType.Binary;
                    if (b == null) break;
                    p.Value = !text ? b : Values.NormalizeDate(uni ? Encoding.Unicode.GetString(b) : Ansi(coll).GetString(b));
                    break;
                }
            case 0x23: case 0x63: case 0x22:
                {
                    I32(); byte[] coll = null;
                    if (type != 0x22) coll = Bytes(5);
                    int len = I32();
                    p.Type = type == 0x22 ? ColType.Binary : new ColType(SqlType.NVarChar) { Max = true };
                    if (len == -1) break;
                    var b = Bytes(len);
                    p.Value = type == 0x22 ? b : Values.NormalizeDate(type == 0x63 ? Encoding.Unicode.GetString(b) : Ansi(coll).GetString(b));
                    break;
                }
            case 0x38: p.Type = ColType.Int; p.Value = (long)I32(); break;
            case 0x7F: p.Type = ColType.BigInt; p.Value = I64(); break;
            case 0x34: p.Type = new ColType(SqlType.SmallInt); p.Value = (long)(short)U16(); break;
            case 0x30: p.Type = new ColType(SqlType.TinyInt); p.Value = (long)U8(); break;
            case 0x32: p.Type = new ColType(SqlType.Bit); p.Value = (long)U8(); break;
            // Any wire type not listed here is rejected, including types that SQL Server itself
            // accepts as RPC parameters.
            default: throw new NotSupportedException("parameter type 0x" + type.ToString("x2"));
        }
        return p;
    }

    static string Fmt(DateTime d) => d.ToString(Values.DateFormat, System.Globalization.CultureInfo.InvariantCulture);
}

sealed class RpcParam
{
    public string Name; public bool Output, IsDefault; public byte WireType; public object Value; public ColType Type;
}
