// Stand-in for SQL Server used only to run this program here: runs T-SQL statements (batches, procedures) on SQLite.
using System.Collections.Concurrent;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed class Var { public SqlT T; public object V; public Var(SqlT t, object v) { T = t; V = v; } }
/// <summary>Variable scope of a batch or a procedure call.</summary>
public sealed class Ctx
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public string Proc; public long? Return;
    public Var Get(string n) => Vars.TryGetValue(n, out var v) ? v : null;
}
enum Flow { Next, Return, Break, Continue }

public sealed partial class Session
{
    public readonly Server Srv; public readonly TdsStream Tds;
    public string Db, User; public SqliteConnection Conn;
    public string DateFormat = "mdy"; public bool NoCount;
    public long RowCount; public object LastIdentity; public int LastErrorNumber, TranCount, Spid;
    public SqlError CaughtError; string lastSql;
    static readonly bool Debug = Environment.GetEnvironmentVariable("SQLSTANDIN_DEBUG") == "1"; public int TdsVersion = 0x74000004;
    public readonly List<string> Errors = new();
    int depth;
    public Session(Server srv, TdsStream tds, int spid) { Srv = srv; Tds = tds; Spid = spid; }

    // ---------- database files ----------
    public void Open(string db)
    {
        var path = Srv.DbPath(db);
        if (!File.Exists(path)) throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        Conn?.Dispose();
        Conn = Server.Connect(path, this);
        Db = Srv.DbName(db); TranCount = 0; colCache.Clear();
    }
    /// <summary>
    /// sp_reset_connection only restores DATEFORMAT and NOCOUNT and rolls back an open transaction
    /// here; SQL Server's reset also drops the session's temporary tables and resets its other SET
    /// options.
    /// </summary>
    public void Reset() { DateFormat = "mdy"; NoCount = false; if (TranCount > 0) { Raw("ROLLBACK"); TranCount = 0; } }
    public void Raw(string sql) { using var c = Conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }
    object RawScalar(string sql, params object[] ps)
    {
        using var c = Conn.CreateCommand(); c.CommandText = sql;
        for (int i = 0; i < ps.Length; i++) c.Parameters.AddWithValue("@p" + i, ps[i] ?? DBNull.Value);
        var r = c.ExecuteScalar(); return r is DBNull ? null : r;
    }

    // ---------- catalog ----------
    readonly Dictionary<string, List<Col>> colCache = new(StringComparer.OrdinalIgnoreCase);
    long colVersion;
    public List<Col> Columns(string table)
    {
        if (colVersion != Server.DdlVersion) { colCache.Clear(); colVersion = Server.DdlVersion; }
        if (colCache.TryGetValue(table, out var l)) return l;
        using var c = Conn.CreateCommand(); c.CommandText = "SELECT name, type FROM pragma_table_info(@t)"; c.Parameters.AddWithValue("@t", table);
        using var r = c.ExecuteReader(); l = new();
        while (r.Read()) l.Add(new Col(r.GetString(0), SqlT.Parse(r.IsDBNull(1) ? "" : r.GetString(1))));
        if (l.Count == 0) return null;
        return colCache[table] = l;
    }
    static string Base(string name) { var n = name.Split('.').Last().Trim('[', ']'); return n; }
    public object ObjectId(string name, string type)
    {
        var n = Base(name);
        // For a # name the type argument is never checked, so OBJECT_ID('#t', 'P') gives an id
        // when #t exists, where SQL Server gives NULL for a type that does not match.
        if (n.StartsWith('#')) return Columns(n) != null ? (object)(long)(Math.Abs(n.ToLowerInvariant().GetHashCode()) % 1000000000) : null;
        var t = RawScalar("SELECT type FROM sqlite_master WHERE name = @p0 COLLATE NOCASE AND type IN ('table','view')", n) as string;
        if (t == null && RawScalar("SELECT 1 FROM __procs WHERE name = @p0", n) != null) t = "P";
        if (t == null) return null;
        var code = t == "table" ? "U" : t == "view" ? "V" : "P";
        if (type != null && !type.Trim().Equals(code, StringComparison.OrdinalIgnoreCase)) return null;
        // Ids come from a hash of the lowercased name, not from stored ids as in SQL Server, so
        // two different names can share an id.
        return (long)(Math.Abs(n.ToLowerInvariant().GetHashCode()) % 1000000000);
    }
    public object ColLength(string t, string c)
    {
        var col = Columns(Base(t ?? ""))?.FirstOrDefault(x => x.Name.Equals(c, StringComparison.OrdinalIgnoreCase));
        if (col == null) return null;
        var ty = col.T;
        // decimal always reports 9 bytes whatever its precision, where SQL Server gives 5, 9, 13
        // or 17 by precision.
        return ty == null ? 8L : ty.IsStr ? (ty.Len <= 0 ? -1L : ty.Len * (ty.Name.StartsWith('n') ? 2L : 1L)) : ty.Name switch { "bigint" or "float" or "datetime" or "money" => 8L, "bit" or "tinyint" => 1L, "smallint" => 2L, "decimal" => 9L, _ => 4L };
    }
    public object IdentCurrent(string t) => RawScalar("SELECT cur FROM __ident WHERE tbl = @p0", Base(t ?? ""));
    static readonly List<Col> SysObjCols = new() { new("name", new("nvarchar", 128)), new("object_id", SqlT.Int), new("type", new("char", 2)), new("type_desc", new("nvarchar", 60)), new("xtype", new("char", 2)), new("id", SqlT.Int) };
    public (string sql, List<Col> cols)? SysView(string schema, string name)
    {
        var s = (schema ?? "").ToLowerInvariant(); var n = name.ToLowerInvariant();
        // object_id is a fresh random number on each row of each query, and procedures all get 0,
        // so it matches neither OBJECT_ID nor another read of the same view, unlike SQL Server's
        // stable ids.
        const string objs = "SELECT name, abs(random() % 1000000000) AS object_id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype, 0 AS id FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite%'";
        const string procs = "SELECT name, 0 AS object_id, 'P' AS type, 'SQL_STORED_PROCEDURE' AS type_desc, 'P' AS xtype, 0 AS id FROM __procs";
        if (s == "sys" && n is "tables") return (objs + " AND type = 'table'", SysObjCols);
        if (s == "sys" && n is "views") return (objs + " AND type = 'view'", SysObjCols);
        if (s == "sys" && n is "procedures") return (procs, SysObjCols);
        if (n is "sysobjects" || s == "sys" && n == "objects") return (objs + " UNION ALL " + procs, SysObjCols);
        if (n is "sysdatabases" || s == "sys" && n == "databases")
        {
            var names = Srv.Databases();
            return (string.Join(" UNION ALL ", names.Select((d, i) => $"SELECT {Tr.Lit(d)} AS name, {Srv.DbId(d)} AS database_id, {Srv.DbId(d)} AS dbid")),
                new() { new("name", new("nvarchar", 128)), new("database_id", SqlT.Int), new("dbid", SqlT.Int) });
        }
        if (s == "information_schema" && n == "tables")
            return ("SELECT 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\'",
                new() { new("TABLE_SCHEMA", new("nvarchar", 128)), new("TABLE_NAME", new("nvarchar", 128)), new("TABLE_TYPE", new("nvarchar", 20)) });
        if (s == "information_schema" && n == "columns" || s == "sys" && n == "columns")
            return ("SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.name AS name, p.type AS DATA_TYPE, p.cid + 1 AS ORDINAL_POSITION FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view')",
                new() { new("TABLE_NAME", new("nvarchar", 128)), new("COLUMN_NAME", new("nvarchar", 128)), new("name", new("nvarchar", 128)), new("DATA_TYPE", new("nvarchar", 128)), new("ORDINAL_POSITION", SqlT.Int) });
        if (s == "information_schema" && n == "routines")
            return ("SELECT name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE FROM __procs", new() { new("ROUTINE_NAME", new("nvarchar", 128)), new("ROUTINE_TYPE", new("nvarchar", 20)) });
        return null;
    }

    // ---------- values ----------
    public object Coerce(object v, SqlT t)
    {
        if (v == null || t == null) return v;
        if (v is DBNull) return null;
        if (t.IsInt) return v is string s0 && s0.Trim() == "" ? 0L : Conv.ToLong(v);
        if (t.Name == "bit") return Conv.ToBool(v) ? 1L : 0L;
        // These values are rounded to the scale and then held as double, losing the exact
        // precision SQL Server keeps; with scale 2, 2.675 rounds to 2.68 and comes back as a
        // double.
        if (t.Name is "decimal" or "money" or "smallmoney") return (double)Math.Round(Conv.ToDecimal(v), Math.Min(t.Scale, 28), MidpointRounding.AwayFromZero);
        if (t.Name is "float" or "real") return Conv.ToDouble(v);
        if (t.IsDate) { var s = Conv.ToStr(v); return v is string s1 && s1.Trim() == "" ? Conv.DateStr(new DateTime(1900, 1, 1)) : Conv.DateStr(Conv.ToDate(v, DateFormat)); }
        if (t.IsBin) return v is byte[] ? v : Encoding.Unicode.GetBytes(Conv.ToStr(v));
        if (t.IsStr || t.Name is "uniqueidentifier" or "time")
        {
            var s = Conv.ToStr(v);
            return t.Len > 0 && s.Length > t.Len ? s[..t.Len] : s;
        }
        return v;
    }

    // ---------- command helpers ----------
    SqliteCommand Cmd(string sql, Tr tr, Ctx x)
    {
        var c = Conn.CreateCommand(); c.CommandText = lastSql = sql;
        foreach (var v in tr.Vars) c.Parameters.AddWithValue("@" + v.TrimStart('@').ToLowerInvariant(), x.Get(v)?.V ?? DBNull.Value);
        foreach (var kv in tr.Extra) c.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
        return c;
    }
    public object EvalScalar(Ctx x, ScalarExpression e)
    {
        switch (e)
        {
            case null: case NullLiteral: return null;
            case StringLiteral s: return s.Value;
            case IntegerLiteral i when long.TryParse(i.Value, out var l): return l;
            case VariableReference v: return (x.Get(v.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{v.Name}\".", 15)).V;
        }
        var tr = new Tr(this, x); var sql = "SELECT " + tr.E(e);
        using var c = Cmd(sql, tr, x);
        var r = c.ExecuteScalar(); return r is DBNull ? null : r;
    }
    bool EvalBool(Ctx x, BooleanExpression b)
    {
        var tr = new Tr(this, x); var sql = "SELECT CASE WHEN " + tr.B(b) + " THEN 1 ELSE 0 END";
        using var c = Cmd(sql, tr, x);
        return System.Convert.ToInt64(c.ExecuteScalar()) == 1;
    }
    public static SqlError Map(Exception e)
    {
        if (e is SqlError se) return se;
        if (e is SqliteException sq)
        {
            var m = sq.Message; int i = m.IndexOf("'", StringComparison.Ordinal);
            var msg = m.StartsWith("SQLite Error") && i > 0 ? m[(i + 1)..].TrimEnd('.').TrimEnd('\'') : m;
            if (sq.InnerException is SqlError inner) return inner;
            if (msg.StartsWith("no such table: ")) return new SqlError(208, $"Invalid object name '{msg[15..]}'.");
            if (msg.StartsWith("no such column: ")) return new SqlError(207, $"Invalid column name '{msg[16..].Split(" - should")[0].Split('.').Last().Trim('"')}'.");
            if (msg.StartsWith("ambiguous column name: ")) return new SqlError(209, $"Ambiguous column name '{msg[23..]}'.");
            if (msg.StartsWith("UNIQUE constraint failed") || msg.Contains("PRIMARY KEY")) return new SqlError(2627, $"Violation of PRIMARY KEY constraint. Cannot insert duplicate key. ({msg})", 14);
            if (msg.StartsWith("NOT NULL constraint failed: ")) { var p = msg[28..].Split('.'); return new SqlError(515, $"Cannot insert the value NULL into column '{p.Last()}', table '{p[0]}'; column does not allow nulls. INSERT fails."); }
            if (msg.Contains("already exists")) return new SqlError(2714, $"There is already an object named '{msg.Split(' ').Reverse().Skip(2).FirstOrDefault()?.Trim('"')}' in the database.");
            // SQLite errors not matched above come back as number 50000 with SQLite's own text,
            // not the number SQL Server would raise.
            return new SqlError(50000, msg);
        }
        var inner2 = e.InnerException; while (inner2 != null) { if (inner2 is SqlError s2) return s2; inner2 = inner2.InnerException; }
        return new SqlError(50000, e.Message);
    }

    // ---------- output ----------
    void Done(long? count, ushort curcmd = 0xC1)
    {
        Tds.Done(depth > 0 ? (byte)0xFF : (byte)0xFD, (ushort)(0x01 | (count != null && !NoCount ? 0x10 : 0)), count ?? 0, curcmd);
    }
    void SendRows(SqliteCommand c, List<Col> cols)
    {
        using var r = c.ExecuteReader();
        int n = r.FieldCount;
        var rows = new List<object[]>();
        while (r.Read()) { var a = new object[n]; for (int i = 0; i < n; i++) a[i] = r.IsDBNull(i) ? null : r.GetValue(i); rows.Add(a); }
        if (capture != null) { capture.AddRange(rows); RowCount = rows.Count; return; }
        var types = new SqlT[n]; var names = new string[n];
        for (int i = 0; i < n; i++)
        {
            names[i] = i < cols.Count ? cols[i].Name : r.GetName(i);
            SqlT t = i < cols.Count ? cols[i].T : null;
            if (t == null) { try { var d = r.GetDataTypeName(i); if (d != "INTEGER" && d != "REAL" && d != "TEXT" && d != "BLOB") t = SqlT.Parse(d); } catch { } }
            if (t == null)
            {
                var vals = rows.Select(x => x[i]).Where(v => v != null).ToList();
                // With no declared type the column type is guessed from the rows: values 1 and 5
                // give int, but one value of 3000000000 gives bigint, so a query's column types
                // can change with its data, unlike SQL Server.
                t = vals.Count == 0 ? SqlT.NVarChar : vals.All(v => v is long) ? (vals.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? SqlT.Int : SqlT.BigInt)
                    : vals.All(v => v is long or double) ? SqlT.Float : vals.All(v => v is byte[]) ? new SqlT("varbinary", -1) : new SqlT("nvarchar", Math.Max(1, vals.Max(v => Conv.ToStr(v).Length)) > 4000 ? -1 : 4000);
            }
            types[i] = t;
        }
        Tds.B(0x81); Tds.U16(n);
        for (int i = 0; i < n; i++) { Tds.I32(0); Tds.U16(0x0001 | 0x0008); Tds.TypeInfo(types[i]); Tds.BVarChar(names[i]); }
        foreach (var row in rows)
        {
            Tds.B(0xD1);
            for (int i = 0; i < n; i++) { try { Tds.Value(types[i], row[i]); } catch { Tds.Value(types[i], null); } }
            if (Tds.Buffered > 1 << 20) Tds.Flush();
        }
        RowCount = rows.Count;
        Done(rows.Count);
    }
    public void SendError(SqlError e, string proc = null)
    {
        if (Debug) Console.Error.WriteLine($"[{Spid}] {e.Message}\n   sqlite: {lastSql}");
        LastErrorNumber = e.Number; Errors.Add($"Msg {e.Number}: {e.Message}");
        Tds.Error(e.Number, e.Class, e.Message, proc ?? "");
    }

    // ---------- entry points ----------
    static readonly TSql160Parser Parser = new(true);
    public static IList<TSqlStatement> Parse(string sql)
    {
        var script = (TSqlScript)Parser.Parse(new StringReader(sql), out var errs);
        if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
        return script.Batches.SelectMany(b => b.Statements).ToList();
    }
    /// <summary>Runs a SQL batch from the client; writes all tokens and the final DONE.</summary>
    public void Batch(string sql)
    {
        try
        {
            var sts = Parse(sql);
            var x = new Ctx();
            RunList(sts, x, sql);
            Tds.Done(0xFD, 0, 0);
        }
        catch (Exception e)
        {
            var se = Map(e); SendError(se, depth > 0 ? curProc : null); depth = 0;
            Tds.Done(0xFD, 0x02, 0);
        }
    }
    string curProc;
    /// <summary>Runs an RPC call (sp_executesql or a stored procedure).</summary>
    public void Rpc(string name, List<RpcParam> ps)
    {
        depth = 1;
        try
        {
            long status = 0;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var sql = Conv.ToStr(ps[0].Value);
                var x = new Ctx();
                // The second argument, the parameter definition list, is never read, so each
                // parameter keeps its RPC type, whereas SQL Server declares the parameters from
                // that list.
                foreach (var p in ps.Skip(2)) x.Vars[p.Name] = new Var(p.Type, p.Value);
                RunList(Parse(sql), x, sql);
                foreach (var p in ps.Skip(2)) if (p.Output) p.Value = x.Get(p.Name)?.V;
            }
            else if (name.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase)) Reset();
            else status = CallProc(name, ps.Select(p => (p.Name, p.Value, p.Output, (Action<object>)(v => p.Value = v))).ToList());
            Tds.B(0x79); Tds.I32((int)status);
            for (int i = 0; i < ps.Count; i++)
            {
                var p = ps[i]; if (!p.Output) continue;
                var t = p.Type;
                Tds.B(0xAC); Tds.U16(i); Tds.BVarChar(p.Name); Tds.B(1); Tds.I32(0); Tds.U16(0x0001); Tds.TypeInfo(t);
                try { Tds.Value(t, Coerce(p.Value, t)); } catch { Tds.Value(t, null); }
            }
            depth = 0;
            Tds.Done(0xFE, 0, 0, 0xE0);
        }
        catch (Exception e)
        {
            var se = Map(e); SendError(se, curProc ?? name); depth = 0;
            Tds.Done(0xFE, 0x02, 0, 0xE0);
        }
    }

    // ---------- procedures ----------
    static readonly ConcurrentDictionary<string, ProcedureStatementBody> procCache = new();
    public long CallProc(string name, List<(string name, object val, bool output, Action<object> setOut)> args)
    {
        var pn = Base(name);
        var body = RawScalar("SELECT body FROM __procs WHERE name = @p0", pn) as string
            ?? throw new SqlError(2812, $"Could not find stored procedure '{pn}'.");
        var proc = procCache.GetOrAdd(body, b => Parse(b).OfType<ProcedureStatementBody>().First());
        var x = new Ctx { Proc = pn };
        var named = args.Where(a => !string.IsNullOrEmpty(a.name)).ToDictionary(a => a.name, StringComparer.OrdinalIgnoreCase);
        int pos = 0;
        foreach (var p in proc.Parameters)
        {
            var t = Tr.TypeOf(p.DataType); var pname = p.VariableName.Value;
            object v = null; bool given = false;
            if (named.TryGetValue(pname, out var a)) { v = a.val; given = true; }
            else if (pos < args.Count && string.IsNullOrEmpty(args[pos].name)) { v = args[pos].val; given = true; }
            pos++;
            if (!given || v is DefaultMarker)
            {
                if (p.Value == null && p.Modifier != ParameterModifier.Output)
                    throw new SqlError(201, $"Procedure or function '{pn}' expects parameter '{pname}', which was not supplied.");
                v = p.Value == null ? null : EvalScalar(x, p.Value);
            }
            x.Vars[pname] = new Var(t, Coerce(v, t));
        }
        foreach (var a in named.Keys) if (!proc.Parameters.Any(p => p.VariableName.Value.Equals(a, StringComparison.OrdinalIgnoreCase)))
                throw new SqlError(8145, $"{a} is not a parameter for procedure {pn}.");
        var saved = curProc; curProc = pn; depth++;
        if (depth > 32) throw new SqlError(217, "Maximum stored procedure nesting level exceeded (limit 32).");
        var savedNoCount = NoCount;
        try { RunList(proc.StatementList?.Statements ?? (IList<TSqlStatement>)new List<TSqlStatement>(), x, body); }
        finally { depth--; curProc = saved; NoCount = savedNoCount; }
        pos = 0;
        foreach (var p in proc.Parameters)
        {
            var pname = p.VariableName.Value;
            var a = named.TryGetValue(pname, out var na) ? na : pos < args.Count && string.IsNullOrEmpty(args[pos].name) ? args[pos] : default;
            pos++;
            if (a.output && a.setOut != null) a.setOut(x.Get(pname)?.V);
        }
        return x.Return ?? 0;
    }
    public sealed class DefaultMarker { }

    void RunList(IList<TSqlStatement> sts, Ctx x, string text)
    {
        Block(sts, x, text);
    }
    Flow Block(IList<TSqlStatement> sts, Ctx x, string text)
    {
        foreach (var s in sts) { var f = Exec(s, x, text); if (f != Flow.Next) return f; }
        return Flow.Next;
    }
}
