// Stand-in for Microsoft SQL Server: one client connection's state, and the T-SQL interpreter
// that runs its batches and procedures. Control flow runs here; each query runs on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Variable
    {
        public TypeSpec Type;
        public object Value;
    }

    public class Frame
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);

        public Variable Get(string name)
        {
            Variable v;
            if (!Vars.TryGetValue(name, out v))
                throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            return v;
        }

        public void Declare(string name, TypeSpec type, object value = null)
        {
            if (Vars.ContainsKey(name))
                throw new SqlError(134, "The variable name '" + name + "' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
            Vars[name] = new Variable { Type = type, Value = Values.Coerce(value, type) };
        }
    }

    public class Column
    {
        public string Name;
        public TypeSpec Type;
    }

    /// <summary>Where a session's results go: the TDS connection.</summary>
    public interface IResultSink
    {
        void ResultSet(List<Column> columns, List<object[]> rows);
        void Done(byte command, long? count);
        void Info(string message);
        void DatabaseChanged(string newDb, string oldDb);
        void TransactionChanged(bool begun);
    }

    public class ReturnSignal : Exception { public object Value; }
    public class LoopSignal : Exception { public bool Continue; }

    public class Session
    {
        public const string VersionText = "Microsoft SQL Server 2019 (stand-in over SQLite)";
        public const byte CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        public readonly Server Server;
        public readonly int Spid;
        public string Login;
        public string CurrentDb = "master";
        public string InitialDb = "master";
        public bool NoCount;
        public object LastIdentity;
        public long RowCount;
        public int TranCount;
        public IResultSink Sink;

        private readonly Dictionary<string, SqliteConnection> m_conns = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<SqliteConnection, SqliteTransaction> m_trans = new Dictionary<SqliteConnection, SqliteTransaction>();
        private readonly Dictionary<string, Dictionary<string, TypeSpec>> m_columnTypes = new Dictionary<string, Dictionary<string, TypeSpec>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, ProcDef> s_procCache = new Dictionary<string, ProcDef>();
        private int m_depth;

        public Session(Server server)
        {
            Server = server;
            Spid = server.Register(this);
        }

        public void Close()
        {
            foreach (SqliteConnection c in m_conns.Values) c.Dispose();
            m_conns.Clear();
            m_trans.Clear();
            Server.Unregister(this);
        }

        /// <summary>What a pooled connection's reset does: back to the login's database, no transaction.</summary>
        public void Reset()
        {
            if (TranCount > 0) Rollback();
            // Temporary tables live on the open SQLite connections and survive this reset, unlike
            // SQL Server's connection reset, which drops them.
            CurrentDb = InitialDb;
            NoCount = false;
            LastIdentity = null;
        }

        public void CloseDatabase(string name)
        {
            SqliteConnection c;
            if (m_conns.TryGetValue(name, out c))
            {
                m_trans.Remove(c);
                c.Dispose();
                m_conns.Remove(name);
            }
            m_columnTypes.Clear();
        }

        public SqliteConnection Conn
        {
            get
            {
                SqliteConnection c;
                if (!m_conns.TryGetValue(CurrentDb, out c))
                {
                    if (Server.FindDatabase(CurrentDb) == null)
                        throw new SqlError(911, "Database '" + CurrentDb + "' does not exist. Make sure that the name is entered correctly.");
                    c = Server.Open(CurrentDb);
                    m_conns[CurrentDb] = c;
                }
                return c;
            }
        }

        private SqliteCommand Command(string sql, Dictionary<string, object> parameters)
        {
            SqliteConnection c = Conn;
            SqliteCommand cmd = c.CreateCommand();
            cmd.CommandText = sql;
            SqliteTransaction t;
            if (m_trans.TryGetValue(c, out t)) cmd.Transaction = t;
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        public long NonQuery(string sql, Dictionary<string, object> parameters = null)
        {
            try
            {
                using (SqliteCommand cmd = Command(sql, parameters)) return cmd.ExecuteNonQuery();
            }
            catch (SqliteException e) { throw Translate(e); }
        }

        public List<object[]> Query(string sql, Dictionary<string, object> parameters, out string[] names, out string[] declared)
        {
            try
            {
                using (SqliteCommand cmd = Command(sql, parameters))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    names = new string[r.FieldCount];
                    declared = new string[r.FieldCount];
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        names[i] = r.GetName(i);
                        declared[i] = r.GetDataTypeName(i);
                    }
                    List<object[]> rows = new List<object[]>();
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                        rows.Add(row);
                    }
                    return rows;
                }
            }
            catch (SqliteException e) { throw Translate(e); }
        }

        public static SqlError Translate(SqliteException e)
        {
            string m = e.Message;
            int i = m.IndexOf("SQLite Error", StringComparison.Ordinal);
            if (i >= 0 && m.IndexOf(": '", i, StringComparison.Ordinal) > 0) m = m.Substring(m.IndexOf(": '", i, StringComparison.Ordinal) + 3).TrimEnd('.', '\'');
            string after = m.Contains(": ") ? m.Substring(m.LastIndexOf(": ", StringComparison.Ordinal) + 2) : m;
            if (m.Contains("no such table")) return new SqlError(208, "Invalid object name '" + after + "'.");
            if (m.Contains("no such column")) return new SqlError(207, "Invalid column name '" + after.Substring(after.LastIndexOf('.') + 1) + "'.");
            if (m.Contains("no such function")) return new SqlError(195, "'" + after + "' is not a recognized built-in function name.", 15);
            // SQL Server names the constraint and the duplicate key value in this message, and
            // says PRIMARY KEY for a key violation; here every unique failure reads as UNIQUE KEY
            // and names only what SQLite reported.
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key in object '" + after + "'.", 14);
            if (m.Contains("NOT NULL constraint failed"))
                return new SqlError(515, "Cannot insert the value NULL into column '" + after.Substring(after.LastIndexOf('.') + 1) + "'; column does not allow nulls. INSERT fails.");
            if (m.Contains("already exists")) return new SqlError(2714, "There is already an object named '" + after + "' in the database.");
            if (m.Contains("database is locked") || m.Contains("busy")) return new SqlError(1222, "Lock request time out period exceeded.");
            // Any other SQLite error becomes number 50000 with SQLite's own text, the number SQL
            // Server keeps for ad hoc RAISERROR messages.
            return new SqlError(50000, m);
        }

        // ---------------------------------------------------------------- batches

        /// <summary>Runs a batch; an error ends it and is reported by the caller.</summary>
        public void ExecuteBatch(string sql, Frame frame)
        {
            List<Stmt> stmts = Parser.ParseBatch(sql);
            try
            {
                // The first error ends the whole batch, whereas SQL Server goes on with the next
                // statement after most statement-level errors unless XACT_ABORT is on.
                foreach (Stmt s in stmts) Execute(s, frame);
            }
            catch (ReturnSignal) { }
        }

        public object Evaluate(Expr e, Frame frame)
        {
            if (e is Literal) return ((Literal)e).Value;
            if (e is VarRef && !((VarRef)e).Name.StartsWith("@@")) return frame.Get(((VarRef)e).Name).Value;
            SqlGen g = new SqlGen(this, frame);
            string sql = "SELECT " + g.Gen(e);
            string[] names, declared;
            List<object[]> rows = Query(sql, g.Parameters, out names, out declared);
            return rows.Count == 0 ? null : rows[0][0];
        }

        private bool Test(Expr cond, Frame frame)
        {
            SqlGen g = new SqlGen(this, frame);
            string[] names, declared;
            List<object[]> rows = Query("SELECT CASE WHEN " + g.Gen(cond) + " THEN 1 ELSE 0 END", g.Parameters, out names, out declared);
            return Convert.ToInt64(rows[0][0]) == 1;
        }

        public void Execute(Stmt stmt, Frame frame)
        {
            switch (stmt)
            {
                case NoOpStmt _:
                    return;
                case DeclareStmt d:
                    for (int i = 0; i < d.Vars.Count; i++)
                        frame.Declare(d.Vars[i].Key, d.Vars[i].Value, d.Inits[i] == null ? null : Evaluate(d.Inits[i], frame));
                    return;
                case SetVarStmt sv:
                    {
                        Variable v = frame.Get(sv.Name);
                        Expr value = sv.Op == "=" ? sv.Value : new Binary { Op = sv.Op.Substring(0, 1), L = new VarRef { Name = sv.Name }, R = sv.Value };
                        v.Value = Values.Coerce(Evaluate(value, frame), v.Type);
                        return;
                    }
                case SetOptionStmt so:
                    // Only NOCOUNT takes effect; every other SET option is accepted and ignored.
                    if (so.Option == "NOCOUNT") NoCount = so.On;
                    return;
                case SelectStmt ss:
                    ExecuteSelect(ss.Select, frame);
                    return;
                case InsertStmt ins:
                    ExecuteInsert(ins, frame);
                    return;
                case UpdateStmt up:
                    ExecuteUpdate(up, frame);
                    return;
                case DeleteStmt del:
                    ExecuteDelete(del, frame);
                    return;
                case IfStmt ifs:
                    if (Test(ifs.Cond, frame)) Execute(ifs.Then, frame);
                    else if (ifs.Else != null) Execute(ifs.Else, frame);
                    return;
                case WhileStmt ws:
                    while (Test(ws.Cond, frame))
                    {
                        try { Execute(ws.Body, frame); }
                        catch (LoopSignal sig) { if (!sig.Continue) break; }
                    }
                    return;
                case BreakStmt bs:
                    throw new LoopSignal { Continue = bs.Continue };
                case BlockStmt b:
                    foreach (Stmt s in b.Body) Execute(s, frame);
                    return;
                case ReturnStmt r:
                    throw new ReturnSignal { Value = r.Value == null ? null : Evaluate(r.Value, frame) };
                case PrintStmt p:
                    Sink.Info(Values.ToText(Evaluate(p.Value, frame)) ?? "");
                    return;
                case RaiserrorStmt re:
                    {
                        string msg = Values.ToText(Evaluate(re.Message, frame));
                        long sev = Convert.ToInt64(Evaluate(re.Severity, frame));
                        if (sev <= 10) { Sink.Info(msg); return; }
                        // Severities above 18 are cut to 18 here, while SQL Server lets only a
                        // sysadmin raise 19 or above, and only WITH LOG.
                        throw new SqlError(50000, msg, (byte)Math.Min(sev, 18));
                    }
                case TranStmt t:
                    if (t.Kind == "BEGIN") BeginTransaction();
                    else if (t.Kind == "COMMIT") Commit();
                    else Rollback();
                    return;
                case ExecStmt ex:
                    ExecuteExec(ex, frame);
                    return;
                case UseStmt u:
                    {
                        string found = Server.FindDatabase(u.Database);
                        if (found == null) throw new SqlError(911, "Database '" + u.Database + "' does not exist. Make sure that the name is entered correctly.");
                        string old = CurrentDb;
                        CurrentDb = found;
                        Sink.DatabaseChanged(found, old);
                        return;
                    }
                case DatabaseStmt db:
                    if (db.Create) Server.CreateDatabaseFile(db.Name);
                    else Server.DropDatabaseFile(db.Name, this);
                    return;
                case CreateTableStmt ct:
                    CreateTable(ct);
                    return;
                case AlterTableStmt at:
                    AlterTable(at);
                    return;
                case PrincipalStmt ps:
                    Principal(ps);
                    return;
                case CreateIndexStmt ci:
                    // SQLite index names are unique across the whole database, so the index is
                    // stored as table.index; SQL Server only needs index names to be unique within
                    // a table.
                    NonQuery("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + SqlGen.Quote(ci.Table.Last() + "." + ci.Name) + " ON "
                        + SqlGen.Quote(ci.Table.Last()) + " (" + string.Join(", ", ci.Columns.Select(SqlGen.Quote)) + ")");
                    return;
                case CreateModuleStmt cm:
                    CreateModule(cm, frame);
                    return;
                case DropStmt dr:
                    Drop(dr);
                    return;
                case TruncateStmt tr:
                    // TRUNCATE runs as a plain DELETE, so the AUTOINCREMENT counter of an identity
                    // column keeps counting, while SQL Server's TRUNCATE TABLE resets the identity
                    // to its seed.
                    NonQuery("DELETE FROM " + ResolveTable(tr.Table));
                    return;
            }
            throw new SqlError(40000, "Statement not supported by this server.");
        }

        // ---------------------------------------------------------------- queries

        private void ExecuteSelect(Select s, Frame frame)
        {
            SqlGen g = new SqlGen(this, frame);
            string sql = g.GenSelect(s);
            string[] names, declared;
            List<object[]> rows = Query(sql, g.Parameters, out names, out declared);
            RowCount = rows.Count;
            if (s.Items.Any(i => i.AssignVar != null))
            {
                foreach (object[] row in rows)
                {
                    for (int i = 0; i < s.Items.Count; i++)
                    {
                        Variable v = frame.Get(s.Items[i].AssignVar);
                        v.Value = Values.Coerce(row[i], v.Type);
                    }
                }
                return;
            }

            bool mapped = !s.Items.Any(i => i.E is StarExpr) && s.Items.Count == names.Length;
            List<Column> cols = new List<Column>();
            for (int i = 0; i < names.Length; i++)
            {
                TypeSpec t = mapped ? g.TypeOf(s.Items[i].E, s) : null;
                if (t == null || t.Name == "numeric") t = DeclaredOrNull(declared[i]) ?? t;
                if (t == null)
                {
                    object first = rows.Select(r => r[i]).FirstOrDefault(v => v != null);
                    t = first == null ? new TypeSpec { Name = "int" } : Values.TypeOfValue(first);
                    if (t.Name == "int" && rows.Any(r => r[i] is long && ((long)r[i] > int.MaxValue || (long)r[i] < int.MinValue))) t.Name = "bigint";
                }
                if (t.Name == "numeric" && t.Length == 38) t = new TypeSpec { Name = "numeric", Length = 38 };
                string name = mapped ? (s.Items[i].Alias ?? (s.Items[i].E is ColRef ? ((ColRef)s.Items[i].E).Parts.Last() : "")) : names[i];
                cols.Add(new Column { Name = name, Type = t });
            }
            List<object[]> clr = rows.Select(r => r.Select((v, i) => Values.ToClr(v, cols[i].Type)).ToArray()).ToList();
            Sink.ResultSet(cols, clr);
            Sink.Done(CmdSelect, rows.Count);
        }

        private static TypeSpec DeclaredOrNull(string declared)
        {
            if (string.IsNullOrEmpty(declared)) return null;
            string d = declared.ToUpperInvariant();
            // Microsoft.Data.Sqlite names the storage class when a column has no declared type
            if (d == "TEXT" || d == "REAL" || d == "BLOB") return null;
            return Values.Parse(declared);
        }

        private void ExecuteInsert(InsertStmt ins, Frame frame)
        {
            SqlGen g = new SqlGen(this, frame);
            StringBuilder sb = new StringBuilder("INSERT INTO " + ResolveTable(ins.Table));
            if (ins.Columns != null) sb.Append(" (" + string.Join(", ", ins.Columns.Select(SqlGen.Quote)) + ")");
            if (ins.DefaultValues) sb.Append(" DEFAULT VALUES");
            else if (ins.Rows != null)
            {
                if (ins.Rows.Any(r => r.Any(e => e == null)))
                    throw new SqlError(40000, "DEFAULT in VALUES is not supported by this server.");
                sb.Append(" VALUES " + string.Join(", ", ins.Rows.Select(r => "(" + string.Join(", ", r.Select(g.Gen)) + ")")));
            }
            else if (ins.Source != null) sb.Append(" " + g.GenSelect(ins.Source));
            else throw new SqlError(40000, "INSERT ... EXEC is not supported by this server.");
            long n = NonQuery(sb.ToString(), g.Parameters);
            RowCount = n;
            if (n > 0)
            {
                string[] names, declared;
                // LastIdentity takes the last SQLite rowid even when the table has no identity
                // column, whereas SQL Server's identity functions give NULL after an insert into
                // such a table.
                LastIdentity = Query("SELECT last_insert_rowid()", null, out names, out declared)[0][0];
            }
            if (!NoCount) Sink.Done(CmdInsert, n);
        }

        private void ExecuteUpdate(UpdateStmt up, Frame frame)
        {
            SqlGen g = new SqlGen(this, frame);
            List<TableRef> from = new List<TableRef>(up.From);
            string target = ResolveTable(up.Table);
            Expr where = up.Where;
            int i = from.FindIndex(t => t.Name != null && up.Table.Count == 1
                && (string.Equals(t.Alias, up.Table[0], StringComparison.OrdinalIgnoreCase)
                    || (t.Alias == null && string.Equals(t.Name.Last(), up.Table[0], StringComparison.OrdinalIgnoreCase))));
            if (i >= 0)
            {
                TableRef t = from[i];
                target = ResolveTable(t.Name) + (t.Alias != null ? " AS " + SqlGen.Quote(t.Alias) : "");
                if (t.On != null) where = where == null ? t.On : new Binary { Op = "AND", L = t.On, R = where };
                from.RemoveAt(i);
                if (from.Count > 0)
                {
                    if (from[0].On != null) where = where == null ? from[0].On : new Binary { Op = "AND", L = from[0].On, R = where };
                    from[0] = new TableRef { Name = from[0].Name, Derived = from[0].Derived, Alias = from[0].Alias };
                }
            }
            StringBuilder sb = new StringBuilder("UPDATE " + target + " SET ");
            string fromSql = from.Count > 0 ? g.GenFrom(from) : null;
            sb.Append(string.Join(", ", up.Sets.Select(kv =>
            {
                ColRef c = kv.Key as ColRef;
                if (c == null) throw new SqlError(40000, "Assigning variables in UPDATE is not supported by this server.");
                return SqlGen.Quote(c.Parts.Last()) + " = " + g.Gen(kv.Value);
            })));
            if (fromSql != null) sb.Append(" FROM " + fromSql);
            if (where != null) sb.Append(" WHERE " + g.Gen(where));
            long n = NonQuery(sb.ToString(), g.Parameters);
            RowCount = n;
            if (!NoCount) Sink.Done(CmdUpdate, n);
        }

        private void ExecuteDelete(DeleteStmt del, Frame frame)
        {
            SqlGen g = new SqlGen(this, frame);
            string sql;
            if (del.From.Count > 0)
            {
                TableRef t = del.From.FirstOrDefault(x => x.Name != null && (string.Equals(x.Alias, del.Table.Last(), StringComparison.OrdinalIgnoreCase)
                    || string.Equals(x.Name.Last(), del.Table.Last(), StringComparison.OrdinalIgnoreCase)));
                string table = t != null ? ResolveTable(t.Name) : ResolveTable(del.Table);
                string alias = SqlGen.Quote(t != null ? t.Alias ?? t.Name.Last() : del.Table.Last());
                sql = "DELETE FROM " + table + " WHERE rowid IN (SELECT " + alias + ".rowid FROM " + g.GenFrom(del.From)
                    + (del.Where != null ? " WHERE " + g.Gen(del.Where) : "") + ")";
            }
            else sql = "DELETE FROM " + ResolveTable(del.Table) + (del.Where != null ? " WHERE " + g.Gen(del.Where) : "");
            long n = NonQuery(sql, g.Parameters);
            RowCount = n;
            if (!NoCount) Sink.Done(CmdDelete, n);
        }

        // ---------------------------------------------------------------- procedures

        public ProcDef FindProcedure(List<string> name)
        {
            string[] names, declared;
            Dictionary<string, object> p = new Dictionary<string, object> { { "$n", name.Last() } };
            // Only the last part of the name is looked up, in the current database, so any
            // database or schema named in front of it is ignored, unlike SQL Server.
            List<object[]> rows = Query("SELECT definition FROM __modules WHERE name = $n AND type = 'P'", p, out names, out declared);
            if (rows.Count == 0)
                throw new SqlError(2812, "Could not find stored procedure '" + string.Join(".", name) + "'.");
            string text = (string)rows[0][0];
            lock (s_procCache)
            {
                ProcDef def;
                if (!s_procCache.TryGetValue(text, out def))
                {
                    def = Parser.ParseProcedure(text);
                    s_procCache[text] = def;
                }
                return def;
            }
        }

        private void ExecuteExec(ExecStmt ex, Frame frame)
        {
            if (ex.Dynamic != null)
            {
                ExecuteBatch(Values.ToText(Evaluate(ex.Dynamic, frame)), new Frame());
                return;
            }
            string procName = ex.Proc.Last();
            if (procName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string text = Values.ToText(Evaluate(ex.Args[0].Value, frame));
                Frame inner = new Frame();
                List<ProcParam> decl = ex.Args.Count > 1 ? ParseParameterList(Values.ToText(Evaluate(ex.Args[1].Value, frame))) : new List<ProcParam>();
                for (int i = 0; i < decl.Count; i++)
                {
                    ExecArg a = ex.Args.Skip(2).FirstOrDefault(x => string.Equals(x.Name, decl[i].Name, StringComparison.OrdinalIgnoreCase)) ?? (ex.Args.Count > i + 2 && ex.Args[i + 2].Name == null ? ex.Args[i + 2] : null);
                    inner.Declare(decl[i].Name, decl[i].Type, a == null ? null : Evaluate(a.Value, frame));
                }
                // OUTPUT arguments are not written back after sp_executesql here, while SQL Server
                // copies them to the caller's variables.
                ExecuteBatch(text, inner);
                return;
            }
            object status = CallProcedure(ex.Proc, ex.Args, frame);
            if (ex.ReturnVar != null)
            {
                Variable rv = frame.Get(ex.ReturnVar);
                rv.Value = Values.Coerce(status ?? 0L, rv.Type);
            }
        }

        public static List<ProcParam> ParseParameterList(string declaration)
        {
            if (string.IsNullOrWhiteSpace(declaration)) return new List<ProcParam>();
            return Parser.ParseProcedure("CREATE PROCEDURE p " + declaration + " AS RETURN").Params;
        }

        /// <summary>Runs a stored procedure; OUTPUT arguments are written back to the caller's variables.</summary>
        public object CallProcedure(List<string> name, List<ExecArg> args, Frame caller)
        {
            ProcDef def = FindProcedure(name);
            Frame frame = new Frame();
            List<KeyValuePair<string, string>> outputs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < def.Params.Count; i++)
            {
                ProcParam p = def.Params[i];
                ExecArg a = args.FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                if (a == null && i < args.Count && args[i].Name == null) a = args[i];
                object value;
                if (a != null && a.Value != null) value = Evaluate(a.Value, caller);
                else if (p.Default != null) value = Evaluate(p.Default, caller);
                else if (a == null && !p.Output)
                    throw new SqlError(201, "Procedure or function '" + name.Last() + "' expects parameter '" + p.Name + "', which was not supplied.");
                else value = null;
                frame.Declare(p.Name, p.Type, value);
                if (a != null && a.Output && a.Value is VarRef) outputs.Add(new KeyValuePair<string, string>(p.Name, ((VarRef)a.Value).Name));
            }
            // Only surplus positional arguments fail here; a named argument that matches no
            // parameter is silently ignored, where SQL Server raises error 8145.
            if (args.Count > def.Params.Count && args.Skip(def.Params.Count).Any(x => x.Name == null))
                throw new SqlError(8144, "Procedure or function " + name.Last() + " has too many arguments specified.");

            object status = 0L;
            bool noCount = NoCount;
            if (++m_depth > 32)
            {
                m_depth = 0;
                throw new SqlError(217, "Maximum stored procedure nesting level exceeded (limit 32).");
            }
            try
            {
                foreach (Stmt s in def.Body) Execute(s, frame);
            }
            catch (ReturnSignal r) { status = r.Value ?? 0L; }
            finally { m_depth--; NoCount = noCount; }
            foreach (KeyValuePair<string, string> o in outputs)
            {
                Variable target = caller.Get(o.Value);
                target.Value = Values.Coerce(frame.Get(o.Key).Value, target.Type);
            }
            return status;
        }

        // ---------------------------------------------------------------- transactions

        public void BeginTransaction()
        {
            if (TranCount == 0)
            {
                SqliteConnection c = Conn;
                // The transaction covers only the current database's SQLite connection, so work
                // done after a USE of another database is outside it; a SQL Server transaction
                // spans databases.
                m_trans[c] = c.BeginTransaction();
                Sink.TransactionChanged(true);
            }
            TranCount++;
        }

        public void Commit()
        {
            if (TranCount == 0)
                throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount == 0) EndTransaction(true);
        }

        public void Rollback()
        {
            if (TranCount == 0)
                throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            foreach (SqliteTransaction t in m_trans.Values.ToList())
            {
                if (commit) t.Commit(); else t.Rollback();
                t.Dispose();
            }
            m_trans.Clear();
            m_columnTypes.Clear();
            Sink.TransactionChanged(false);
        }

        // ---------------------------------------------------------------- objects

        /// <summary>The SQLite name of a table or view, or of a catalog view's rows.</summary>
        public string ResolveTable(List<string> name)
        {
            string last = name.Last();
            if (name.Count >= 2 && (name[name.Count - 2].Equals("sys", StringComparison.OrdinalIgnoreCase)
                || name[name.Count - 2].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)))
                return Catalog.Materialize(this, name[name.Count - 2].ToLowerInvariant(), last.ToLowerInvariant(),
                    name.Count >= 3 ? name[name.Count - 3] : null);
            // A temp table goes into the SQLite temp schema of the current database's connection,
            // so it cannot be seen after USE switches to another database, unlike SQL Server's
            // tempdb tables, which the whole session sees.
            if (last.StartsWith("#")) return "temp." + SqlGen.Quote(last);
            return SqlGen.Quote(last);
        }

        public TypeSpec ColumnType(string table, string column)
        {
            Dictionary<string, TypeSpec> cols;
            if (!m_columnTypes.TryGetValue(CurrentDb + "|" + table, out cols))
            {
                cols = new Dictionary<string, TypeSpec>(StringComparer.OrdinalIgnoreCase);
                string[] names, declared;
                string t = table.StartsWith("temp.") ? table.Substring(5).Trim('"') : table;
                Select view = null;
                foreach (object[] row in Query("SELECT name, type FROM pragma_table_info($t)", new Dictionary<string, object> { { "$t", t } }, out names, out declared))
                {
                    TypeSpec colType = Values.Parse((string)row[1]);
                    if (colType == null)
                    {
                        // a view's computed column: the type of its expression in the view's query
                        if (view == null) view = ViewQuery(t);
                        SelectItem item = view == null ? null : view.Items.FirstOrDefault(i =>
                            string.Equals(i.Alias ?? (i.E as ColRef)?.Parts.Last(), (string)row[0], StringComparison.OrdinalIgnoreCase));
                        if (item != null) colType = new SqlGen(this, new Frame()).TypeOf(item.E, view);
                    }
                    cols[(string)row[0]] = colType;
                }
                m_columnTypes[CurrentDb + "|" + table] = cols;
            }
            TypeSpec type;
            return cols.TryGetValue(column, out type) ? type : null;
        }

        private Select ViewQuery(string name)
        {
            string[] names, declared;
            List<object[]> rows = Query("SELECT definition FROM __modules WHERE name = $n AND type = 'V'", new Dictionary<string, object> { { "$n", name } }, out names, out declared);
            if (rows.Count == 0) return null;
            CreateModuleStmt m = Parser.ParseBatch((string)rows[0][0]).OfType<CreateModuleStmt>().FirstOrDefault();
            return m == null ? null : m.View;
        }

        public object ObjectId(object name)
        {
            if (name == null) return null;
            string n = Values.ToText(name);
            // Only the last part of the name is used, brackets trimmed, so a database or schema in
            // it is ignored, unlike SQL Server's OBJECT_ID.
            n = n.Substring(n.LastIndexOf('.') + 1).Trim('[', ']');
            string[] names, declared;
            Dictionary<string, object> p = new Dictionary<string, object> { { "$n", n } };
            List<object[]> rows = Query("SELECT rowid FROM sqlite_master WHERE name = $n COLLATE NOCASE AND type IN ('table','view')", p, out names, out declared);
            // Ids come from SQLite rowids rather than a catalog: a table or view with rowid 3
            // gives 7, and a module with rowid 2 gives 1000004.
            if (rows.Count > 0) return Convert.ToInt64(rows[0][0]) * 2 + 1;
            rows = Query("SELECT rowid FROM __modules WHERE name = $n", p, out names, out declared);
            return rows.Count > 0 ? (object)(Convert.ToInt64(rows[0][0]) * 2 + 1000000) : null;
        }

        public object ServerProperty(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                case "productversion": return "15.0.2000.5";
                case "edition": return "Developer Edition (64-bit)";
                case "engineedition": return 3L;
                case "machinename": case "servername": return Environment.MachineName;
                case "isintegratedsecurityonly": return 0L;
            }
            return null;
        }

        private static bool IsText(TypeSpec t)
        {
            TypeFamily f = Values.Family(t);
            return f == TypeFamily.String || f == TypeFamily.LongString;
        }

        private string ColumnSql(ColumnDef c, bool identityKey)
        {
            // The identity column always becomes an INTEGER primary key counting up by one, so a
            // declared seed or increment and its integer type are not kept, while SQL Server
            // honors IDENTITY(seed, increment) on a column that need not be the key.
            if (c.Identity && identityKey) return SqlGen.Quote(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            StringBuilder sb = new StringBuilder(SqlGen.Quote(c.Name) + " " + c.Type.SqliteText());
            // SQLite's NOCASE folds only ASCII letters, while SQL Server's case-insensitive
            // collations ignore case for all letters.
            if (IsText(c.Type)) sb.Append(" COLLATE NOCASE");
            if (c.NotNull) sb.Append(" NOT NULL");
            if (c.Default != null) sb.Append(DefaultSql(c));
            if (c.Unique) sb.Append(" UNIQUE");
            return sb.ToString();
        }

        /// <summary>The default is kept as written, so the catalog shows it; T-SQL's functions in it exist in SQLite too.</summary>
        private string DefaultSql(ColumnDef c)
        {
            return " DEFAULT " + (c.DefaultText.Contains("'") && c.DefaultText.IndexOf("N'", StringComparison.OrdinalIgnoreCase) >= 0
                ? "(" + new SqlGen(this, null, true).Gen(c.Default) + ")" : c.DefaultText.StartsWith("(") ? c.DefaultText : "(" + c.DefaultText + ")");
        }

        private void CreateTable(CreateTableStmt ct)
        {
            string name = ct.Name.Last();
            if (ObjectId(name) != null)
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            ColumnDef identity = ct.Columns.FirstOrDefault(c => c.Identity);
            List<string> pk = ct.PrimaryKey.Count > 0 ? ct.PrimaryKey : ct.Columns.Where(c => c.PrimaryKey).Select(c => c.Name).ToList();
            List<string> parts = ct.Columns.Select(c => ColumnSql(c, true)).ToList();
            if (pk.Count > 0 && !(identity != null && pk.Count == 1 && string.Equals(pk[0], identity.Name, StringComparison.OrdinalIgnoreCase)))
                parts.Add((identity != null ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(SqlGen.Quote)) + ")");
            foreach (List<string> u in ct.Uniques) parts.Add("UNIQUE (" + string.Join(", ", u.Select(SqlGen.Quote)) + ")");
            NonQuery("CREATE " + (name.StartsWith("#") ? "TEMP " : "") + "TABLE " + SqlGen.Quote(name) + " (" + string.Join(", ", parts) + ")");
            m_columnTypes.Clear();
        }

        private void AlterTable(AlterTableStmt at)
        {
            string table = ResolveTable(at.Name);
            foreach (ColumnDef c in at.Add)
            {
                // A NOT NULL column added without a default is made nullable here, while SQL
                // Server rejects it with error 4901 unless the table is empty.
                if (c.NotNull && c.Default == null) c.NotNull = false;
                NonQuery("ALTER TABLE " + table + " ADD COLUMN " + ColumnSql(c, false));
            }
            foreach (string c in at.DropColumns)
            {
                BoundDefault(at.Name.Last(), c, "DROP COLUMN");
                NonQuery("ALTER TABLE " + table + " DROP COLUMN " + SqlGen.Quote(c));
            }
            if (at.AlterColumn != null) AlterColumn(at.Name.Last(), at.AlterColumn);
            foreach (ColumnDef d in at.AddDefaults)
                RewriteColumn(at.Name.Last(), d.Name, null, (decl, dflt) =>
                {
                    if (dflt != null) throw new SqlError(1781, "Column already has a DEFAULT bound to it.");
                    return decl + DefaultSql(d);
                });
            if (at.DropConstraint != null)
            {
                string[] names, declared;
                string column = Query("SELECT name FROM pragma_table_info($t) WHERE dflt_value IS NOT NULL", new Dictionary<string, object> { { "$t", at.Name.Last() } },
                    out names, out declared).Select(r => (string)r[0]).FirstOrDefault(c => Catalog.DefaultName(at.Name.Last(), c).Equals(at.DropConstraint, StringComparison.OrdinalIgnoreCase));
                if (column == null) throw new SqlError(3728, "'" + at.DropConstraint + "' is not a constraint.");
                RewriteColumn(at.Name.Last(), column, null, (decl, dflt) =>
                {
                    // the default stands as DEFAULT (expression), as DefaultSql writes it
                    int start = decl.IndexOf(" DEFAULT (", StringComparison.OrdinalIgnoreCase), end = start + 9, depth = 0;
                    do { depth += decl[end] == '(' ? 1 : decl[end] == ')' ? -1 : 0; end++; } while (depth > 0);
                    return decl.Remove(start, end - start);
                });
            }
            m_columnTypes.Clear();
        }

        /// <summary>
        /// ALTER COLUMN: the column takes its new type and nullability where it stands, and each
        /// row keeps its value converted to the new type; a value that does not fit fails it.
        /// </summary>
        private void AlterColumn(string table, ColumnDef c)
        {
            string[] names, declared;
            string column = SqlGen.Quote(c.Name);
            List<object[]> rows = Query("SELECT rowid, " + column + " FROM " + SqlGen.Quote(table), null, out names, out declared);
            foreach (object[] r in rows)
            {
                object v = Values.Coerce(r[1], c.Type);
                if (v is string && r[1] is string && ((string)v).Length < ((string)r[1]).Length)
                    throw new SqlError(8152, "String or binary data would be truncated.");
                if (v == null && c.NotNull)
                    throw new SqlError(515, "Cannot insert the value NULL into column '" + c.Name + "', table '" + table + "'; column does not allow nulls. UPDATE fails.");
                r[1] = v;
            }
            RewriteColumn(table, c.Name, "ALTER COLUMN", (decl, dflt) => ColumnSql(c, false) + (decl.EndsWith(" UNIQUE") && !c.Unique ? " UNIQUE" : ""));
            foreach (object[] r in rows)
                NonQuery("UPDATE " + SqlGen.Quote(table) + " SET " + column + " = $v WHERE rowid = $r", new Dictionary<string, object> { { "$v", r[1] }, { "$r", r[0] } });
        }

        /// <summary>
        /// The column's default, null when it has none. An action that needs the column free
        /// (ALTER COLUMN, DROP COLUMN) fails while a default is bound to it, as on SQL Server.
        /// </summary>
        private string BoundDefault(string table, string column, string action)
        {
            string[] names, declared;
            List<object[]> info = Query("SELECT dflt_value FROM pragma_table_info($t) WHERE name = $c COLLATE NOCASE",
                new Dictionary<string, object> { { "$t", table }, { "$c", column } }, out names, out declared);
            if (info.Count == 0)
                throw new SqlError(4924, "ALTER TABLE " + (action ?? "ALTER COLUMN") + " failed because column '" + column + "' does not exist in table '" + table + "'.");
            string dflt = info[0][0] as string;
            if (action != null && dflt != null)
                throw new SqlError(5074, "The object '" + Catalog.DefaultName(table, column) + "' is dependent on column '" + column + "'. ALTER TABLE "
                    + action + " " + column + " failed because one or more objects access this column.");
            return dflt;
        }

        /// <summary>
        /// Changes one column's declaration in the table's stored CREATE TABLE text, where SQLite
        /// keeps a table's columns, their types, nullability and defaults. The change is given the
        /// declaration and the column's default (null when it has none).
        /// </summary>
        private void RewriteColumn(string table, string column, string action, Func<string, string, string> change)
        {
            string[] names, declared;
            string dflt = BoundDefault(table, column, action);
            Dictionary<string, object> p = new Dictionary<string, object> { { "$t", table } };
            string sql = (string)Query("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = $t COLLATE NOCASE", p, out names, out declared)[0][0];
            int open = sql.IndexOf('(') + 1, close = sql.LastIndexOf(')');
            List<string> parts = new List<string>();
            int depth = 0, start = open;
            char quote = '\0';
            for (int i = open; i < close; i++)
            {
                char ch = sql[i];
                if (quote != '\0') { if (ch == quote) quote = '\0'; }
                else if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (ch == ',' && depth == 0) { parts.Add(sql.Substring(start, i - start).Trim()); start = i + 1; }
            }
            parts.Add(sql.Substring(start, close - start).Trim());
            int at = parts.FindIndex(d => d.StartsWith(SqlGen.Quote(column), StringComparison.OrdinalIgnoreCase));
            parts[at] = change(parts[at], dflt);
            p["$s"] = sql.Substring(0, open) + string.Join(", ", parts) + sql.Substring(close);
            long version = (long)Query("PRAGMA schema_version", null, out names, out declared)[0][0];
            NonQuery("PRAGMA writable_schema = ON");
            try { NonQuery("UPDATE sqlite_master SET sql = $s WHERE type = 'table' AND name = $t COLLATE NOCASE", p); }
            finally
            {
                NonQuery("PRAGMA schema_version = " + (version + 1));
                NonQuery("PRAGMA writable_schema = OFF");
            }
        }

        private void Principal(PrincipalStmt ps)
        {
            string[] names, declared;
            Dictionary<string, object> p = new Dictionary<string, object> { { "$n", ps.Name }, { "$t", ps.Type } };
            bool exists = Query("SELECT 1 FROM __principals WHERE name = $n", p, out names, out declared).Count > 0;
            if (ps.Create && exists) throw new SqlError(15023, "User, group, or role '" + ps.Name + "' already exists in the current database.");
            if (!ps.Create && !exists)
                throw new SqlError(15151, "Cannot drop the " + (ps.Type == "R" ? "role" : "user") + " '" + ps.Name + "', because it does not exist or you do not have permission.");
            NonQuery(ps.Create ? "INSERT INTO __principals (name, type) VALUES ($n, $t)" : "DELETE FROM __principals WHERE name = $n", p);
        }

        private void CreateModule(CreateModuleStmt cm, Frame frame)
        {
            string name = cm.Name.Last();
            string[] names, declared;
            Dictionary<string, object> p = new Dictionary<string, object> { { "$n", name }, { "$t", cm.Kind }, { "$d", cm.Text }, { "$now", Values.FormatDate(DateTime.Now) } };
            bool exists = Query("SELECT 1 FROM __modules WHERE name = $n", p, out names, out declared).Count > 0;
            if (cm.Alter && !exists)
                throw new SqlError(208, "Invalid object name '" + name + "'.");
            if (!cm.Alter && (exists || ObjectId(name) != null))
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            if (cm.Kind == "V")
            {
                if (exists) NonQuery("DROP VIEW IF EXISTS " + SqlGen.Quote(name));
                NonQuery("CREATE VIEW " + SqlGen.Quote(name) + " AS " + new SqlGen(this, frame, true).GenSelect(cm.View));
            }
            if (exists) NonQuery("UPDATE __modules SET definition = $d, type = $t, modify_date = $now WHERE name = $n", p);
            else NonQuery("INSERT INTO __modules (name, type, definition, create_date, modify_date) VALUES ($n, $t, $d, $now, $now)", p);
            m_columnTypes.Clear();
        }

        private void Drop(DropStmt dr)
        {
            foreach (List<string> n in dr.Names)
            {
                string name = n.Last();
                string[] names, declared;
                Dictionary<string, object> p = new Dictionary<string, object> { { "$n", name }, { "$t", dr.Kind } };
                bool exists;
                if (dr.Kind == "U")
                    exists = Query("SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = $n COLLATE NOCASE", p, out names, out declared).Count > 0
                        || (name.StartsWith("#") && Query("SELECT 1 FROM sqlite_temp_master WHERE type = 'table' AND name = $n COLLATE NOCASE", p, out names, out declared).Count > 0);
                else if (dr.Kind == "I")
                    exists = true;
                else
                    exists = Query("SELECT 1 FROM __modules WHERE name = $n AND type = $t", p, out names, out declared).Count > 0;
                if (!exists)
                {
                    if (dr.IfExists) continue;
                    string kind = dr.Kind == "U" ? "table" : dr.Kind == "V" ? "view" : dr.Kind == "FN" ? "function" : dr.Kind == "TR" ? "trigger" : "procedure";
                    throw new SqlError(3701, "Cannot drop the " + kind + " '" + name + "', because it does not exist or you do not have permission.", 11);
                }
                if (dr.Kind == "U") NonQuery("DROP TABLE " + ResolveTable(n));
                else if (dr.Kind == "I") NonQuery("DROP INDEX IF EXISTS " + SqlGen.Quote(n.Last() + "." + dr.Names[0].Last()));
                else
                {
                    if (dr.Kind == "V") NonQuery("DROP VIEW IF EXISTS " + SqlGen.Quote(name));
                    NonQuery("DELETE FROM __modules WHERE name = $n", p);
                }
            }
            m_columnTypes.Clear();
        }
    }
}
