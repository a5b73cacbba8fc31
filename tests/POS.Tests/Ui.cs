using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace POS.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, as the program does, against the SQL Server
    /// stand-in that tests/run.sh starts where this machine's name reaches it (port in SQL_PORT,
    /// SQL Server's default 1433 unless set). Message boxes are answered with their
    /// default button and their texts kept in Messages, so no test hangs on one.
    /// </summary>
    public static class Ui
    {
        public const string User = "sa", Password = "Pos#Stand1n";
        /// <summary>The database the terminal file points at: POSDB, or the test class's own.</summary>
        public static string Db { get; private set; } = "POSDB";
        /// <summary>The SQL Server the installation names: this machine's name and the port.</summary>
        public static readonly string Host = Environment.MachineName, Port = Environment.GetEnvironmentVariable("SQL_PORT") ?? "1433";
        static readonly string Server = "Data Source=" + Host + "," + Port + ";User ID=" + User + ";Password=" + Password + ";Initial Catalog=";
        /// <summary>The connection string of that database, for the tests' own checks.</summary>
        public static string ConnectionString { get { return Server + Db; } }
        public static readonly List<string> Messages = new List<string>();
        static Thread thread;
        static SynchronizationContext context;

        static Ui()
        {
            // The terminal file and the settings file are plain file names in the working folder
            // under Mono, as the program names them.
            PointTerminalAt(Db);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SETTING.ini"), @"C:\ZENTETRA\SETTING.ini", true);
            var ready = new ManualResetEvent(false);
            SynchronizationContext ui = null;
            // The culture the program's start sets (dd/MM/yyyy dates).
            Program.UseShopCulture();
            thread = new Thread(() =>
            {
                Program.UseShopCulture();
                // An exception a screen leaves unhandled is kept with the messages, instead of
                // the modal exception dialog that would stop the run.
                Application.ThreadException += (s, e) => { lock (Messages) Messages.Add(e.Exception.Message); };
                Application.EnableVisualStyles();
                var f = new Form();
                var h = f.Handle;
                ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(ui);
                var t = new System.Windows.Forms.Timer { Interval = 50 };
                t.Tick += (s, e) => CloseMessageBoxes();
                t.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            context = ui;
        }

        static void PointTerminalAt(string db)
        {
            File.WriteAllText(@"C:\ZENTETRA\TerminalInfo.txt", DataLAccess.Encrypt(db + "," + Host + "," + User + "," + Password + "," + Port + ",1,1,1,1,1") + Environment.NewLine);
            Installation.Write(Host + "," + Port, db, User, Password, "QUERYSERVER", "http://127.0.0.1:14517");
            Db = db;
        }

        /// <summary>
        /// Gives a test class a database of its own, made from db/ as a new installation is, and
        /// points the terminal file at it, so the classes' data do not meet.
        /// </summary>
        public static void OwnDatabase(string db)
        {
            string server = "Pooling=false;" + Server;
            using (var con = new System.Data.SqlClient.SqlConnection(server + "master"))
            {
                con.Open();
                new System.Data.SqlClient.SqlCommand("CREATE DATABASE " + db, con).ExecuteNonQuery();
            }
            using (var con = new System.Data.SqlClient.SqlConnection(server + db))
            {
                con.Open();
                foreach (string file in new[] { "schema.sql", "procedures.sql", "seed.sql" })
                    foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", file)), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                        if (batch.Trim().Length > 0)
                            new System.Data.SqlClient.SqlCommand(batch, con).ExecuteNonQuery();
            }
            PointTerminalAt(db);
        }

        /// <summary>Runs a step on the UI thread and waits for it.</summary>
        public static T Run<T>(Func<T> step)
        {
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEvent(false);
            context.Post(_ =>
            {
                try { result = step(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }, null);
            if (!done.WaitOne(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("UI step did not finish");
            if (error != null)
                throw new Exception("UI step failed", error);
            return result;
        }

        public static void Run(Action step)
        {
            Run(() => { step(); return 0; });
        }

        /// <summary>Lets the UI thread handle what is queued (Load, Shown, timers).</summary>
        public static void Pump(int ms = 300)
        {
            Thread.Sleep(ms);
            Run(() => Application.DoEvents());
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name != "MessageBoxForm")
                    continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (Messages)
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.DialogResult = DialogResult.OK;
                f.Close();
            }
        }

        /// <summary>Runs a statement on the terminal file's database, its values as @p0, @p1, ….</summary>
        public static void Exec(string sql, params object[] args)
        {
            using (var con = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                var cmd = new System.Data.SqlClient.SqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Takes the message box texts shown so far.</summary>
        public static List<string> TakeMessages()
        {
            lock (Messages)
            {
                var list = Messages.ToList();
                Messages.Clear();
                return list;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>Signs in as admin and picks the firm (the first when none is named) with its session, as a user does.</summary>
        public static Login SignIn(string firm = null)
        {
            Login main = Run(() => { var f = new Login(); f.Show(); return f; });
            Pump();
            Run(() =>
            {
                Find<TextBox>(main, "txtUserId").Text = "admin";
                Find<TextBox>(main, "txtPassword").Text = "admin";
                Find<Button>(main, "btnSignIn").PerformClick();
            });
            Pump();
            Run(() =>
            {
                CHOOSEFIRM choose = OpenForm<CHOOSEFIRM>();
                var grid = Find<DataGridView>(choose, "dgvFirm");
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => firm == null || Convert.ToString(r.Cells[0].Value) == firm);
                grid.ClearSelection();
                row.Cells[0].Selected = true;
                row.Cells[1].Selected = true;
                Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Pump();
            return main;
        }

        /// <summary>Closes the WhatsApp automation's browser, as closing the main window does.</summary>
        public static void EndWhatsApp()
        {
            Run(() => typeof(Login).Assembly.GetType("POS.CLASS.WHATSAPPAUTOMATION").GetMethod("disposewhatsapp").Invoke(null, null));
        }

        /// <summary>Adds a line (KEY=VALUE) to the [SP] section of the settings file; disposing puts the file back.</summary>
        public static IDisposable Setting(string line)
        {
            return new SettingLine(line);
        }

        sealed class SettingLine : IDisposable
        {
            const string Ini = @"C:\ZENTETRA\SETTING.ini";
            readonly string kept = File.ReadAllText(Ini);
            public SettingLine(string line) { File.AppendAllText(Ini, Environment.NewLine + line + Environment.NewLine); }
            public void Dispose() { File.WriteAllText(Ini, kept); }
        }
    }
    /// <summary>
    /// A stand-in from stubs/, started for a test and stopped after it: the mail server
    /// (smtp.gmail.com:587) or WhatsApp Web (web.whatsapp.com:443), which answer where the code's
    /// host names resolve after stubs/LocalTls/setup.sh (run by .ci/run), or the SMS gateway on
    /// 127.0.0.1:14517, which is also the HTTP proxy that answers the program's reachability check.
    /// What it receives lands in Dir: Mails gives the mails' texts in order, Messages the WhatsApp
    /// messages, Requests the gateway's requests.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static StandIn Mail() { return new StandIn(Path.Combine("MailServer", "smtp_server.py"), 587, null); }
        public static StandIn WhatsAppWeb() { return new StandIn(Path.Combine("WhatsAppWeb", "whatsapp_web.py"), 443, null); }
        public static StandIn SmsGateway()
        {
            var gateway = new StandIn(Path.Combine("SmsGateway", "sms_gateway.py"), 14517, "gateway.log");
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:14517", true);
            return gateway;
        }

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly System.Diagnostics.Process server;
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

        StandIn(string script, int port, string log)
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
                root = root.Parent;
            string tls = Path.Combine(root.FullName, "out", "tls");
            Directory.CreateDirectory(Dir);
            var args = log == null ? new[] { Dir, Path.Combine(tls, "server.crt"), Path.Combine(tls, "server.key") } : new[] { Path.Combine(Dir, log) };
            server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", string.Join(" ",
                new[] { Path.Combine(root.FullName, "stubs", script), port.ToString() }.Concat(args).Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; i < 100; i++)
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
        }

        public string[] Mails => Directory.GetFiles(Dir, "*.eml").OrderBy(f => f).Select(File.ReadAllText).ToArray();
        public string[] Messages => Lines("messages.log");
        public string[] Requests => Lines("gateway.log");

        string[] Lines(string log) { return File.Exists(Path.Combine(Dir, log)) ? File.ReadAllLines(Path.Combine(Dir, log)) : new string[0]; }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
