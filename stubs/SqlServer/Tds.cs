// Stand-in for SQL Server used only to run this program here: TDS wire protocol (packets, login, tokens, types).
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>SQL type as sent in COLMETADATA / RETURNVALUE and used for value coercion.</summary>
public sealed class SqlT
{
    public string Name = "nvarchar";   // lower-case base name
    public int Len = 4000, Prec = 18, Scale = 0;
    public SqlT() { }
    public SqlT(string name, int len = 0, int prec = 18, int scale = 0) { Name = name; Len = len; Prec = prec; Scale = scale; }
    public static SqlT Int => new("int");
    public static SqlT BigInt => new("bigint");
    public static SqlT Float => new("float");
    public static SqlT Bit => new("bit");
    public static SqlT DateTime => new("datetime");
    public static SqlT NVarChar => new("nvarchar", 4000);
    public static SqlT Money => new("money", 0, 19, 4);
    public static SqlT Dec(int p, int s) => new("decimal", 0, p, s);
    public bool IsStr => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "sysname" or "xml";
    public bool IsDate => Name is "datetime" or "date" or "smalldatetime" or "datetime2" or "datetimeoffset";
    public bool IsInt => Name is "int" or "bigint" or "smallint" or "tinyint";
    public bool IsNum => IsInt || Name is "decimal" or "numeric" or "float" or "real" or "money" or "smallmoney" or "bit";
    public bool IsBin => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";
    public override string ToString() => Name switch
    {
        "decimal" or "numeric" => $"{Name}({Prec},{Scale})",
        _ when (IsStr || IsBin) && Name is not ("ntext" or "text" or "image") => $"{Name}({(Len <= 0 ? "-1" : Len.ToString())})",
        _ => Name
    };
    /// <summary>Parses a declared type such as "decimal(18,2)" or "nvarchar(max)".</summary>
    public static SqlT Parse(string s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        s = s.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
        int p = s.IndexOf('(');
        var t = new SqlT(p < 0 ? s.Trim() : s[..p].Trim());
        if (t.Name == "integer") t.Name = "int";
        if (t.Name == "sysname") { t.Name = "nvarchar"; t.Len = 128; }
        if (t.Name is "numeric") t.Name = "decimal";
        if (t.Name == "decimal" && p < 0) { t.Prec = 18; t.Scale = 0; }
        if (t.Name is "money" or "smallmoney") { t.Prec = 19; t.Scale = 4; }
        if (t.IsStr || t.IsBin) t.Len = t.Name is "ntext" or "text" or "image" ? -1 : (p < 0 ? 1 : 0);
        if (p >= 0)
        {
            var a = s[(p + 1)..].TrimEnd(')').Split(',');
            if (t.Name == "decimal") { t.Prec = int.Parse(a[0]); t.Scale = a.Length > 1 ? int.Parse(a[1]) : 0; }
            else if (t.IsStr || t.IsBin) t.Len = a[0].Trim() == "max" ? -1 : int.Parse(a[0]);
        }
        if (t.IsStr && p < 0 && t.Len == 1 && t.Name is "nvarchar" or "varchar") t.Len = 1;
        return t;
    }
}

/// <summary>Reads/writes TDS packets on one client connection.</summary>
public sealed class TdsStream
{
    readonly NetworkStream ns;
    public int PacketSize = 4096, LastStatus;
    readonly MemoryStream outBuf = new();
    public TdsStream(NetworkStream s) { ns = s; }

    /// <summary>Reads one whole message (all packets up to EOM). Returns (type, payload) or null at EOF.</summary>
    public (byte type, byte[] data)? ReadMessage()
    {
        var ms = new MemoryStream(); byte type = 0;
        var hdr = new byte[8]; bool first = true;
        while (true)
        {
            if (!ReadExact(hdr, 8)) return null;
            type = hdr[0]; if (first) LastStatus = hdr[1]; first = false;
            int len = (hdr[2] << 8) | hdr[3];
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return null;
            ms.Write(body);
            if ((hdr[1] & 1) != 0) break;
        }
        return (type, ms.ToArray());
    }
    bool ReadExact(byte[] b, int n)
    {
        int o = 0;
        while (o < n) { int r = ns.Read(b, o, n - o); if (r <= 0) return false; o += r; }
        return true;
    }

    // ---- token buffer ----
    public void B(byte b) => outBuf.WriteByte(b);
    public void Bytes(byte[] b) => outBuf.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void I64(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { s ??= ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Sends the buffered tokens as a tabular-result message (type 4).</summary>
    public void Discard() => outBuf.SetLength(0);
    public void Flush(byte type = 4)
    {
        if (ns == null) { Discard(); return; }
        var data = outBuf.ToArray(); outBuf.SetLength(0);
        int max = PacketSize - 8, o = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - o);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(o + n >= data.Length ? 1 : 0);
            // Header bytes 4 and 5 stay zero in this stub, whereas SQL Server puts the session's
            // SPID there. Only the type, status, length and packet id are set.
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
            Array.Copy(data, o, p, 8, n);
            ns.Write(p); o += n;
        } while (o < data.Length);
        ns.Flush();
    }
    public long Buffered => outBuf.Length;

    // ---- tokens ----
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public void EnvChange(byte type, string nv, string ov)
    {
        B(0xE3); U16(3 + 2 * ((nv ?? "").Length + (ov ?? "").Length)); B(type); BVarChar(nv); BVarChar(ov);
    }
    public void EnvCollation() { B(0xE3); U16(8); B(7); B(5); Bytes(Collation); B(0); }
    public void Done(byte token, ushort status, long count, ushort curcmd = 0xC1)
    {
        B(token); U16(status); U16(curcmd); I64(count);
    }
    public void Error(int number, byte cls, string msg, string proc = "", int line = 1, byte state = 1, bool info = false)
    {
        msg ??= ""; proc ??= "";
        B(info ? (byte)0xAB : (byte)0xAA);
        U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + 2 * "POSSQL".Length + 1 + proc.Length * 2 + 4);
        // The server-name field is always the fixed text POSSQL here, whereas SQL Server sends its
        // own instance name.
        I32(number); B(state); B(cls); UsVarChar(msg); BVarChar("POSSQL"); BVarChar(proc); I32(line);
    }

    // ---- type info and values ----
    public void TypeInfo(SqlT t)
    {
        switch (t.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                B(0x26); B((byte)(t.Name switch { "bigint" => 8, "smallint" => 2, "tinyint" => 1, _ => 4 })); break;
            case "bit": B(0x68); B(1); break;
            case "float": B(0x6D); B(8); break;
            case "real": B(0x6D); B(4); break;
            case "money": case "smallmoney": B(0x6E); B(8); break;
            // The length byte is always 17 here, whereas SQL Server sends 5, 9, 13 or 17 according
            // to the precision.
            case "decimal": case "numeric": B(0x6A); B(17); B((byte)Math.Clamp(t.Prec, 1, 38)); B((byte)t.Scale); break;
            case "uniqueidentifier": B(0x24); B(16); break;
            // Date, datetime2 and datetimeoffset columns are all described as 8-byte datetime, so
            // clients get datetime range and precision. SQL Server sends each with its own type
            // token.
            case "datetime": case "date": case "smalldatetime": case "datetime2": case "datetimeoffset": B(0x6F); B(8); break;
            case "varbinary": case "binary": case "image": case "timestamp": case "rowversion":
                B(0xA5); U16(t.Len <= 0 || t.Len > 8000 ? 0xFFFF : t.Len); break;
            default:
                // Char and varchar fall through to here too, so they go out as nvarchar with one
                // fixed collation. SQL Server sends varchar as a single-byte type, and each column
                // with its own collation.
                B(0xE7); U16(t.Len <= 0 || t.Len > 4000 ? 0xFFFF : t.Len * 2); Bytes(Collation); break;
        }
    }
    static bool Plp(SqlT t) => (t.IsBin || !(t.IsNum || t.IsDate || t.Name == "uniqueidentifier")) && (t.Len <= 0 || t.Len > (t.IsBin ? 8000 : 4000));

    /// <summary>Writes a value (engine representation: null,long,double,string,byte[]) for the given type.</summary>
    public void Value(SqlT t, object v)
    {
        switch (t.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                {
                    int n = t.Name switch { "bigint" => 8, "smallint" => 2, "tinyint" => 1, _ => 4 };
                    if (v == null) { B(0); return; }
                    long l = Conv.ToLong(v); B((byte)n);
                    var b = BitConverter.GetBytes(l); outBuf.Write(b, 0, n); return;
                }
            case "bit": if (v == null) B(0); else { var bv = Conv.ToBool(v); B(1); B(bv ? (byte)1 : (byte)0); } return;
            case "float": if (v == null) B(0); else { var fb = BitConverter.GetBytes(Conv.ToDouble(v)); B(8); Bytes(fb); } return;
            case "real": if (v == null) B(0); else { var rb = BitConverter.GetBytes((float)Conv.ToDouble(v)); B(4); Bytes(rb); } return;
            case "money": case "smallmoney":
                if (v == null) { B(0); return; }
                { long m = (long)Math.Round(Conv.ToDecimal(v) * 10000m); B(8); I32((int)(m >> 32)); I32((int)m); return; }
            case "decimal": case "numeric":
                {
                    if (v == null) { B(0); return; }
                    decimal d = Math.Round(Conv.ToDecimal(v), Math.Min(t.Scale, 28), MidpointRounding.AwayFromZero);
                    var bi = new BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, t.Scale));
                    var raw = bi.ToByteArray(true, false); var buf = new byte[16]; Array.Copy(raw, buf, Math.Min(16, raw.Length));
                    B(17); B(d < 0 ? (byte)0 : (byte)1); Bytes(buf); return;
                }
            case "uniqueidentifier":
                if (v == null) { B(0); return; }
                { var g = (v is byte[] gb && gb.Length == 16 ? new Guid(gb) : Guid.Parse(Conv.ToStr(v))).ToByteArray(); B(16); Bytes(g); return; }
            case "datetime": case "date": case "smalldatetime": case "datetime2": case "datetimeoffset":
                {
                    if (v == null) { B(0); return; }
                    var dt = Conv.ToDate(v, "mdy");
                    var days = (int)(dt.Date - new System.DateTime(1900, 1, 1)).TotalDays;
                    var ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    B(8); I32(days); I32((int)ticks); return;
                }
        }
        byte[] data = v == null ? null : t.IsBin ? (v is byte[] bb ? bb : Encoding.Unicode.GetBytes(Conv.ToStr(v))) : Encoding.Unicode.GetBytes(Conv.ToStr(v));
        if (Plp(t))
        {
            if (data == null) { I64(-1); return; }
            I64(data.Length); if (data.Length > 0) { I32(data.Length); Bytes(data); }
            I32(0); return;
        }
        if (data == null) { U16(0xFFFF); return; }
        U16(data.Length); Bytes(data);
    }

    // ---- reading type info / values from RPC ----
    public static SqlT ReadTypeInfo(BinaryReader r, out byte tok)
    {
        tok = r.ReadByte();
        switch (tok)
        {
            case 0x30: return new("tinyint"); case 0x34: return new("smallint"); case 0x38: return SqlT.Int;
            case 0x7F: return SqlT.BigInt; case 0x32: return SqlT.Bit; case 0x3E: return SqlT.Float; case 0x3B: return new("real");
            case 0x3D: return SqlT.DateTime; case 0x3A: return new("smalldatetime"); case 0x3C: return SqlT.Money; case 0x7A: return new("smallmoney");
            case 0x26: return r.ReadByte() switch { 1 => new("tinyint"), 2 => new("smallint"), 8 => SqlT.BigInt, _ => SqlT.Int };
            case 0x68: r.ReadByte(); return SqlT.Bit;
            case 0x6D: return r.ReadByte() == 4 ? new("real") : SqlT.Float;
            case 0x6E: return r.ReadByte() == 4 ? new("smallmoney") : SqlT.Money;
            case 0x6F: return r.ReadByte() == 4 ? new("smalldatetime") : SqlT.DateTime;
            case 0x6A: case 0x6C: r.ReadByte(); { int p = r.ReadByte(), s = r.ReadByte(); return SqlT.Dec(p, s); }
            case 0x24: r.ReadByte(); return new("uniqueidentifier");
            case 0x28: return new("date");
            case 0x29: r.ReadByte(); return new("time", 16);
            case 0x2A: r.ReadByte(); return new("datetime2");
            case 0x2B: r.ReadByte(); return new("datetimeoffset");
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                { int ml = r.ReadUInt16(); r.ReadBytes(5); bool n = tok is 0xE7 or 0xEF; return new(n ? "nvarchar" : "varchar", ml == 0xFFFF ? -1 : n ? ml / 2 : ml); }
            case 0xA5: case 0xAD: { int ml = r.ReadUInt16(); return new("varbinary", ml == 0xFFFF ? -1 : ml); }
            case 0x23: case 0x63: r.ReadInt32(); r.ReadBytes(5); return new(tok == 0x63 ? "ntext" : "text", -1);
            case 0x22: r.ReadInt32(); return new("image", -1);
            // Only the schema-present byte is read. When that byte is set, SQL Server's format
            // follows it with schema names, which this stub does not consume.
            case 0xF1: r.ReadByte(); return new("nvarchar", -1);
            // Types not listed throw here, such as sql_variant or table-valued parameters, which
            // SQL Server accepts.
            default: throw new NotSupportedException($"TDS type 0x{tok:X2} not supported by the stand-in");
        }
    }
    public static object ReadValue(BinaryReader r, SqlT t, byte tok)
    {
        int FixedLen() => tok switch { 0x30 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x32 => 1, 0x3E => 8, 0x3B => 4, 0x3D => 8, 0x3A => 4, 0x3C => 8, 0x7A => 4, _ => -1 };
        int fl = FixedLen();
        byte[] b;
        if (tok is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD or 0xF1)
        {
            if (t.Len == -1) b = ReadPlp(r);
            else { int l = r.ReadUInt16(); b = l == 0xFFFF ? null : r.ReadBytes(l); }
            if (b == null) return null;
            if (tok is 0xA5 or 0xAD) return b;
            // Single-byte strings are always decoded as Latin-1, whereas SQL Server uses the code
            // page of the value's collation.
            return tok is 0xA7 or 0xAF ? Encoding.Latin1.GetString(b) : Encoding.Unicode.GetString(b);
        }
        if (tok is 0x23 or 0x63 or 0x22)
        {
            int l = r.ReadInt32(); if (l == -1) return null; b = r.ReadBytes(l);
            return tok == 0x22 ? b : tok == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
        int len = fl >= 0 ? fl : r.ReadByte();
        if (len == 0) return null;
        b = r.ReadBytes(len);
        switch (t.Name)
        {
            case "tinyint": return (long)b[0];
            case "smallint": return (long)BitConverter.ToInt16(b);
            case "int": return (long)BitConverter.ToInt32(b);
            case "bigint": return BitConverter.ToInt64(b);
            case "bit": return b[0] != 0 ? 1L : 0L;
            case "float": return BitConverter.ToDouble(b);
            case "real": return (double)BitConverter.ToSingle(b);
            case "money": return len == 8 ? (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000.0 : BitConverter.ToInt32(b) / 10000.0;
            case "smallmoney": return BitConverter.ToInt32(b) / 10000.0;
            case "decimal":
                {
                    var mag = new BigInteger(b.AsSpan(1), true, false);
                    var d = (decimal)mag / (decimal)Math.Pow(10, t.Scale);
                    // Decimal and money parameters come back as double, so digits beyond double
                    // precision are lost, whereas SQL Server keeps the exact value.
                    return (double)(b[0] == 0 ? -d : d);
                }
            case "uniqueidentifier": return new Guid(b).ToString().ToUpperInvariant();
            case "datetime":
                return Conv.DateStr(new System.DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)));
            case "smalldatetime":
                return Conv.DateStr(new System.DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)));
            case "date": return Conv.DateStr(new System.DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16));
            case "time": case "datetime2": case "datetimeoffset":
                {
                    int tl = len - (t.Name == "time" ? 0 : 3) - (t.Name == "datetimeoffset" ? 2 : 0);
                    long tt = 0; for (int i = tl - 1; i >= 0; i--) tt = tt << 8 | b[i];
                    int sc = tl switch { 3 => 2, 4 => 4, _ => 7 };
                    var ts = TimeSpan.FromTicks(tt * (long)Math.Pow(10, 7 - sc));
                    if (t.Name == "time") return ts.ToString(@"hh\:mm\:ss");
                    // For datetimeoffset, the two trailing offset bytes are never read, so the
                    // result is the stored UTC instant with no offset, unlike SQL Server, which
                    // keeps the offset.
                    int days = b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16;
                    return Conv.DateStr(new System.DateTime(1, 1, 1).AddDays(days).Add(ts));
                }
        }
        return null;
    }
    static byte[] ReadPlp(BinaryReader r)
    {
        ulong total = r.ReadUInt64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int cl = r.ReadInt32(); if (cl == 0) break; ms.Write(r.ReadBytes(cl)); }
        return ms.ToArray();
    }
}
