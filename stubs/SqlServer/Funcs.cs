// Stand-in for SQL Server used only to run this program here: value conversions and T-SQL functions registered in SQLite.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class SqlError : Exception
{
    public int Number; public byte Class;
    public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}

public static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string Iso = "yyyy-MM-dd HH:mm:ss.fff";
    public static string DateStr(DateTime d) => d.ToString(Iso, Inv);
    public static bool IsNum(object v) => v is long or double or int or decimal;

    public static long ToLong(object v) => v switch
    {
        long l => l, int i => i, double d => (long)Math.Truncate(d), decimal m => (long)Math.Truncate(m), bool b => b ? 1 : 0,
        string s => long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) ? l
            : decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) && s.Contains('.') ? throw Fail(s, "int") : throw Fail(s, "int"),
        _ => throw Fail(v, "int")
    };
    public static double ToDouble(object v) => v switch
    {
        long l => l, int i => i, double d => d, decimal m => (double)m, bool b => b ? 1 : 0,
        string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? d : throw Fail(s, "float"),
        _ => throw Fail(v, "float")
    };
    public static decimal ToDecimal(object v) => v switch
    {
        long l => l, int i => i, decimal m => m, bool b => b ? 1 : 0,
        double d => double.IsFinite(d) && Math.Abs(d) < 7.9e27 ? (decimal)d : throw new SqlError(8115, "Arithmetic overflow error converting float to data type numeric."),
        string s => decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) ? m : throw new SqlError(8114, "Error converting data type varchar to numeric."),
        _ => throw Fail(v, "numeric")
    };
    public static bool ToBool(object v) => v switch
    {
        string s => s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || (s.Trim() != "" && !s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) && ToDouble(s) != 0),
        _ => ToDouble(v) != 0
    };
    public static string ToStr(object v) => v switch
    {
        null => null, string s => s, long l => l.ToString(Inv), double d => FloatStr(d), decimal m => m.ToString(Inv),
        byte[] b => Encoding.Unicode.GetString(b), _ => Convert.ToString(v, Inv)
    };
    static string FloatStr(double d) => d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString(Inv) : d.ToString("0.##############", Inv);
    static SqlError Fail(object v, string t) => new(245, $"Conversion failed when converting the {(v is string ? "varchar" : "")} value '{v}' to data type {t}.");

    static readonly string[] DateForms = {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
        "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "dd MMM yyyy", "d MMM yyyy", "dd-MMM-yyyy", "d-MMM-yyyy", "MMM d yyyy",
        "MMM dd yyyy", "MMM d yyyy h:mmtt", "MMM dd yyyy h:mmtt", "dd MMM yyyy HH:mm:ss", "dd MMMM yyyy", "MMMM dd, yyyy", "HH:mm:ss", "HH:mm", "h:mm:ss tt", "hh:mm:ss tt", "h:mm tt", "hh:mm tt" };
    static readonly string[] TimeParts = { "", " HH:mm:ss.FFFFFFF", " HH:mm:ss", " HH:mm", " h:mm:ss tt", " hh:mm:ss tt", " h:mm tt", " hh:mm tt", " h:mm:sstt", " h:mmtt" };
    /// <summary>Parses a date as SQL Server does; dmy/mdy/ymd decides how n/n/yyyy text is read.</summary>
    public static DateTime ToDate(object v, string fmt)
    {
        switch (v)
        {
            case null: throw new ArgumentNullException();
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double d: return new DateTime(1900, 1, 1).AddDays(d);
            case DateTime dt: return dt;
        }
        var s = ToStr(v).Trim();
        if (DateTime.TryParseExact(s, DateForms, Inv, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out var r)) return r.Year == 1 ? new DateTime(1900, 1, 1).Add(r.TimeOfDay) : r;
        var m = Regex.Match(s, @"^(\d{1,4})[/.\-](\d{1,2})[/.\-](\d{1,4})(.*)$");
        if (m.Success)
        {
            int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value), c = int.Parse(m.Groups[3].Value);
            int y, mo, d;
            if (m.Groups[1].Value.Length == 4) { y = a; mo = b; d = c; }
            else if (fmt == "dmy") { d = a; mo = b; y = c; }
            else if (fmt == "ymd") { y = a; mo = b; d = c; }
            else { mo = a; d = b; y = c; }
            if (y < 100) y += y < 50 ? 2000 : 1900;
            var rest = m.Groups[4].Value.Trim();
            if (mo >= 1 && mo <= 12 && d >= 1 && d <= DateTime.DaysInMonth(Math.Clamp(y, 1, 9999), mo))
            {
                var date = new DateTime(y, mo, d);
                if (rest == "") return date;
                foreach (var tp in TimeParts)
                    if (tp != "" && DateTime.TryParseExact(rest, tp.Trim(), Inv, DateTimeStyles.AllowWhiteSpaces, out var tm)) return date.Add(tm.TimeOfDay);
            }
        }
        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    /// <summary>CONVERT(varchar, date, style).</summary>
    public static string DateToStr(DateTime d, long style) => style switch
    {
        1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv), 3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
        4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv), 5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
        6 => d.ToString("dd MMM yy", Inv), 106 => d.ToString("dd MMM yyyy", Inv), 7 => d.ToString("MMM dd, yy", Inv), 107 => d.ToString("MMM dd, yyyy", Inv),
        8 or 108 => d.ToString("HH:mm:ss", Inv), 10 => d.ToString("MM-dd-yy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
        11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv), 12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
        20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 121 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv), 23 => d.ToString("yyyy-MM-dd", Inv),
        24 => d.ToString("HH:mm:ss", Inv), 126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv), 100 or 0 => d.ToString("MMM d yyyy h:mmtt", Inv),
        9 or 109 => d.ToString("MMM d yyyy h:mm:ss:ffftt", Inv), 13 or 113 => d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv), 14 or 114 => d.ToString("HH:mm:ss:fff", Inv),
        _ => d.ToString("MMM d yyyy h:mmtt", Inv)
    };

    // ---- LIKE with SQL Server wildcards ([a-z], [^x], %, _) ----
    static readonly ConcurrentDictionary<string, Regex> likeCache = new();
    public static Regex LikeRx(string pat, string esc = null) => likeCache.GetOrAdd(pat + "\u0001" + esc, _ =>
    {
        var sb = new StringBuilder("^");
        for (int i = 0; i < pat.Length; i++)
        {
            char c = pat[i];
            if (esc != null && esc.Length > 0 && c == esc[0] && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
            if (c == '%') sb.Append(".*");
            else if (c == '_') sb.Append('.');
            else if (c == '[')
            {
                int j = pat.IndexOf(']', i + 1);
                if (j < 0) { sb.Append(@"\["); continue; }
                var cls = pat.Substring(i + 1, j - i - 1);
                sb.Append('[').Append(cls.StartsWith('^') ? "^" + cls[1..].Replace("\\", "\\\\") : cls.Replace("\\", "\\\\")).Append(']');
                i = j;
            }
            else sb.Append(Regex.Escape(c.ToString()));
        }
        return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    });
    public static bool Like(string s, string pat, string esc = null) => LikeRx(pat.TrimEnd(), esc).IsMatch(s.TrimEnd());

    public static long IsNumeric(object v)
    {
        if (v == null) return 0; if (IsNum(v)) return 1;
        var s = ToStr(v).Trim();
        return s.Length > 0 && Regex.IsMatch(s, @"^[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?$|^[+-]?\$?\d[\d,]*\.?\d*$") ? 1 : 0;
    }

    public static string Part(string p) => p.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
        "dayofyear" or "dy" or "y" => "dayofyear", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week",
        "weekday" or "dw" or "w" => "weekday", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
        "second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond", var x => x
    };
    public static DateTime DateAdd(string part, long n, DateTime d) => Part(part) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths(3 * (int)n), "month" => d.AddMonths((int)n),
        "dayofyear" or "day" or "weekday" => d.AddDays(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n),
        "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n), var x => throw new SqlError(155, $"'{x}' is not a recognized dateadd option.")
    };
    public static long DateDiff(string part, DateTime a, DateTime b) => Part(part) switch
    {
        "year" => b.Year - a.Year, "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" => (b.Year - a.Year) * 12 + b.Month - a.Month, "dayofyear" or "day" or "weekday" => (long)(b.Date - a.Date).TotalDays,
        "week" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
        "hour" => (long)(Trunc(b, 60) - Trunc(a, 60)).TotalHours, "minute" => (long)(Trunc(b, 1) - Trunc(a, 1)).TotalMinutes,
        "second" => (long)(new DateTime(b.Ticks - b.Ticks % TimeSpan.TicksPerSecond) - new DateTime(a.Ticks - a.Ticks % TimeSpan.TicksPerSecond)).TotalSeconds,
        "millisecond" => (long)(b - a).TotalMilliseconds, var x => throw new SqlError(155, $"'{x}' is not a recognized datediff option.")
    };
    static DateTime Trunc(DateTime d, int minutes) => new(d.Ticks - d.Ticks % (TimeSpan.TicksPerMinute * minutes));
    /// <summary>
    /// Weekday is always Sunday = 1 here, and week numbers always start each week on Sunday, as
    /// with SQL Server's default SET DATEFIRST 7; SQL Server shifts both when DATEFIRST is changed,
    /// and this stub has no such setting.
    /// </summary>
    public static long DatePart(string part, DateTime d) => Part(part) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => Inv.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday), "weekday" => (int)d.DayOfWeek + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, var x => throw new SqlError(155, $"'{x}' is not a recognized datepart option.")
    };
    /// <summary>
    /// Month and weekday names always come out in English from the invariant culture, where SQL
    /// Server uses the session language.
    /// </summary>
    public static string DateName(string part, DateTime d) => Part(part) switch
    {
        "month" => d.ToString("MMMM", Inv), "weekday" => d.ToString("dddd", Inv), var p => DatePart(p, d).ToString(Inv)
    };
}

/// <summary>Registers the T-SQL functions the translated SQL calls.</summary>
public static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static object N(object v) => v is DBNull ? null : v;
    public static void Register(SqliteConnection c, Session s)
    {
        DateTime D(object v) => Conv.ToDate(v, s.DateFormat);
        void F1(string n, Func<object, object> f) => c.CreateFunction(n, (object a) => f(N(a)), true);
        void F2(string n, Func<object, object, object> f) => c.CreateFunction(n, (object a, object b) => f(N(a), N(b)), true);
        void F3(string n, Func<object, object, object, object> f) => c.CreateFunction(n, (object a, object b, object d) => f(N(a), N(b), N(d)), true);

        c.CreateFunction("like", (string p, string v) => p == null || v == null ? (object)null : Conv.Like(v, p) ? 1L : 0L, true);
        c.CreateFunction("like", (string p, string v, string e) => p == null || v == null ? (object)null : Conv.Like(v, p, e) ? 1L : 0L, true);
        // ts_split(text, separator): the parts as a JSON array, for dbo.Split
        F2("ts_split", (v, sep) => v == null ? "[null]" : System.Text.Json.JsonSerializer.Serialize(Conv.ToStr(v).Split(Conv.ToStr(sep) ?? ",")));
        // conversions: ts_dt(value, style) -> ISO text; ts_str(value, srctype, style); ts_int; ts_dec(value, scale); ts_bit
        F2("ts_dt", (v, st) => v == null ? null : v is string str && str.Trim() == "" ? Conv.DateStr(new DateTime(1900, 1, 1))
            : Conv.DateStr(Conv.ToDate(v, st is long l ? l switch { 103 or 3 or 104 or 4 or 105 or 5 => "dmy", 101 or 1 or 110 or 10 => "mdy", _ => s.DateFormat } : s.DateFormat)));
        F1("ts_date", v => v == null ? null : Conv.DateStr(D(v).Date));
        F1("ts_time", v => v == null ? null : D(v).ToString("HH:mm:ss", Inv));
        F3("ts_str", (v, src, st) => v == null ? null : (src as string) switch
        {
            "d" => Conv.DateToStr(D(v), st is long l ? l : 0),
            var x when x != null && x.StartsWith("n:") => Conv.ToDecimal(v).ToString("F" + x[2..], Inv),
            "m" => Conv.ToDecimal(v).ToString(st is long l2 && l2 == 1 ? "#,0.00" : "0.00", Inv),
            "f" => Conv.ToDouble(v).ToString(st is long l3 && l3 >= 1 ? "0.00000000000000E+0" : "0.#####", Inv) is var f && f.Contains('.') && Conv.ToDouble(v) == Math.Floor(Conv.ToDouble(v)) ? ((long)Conv.ToDouble(v)).ToString(Inv) : Conv.ToDouble(v).ToString("0.#####", Inv),
            _ => Conv.ToStr(v)
        });
        F1("ts_int", v => v == null ? null : v is string str && str.Trim() == "" ? 0L : Conv.ToLong(v));
        // The result is handed back as a double, so past about 15 significant digits it loses the
        // exactness of SQL Server's decimal type; scale is also capped at 28, while SQL Server
        // allows up to 38.
        F2("ts_dec", (v, sc) => v == null ? null : v is string str && str.Trim() == "" ? throw new SqlError(8114, "Error converting data type varchar to numeric.")
            : (double)Math.Round(Conv.ToDecimal(v), (int)Math.Min(28, sc is long l ? l : 0), MidpointRounding.AwayFromZero));
        F1("ts_float", v => v == null ? null : v is string str && str.Trim() == "" ? 0.0 : Conv.ToDouble(v));
        F1("ts_bit", v => v == null ? null : Conv.ToBool(v) ? 1L : 0L);
        F1("ts_guid", v => v == null ? null : Guid.Parse(Conv.ToStr(v)).ToString().ToUpperInvariant());
        // + with SQL Server typing decided from the runtime values
        F2("ts_add", (a, b) =>
        {
            if (a == null || b == null) return null;
            if (a is string sa && b is string sb) return sa + sb;
            if (a is byte[] || b is byte[]) return null;
            if (a is string da && IsDateText(da) && Conv.IsNum(b)) return Conv.DateStr(Conv.ToDate(da, "ymd").AddDays(Conv.ToDouble(b)));
            if (a is long la && b is long lb) return la + lb;
            if ((a is string || b is string) && (a is long || b is long)) { var x = Conv.ToDouble(a) + Conv.ToDouble(b); return x == Math.Floor(x) && Math.Abs(x) < 1e15 && !(a is string s1 && s1.Contains('.')) && !(b is string s2 && s2.Contains('.')) ? (object)(long)x : x; }
            return Conv.ToDouble(a) + Conv.ToDouble(b);
        });
        F2("ts_div", (a, b) =>
        {
            if (a == null || b == null) return null;
            if (Conv.ToDouble(b) == 0) throw new SqlError(8134, "Divide by zero error encountered.");
            if (a is long la && b is long lb) return la / lb;
            return Conv.ToDouble(a) / Conv.ToDouble(b);
        });
        // dates
        c.CreateFunction("getdate", () => Conv.DateStr(DateTime.Now), false);
        c.CreateFunction("getutcdate", () => Conv.DateStr(DateTime.UtcNow), false);
        // The text carries only milliseconds, where SQL Server's SYSDATETIME returns datetime2(7)
        // with 100-nanosecond precision.
        c.CreateFunction("sysdatetime", () => Conv.DateStr(DateTime.Now), false);
        F3("dateadd", (p, n, d) => d == null || n == null ? null : Conv.DateStr(Conv.DateAdd((string)p, Conv.ToLong(n), D(d))));
        F3("datediff", (p, a, b) => a == null || b == null ? null : Conv.DateDiff((string)p, D(a), D(b)));
        F2("datepart", (p, d) => d == null ? null : Conv.DatePart((string)p, D(d)));
        F2("datename", (p, d) => d == null ? null : Conv.DateName((string)p, D(d)));
        F1("year", d => d == null ? null : (long)D(d).Year);
        F1("month", d => d == null ? null : (long)D(d).Month);
        F1("day", d => d == null ? null : (long)D(d).Day);
        F1("eomonth", d => d == null ? null : Conv.DateStr(D(d).Date.AddDays(1 - D(d).Day).AddMonths(1).AddDays(-1)));
        // Any value ToDate accepts counts as a date, including years before 1753, which SQL
        // Server's ISDATE rejects as outside the datetime range.
        F1("isdate", v => v == null ? 0L : Try(() => D(v)) ? 1L : 0L);
        // strings
        F1("len", v => v == null ? null : (long)Conv.ToStr(v).TrimEnd(' ').Length);
        // Text always counts two bytes per character, as nvarchar would; SQL Server gives one byte
        // per character for varchar, and the storage size for numbers, such as 4 for an int.
        F1("datalength", v => v == null ? null : v is byte[] b ? b.Length : (long)Conv.ToStr(v).Length * 2);
        F2("charindex", (f, v) => f == null || v == null ? null : (long)Conv.ToStr(v).IndexOf(Conv.ToStr(f), StringComparison.OrdinalIgnoreCase) + 1);
        F3("charindex", (f, v, st) => f == null || v == null ? null : (long)Conv.ToStr(v).IndexOf(Conv.ToStr(f), (int)Math.Clamp(Conv.ToLong(st ?? 1L) - 1, 0, Conv.ToStr(v).Length), StringComparison.OrdinalIgnoreCase) + 1);
        F2("patindex", (p, v) =>
        {
            if (p == null || v == null) return null;
            var ps = Conv.ToStr(p); var str = Conv.ToStr(v);
            var rx = Conv.LikeRx(ps.Trim('%').Length == 0 ? "%" : ps.Trim('%'));
            var core = new System.Text.RegularExpressions.Regex(rx.ToString()[1..^1], rx.Options);
            if (ps.StartsWith('%')) { var m = core.Match(str); return m.Success && (ps.EndsWith('%') || m.Index + m.Length == str.Length) ? m.Index + 1L : 0L; }
            return rx.IsMatch(str) || (ps.EndsWith('%') && core.Match(str) is { Success: true, Index: 0 }) ? 1L : 0L;
        });
        F3("ts_substr", (v, st, n) =>
        {
            if (v == null || st == null || n == null) return null;
            var str = Conv.ToStr(v); long a = Conv.ToLong(st), l = Conv.ToLong(n);
            if (l < 0) throw new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
            long b = Math.Max(a, 1), e = Math.Min(a + l, str.Length + 1);
            return e <= b ? "" : str.Substring((int)b - 1, (int)(e - b));
        });
        F2("ts_left", (v, n) => v == null || n == null ? null : Conv.ToLong(n) < 0 ? throw new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.") : Conv.ToStr(v)[..(int)Math.Min(Conv.ToLong(n), Conv.ToStr(v).Length)]);
        F2("ts_right", (v, n) => v == null || n == null ? null : Conv.ToLong(n) < 0 ? throw new SqlError(536, "Invalid length parameter passed to the RIGHT function.") : Conv.ToStr(v)[^(int)Math.Min(Conv.ToLong(n), Conv.ToStr(v).Length)..]);
        F3("ts_replace", (v, f, r) => v == null || f == null || r == null ? null : Conv.ToStr(f) == "" ? Conv.ToStr(v) : Conv.ToStr(v).Replace(Conv.ToStr(f), Conv.ToStr(r), StringComparison.OrdinalIgnoreCase));
        F1("upper", v => v == null ? null : Conv.ToStr(v).ToUpperInvariant());
        F1("lower", v => v == null ? null : Conv.ToStr(v).ToLowerInvariant());
        F1("ltrim", v => v == null ? null : Conv.ToStr(v).TrimStart(' '));
        F1("rtrim", v => v == null ? null : Conv.ToStr(v).TrimEnd(' '));
        F1("trim", v => v == null ? null : Conv.ToStr(v).Trim(' '));
        // A negative count gives an empty string here; SQL Server's SPACE returns NULL for it.
        F1("space", n => n == null ? null : new string(' ', (int)Math.Max(0, Conv.ToLong(n))));
        // A negative count gives an empty string here; SQL Server's REPLICATE returns NULL for it.
        F2("replicate", (v, n) => v == null || n == null ? null : string.Concat(Enumerable.Repeat(Conv.ToStr(v), (int)Math.Max(0, Conv.ToLong(n)))));
        F1("reverse", v => v == null ? null : new string(Conv.ToStr(v).Reverse().ToArray()));
        F1("isnumeric", v => Conv.IsNumeric(v));
        F2("ts_concat", (a, b) => Conv.ToStr(a) + Conv.ToStr(b));
        F2("format", (v, f) => v == null ? null : Format(v, Conv.ToStr(f), s));
        // Numbers longer than the given length are not cut to fit; SQL Server's STR fills the
        // field with asterisks instead, so STR(1223, 2) gives '**'.
        F2("str", (v, n) => v == null ? null : Math.Round(Conv.ToDouble(v)).ToString(Inv).PadLeft((int)Conv.ToLong(n ?? 10L)));
        F1("str", v => v == null ? null : Math.Round(Conv.ToDouble(v)).ToString(Inv).PadLeft(10));
        F1("ascii", v => v == null || Conv.ToStr(v) == "" ? null : (long)Conv.ToStr(v)[0]);
        // Codes outside 0 to 255 are cast straight to a character, where SQL Server's CHAR returns
        // NULL for them.
        F1("char", v => v == null ? null : ((char)Conv.ToLong(v)).ToString());
        // numbers
        F2("ts_round", (v, n) => v == null ? null : v is long l && Conv.ToLong(n) >= 0 ? l : Round(Conv.ToDouble(v), (int)Conv.ToLong(n)));
        F1("ceiling", v => v == null ? null : v is long ? v : Math.Ceiling(Conv.ToDouble(v)));
        F1("floor", v => v == null ? null : v is long ? v : Math.Floor(Conv.ToDouble(v)));
        F2("power", (a, b) => a == null || b == null ? null : Math.Pow(Conv.ToDouble(a), Conv.ToDouble(b)));
        // A negative input gives NaN here; SQL Server raises an invalid floating point operation
        // error for SQRT(-1).
        F1("sqrt", v => v == null ? null : Math.Sqrt(Conv.ToDouble(v)));
        F1("sign", v => v == null ? null : (long)Math.Sign(Conv.ToDouble(v)));
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("rand", () => Random.Shared.NextDouble(), false);
        F1("error_raise", m => throw new SqlError(50000, Conv.ToStr(m)));
    }
    static bool Try(Action a) { try { a(); return true; } catch { return false; } }
    static bool IsDateText(string s) => s.Length >= 10 && s[4] == '-' && s[7] == '-' && char.IsDigit(s[0]);
    static double Round(double v, int n)
    {
        if (n >= 0) return (double)Math.Round((decimal)v, Math.Min(n, 15), MidpointRounding.AwayFromZero);
        var p = Math.Pow(10, -n); return Math.Round(v / p, MidpointRounding.AwayFromZero) * p;
    }
    /// <summary>
    /// SQL Server's FORMAT rejects a varchar first argument with a data type error and uses the
    /// session language when no culture is given; this stub instead parses text into a number or a
    /// date and always formats with the invariant culture.
    /// </summary>
    static string Format(object v, string f, Session s)
    {
        if (v is string str)
        {
            if (Conv.IsNumeric(str) == 1 && !str.Contains('-', StringComparison.Ordinal) || str.StartsWith('-')) return Conv.ToDecimal(str).ToString(f, Inv);
            try { return Conv.ToDate(str, s.DateFormat).ToString(f, Inv); } catch { return null; }
        }
        return v is long l ? l.ToString(f, Inv) : Conv.ToDecimal(v).ToString(f, Inv);
    }
}
