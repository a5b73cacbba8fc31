// Stand-in for SQL Server used only to run this program here: turns parsed T-SQL expressions and queries into SQLite SQL.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed class Col { public string Name; public SqlT T; public Col(string n, SqlT t) { Name = n; T = t; } }
sealed class Scope
{
    public readonly List<(string Alias, string Table, List<Col> Cols)> Tabs = new();
    public Scope Parent;
}

/// <summary>Translates one statement's expressions; collects the variables it binds.</summary>
public sealed class Tr
{
    readonly Session S; readonly Ctx X;
    public readonly HashSet<string> Vars = new(StringComparer.OrdinalIgnoreCase);
    Scope scope;
    public Tr(Session s, Ctx x) { S = s; X = x; }
    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
    static SqlT Str(int n = 4000) => new("nvarchar", n);

    public static SqlT TypeOf(DataTypeReference d)
    {
        if (d is SqlDataTypeReference sd)
        {
            var name = sd.SqlDataTypeOption.ToString().ToLowerInvariant();
            if (name == "numeric") name = "decimal";
            var p = sd.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value).ToList();
            var t = SqlT.Parse(p.Count > 0 ? $"{name}({string.Join(",", p)})" : name);
            if ((t.IsStr || t.IsBin) && p.Count == 0 && t.Len == 1 && !(name is "nchar" or "char" or "binary")) t.Len = 1;
            return t;
        }
        var n = d.Name.BaseIdentifier.Value.ToLowerInvariant();
        return SqlT.Parse(n) ?? Str();
    }

    // ---------- scopes ----------
    public void PushTable(string alias, string table, List<Col> cols)
    {
        scope ??= new Scope();
        scope.Tabs.Add((alias, table, cols));
    }
    SqlT Lookup(IList<Identifier> ids)
    {
        var col = ids[^1].Value; var tab = ids.Count > 1 ? ids[^2].Value : null;
        for (var sc = scope; sc != null; sc = sc.Parent)
            foreach (var t in sc.Tabs)
            {
                if (tab != null && !tab.Equals(t.Alias, StringComparison.OrdinalIgnoreCase) && !tab.Equals(t.Table, StringComparison.OrdinalIgnoreCase)) continue;
                var c = t.Cols.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (c != null) return c.T;
            }
        return null;
    }
    T InScope<T>(Func<T> f)
    {
        var saved = scope; scope = new Scope { Parent = saved };
        try { return f(); } finally { scope = saved; }
    }

    // ---------- scalar expressions ----------
    public string E(ScalarExpression e) => E(e, out _);
    public string E(ScalarExpression e, out SqlT t)
    {
        t = null;
        switch (e)
        {
            case null: return "NULL";
            case ColumnReferenceExpression c:
                if (c.ColumnType == ColumnType.Wildcard) return "*";
                if (c.MultiPartIdentifier == null) throw new SqlError(102, "Incorrect syntax near column.");
                t = Lookup(c.MultiPartIdentifier.Identifiers);
                var ids = c.MultiPartIdentifier.Identifiers;
                return ids.Count > 1 ? Q(ids[^2].Value) + "." + Q(ids[^1].Value) : Q(ids[^1].Value);
            case IntegerLiteral i: t = SqlT.Int; return i.Value;
            case NumericLiteral n: { var v = n.Value; int dot = v.IndexOf('.'); t = SqlT.Dec(Math.Max(v.Length, 1), dot < 0 ? 0 : v.Length - dot - 1); return v; }
            case RealLiteral r: t = SqlT.Float; return r.Value;
            case MoneyLiteral m: t = SqlT.Money; return m.Value.TrimStart('$');
            case StringLiteral s: t = new(s.IsNational ? "nvarchar" : "varchar", Math.Max(1, s.Value.Length)); return Lit(s.Value);
            case NullLiteral: return "NULL";
            case BinaryLiteral b: t = new("varbinary", -1); return "X'" + b.Value[2..] + (b.Value.Length % 2 == 1 ? "0" : "") + "'";
            case DefaultLiteral: return "DEFAULT";
            case VariableReference v: return Var(v.Name, out t);
            case GlobalVariableExpression g: return Global(g.Name, out t);
            case ParenthesisExpression p: return "(" + E(p.Expression, out t) + ")";
            case UnaryExpression u:
                { var s = E(u.Expression, out t); return u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + s + ")", UnaryExpressionType.BitwiseNot => "(~" + s + ")", _ => s }; }
            case BinaryExpression b: return Bin(b, out t);
            case FunctionCall f: return Func(f, out t);
            case LeftFunctionCall l: t = Str(); return $"ts_left({E(l.Parameters[0])}, {E(l.Parameters[1])})";
            case RightFunctionCall r: t = Str(); return $"ts_right({E(r.Parameters[0])}, {E(r.Parameters[1])})";
            case ConvertCall cv: return Convert(cv.Parameter, TypeOf(cv.DataType), cv.Style, out t);
            case TryConvertCall tc: return Convert(tc.Parameter, TypeOf(tc.DataType), tc.Style, out t);
            case CastCall cc: return Convert(cc.Parameter, TypeOf(cc.DataType), null, out t);
            case TryCastCall tcc: return Convert(tcc.Parameter, TypeOf(tcc.DataType), null, out t);
            case SearchedCaseExpression sc:
                {
                    var sb = new StringBuilder("CASE");
                    foreach (var w in sc.WhenClauses) { sb.Append(" WHEN ").Append(B(w.WhenExpression)).Append(" THEN ").Append(E(w.ThenExpression, out var tt)); t ??= tt; }
                    if (sc.ElseExpression != null) { sb.Append(" ELSE ").Append(E(sc.ElseExpression, out var te)); t ??= te; }
                    return sb.Append(" END").ToString();
                }
            case SimpleCaseExpression sc:
                {
                    var inp = E(sc.InputExpression, out var ti);
                    var sb = new StringBuilder("CASE");
                    foreach (var w in sc.WhenClauses)
                    {
                        var wv = E(w.WhenExpression, out var tw);
                        sb.Append(" WHEN ").Append(Cmp(inp, ti, "=", wv, tw)).Append(" THEN ").Append(E(w.ThenExpression, out var tt)); t ??= tt;
                    }
                    if (sc.ElseExpression != null) { sb.Append(" ELSE ").Append(E(sc.ElseExpression, out var te)); t ??= te; }
                    return sb.Append(" END").ToString();
                }
            case CoalesceExpression co:
                {
                    var parts = new List<string>();
                    foreach (var x in co.Expressions) { parts.Add(E(x, out var tx)); t ??= tx; }
                    return "coalesce(" + string.Join(", ", parts) + ")";
                }
            case NullIfExpression ni: return $"nullif({E(ni.FirstExpression, out t)}, {E(ni.SecondExpression)})";
            case IIfCall ii: { var a = E(ii.ThenExpression, out t); return $"(CASE WHEN {B(ii.Predicate)} THEN {a} ELSE {E(ii.ElseExpression)} END)"; }
            case ScalarSubquery sq:
                {
                    var cols = new List<Col>();
                    var sql = InScope(() => Query(sq.QueryExpression, cols));
                    t = cols.Count > 0 ? cols[0].T : null;
                    return "(" + sql + ")";
                }
            case ParameterlessCall pc:
                if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) { t = SqlT.DateTime; return "getdate()"; }
                // Every other parameterless call (USER, SESSION_USER, SYSTEM_USER, CURRENT_USER)
                // gives the fixed text dbo in this stub, whereas SQL Server returns the name of
                // the current user or login.
                t = Str(128); return Lit("dbo");
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support the expression {e.GetType().Name}.");
    }

    string Var(string name, out SqlT t)
    {
        var v = X.Get(name);
        if (v == null) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        t = v.T; Vars.Add(name);
        return "@" + name.TrimStart('@').ToLowerInvariant();
    }
    public Dictionary<string, object> Extra = new();
    string Param(string key, object v, SqlT t, out SqlT tt) { tt = t; Extra["@" + key] = v; return "@" + key; }
    string Global(string name, out SqlT t)
    {
        switch (name.ToUpperInvariant())
        {
            case "@@ROWCOUNT": return Param("__rowcount", S.RowCount, SqlT.Int, out t);
            case "@@IDENTITY": return Param("__identity", S.LastIdentity, SqlT.Dec(38, 0), out t);
            case "@@ERROR": return Param("__error", (long)S.LastErrorNumber, SqlT.Int, out t);
            case "@@TRANCOUNT": return Param("__trancount", (long)S.TranCount, SqlT.Int, out t);
            // @@FETCH_STATUS is always -1 in this stub, whereas SQL Server reports the status of
            // the last cursor fetch, which is 0 after a successful row.
            case "@@FETCH_STATUS": return Param("__fetch", -1L, SqlT.Int, out t);
            case "@@SPID": return Param("__spid", (long)S.Spid, SqlT.Int, out t);
            case "@@VERSION": return Param("__version", "Microsoft SQL Server 2019 (stand-in)", Str(), out t);
            // @@SERVERNAME is a fixed name in this stub, whereas SQL Server returns the name of
            // the local server.
            case "@@SERVERNAME": return Param("__server", "POSSQL", Str(), out t);
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support {name}.");
    }

    static bool Num(SqlT t) => t != null && t.IsNum;
    string Bin(BinaryExpression b, out SqlT t)
    {
        var l = E(b.FirstExpression, out var tl); var r = E(b.SecondExpression, out var tr);
        t = Promote(tl, tr);
        switch (b.BinaryExpressionType)
        {
            case BinaryExpressionType.Add:
                if (tl != null && tl.IsStr || tr != null && tr.IsStr) t = (tl != null && tl.IsStr && tr != null && tr.IsStr) ? Str() : t;
                if (Num(tl) && Num(tr)) return $"({l} + {r})";
                if (tl != null && tl.IsStr && tr != null && tr.IsStr) return $"({l} || {r})";
                return $"ts_add({l}, {r})";
            case BinaryExpressionType.Subtract:
                if (tl != null && tl.IsDate && !(tr != null && tr.IsDate)) return $"ts_add({l}, -({r}))";
                return $"({l} - {r})";
            case BinaryExpressionType.Multiply: return $"({l} * {r})";
            case BinaryExpressionType.Divide: return $"ts_div({l}, {r})";
            case BinaryExpressionType.Modulo: return $"({l} % {r})";
            case BinaryExpressionType.BitwiseAnd: return $"({l} & {r})";
            case BinaryExpressionType.BitwiseOr: return $"({l} | {r})";
            default: return $"(({l} | {r}) - ({l} & {r}))";
        }
    }
    static SqlT Promote(SqlT a, SqlT b)
    {
        if (a == null) return b; if (b == null) return a;
        if (a.IsStr && b.IsStr) return Str();
        if (a.IsStr) return b; if (b.IsStr) return a;
        if (a.IsDate) return a; if (b.IsDate) return b;
        int R(SqlT t) => t.Name switch { "float" or "real" => 5, "decimal" or "numeric" => 4, "money" or "smallmoney" => 3, "bigint" => 2, _ => 1 };
        if (R(a) == 4 && R(b) == 4) return SqlT.Dec(Math.Max(a.Prec, b.Prec), Math.Max(a.Scale, b.Scale));
        return R(a) >= R(b) ? a : b;
    }

    string Convert(ScalarExpression arg, SqlT to, ScalarExpression style, out SqlT t)
    {
        var x = E(arg, out var from); t = to;
        var st = style == null ? "NULL" : E(style);
        if (to.IsDate)
        {
            var d = from != null && from.IsDate ? x : $"ts_dt({x}, {st})";
            return to.Name == "date" ? $"ts_date({d})" : d;
        }
        // Converting to time yields a string typed nvarchar(16) in this stub, whereas SQL Server
        // gives a value of the time type.
        if (to.Name == "time") { t = Str(16); return $"ts_time(ts_dt({x}, NULL))"; }
        if (to.IsStr)
        {
            var s = $"ts_str({x}, {Kind(from)}, {st})";
            int len = to.Len == 1 && !(to.Name is "char" or "nchar") ? 30 : to.Len;
            // A string literal is never cut to the target length in this stub, so CAST('abcdef' AS
            // varchar(3)) keeps all six characters, whereas SQL Server returns abc.
            if (to.Len > 0 && arg is not StringLiteral) { t = new(to.Name, len); s = $"substr({s}, 1, {len})"; }
            return s;
        }
        if (to.IsInt) return $"ts_int({x})";
        if (to.Name == "bit") return $"ts_bit({x})";
        if (to.Name is "decimal" or "numeric" or "money" or "smallmoney") return $"ts_dec({x}, {to.Scale})";
        if (to.Name is "float" or "real") return $"ts_float({x})";
        if (to.Name == "uniqueidentifier") return $"ts_guid({x})";
        return x;
    }

    static string Kind(SqlT from) => from == null ? "NULL" : from.IsDate ? "'d'" : from.Name is "decimal" or "numeric" ? $"'n:{from.Scale}'" : from.Name is "money" or "smallmoney" ? "'m'" : from.Name is "float" or "real" ? "'f'" : "NULL";
    /// <summary>A value of type from as SQL Server's implicit conversion to a string column gives it.</summary>
    public static string AsStr(string x, SqlT from) => $"ts_str({x}, {Kind(from)}, NULL)";

    static string LitArg(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression { MultiPartIdentifier: not null } c => c.MultiPartIdentifier.Identifiers[^1].Value,
        StringLiteral s => s.Value, IdentifierLiteral i => i.Value,
        _ when e?.ScriptTokenStream != null && e.FirstTokenIndex >= 0 => e.ScriptTokenStream[e.FirstTokenIndex].Text.Trim('[', ']', '\''),
        _ => null
    };

    string Func(FunctionCall f, out SqlT t)
    {
        t = null;
        var name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        string A(int i) => E(ps[i]);
        string All() => string.Join(", ", ps.Select(p => E(p)));
        // A function called with a schema or other call target (for example dbo.F()) raises error
        // 4121 here unless it is SPLIT, whereas SQL Server would run an existing user-defined
        // scalar function.
        if (f.CallTarget != null && name is not ("SPLIT"))
            throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{f.FunctionName.Value}\", or the name is ambiguous.");
        if (f.OverClause != null)
        {
            var args = ps.Count == 0 ? "" : All();
            var o = f.OverClause; var sb = new StringBuilder();
            if (o.Partitions.Count > 0) sb.Append("PARTITION BY ").Append(string.Join(", ", o.Partitions.Select(p => E(p))));
            if (o.OrderByClause != null) sb.Append(" ORDER BY ").Append(OrderBy(o.OrderByClause));
            // RANK, DENSE_RANK and NTILE are typed int in this stub, whereas SQL Server returns
            // bigint for them; only ROW_NUMBER gets bigint here.
            t = name is "ROW_NUMBER" ? SqlT.BigInt : name is "RANK" or "DENSE_RANK" or "COUNT" or "NTILE" ? SqlT.Int : ps.Count > 0 ? TypeOfArg(ps[0]) : null;
            return $"{name.ToLowerInvariant()}({args}) OVER ({sb})";
        }
        string dist = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        switch (name)
        {
            case "ISNULL": { var a = E(ps[0], out t); var b = E(ps[1], out var tb); t ??= tb; return $"ifnull({a}, {b})"; }
            case "COUNT": t = SqlT.Int; return $"count({dist}{A(0)})";
            case "COUNT_BIG": t = SqlT.BigInt; return $"count({dist}{A(0)})";
            case "SUM": case "MAX": case "MIN": case "AVG":
                {
                    var a = E(ps[0], out t);
                    if (name == "SUM" && t != null && t.Name == "decimal") t = SqlT.Dec(38, t.Scale);
                    // A string argument to SUM or AVG is typed float in this stub, whereas SQL
                    // Server rejects SUM and AVG over character data with an error.
                    if (name is "SUM" or "AVG" && t != null && t.IsStr) t = SqlT.Float;
                    if (name is "SUM" or "AVG" && t != null && (t.Name is "tinyint" or "smallint" or "bit")) t = SqlT.Int;
                    return name == "AVG" && t != null && t.IsInt ? $"ts_int(avg({dist}{a}))" : $"{name.ToLowerInvariant()}({dist}{a})";
                }
            case "STRING_AGG": t = Str(-1); return $"group_concat({A(0)}, {A(1)})";
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": case "GETUTCDATE": t = SqlT.DateTime; return name == "GETUTCDATE" ? "getutcdate()" : "getdate()";
            // DATEADD is always typed datetime in this stub, whereas SQL Server returns the type
            // of its date argument, such as date or datetime2.
            case "DATEADD": t = SqlT.DateTime; return $"dateadd({Lit(LitArg(ps[0]))}, {A(1)}, {A(2)})";
            case "DATEDIFF": t = SqlT.Int; return $"datediff({Lit(LitArg(ps[0]))}, {A(1)}, {A(2)})";
            case "DATEPART": t = SqlT.Int; return $"datepart({Lit(LitArg(ps[0]))}, {A(1)})";
            case "DATENAME": t = Str(30); return $"datename({Lit(LitArg(ps[0]))}, {A(1)})";
            case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX": case "PATINDEX": case "ISNUMERIC": case "ISDATE": case "DATALENGTH": case "ASCII": case "SIGN":
                t = SqlT.Int; return $"{name.ToLowerInvariant()}({All()})";
            case "EOMONTH": t = SqlT.DateTime; return $"eomonth({A(0)})";
            case "SUBSTRING": E(ps[0], out t); t = Str(t?.Len ?? 4000); return $"ts_substr({All()})";
            case "LEFT": t = Str(); return $"ts_left({All()})";
            case "RIGHT": t = Str(); return $"ts_right({All()})";
            case "REPLACE": t = Str(); return $"ts_replace({All()})";
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REVERSE":
                E(ps[0], out t); t = t != null && t.IsStr ? t : Str(); return $"{name.ToLowerInvariant()}({A(0)})";
            case "SPACE": case "REPLICATE": case "STR": case "CHAR": case "FORMAT": t = Str(); return $"{name.ToLowerInvariant()}({string.Join(", ", ps.Take(name == "FORMAT" ? 2 : 3).Select(p => E(p)))})";
            case "CONCAT": t = Str(); return ps.Select(p => E(p)).Aggregate("''", (a, b) => $"ts_concat({a}, {b})");
            case "ROUND": { var a = E(ps[0], out t); return $"ts_round({a}, {A(1)})"; }
            case "ABS": case "CEILING": case "FLOOR": { var a = E(ps[0], out t); return $"{name.ToLowerInvariant()}({a})"; }
            case "POWER": case "SQRT": case "RAND": t = SqlT.Float; return $"{name.ToLowerInvariant()}({All()})";
            case "NEWID": t = new("uniqueidentifier"); return "newid()";
            // SCOPE_IDENTITY reads the same value as @@IDENTITY in this stub, whereas in SQL
            // Server they differ when a trigger inserts into another table with an identity
            // column.
            case "SCOPE_IDENTITY": return Param("__identity", S.LastIdentity, SqlT.Dec(38, 0), out t);
            case "IDENT_CURRENT": return Param("__identcur", S.IdentCurrent(LitArg(ps[0])), SqlT.Dec(38, 0), out t);
            case "OBJECT_ID": return Param("__obj" + Extra.Count, S.ObjectId(LitArg(ps[0]) ?? "", ps.Count > 1 ? LitArg(ps[1]) : null), SqlT.Int, out t);
            // DB_ID() with no argument gives the fixed number 5 in this stub, whereas SQL Server
            // returns the id of the current database.
            case "DB_ID": return Param("__db" + Extra.Count, ps.Count == 0 ? 5L : S.Srv.DbId(LitArg(ps[0]) ?? ""), SqlT.Int, out t);
            // Any argument to DB_NAME is ignored and the session's database name is returned,
            // whereas SQL Server's DB_NAME(id) names the database with that id.
            case "DB_NAME": t = Str(128); return Lit(S.Db);
            case "COL_LENGTH": return Param("__col" + Extra.Count, S.ColLength(LitArg(ps[0]), LitArg(ps[1])), SqlT.Int, out t);
            // Arguments are ignored here, so USER_NAME(id) and SUSER_SNAME(sid) give the session
            // user, whereas SQL Server looks up the user or login that the argument names.
            case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "SYSTEM_USER": case "CURRENT_USER": t = Str(128); return Lit(S.User);
            case "HOST_NAME": t = Str(128); return Lit(Environment.MachineName);
            // APP_NAME is always an empty string in this stub, whereas SQL Server returns the
            // application name the client set for the connection.
            case "APP_NAME": t = Str(128); return Lit("");
            // SERVERPROPERTY ignores which property is asked for and always gives the same text,
            // whereas SQL Server returns a value that depends on the property name.
            case "SERVERPROPERTY": t = Str(128); return Lit("POSSQL");
            case "ERROR_MESSAGE": t = Str(); return Lit(S.CaughtError?.Message);
            case "ERROR_NUMBER": t = SqlT.Int; return (S.CaughtError?.Number ?? 0).ToString();
            case "ERROR_SEVERITY": t = SqlT.Int; return (S.CaughtError?.Class ?? 0).ToString();
            // ERROR_STATE and ERROR_LINE are always 1 in this stub, whereas SQL Server returns the
            // state and the line number of the error caught by the CATCH block.
            case "ERROR_STATE": case "ERROR_LINE": t = SqlT.Int; return "1";
            // ERROR_PROCEDURE is always NULL in this stub, whereas SQL Server returns the name of
            // the procedure or trigger in which the caught error was raised.
            case "ERROR_PROCEDURE": t = Str(); return "NULL";
        }
        throw new SqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.", 15);
    }
    SqlT TypeOfArg(ScalarExpression e) { E(e, out var t); return t; }

    // ---------- predicates ----------
    string Cmp(string l, SqlT tl, string op, string r, SqlT tr)
    {
        if (tl != null && tl.IsDate && (tr == null || !tr.IsDate) && r != "NULL") r = $"ts_dt({r}, NULL)";
        else if (tr != null && tr.IsDate && (tl == null || !tl.IsDate) && l != "NULL") l = $"ts_dt({l}, NULL)";
        bool str = tl != null && tl.IsStr || tr != null && tr.IsStr;
        return $"{l} {op} {r}{(str ? " COLLATE CI" : "")}";
    }
    // SQL Server turns a string variable or literal compared with a number into that number; SQLite
    // does so only through a column's affinity, so against an expression (e.g. CAST(... AS INT)) it
    // would compare number with text.
    static string Num(string s, ref SqlT t, ScalarExpression e, SqlT other)
    {
        if (t == null || !t.IsStr || other == null || !other.IsNum || other.Name == "bit" || e is not (VariableReference or StringLiteral)) return s;
        t = other;
        return $"CAST({s} AS NUMERIC)";
    }
    public string B(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var l = E(c.FirstExpression, out var tl); var r = E(c.SecondExpression, out var tr);
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=", _ => "<>"
                    };
                    var tl0 = tl; l = Num(l, ref tl, c.FirstExpression, tr); r = Num(r, ref tr, c.SecondExpression, tl0);
                    return Cmp(l, tl, op, r, tr);
                }
            case BooleanBinaryExpression bb: return $"({B(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression)})";
            case BooleanNotExpression n: return $"NOT ({B(n.Expression)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression) + ")";
            case BooleanIsNullExpression n: return $"{E(n.Expression)} IS {(n.IsNot ? "NOT " : "")}NULL";
            case LikePredicate lk:
                return $"{E(lk.FirstExpression)} {(lk.NotDefined ? "NOT " : "")}LIKE {E(lk.SecondExpression)}" + (lk.EscapeExpression != null ? " ESCAPE " + E(lk.EscapeExpression) : "");
            case InPredicate ip:
                {
                    var x = E(ip.Expression, out var tx);
                    if (tx != null && tx.IsStr) x += " COLLATE CI";
                    string list;
                    if (ip.Subquery != null) list = InScope(() => Query(ip.Subquery.QueryExpression, new List<Col>()));
                    else list = string.Join(", ", ip.Values.Select(v => { var s = E(v); return tx != null && tx.IsDate && v is StringLiteral ? $"ts_dt({s}, NULL)" : s; }));
                    return $"{x} {(ip.NotDefined ? "NOT " : "")}IN ({list})";
                }
            case BooleanTernaryExpression t:
                {
                    var x = E(t.FirstExpression, out var tx); var a = E(t.SecondExpression, out var ta); var c = E(t.ThirdExpression, out var tc);
                    a = Num(a, ref ta, t.SecondExpression, tx); c = Num(c, ref tc, t.ThirdExpression, tx);
                    if (tx != null && tx.IsDate) { if (ta == null || !ta.IsDate) a = $"ts_dt({a}, NULL)"; if (tc == null || !tc.IsDate) c = $"ts_dt({c}, NULL)"; }
                    bool s = tx != null && tx.IsStr;
                    return $"{x}{(s ? " COLLATE CI" : "")} {(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {a} AND {c}";
                }
            case ExistsPredicate ex: return "EXISTS (" + InScope(() => Query(ex.Subquery.QueryExpression, new List<Col>())) + ")";
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support the condition {b.GetType().Name}.");
    }

    // ---------- queries ----------
    string OrderBy(OrderByClause o) => string.Join(", ", o.OrderByElements.Select(x =>
    {
        var s = E(x.Expression, out var t);
        return s + (t != null && t.IsStr && x.Expression is not ColumnReferenceExpression ? " COLLATE CI" : "") + (x.SortOrder == SortOrder.Descending ? " DESC" : "");
    }));

    /// <summary>Translates a query; fills cols with output names/types.</summary>
    public string Query(QueryExpression q, List<Col> cols, SelectStatement into = null)
    {
        switch (q)
        {
            case QueryParenthesisExpression p:
                {
                    var inner = Query(p.QueryExpression, cols);
                    return Tail("SELECT * FROM (" + inner + ")", q, null);
                }
            case BinaryQueryExpression b:
                {
                    var l = InScope(() => Query(b.FirstQueryExpression, cols));
                    var r = InScope(() => Query(b.SecondQueryExpression, new List<Col>()));
                    string W(string s, QueryExpression e) => e is QuerySpecification qs && (qs.TopRowFilter != null || qs.OrderByClause != null) || e is QueryParenthesisExpression ? "SELECT * FROM (" + s + ")" : s;
                    var op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" };
                    var sql = W(l, b.FirstQueryExpression) + " " + op + " " + W(r, b.SecondQueryExpression);
                    if (b.OrderByClause != null)
                    {
                        var saved = scope; scope = new Scope { Parent = saved }; scope.Tabs.Add(("", "", cols));
                        try { sql += " ORDER BY " + OrderBy(b.OrderByClause); } finally { scope = saved; }
                    }
                    return sql;
                }
            case QuerySpecification qs:
                {
                    var sb = new StringBuilder("SELECT ");
                    if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
                    string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(TableRef));
                    var items = new List<string>();
                    foreach (var el in qs.SelectElements)
                    {
                        switch (el)
                        {
                            case SelectStarExpression star:
                                {
                                    var qual = star.Qualifier?.Identifiers[^1].Value;
                                    foreach (var tb in scope?.Tabs ?? new())
                                    {
                                        if (qual != null && !qual.Equals(tb.Alias, StringComparison.OrdinalIgnoreCase) && !qual.Equals(tb.Table, StringComparison.OrdinalIgnoreCase)) continue;
                                        foreach (var c in tb.Cols) { items.Add(Q(tb.Alias) + "." + Q(c.Name) + " AS " + Q(c.Name)); cols.Add(new Col(c.Name, c.T)); }
                                    }
                                    break;
                                }
                            case SelectScalarExpression se:
                                {
                                    var s = E(se.Expression, out var t);
                                    var name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                                    cols.Add(new Col(name, t));
                                    items.Add(s + " AS " + Q(name == "" ? "__c" + cols.Count : name));
                                    break;
                                }
                            case SelectSetVariable sv:
                                {
                                    var s = E(sv.Expression, out var t);
                                    cols.Add(new Col(sv.Variable.Name, t)); items.Add(s + " AS " + Q("__c" + cols.Count));
                                    break;
                                }
                            default: throw new SqlError(40000, "Unsupported select element " + el.GetType().Name);
                        }
                    }
                    sb.Append(string.Join(", ", items)).Append(from);
                    if (qs.WhereClause != null) sb.Append(" WHERE ").Append(B(qs.WhereClause.SearchCondition));
                    if (qs.GroupByClause != null)
                        sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? E(eg.Expression) : throw new SqlError(40000, "Unsupported GROUP BY"))));
                    if (qs.HavingClause != null) sb.Append(" HAVING ").Append(B(qs.HavingClause.SearchCondition));
                    return Tail(sb.ToString(), qs, qs.TopRowFilter);
                }
        }
        throw new SqlError(40000, "Unsupported query " + q.GetType().Name);
    }
    string Tail(string sql, QueryExpression q, TopRowFilter top)
    {
        if (q.OrderByClause != null) sql += " ORDER BY " + OrderBy(q.OrderByClause);
        // The PERCENT and WITH TIES options of TOP are not read here, so TOP 10 PERCENT returns
        // ten rows, whereas SQL Server returns ten percent of the rows or includes ties.
        if (top != null) sql += " LIMIT " + E(top.Expression);
        else if (q.OffsetClause != null) sql += " LIMIT " + E(q.OffsetClause.FetchExpression) + " OFFSET " + E(q.OffsetClause.OffsetExpression);
        return sql;
    }

    public string TableRef(TableReference r)
    {
        switch (r)
        {
            case NamedTableReference n:
                {
                    var so = n.SchemaObject; var name = so.BaseIdentifier.Value;
                    var alias = n.Alias?.Value;
                    var sys = S.SysView(so.SchemaIdentifier?.Value, name);
                    if (sys != null)
                    {
                        PushTable(alias ?? name, name, sys.Value.cols);
                        return "(" + sys.Value.sql + ") AS " + Q(alias ?? name);
                    }
                    var cols = S.Columns(name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
                    PushTable(alias ?? name, name, cols);
                    return Q(name) + (alias != null ? " AS " + Q(alias) : "");
                }
            case VariableTableReference v:
                {
                    var name = v.Variable.Name; var alias = v.Alias?.Value ?? name;
                    PushTable(alias, name, S.Columns(name) ?? throw new SqlError(1087, $"Must declare the table variable \"{name}\"."));
                    return Q(name) + " AS " + Q(alias);
                }
            case QualifiedJoin j:
                {
                    var a = TableRef(j.FirstTableReference); var b = TableRef(j.SecondTableReference);
                    var kind = j.QualifiedJoinType switch { QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", QualifiedJoinType.FullOuter => "FULL JOIN", _ => "INNER JOIN" };
                    return $"{a} {kind} {b} ON {B(j.SearchCondition)}";
                }
            case UnqualifiedJoin u:
                // CROSS APPLY and OUTER APPLY raise an error in this stub, whereas SQL Server
                // supports both.
                if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw new SqlError(40000, "APPLY is not supported by the SQL Server stand-in.");
                return $"{TableRef(u.FirstTableReference)} CROSS JOIN {TableRef(u.SecondTableReference)}";
            case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join) + ")";
            case QueryDerivedTable d:
                {
                    var cols = new List<Col>();
                    var sql = InScope(() => Query(d.QueryExpression, cols));
                    var alias = d.Alias?.Value ?? "__d";
                    if (d.Columns.Count > 0) for (int i = 0; i < d.Columns.Count && i < cols.Count; i++) cols[i] = new Col(d.Columns[i].Value, cols[i].T);
                    PushTable(alias, alias, cols);
                    return "(" + sql + ") AS " + Q(alias);
                }
            case SchemaObjectFunctionTableReference f when f.SchemaObject.BaseIdentifier.Value.Equals("split", StringComparison.OrdinalIgnoreCase):
                {
                    // dbo.Split(text, separator), the shop database's function (db/procedures.sql): one row per part
                    // in DATA, its arguments read per row of the outer query (json_each takes outer columns).
                    var alias = f.Alias?.Value ?? "Split";
                    var sql = $"SELECT value COLLATE CI AS DATA FROM json_each(ts_split({E(f.Parameters[0])}, {E(f.Parameters[1])}))";
                    PushTable(alias, alias, new() { new("DATA", Str()) });
                    return "(" + sql + ") AS " + Q(alias);
                }
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support {r.GetType().Name} in FROM.");
    }
}
