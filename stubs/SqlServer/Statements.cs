// Stand-in for SQL Server used only to run this program here: executes each kind of T-SQL statement the program uses.
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed partial class Session
{
    /// <summary>
    /// Carries out one parsed T-SQL statement on the session's SQLite connection. Exec switches on
    /// the statement kind. It translates queries and DML through Tr into SQLite SQL, keeps
    /// procedure text in __procs, and keeps identity counters in __ident, which insert triggers
    /// advance. The Flow value it returns drives IF, WHILE, BREAK, RETURN and TRY handling. Many
    /// statement kinds that SQL Server acts on are accepted here and do nothing, and any kind not
    /// listed raises error 40000.
    /// </summary>
    Flow Exec(TSqlStatement st, Ctx x, string text)
    {
        switch (st)
        {
            case SelectStatement s: Select(s, x); return Flow.Next;
            case InsertStatement i: Insert(i.InsertSpecification, x); return Flow.Next;
            case UpdateStatement u: Update(u.UpdateSpecification, x); return Flow.Next;
            case DeleteStatement d: Delete(d.DeleteSpecification, x); return Flow.Next;
            case TruncateTableStatement t:
                {
                    var n = t.TableName.BaseIdentifier.Value;
                    if (Columns(n) == null) throw new SqlError(4701, $"Cannot find the object \"{n}\" because it does not exist or you do not have permissions.");
                    Raw($"DELETE FROM {Tr.Q(n)}"); using var c = Conn.CreateCommand(); c.CommandText = "UPDATE __ident SET cur = NULL WHERE tbl = @t"; c.Parameters.AddWithValue("@t", n); c.ExecuteNonQuery();
                    return Flow.Next;
                }
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var t = Tr.TypeOf(d.DataType);
                    x.Vars[d.VariableName.Value] = new Var(t, null);
                    if (d.Value != null) x.Vars[d.VariableName.Value].V = Coerce(EvalScalar(x, d.Value), t);
                }
                return Flow.Next;
            case DeclareTableVariableStatement tv:
                {
                    var name = tv.Body.VariableName.Value;
                    // A table variable becomes a connection-wide SQLite temp table named after the
                    // variable, and a new declaration drops the old one first; it is not scoped to
                    // its batch as it is in SQL Server.
                    x.Vars[name] = new Var(SqlT.Int, null);
                    Raw($"DROP TABLE IF EXISTS temp.{Tr.Q(name)}");
                    Raw(CreateTableSql(name, tv.Body.Definition, true, out _)); Server.DdlVersion++;
                    return Flow.Next;
                }
            case SetVariableStatement sv:
                {
                    var v = x.Get(sv.Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
                    object val;
                    if (sv.AssignmentKind == AssignmentKind.Equals) val = EvalScalar(x, sv.Expression);
                    else
                    {
                        var op = sv.AssignmentKind switch { AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract, AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide };
                        val = EvalScalar(x, new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = op });
                    }
                    v.V = Coerce(val, v.T); RowCount = 1;
                    return Flow.Next;
                }
            case IfStatement ifs:
                if (EvalBool(x, ifs.Predicate)) return Exec(ifs.ThenStatement, x, text);
                return ifs.ElseStatement != null ? Exec(ifs.ElseStatement, x, text) : Flow.Next;
            case WhileStatement w:
                for (int guard = 0; EvalBool(x, w.Predicate); guard++)
                {
                    // SQL Server puts no such limit on a loop; here a loop that passes ten million
                    // iterations stops with error 50000.
                    if (guard > 10_000_000) throw new SqlError(50000, "WHILE loop runaway in the stand-in.");
                    var f = Exec(w.Statement, x, text);
                    if (f == Flow.Break) break;
                    if (f == Flow.Return) return f;
                }
                return Flow.Next;
            case BeginEndBlockStatement be: return Block(be.StatementList.Statements, x, text);
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case ReturnStatement r:
                x.Return = r.Expression == null ? 0 : Conv.ToLong(EvalScalar(x, r.Expression) ?? 0L);
                return Flow.Return;
            case TryCatchStatement tc:
                {
                    Flow f; tryDepth++;
                    try { f = Block(tc.TryStatements.Statements, x, text); }
                    catch (Exception e)
                    {
                        tryDepth--; CaughtError = Map(e);
                        return Block(tc.CatchStatements.Statements, x, text);
                    }
                    tryDepth--; return f;
                }
            case RaiseErrorStatement re:
                {
                    var msg = EvalScalar(x, re.FirstParameter);
                    var sev = (byte)Conv.ToLong(EvalScalar(x, re.SecondParameter) ?? 16L);
                    var args = re.OptionalParameters.Select(p => EvalScalar(x, p)).ToArray();
                    var text2 = msg is long num ? $"Error {num}" : FormatMsg(Conv.ToStr(msg), args);
                    var err = new SqlError(msg is long n2 ? (int)n2 : 50000, text2, sev);
                    if (sev > 10 && inTry(x)) throw err;
                    if (sev > 10) SendError(err, curProc); else Tds.Error(0, 0, text2, curProc ?? "", info: true);
                    return Flow.Next;
                }
            case ThrowStatement th:
                if (th.ErrorNumber == null) throw CaughtError ?? new SqlError(50000, "THROW");
                throw new SqlError((int)Conv.ToLong(EvalScalar(x, th.ErrorNumber)), Conv.ToStr(EvalScalar(x, th.Message)));
            case PrintStatement p: Tds.Error(0, 0, Conv.ToStr(EvalScalar(x, p.Expression)) ?? "", curProc ?? "", info: true); return Flow.Next;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
                return Flow.Next;
            case SetCommandStatement sc:
                foreach (var c in sc.Commands)
                    if (c is GeneralSetCommand g && g.CommandType == GeneralSetCommandType.DateFormat)
                        DateFormat = (g.Parameter is StringLiteral sl ? sl.Value : (g.Parameter as IdentifierLiteral)?.Value ?? Conv.ToStr(EvalScalar(x, g.Parameter)) ?? "mdy").ToLowerInvariant();
                return Flow.Next;
            // These SET options are accepted and ignored. SET ROWCOUNT limits nothing, and
            // explicit identity values are inserted without SET IDENTITY_INSERT ON, which SQL
            // Server requires.
            case SetIdentityInsertStatement: case SetTransactionIsolationLevelStatement: case SetStatisticsStatement: case SetRowCountStatement:
            case SetErrorLevelStatement: case SetTextSizeStatement: case SetOffsetsStatement:
                return Flow.Next;
            case UseStatement u:
                Open(u.DatabaseName.Value);
                Tds.EnvChange(1, Db, Db);
                return Flow.Next;
            case BeginTransactionStatement:
                if (TranCount++ == 0) Raw("BEGIN");
                return Flow.Next;
            case CommitTransactionStatement:
                if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--TranCount == 0) Raw("COMMIT");
                return Flow.Next;
            case RollbackTransactionStatement:
                if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                // ROLLBACK always undoes the whole transaction, even when it names a savepoint,
                // and SAVE TRANSACTION keeps nothing; SQL Server rolls back only to the named
                // savepoint.
                TranCount = 0; Raw("ROLLBACK"); return Flow.Next;
            case SaveTransactionStatement: return Flow.Next;
            case ExecuteStatement ex: ExecProc(ex.ExecuteSpecification, x, null); return Flow.Next;
            case CreateTableStatement ct:
                {
                    var n = ct.SchemaObjectName.BaseIdentifier.Value;
                    if (Columns(n) != null) throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
                    Raw(CreateTableSql(n, ct.Definition, n.StartsWith('#'), out var ident));
                    if (ident != null) AddIdentity(n, ident.Value);
                    Server.DdlVersion++; return Flow.Next;
                }
            case AlterTableAddTableElementStatement at:
                {
                    var n = at.SchemaObjectName.BaseIdentifier.Value;
                    foreach (var cd in at.Definition.ColumnDefinitions)
                    {
                        Raw($"ALTER TABLE {Tr.Q(n)} ADD COLUMN {ColumnSql(cd, false, out var id)}");
                        if (id != null) { AddIdentity(n, id.Value); Raw($"UPDATE {Tr.Q(n)} SET {Tr.Q(cd.ColumnIdentifier.Value)} = rowid"); }
                    }
                    Server.DdlVersion++; return Flow.Next;
                }
            case AlterTableDropTableElementStatement ad:
                foreach (var el in ad.AlterTableDropTableElements)
                    if (el.TableElementType == TableElementType.Column) Raw($"ALTER TABLE {Tr.Q(ad.SchemaObjectName.BaseIdentifier.Value)} DROP COLUMN {Tr.Q(el.Name.Value)}");
                Server.DdlVersion++; return Flow.Next;
            case AlterTableAlterColumnStatement ac: AlterColumn(ac); return Flow.Next;
            case AlterTableStatement: return Flow.Next;   // constraints, triggers: not kept
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    var n = o.BaseIdentifier.Value;
                    if (Columns(n) == null) { if (dt.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                    Raw($"DROP TABLE {Tr.Q(n)}"); using var c = Conn.CreateCommand(); c.CommandText = "DELETE FROM __ident WHERE tbl = @t"; c.Parameters.AddWithValue("@t", n); c.ExecuteNonQuery();
                    Server.DdlVersion++;
                }
                return Flow.Next;
            case ViewStatementBody vs:
                {
                    var n = vs.SchemaObjectName.BaseIdentifier.Value; var tr = new Tr(this, x);
                    var cols = new List<Col>(); var sql = tr.Query(vs.SelectStatement.QueryExpression, cols);
                    if (vs is not CreateViewStatement) Raw($"DROP VIEW IF EXISTS {Tr.Q(n)}");
                    Raw($"CREATE VIEW {Tr.Q(n)} AS {sql}"); Server.DdlVersion++; return Flow.Next;
                }
            case DropViewStatement dvw:
                foreach (var o in dvw.Objects) Raw($"DROP VIEW IF EXISTS {Tr.Q(o.BaseIdentifier.Value)}");
                Server.DdlVersion++; return Flow.Next;
            case ProcedureStatementBody pb:
                {
                    var n = pb.ProcedureReference.Name.BaseIdentifier.Value;
                    var exists = RawScalar("SELECT 1 FROM __procs WHERE name = @p0", n) != null;
                    if (pb is CreateProcedureStatement && exists) throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
                    if (pb is AlterProcedureStatement && !exists) throw new SqlError(208, $"Invalid object name '{n}'.");
                    using var c = Conn.CreateCommand(); c.CommandText = "INSERT OR REPLACE INTO __procs(name, body) VALUES (@n, @b)";
                    c.Parameters.AddWithValue("@n", n); c.Parameters.AddWithValue("@b", text.Substring(pb.StartOffset, pb.FragmentLength)); c.ExecuteNonQuery();
                    return Flow.Next;
                }
            case CreateFunctionStatement cf when cf.Name.BaseIdentifier.Value.Equals("split", StringComparison.OrdinalIgnoreCase):
                return Flow.Next;   // dbo.Split is answered built in (Tr.TableRef)
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects)
                {
                    using var c = Conn.CreateCommand(); c.CommandText = "DELETE FROM __procs WHERE name = @n"; c.Parameters.AddWithValue("@n", o.BaseIdentifier.Value);
                    if (c.ExecuteNonQuery() == 0 && !dp.IsIfExists) throw new SqlError(3701, $"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
                }
                return Flow.Next;
            // Indexes (unique ones included), triggers, statistics, logins, users, grants and the
            // other statements listed here are accepted and have no effect, so no unique index or
            // trigger is enforced as it would be in SQL Server.
            case CreateIndexStatement: case DropIndexStatement: case CreateStatisticsStatement: case UpdateStatisticsStatement:
            case TriggerStatementBody: case DropTriggerStatement: case EnableDisableTriggerStatement: case DbccStatement: case CheckpointStatement:
            case AlterDatabaseStatement: case CreateLoginStatement: case CreateUserStatement: case AlterLoginStatement: case GrantStatement:
                return Flow.Next;
            case CreateDatabaseStatement cd:
                {
                    var n = cd.DatabaseName.Value;
                    if (File.Exists(Srv.DbPath(n))) throw new SqlError(1801, $"Database '{n}' already exists. Choose a different database name.");
                    Srv.CreateDb(n); return Flow.Next;
                }
            case DropDatabaseStatement dd:
                foreach (var d in dd.Databases)
                {
                    var p = Srv.DbPath(d.Value);
                    if (!File.Exists(p)) { if (dd.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the database '{d.Value}', because it does not exist or you do not have permission."); }
                    // No check is made whether a session still uses the database; SQL Server
                    // refuses with error 3702 while one does.
                    SqliteConnection.ClearAllPools(); File.Delete(p);
                }
                return Flow.Next;
            case BackupDatabaseStatement bk:
                {
                    var db = Conv.ToStr(EvalDbName(bk.DatabaseName, x)); var path = Conv.ToStr(EvalScalar(x, bk.Devices[0].PhysicalDevice));
                    Srv.Backup(db, path);
                    Tds.Error(3014, 0, $"BACKUP DATABASE successfully processed.", "", info: true); return Flow.Next;
                }
            case RestoreStatement rs:
                {
                    var db = Conv.ToStr(EvalDbName(rs.DatabaseName, x)); var path = Conv.ToStr(EvalScalar(x, rs.Devices[0].PhysicalDevice));
                    // RESTORE kinds other than DATABASE, such as FILELISTONLY or HEADERONLY, do
                    // nothing and send no rows; SQL Server returns a result set for those or
                    // restores the log.
                    if (rs.Kind != RestoreStatementKind.Database) return Flow.Next;
                    Srv.Restore(db, path); return Flow.Next;
                }
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
    }
    object EvalDbName(IdentifierOrValueExpression d, Ctx x) => d.Identifier != null ? d.Identifier.Value : EvalScalar(x, d.ValueExpression);
    int tryDepth;
    bool inTry(Ctx x) => tryDepth > 0;
    static string FormatMsg(string fmt, object[] args)
    {
        int i = 0;
        return System.Text.RegularExpressions.Regex.Replace(fmt ?? "", @"%[-+ #0]*\d*(?:\.\d+)?[hl]?[disuxXoc]", m => i < args.Length ? Conv.ToStr(args[i++]) ?? "(null)" : m.Value);
    }

    // ---------- DDL ----------
    string ColumnSql(ColumnDefinition cd, bool temp, out (long seed, long inc, string col)? ident)
    {
        ident = null;
        var name = cd.ColumnIdentifier.Value;
        var t = cd.DataType == null ? SqlT.NVarChar : Tr.TypeOf(cd.DataType);
        var sb = new StringBuilder(Tr.Q(name) + " " + t);
        if (cd.IdentityOptions != null)
            ident = (cd.IdentityOptions.IdentitySeed == null ? 1 : Conv.ToLong(EvalScalar(new Ctx(), cd.IdentityOptions.IdentitySeed)),
                cd.IdentityOptions.IdentityIncrement == null ? 1 : Conv.ToLong(EvalScalar(new Ctx(), cd.IdentityOptions.IdentityIncrement)), name);
        foreach (var c in cd.Constraints)
        {
            if (c is NullableConstraintDefinition nc && !nc.Nullable && ident == null) sb.Append(" NOT NULL");
            if (c is UniqueConstraintDefinition uc) sb.Append(uc.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
        }
        if (cd.DefaultConstraint != null) sb.Append(" DEFAULT (").Append(DefaultSql(cd.DefaultConstraint.Expression, t)).Append(')');
        // Any COLLATE clause on the column is ignored, and every string or uniqueidentifier column
        // gets the case-insensitive CI collation; SQL Server honours a case-sensitive collation
        // given here.
        if (t.IsStr || t.Name == "uniqueidentifier") sb.Append(" COLLATE CI");
        return sb.ToString();
    }
    string DefaultSql(ScalarExpression e, SqlT t)
    {
        while (e is ParenthesisExpression p) e = p.Expression;
        return e switch
        {
            FunctionCall f when f.FunctionName.Value.ToUpperInvariant() is "GETDATE" or "SYSDATETIME" or "CURRENT_TIMESTAMP" => "strftime('%Y-%m-%d %H:%M:%f','now','localtime')",
            FunctionCall f when f.FunctionName.Value.ToUpperInvariant() == "NEWID" => "upper(substr(hex(randomblob(16)),1,8)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,12))",
            ParameterlessCall => "strftime('%Y-%m-%d %H:%M:%f','now','localtime')",
            StringLiteral s when t.IsDate => Tr.Lit(Conv.DateStr(Conv.ToDate(s.Value, DateFormat))),
            StringLiteral s when t.Name == "bit" => Conv.ToBool(s.Value) ? "1" : "0",
            _ => new Tr(this, new Ctx()).E(e)
        };
    }
    string CreateTableSql(string name, TableDefinition def, bool temp, out (long seed, long inc, string col)? ident)
    {
        ident = null; var parts = new List<string>();
        foreach (var cd in def.ColumnDefinitions)
        {
            // Computed columns are left out of the table altogether, so they do not exist in it as
            // they would in SQL Server.
            if (cd.ComputedColumnExpression != null) continue;
            parts.Add(ColumnSql(cd, temp, out var id)); ident ??= id;
        }
        // Only PRIMARY KEY and UNIQUE table constraints are kept. FOREIGN KEY and CHECK
        // constraints are dropped and never enforced as they are in SQL Server, and a key that
        // includes the identity column is dropped as well.
        foreach (var tc in def.TableConstraints)
            if (tc is UniqueConstraintDefinition uc && uc.Columns.Count > 0)
            {
                var cols = uc.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                if (ident != null && cols.Contains(ident.Value.col, StringComparer.OrdinalIgnoreCase)) continue;
                parts.Add((uc.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Tr.Q)) + ")");
            }
        return $"CREATE {(temp ? "TEMP " : "")}TABLE {Tr.Q(name)} ({string.Join(", ", parts)})";
    }
    void AddIdentity(string table, (long seed, long inc, string col) id)
    {
        using (var c = Conn.CreateCommand())
        {
            c.CommandText = "INSERT OR REPLACE INTO __ident(tbl, col, seed, incr, cur) VALUES (@t, @c, @s, @i, NULL)";
            c.Parameters.AddWithValue("@t", table); c.Parameters.AddWithValue("@c", id.col); c.Parameters.AddWithValue("@s", id.seed); c.Parameters.AddWithValue("@i", id.inc);
            c.ExecuteNonQuery();
        }
        var t = Tr.Q(table); var col = Tr.Q(id.col); var lit = Tr.Lit(table);
        var tmp = table.StartsWith('#') || table.StartsWith('@') ? "TEMP " : "";
        // The identity counter lives in __ident and is advanced inside the caller's SQLite
        // transaction. A ROLLBACK therefore restores the counter, and later inserts reuse those
        // numbers; SQL Server does not give back identity values on rollback.
        Raw($"CREATE {tmp}TRIGGER {Tr.Q("__id_" + table)} AFTER INSERT ON {t} FOR EACH ROW WHEN NEW.{col} IS NULL BEGIN " +
            $"UPDATE __ident SET cur = coalesce(cur + incr, seed) WHERE tbl = {lit}; " +
            $"UPDATE {t} SET {col} = (SELECT cur FROM __ident WHERE tbl = {lit}) WHERE rowid = NEW.rowid; END");
        Raw($"CREATE {tmp}TRIGGER {Tr.Q("__idx_" + table)} AFTER INSERT ON {t} FOR EACH ROW WHEN NEW.{col} IS NOT NULL BEGIN " +
            $"UPDATE __ident SET cur = max(coalesce(cur, NEW.{col}), NEW.{col}) WHERE tbl = {lit} AND incr > 0; END");
    }
    void AlterColumn(AlterTableAlterColumnStatement ac)
    {
        var n = ac.SchemaObjectName.BaseIdentifier.Value; var col = ac.ColumnIdentifier.Value;
        if (ac.DataType == null) return;
        var sql = RawScalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", n) as string;
        var cols = Columns(n); var c0 = cols?.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
        if (sql == null || c0 == null) throw new SqlError(4902, $"Cannot find the object \"{n}\" because it does not exist or you do not have permissions.");
        var nt = Tr.TypeOf(ac.DataType).ToString();
        var rx = new System.Text.RegularExpressions.Regex("(\"" + System.Text.RegularExpressions.Regex.Escape(c0.Name) + "\" )([a-z]+(\\([^)]*\\))?)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        var newSql = rx.Replace(sql, m => m.Groups[1].Value + nt, 1);
        Raw("PRAGMA writable_schema = ON");
        using (var c = Conn.CreateCommand()) { c.CommandText = "UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @n COLLATE NOCASE"; c.Parameters.AddWithValue("@s", newSql); c.Parameters.AddWithValue("@n", n); c.ExecuteNonQuery(); }
        Raw("PRAGMA writable_schema = OFF");
        // Only the column's type text in the stored schema is rewritten, and the connection is
        // reopened to reread it. Existing values are not converted, and a NULL or NOT NULL change
        // is ignored; SQL Server converts the data and fails on values that do not fit.
        var path = Conn.DataSource; Conn.Dispose(); SqliteConnection.ClearAllPools(); Conn = Server.Connect(path, this);
        Server.DdlVersion++;
    }

    // ---------- DML ----------
    void Select(SelectStatement s, Ctx x)
    {
        var tr = new Tr(this, x); var cols = new List<Col>();
        var sql = tr.Query(s.QueryExpression, cols);
        if (s.Into != null)
        {
            var n = s.Into.BaseIdentifier.Value;
            if (Columns(n) != null) throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
            // The new table copies only column names and types; SQL Server's SELECT INTO also
            // copies nullability and a source column's IDENTITY property.
            var defs = cols.Select((c, i) => Tr.Q(c.Name == "" ? "Column" + (i + 1) : c.Name) + " " + (c.T?.ToString() ?? "") + (c.T == null || c.T.IsStr ? " COLLATE CI" : ""));
            Raw($"CREATE {(n.StartsWith('#') ? "TEMP " : "")}TABLE {Tr.Q(n)} ({string.Join(", ", defs)})"); Server.DdlVersion++;
            using var c = Cmd($"INSERT INTO {Tr.Q(n)} {sql}", tr, x);
            RowCount = c.ExecuteNonQuery(); Done(RowCount, 0xC3); return;
        }
        var qs = First(s.QueryExpression);
        if (qs != null && qs.SelectElements.Count > 0 && qs.SelectElements.All(e => e is SelectSetVariable))
        {
            using var c = Cmd(sql, tr, x); using var r = c.ExecuteReader();
            long n = 0; var vars = qs.SelectElements.Cast<SelectSetVariable>().ToList();
            while (r.Read())
            {
                n++;
                for (int i = 0; i < vars.Count; i++)
                {
                    var v = x.Get(vars[i].Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{vars[i].Variable.Name}\".", 15);
                    var val = r.IsDBNull(i) ? null : r.GetValue(i);
                    if (vars[i].AssignmentKind == AssignmentKind.AddEquals) val = v.T != null && v.T.IsStr ? Conv.ToStr(v.V) + Conv.ToStr(val) : (object)(Conv.ToDouble(v.V ?? 0L) + Conv.ToDouble(val ?? 0L));
                    v.V = Coerce(val, v.T);
                }
            }
            RowCount = n; return;
        }
        using (var c = Cmd(sql, tr, x)) SendRows(c, cols);
    }
    static QuerySpecification First(QueryExpression q) => q switch { QuerySpecification s => s, QueryParenthesisExpression p => First(p.QueryExpression), BinaryQueryExpression b => First(b.FirstQueryExpression), _ => null };

    string TargetName(TableReference t, out string alias)
    {
        alias = null;
        if (t is NamedTableReference n) { alias = n.Alias?.Value; return n.SchemaObject.BaseIdentifier.Value; }
        if (t is VariableTableReference v) return v.Variable.Name;
        throw new SqlError(40000, "Unsupported DML target " + t.GetType().Name);
    }
    void Insert(InsertSpecification ins, Ctx x)
    {
        var table = TargetName(ins.Target, out _);
        var tcols = Columns(table) ?? throw new SqlError(208, $"Invalid object name '{table}'.");
        var ident = RawScalar("SELECT col FROM __ident WHERE tbl = @p0", table) as string;
        var names = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
            : tcols.Where(c => !c.Name.Equals(ident, StringComparison.OrdinalIgnoreCase)).Select(c => c.Name).ToList();
        var types = names.Select(n => (tcols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, $"Invalid column name '{n}'.")).T).ToList();
        var tr = new Tr(this, x);
        string Wrap(string v, SqlT t, SqlT tv) => v == "NULL" || v == "DEFAULT" ? v : t == null ? v : t.IsDate && (tv == null || !tv.IsDate) ? $"ts_dt({v}, NULL)" : t.Name == "bit" && (tv == null || tv.IsStr) ? $"ts_bit({v})" : v;
        string sql; var head = $"INSERT INTO {Tr.Q(table)} ({string.Join(", ", names.Select(Tr.Q))}) ";
        long count = 0;
        switch (ins.InsertSource)
        {
            case ValuesInsertSource vs when vs.IsDefaultValues: sql = $"INSERT INTO {Tr.Q(table)} DEFAULT VALUES"; break;
            case ValuesInsertSource vs:
                {
                    var rows = new List<string>();
                    foreach (var row in vs.RowValues)
                    {
                        // Both too few and too many values raise error 110 here; SQL Server uses
                        // error 109 when there are fewer values than columns.
                        if (row.ColumnValues.Count != names.Count) throw new SqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15);
                        rows.Add("(" + string.Join(", ", row.ColumnValues.Select((v, i) => { var s = tr.E(v, out var tv); return Wrap(s, types[i], tv); })) + ")");
                    }
                    if (rows.Any(r => r.Contains("DEFAULT")))
                    {   // SQLite has no DEFAULT keyword in VALUES: insert row by row without those columns
                        foreach (var row in vs.RowValues)
                        {
                            var keep = row.ColumnValues.Select((v, i) => (v, i)).Where(p => p.v is not DefaultLiteral).ToList();
                            using var c1 = Cmd($"INSERT INTO {Tr.Q(table)} ({string.Join(", ", keep.Select(p => Tr.Q(names[p.i])))}) VALUES ({string.Join(", ", keep.Select(p => Wrap(tr.E(p.v, out var tv), types[p.i], tv)))})", tr, x);
                            count += c1.ExecuteNonQuery();
                        }
                        sql = null; break;
                    }
                    sql = head + "VALUES " + string.Join(", ", rows); break;
                }
            case SelectInsertSource ss:
                {
                    var cols = new List<Col>(); var q = tr.Query(ss.Select, cols);
                    bool wrap = cols.Count == names.Count && cols.Select((c, i) => Wrap("v", types[i], c.T) != "v").Any(w => w);
                    sql = head + (wrap ? RenameCols(tr, ss.Select, cols, types) : q); break;
                }
            case ExecuteInsertSource es:
                {
                    var rows = Capture(() => ExecProc(es.Execute, x, null));
                    foreach (var row in rows)
                    {
                        using var c = Conn.CreateCommand(); c.CommandText = head + "VALUES (" + string.Join(", ", names.Select((_, i) => "@v" + i)) + ")";
                        for (int i = 0; i < names.Count; i++) c.Parameters.AddWithValue("@v" + i, Coerce(i < row.Length ? row[i] : null, types[i]) ?? DBNull.Value);
                        count += c.ExecuteNonQuery();
                    }
                    sql = null; break;
                }
            default: throw new SqlError(40000, "Unsupported INSERT source");
        }
        if (sql != null) { using var c = Cmd(sql, tr, x); count = c.ExecuteNonQuery(); }
        if (ident != null) LastIdentity = RawScalar("SELECT cur FROM __ident WHERE tbl = @p0", table);
        RowCount = count; Done(count, 0xC3);
    }
    string RenameCols(Tr tr, QueryExpression q, List<Col> cols, List<SqlT> types)
    {
        var names = string.Join(", ", cols.Select((_, i) => Tr.Q("__i" + i)));
        var body = tr.Query(q, new List<Col>());
        var sel = string.Join(", ", cols.Select((c, i) =>
        {
            var v = Tr.Q("__i" + i); var t = types[i];
            return t.IsDate && (c.T == null || !c.T.IsDate) ? $"ts_dt({v}, NULL)" : t.Name == "bit" && (c.T == null || c.T.IsStr) ? $"ts_bit({v})" : v;
        }));
        return $"WITH __s({names}) AS ({body}) SELECT {sel} FROM __s";
    }

    string SetClauses(Tr tr, IList<SetClause> sets, List<Col> tcols, out List<(string col, string val)> list)
    {
        list = new();
        foreach (var sc in sets)
        {
            if (sc is not AssignmentSetClause a || a.Column == null) throw new SqlError(40000, "Only column assignments are supported in UPDATE by the stand-in.");
            var col = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var t = tcols.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.T ?? throw new SqlError(207, $"Invalid column name '{col}'.");
            ScalarExpression e = a.NewValue;
            if (a.AssignmentKind != AssignmentKind.Equals)
                e = new BinaryExpression { FirstExpression = a.Column, SecondExpression = a.NewValue, BinaryExpressionType = a.AssignmentKind switch { AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract, AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide } };
            var v = tr.E(e, out var tv);
            if (t.IsDate && (tv == null || !tv.IsDate) && v != "NULL") v = $"ts_dt({v}, NULL)";
            else if (t.Name == "bit" && (tv == null || tv.IsStr) && v != "NULL") v = $"ts_bit({v})";
            else if (t.IsStr && tv != null && tv.IsNum && v != "NULL") v = Tr.AsStr(v, tv);
            list.Add((col, v));
        }
        return string.Join(", ", list.Select(p => Tr.Q(p.col) + " = " + p.val));
    }
    NamedTableReference FindTarget(TableReference r, string name)
    {
        switch (r)
        {
            case NamedTableReference n when name.Equals(n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase): return n;
            case NamedTableReference n when n.Alias == null && name.Equals(n.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase): return n;
            case JoinTableReference j: return FindTarget(j.FirstTableReference, name) ?? FindTarget(j.SecondTableReference, name);
            case JoinParenthesisTableReference p: return FindTarget(p.Join, name);
        }
        return null;
    }
    void Update(UpdateSpecification u, Ctx x)
    {
        var tname = TargetName(u.Target, out var talias);
        var tr = new Tr(this, x);
        string sql;
        if (u.FromClause == null)
        {
            var tcols = Columns(tname) ?? throw new SqlError(208, $"Invalid object name '{tname}'.");
            tr.PushTable(talias ?? tname, tname, tcols);
            sql = $"UPDATE {Tr.Q(tname)}{(talias != null ? " AS " + Tr.Q(talias) : "")} SET {SetClauses(tr, u.SetClauses, tcols, out _)}";
            if (u.WhereClause != null) sql += " WHERE " + tr.B(u.WhereClause.SearchCondition);
        }
        else
        {
            var nt = u.FromClause.TableReferences.Select(r => FindTarget(r, tname)).FirstOrDefault(n => n != null);
            var from = string.Join(", ", u.FromClause.TableReferences.Select(tr.TableRef));
            var where = u.WhereClause != null ? " WHERE " + tr.B(u.WhereClause.SearchCondition) : "";
            if (nt != null)
            {
                var real = nt.SchemaObject.BaseIdentifier.Value; var al = nt.Alias?.Value ?? real;
                var tcols = Columns(real);
                SetClauses(tr, u.SetClauses, tcols, out var list);
                var sub = $"FROM {from}{where}{(where == "" ? " WHERE " : " AND ")}{Tr.Q(al)}.rowid = {Tr.Q("__t")}.rowid";
                sql = $"UPDATE {Tr.Q(real)} AS {Tr.Q("__t")} SET ({string.Join(", ", list.Select(p => Tr.Q(p.col)))}) = (SELECT {string.Join(", ", list.Select(p => p.val))} {sub} LIMIT 1) " +
                      $"WHERE rowid IN (SELECT {Tr.Q(al)}.rowid FROM {from}{where})";
            }
            else
            {
                var tcols = Columns(tname) ?? throw new SqlError(208, $"Invalid object name '{tname}'.");
                tr.PushTable(tname, tname, tcols);
                SetClauses(tr, u.SetClauses, tcols, out var list);
                sql = $"UPDATE {Tr.Q(tname)} SET ({string.Join(", ", list.Select(p => Tr.Q(p.col)))}) = (SELECT {string.Join(", ", list.Select(p => p.val))} FROM {from}{where} LIMIT 1) WHERE EXISTS (SELECT 1 FROM {from}{where})";
            }
        }
        using var c = Cmd(sql, tr, x);
        RowCount = c.ExecuteNonQuery(); Done(RowCount, 0xC5);
    }
    void Delete(DeleteSpecification d, Ctx x)
    {
        var tname = TargetName(d.Target, out var talias);
        var tr = new Tr(this, x); string sql;
        if (d.FromClause == null)
        {
            var tcols = Columns(tname) ?? throw new SqlError(208, $"Invalid object name '{tname}'.");
            tr.PushTable(talias ?? tname, tname, tcols);
            sql = $"DELETE FROM {Tr.Q(tname)}{(talias != null ? " AS " + Tr.Q(talias) : "")}";
            if (d.WhereClause != null) sql += " WHERE " + tr.B(d.WhereClause.SearchCondition);
        }
        else
        {
            var nt = d.FromClause.TableReferences.Select(r => FindTarget(r, tname)).FirstOrDefault(n => n != null);
            var from = string.Join(", ", d.FromClause.TableReferences.Select(tr.TableRef));
            var where = d.WhereClause != null ? " WHERE " + tr.B(d.WhereClause.SearchCondition) : "";
            var real = nt?.SchemaObject.BaseIdentifier.Value ?? tname; var al = nt?.Alias?.Value ?? real;
            sql = $"DELETE FROM {Tr.Q(real)} WHERE rowid IN (SELECT {Tr.Q(al)}.rowid FROM {from}{where})";
        }
        using var c = Cmd(sql, tr, x);
        RowCount = c.ExecuteNonQuery(); Done(RowCount, 0xC4);
    }

    // ---------- EXEC ----------
    List<object[]> capture;
    List<object[]> Capture(Action a)
    {
        var saved = capture; capture = new List<object[]>();
        try { a(); return capture; } finally { capture = saved; }
    }
    void ExecProc(ExecuteSpecification spec, Ctx x, object unused)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableProcedureReference pr:
                {
                    var name = pr.ProcedureReference.ProcedureReference?.Name.BaseIdentifier.Value ?? Conv.ToStr(EvalScalar(x, pr.ProcedureReference.ProcedureVariable));
                    if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    {
                        var sql = Conv.ToStr(EvalScalar(x, pr.Parameters[0].ParameterValue));
                        var decl = pr.Parameters.Count > 1 ? Conv.ToStr(EvalScalar(x, pr.Parameters[1].ParameterValue)) : null;
                        var inner = new Ctx();
                        var declared = new List<(string n, SqlT t, bool o)>();
                        if (!string.IsNullOrWhiteSpace(decl))
                            foreach (var part in System.Text.RegularExpressions.Regex.Split(decl, @",(?![^()]*\))"))
                            {
                                var m = System.Text.RegularExpressions.Regex.Match(part.Trim(), @"^(@\w+)\s+(.+?)(\s+(out|output))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                if (m.Success) declared.Add((m.Groups[1].Value, SqlT.Parse(m.Groups[2].Value), m.Groups[3].Success));
                            }
                        var args = pr.Parameters.Skip(2).ToList();
                        for (int i = 0; i < declared.Count; i++)
                        {
                            var a = args.FirstOrDefault(p => p.Variable?.Name.Equals(declared[i].n, StringComparison.OrdinalIgnoreCase) == true) ?? (i < args.Count && args[i].Variable == null ? args[i] : null);
                            inner.Vars[declared[i].n] = new Var(declared[i].t, Coerce(a == null ? null : EvalScalar(x, a.ParameterValue), declared[i].t));
                        }
                        depth++;
                        try { RunList(Parse(sql), inner, sql); } finally { depth--; }
                        for (int i = 0; i < declared.Count; i++)
                        {
                            var a = args.FirstOrDefault(p => p.Variable?.Name.Equals(declared[i].n, StringComparison.OrdinalIgnoreCase) == true) ?? (i < args.Count ? args[i] : null);
                            if (a != null && a.IsOutput && a.ParameterValue is VariableReference vr && x.Get(vr.Name) is { } target) target.V = Coerce(inner.Get(declared[i].n).V, target.T);
                        }
                        return;
                    }
                    var list = new List<(string, object, bool, Action<object>)>();
                    foreach (var p in pr.Parameters)
                    {
                        object v = p.ParameterValue is DefaultLiteral ? new DefaultMarker() : p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1 ? cr.MultiPartIdentifier.Identifiers[0].Value : EvalScalar(x, p.ParameterValue);
                        Action<object> set = null;
                        if (p.IsOutput && p.ParameterValue is VariableReference vr) { var target = x.Get(vr.Name); set = val => target.V = Coerce(val, target.T); }
                        list.Add((p.Variable?.Name, v, p.IsOutput, set));
                    }
                    var rc = CallProc(name, list);
                    if (spec.Variable != null) x.Get(spec.Variable.Name).V = rc;
                    return;
                }
            case ExecutableStringList sl:
                {
                    var sql = string.Concat(sl.Strings.Select(s => Conv.ToStr(EvalScalar(x, s))));
                    RunList(Parse(sql), new Ctx(), sql); return;
                }
        }
        throw new SqlError(40000, "Unsupported EXEC form");
    }
}
