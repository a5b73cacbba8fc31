// Stand-in for SQL Server used only to run this program here: listener, login, request dispatch, database files.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>
/// Stands in for a SQL Server instance. Main reads its options, creates master and any --init
/// databases from T-SQL files split on GO lines, then accepts TCP clients, each on its own
/// background thread with its own session number. Serve answers pre-login and login, then hands
/// each batch or RPC request to a Session backed by one SQLite file per database in the data
/// folder. RpcParam carries one decoded RPC parameter.
/// </summary>
public sealed class RpcParam { public string Name; public SqlT Type; public object Value; public bool Output; }

public sealed class Server
{
    public static long DdlVersion;
    public string DataDir, User, Password;
    int spids = 50;

    public static int Main(string[] args)
    {
        var s = new Server(); int port = 1433; bool all = false; var inits = new List<(string db, string file)>();
        for (int i = 0; i < args.Length; i++)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                // Every address of this machine, as an installed SQL Server listens: its name reaches it
                // whatever the name resolves to (Mono resolves this machine's own name to its interfaces' addresses).
                case "--all-addresses": all = true; break;
                case "--data": s.DataDir = args[++i]; break;
                case "--user": s.User = args[++i]; break;
                case "--password": s.Password = args[++i]; break;
                case "--init": { var a = args[++i]; int eq = a.IndexOf('='); inits.Add((a[..eq], a[(eq + 1)..])); break; }
                default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
            }
        s.DataDir = Path.GetFullPath(s.DataDir ?? "sqldata"); s.User ??= "sa"; s.Password ??= "";
        Directory.CreateDirectory(s.DataDir);
        if (!File.Exists(s.DbPath("master"))) s.CreateDb("master");
        int failures = 0;
        foreach (var db in inits.Select(i => i.db).Distinct(StringComparer.OrdinalIgnoreCase).ToList())
        {
            if (File.Exists(s.DbPath(db))) continue;
            s.CreateDb(db);
            foreach (var (_, file) in inits.Where(i => i.db.Equals(db, StringComparison.OrdinalIgnoreCase))) failures += s.RunFile(db, file);
        }
        if (failures > 0) Console.Error.WriteLine($"init: {failures} batch(es) failed");
        var l = all ? TcpListener.Create(port) : new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"listening on {l.LocalEndpoint}");
        while (true)
        {
            var c = l.AcceptTcpClient();
            var spid = Interlocked.Increment(ref s.spids);
            new Thread(() => s.Serve(c, spid)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Runs a T-SQL file (batches split on GO lines) into a database; returns the number of failed batches.</summary>
    public int RunFile(string db, string file)
    {
        var sess = new Session(this, new TdsStream(null), 1) { User = User };
        sess.Open(db);
        var batch = new StringBuilder(); int failed = 0, n = 0, line = 0, start = 1;
        void Run()
        {
            var text = batch.ToString(); batch.Clear();
            if (text.Trim() == "") return;
            n++; sess.Errors.Clear(); sess.Batch(text); sess.Tds.Discard();
            foreach (var e in sess.Errors) { Console.Error.WriteLine($"init {Path.GetFileName(file)} batch {n} (line {start}): {e}"); }
            if (sess.Errors.Count > 0) failed++;
        }
        foreach (var raw in File.ReadLines(file))
        {
            line++;
            if (raw.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { Run(); start = line + 1; }
            else batch.AppendLine(raw);
        }
        Run();
        sess.Conn.Dispose();
        return failed;
    }

    // ---------- database files ----------
    public string DbPath(string name)
    {
        var want = name.Trim('[', ']') + ".db";
        if (Directory.Exists(DataDir))
            foreach (var f in Directory.GetFiles(DataDir, "*.db"))
                if (Path.GetFileName(f).Equals(want, StringComparison.OrdinalIgnoreCase)) return f;
        return Path.Combine(DataDir, want);
    }
    public string DbName(string name) => Path.GetFileNameWithoutExtension(DbPath(name));
    public List<string> Databases()
    {
        var l = Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        l.InsertRange(0, new[] { "master", "tempdb", "model", "msdb" });
        return l;
    }
    /// <summary>
    /// Ids come from a name-sorted list placed after master, tempdb, model and msdb, so the DB_ID
    /// of a user database shifts when a database whose name sorts earlier is added; SQL Server
    /// keeps the id a database got at creation.
    /// </summary>
    public object DbId(string name) { var i = Databases().FindIndex(d => d.Equals(name.Trim('[', ']'), StringComparison.OrdinalIgnoreCase)); return i < 0 ? null : (object)(long)(i + 1); }
    public void CreateDb(string name)
    {
        using var c = Connect(Path.Combine(DataDir, name.Trim('[', ']') + ".db"), null);
    }
    public static SqliteConnection Connect(string path, Session s)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        // SQL Server answers a name that is no column with "Invalid column name"; SQLite would read it as text.
        SQLitePCL.raw.sqlite3_db_config(c.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DML, 0, out int _);
        c.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        Funcs.Register(c, s ?? new Session(null, null, 0));
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL; CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
                          "CREATE TABLE IF NOT EXISTS __ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, seed INTEGER, incr INTEGER, cur INTEGER);";
        cmd.ExecuteNonQuery();
        return c;
    }
    public void Backup(string db, string path)
    {
        var src = DbPath(db);
        if (!File.Exists(src)) throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        // Any failure in this block is reported as error 3201 with the "path not found" text,
        // whatever its cause; SQL Server reports the operating system error that actually
        // occurred.
        try
        {
            if (File.Exists(path)) File.Delete(path);
            using var a = Connect(src, null);
            using var b = new SqliteConnection($"Data Source={path};Pooling=False"); b.Open();
            a.BackupDatabase(b);
        }
        catch (Exception e) when (e is not SqlError)
        { throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.). BACKUP DATABASE is terminating abnormally."); }
    }
    public void Restore(string db, string path)
    {
        if (!File.Exists(path)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.). RESTORE DATABASE is terminating abnormally.");
        using var a = new SqliteConnection($"Data Source={path};Pooling=False;Mode=ReadOnly"); a.Open();
        using var b = Connect(DbPath(db), null);
        a.BackupDatabase(b);
    }

    // ---------- one client connection ----------
    void Serve(TcpClient client, int spid)
    {
        using var _ = client;
        var tds = new TdsStream(client.GetStream());
        var sess = new Session(this, tds, spid);
        try
        {
            var m = tds.ReadMessage();
            if (m == null) return;
            // The client's pre-login options are not read, and the same fixed pre-login answer is
            // always sent; SQL Server builds its answer from what the client asks for, such as
            // encryption.
            if (m.Value.type == 0x12) { PreLogin(tds); m = tds.ReadMessage(); if (m == null) return; }
            if (m.Value.type != 0x10 || !Login(tds, sess, m.Value.data)) return;
            while ((m = tds.ReadMessage()) != null)
            {
                var (type, data) = m.Value;
                if ((tds.LastStatus & 0x08) != 0) sess.Reset();
                switch (type)
                {
                    case 0x01:
                        {
                            int o = sess.TdsVersion >= 0x72000000 ? BitConverter.ToInt32(data, 0) : 0;
                            sess.Batch(Encoding.Unicode.GetString(data, o, data.Length - o)); break;
                        }
                    case 0x03: Rpc(sess, data); break;
                    case 0x06: tds.Done(0xFD, 0x20, 0); break;
                    case 0x0E: tds.Done(0xFD, 0, 0); break;
                    default: tds.Error(40000, 16, $"Unsupported TDS message type {type}"); tds.Done(0xFD, 2, 0); break;
                }
                tds.Flush();
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine($"spid {spid}: {e}"); }
        finally { try { sess.Conn?.Dispose(); } catch { } }
    }
    static void PreLogin(TdsStream tds)
    {
        var opts = new (byte tok, byte[] val)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, val) in opts) { tds.B(tok); tds.B((byte)(off >> 8)); tds.B((byte)off); tds.B((byte)(val.Length >> 8)); tds.B((byte)val.Length); off += val.Length; }
        tds.B(0xFF);
        foreach (var (_, val) in opts) tds.Bytes(val);
        tds.Flush();
    }
    bool Login(TdsStream tds, Session sess, byte[] d)
    {
        string Str(int pos, bool pwd = false)
        {
            int o = BitConverter.ToUInt16(d, pos), n = BitConverter.ToUInt16(d, pos + 2);
            var b = new byte[n * 2]; Array.Copy(d, o, b, 0, n * 2);
            if (pwd) for (int i = 0; i < b.Length; i++) { var x = (byte)(b[i] ^ 0xA5); b[i] = (byte)((x << 4) | (x >> 4)); }
            return Encoding.Unicode.GetString(b);
        }
        sess.TdsVersion = 0x74000004;   // the client asks for 7.4 (sent as 0x70000004); answered as 7.4
        int psize = BitConverter.ToInt32(d, 8);
        var user = Str(40); var pwd = Str(44, true); var db = Str(68);
        if (psize >= 512 && psize <= 32767) tds.PacketSize = psize;
        // Only the one user and password given on the command line can log in, with the user name
        // matched without regard to case; SQL Server checks against its own set of logins.
        if (!user.Equals(User, StringComparison.OrdinalIgnoreCase) || pwd != Password)
        {
            tds.Error(18456, 14, $"Login failed for user '{user}'.", "", 1, 1); tds.Done(0xFD, 2, 0); tds.Flush(); return false;
        }
        sess.User = user;
        try { sess.Open(string.IsNullOrEmpty(db) ? "master" : db); }
        catch (SqlError)
        {
            tds.Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.", "", 1, 1);
            tds.Error(18456, 14, $"Login failed for user '{user}'.", "", 1, 1); tds.Done(0xFD, 2, 0); tds.Flush(); return false;
        }
        tds.EnvChange(1, sess.Db, "master");
        tds.Error(5701, 0, $"Changed database context to '{sess.Db}'.", "", 1, 2, info: true);
        tds.EnvCollation();
        tds.EnvChange(2, "us_english", "");
        tds.Error(5703, 0, "Changed language setting to us_english.", "", 1, 1, info: true);
        // LOGINACK
        var prog = "Microsoft SQL Server";
        tds.B(0xAD); tds.U16(1 + 4 + 1 + prog.Length * 2 + 4); tds.B(1);
        tds.B((byte)(sess.TdsVersion >> 24)); tds.B((byte)(sess.TdsVersion >> 16)); tds.B((byte)(sess.TdsVersion >> 8)); tds.B((byte)sess.TdsVersion);
        tds.BVarChar(prog); tds.B(15); tds.B(0); tds.B(0x07); tds.B(0xD0);
        tds.EnvChange(4, tds.PacketSize.ToString(), tds.PacketSize.ToString());
        tds.Done(0xFD, 0, 0);
        tds.Flush();
        return true;
    }
    static void Rpc(Session sess, byte[] data)
    {
        var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
        if (sess.TdsVersion >= 0x72000000) r.BaseStream.Position = r.ReadInt32();
        while (r.BaseStream.Position < data.Length)
        {
            string name; int nl = r.ReadUInt16();
            if (nl == 0xFFFF) { int id = r.ReadUInt16(); name = id switch { 10 => "sp_executesql", 13 => "sp_prepexec", 12 => "sp_execute", _ => "sp_proc" + id }; }
            else name = Encoding.Unicode.GetString(r.ReadBytes(nl * 2));
            r.ReadUInt16();
            var ps = new List<RpcParam>();
            try
            {
                while (r.BaseStream.Position < data.Length)
                {
                    byte b = data[r.BaseStream.Position];
                    if (b == 0x80 || b == 0xFF) { r.ReadByte(); break; }
                    var p = new RpcParam { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
                    p.Output = (r.ReadByte() & 1) != 0;
                    p.Type = TdsStream.ReadTypeInfo(r, out var tok);
                    p.Value = TdsStream.ReadValue(r, p.Type, tok);
                    ps.Add(p);
                }
            }
            catch (NotSupportedException e) { sess.Tds.Error(40000, 16, e.Message); sess.Tds.Done(0xFE, 2, 0, 0xE0); return; }
            sess.Rpc(name.Split('.').Last().Trim('[', ']'), ps);
        }
    }
}
