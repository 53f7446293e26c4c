// Stand-in for Microsoft SQL Server: turns parsed T-SQL expressions and queries into SQLite SQL,
// with variables bound as parameters, and works out the T-SQL type of each result column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Translates parsed T-SQL expressions and SELECT statements into SQLite SQL text. Values are
    /// bound as $pN entries in Parameters, or written as literals when inline is set, and each
    /// variable name reuses one parameter. System variables and functions such as DB_NAME or
    /// OBJECT_ID are answered from session state while the SQL is generated, not when it runs.
    /// GenFrom pushes each table alias onto m_scope and GenSelect pops them on return, and TypeOf
    /// and ColumnType use those aliases to look up column types in the session's schema.
    /// </summary>
    public class SqlGen
    {
        public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

        private readonly Session m_session;
        private readonly Frame m_frame;
        private readonly bool m_inline;     // DDL: no parameters allowed
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();
        private readonly Dictionary<string, string> m_varParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // alias -> table name, for every FROM clause met so far (innermost last)
        private readonly List<KeyValuePair<string, string>> m_scope = new List<KeyValuePair<string, string>>();

        public SqlGen(Session session, Frame frame, bool inline = false)
        {
            m_session = session;
            m_frame = frame;
            m_inline = inline;
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private string Bind(object value)
        {
            if (m_inline) return Literal(value);
            string name = "$p" + Parameters.Count;
            Parameters[name] = value ?? DBNull.Value;
            return name;
        }

        public static string Literal(object v)
        {
            if (v == null) return "NULL";
            if (v is long) return ((long)v).ToString(CultureInfo.InvariantCulture);
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[]) return "X'" + BitConverter.ToString((byte[])v).Replace("-", "") + "'";
            return "'" + Values.ToText(v).Replace("'", "''") + "'";
        }

        // ---------------------------------------------------------------- expressions

        public string Gen(Expr e)
        {
            switch (e)
            {
                case Literal l:
                    return Literal(l.Value);
                case VarRef v:
                    return GenVar(v.Name);
                case ColRef c:
                    return c.Parts.Count == 1 ? Quote(c.Parts[0]) : Quote(c.Parts[c.Parts.Count - 2]) + "." + Quote(c.Parts[c.Parts.Count - 1]);
                case StarExpr s:
                    return s.Qualifier == null ? "*" : Quote(s.Qualifier) + ".*";
                case Unary u:
                    if (u.Op == "NOT") return "(NOT " + Gen(u.E) + ")";
                    return "(" + u.Op + Gen(u.E) + ")";
                case Binary b:
                    return GenBinary(b);
                case IsNullExpr n:
                    return "(" + Gen(n.E) + (n.Not ? " IS NOT NULL)" : " IS NULL)");
                case InExpr i:
                    return "((" + Gen(i.E) + ") COLLATE NOCASE" + (i.Not ? " NOT IN (" : " IN (")
                        + (i.Sub != null ? GenSelect(i.Sub) : string.Join(", ", i.Items.Select(Gen))) + "))";
                case LikeExpr lk:
                    return "(" + Gen(lk.E) + (lk.Not ? " NOT LIKE " : " LIKE ") + Gen(lk.Pattern)
                        + (lk.Escape != null ? " ESCAPE " + Gen(lk.Escape) : "") + ")";
                case BetweenExpr bt:
                    return "(" + Gen(bt.E) + (bt.Not ? " NOT BETWEEN " : " BETWEEN ") + Gen(bt.Lo) + " AND " + Gen(bt.Hi) + ")";
                case ExistsExpr ex:
                    return "EXISTS (" + GenSelect(ex.Sub) + ")";
                case SubQuery sq:
                    return "(" + GenSelect(sq.Sub) + ")";
                case CastExpr ce:
                    return GenCast(Gen(ce.E), ce.Type);
                case CaseExpr cs:
                    {
                        StringBuilder sb = new StringBuilder("(CASE");
                        foreach (Expr[] w in cs.Whens)
                        {
                            string cond = cs.Operand == null ? Gen(w[0]) : "(" + Gen(cs.Operand) + " = " + Gen(w[0]) + " COLLATE NOCASE)";
                            sb.Append(" WHEN " + cond + " THEN " + Gen(w[1]));
                        }
                        if (cs.Else != null) sb.Append(" ELSE " + Gen(cs.Else));
                        return sb.Append(" END)").ToString();
                    }
                case FuncCall f:
                    return GenFunc(f);
            }
            throw new SqlError(102, "Unsupported expression.", 15);
        }

        private string GenVar(string name)
        {
            string upper = name.ToUpperInvariant();
            switch (upper)
            {
                case "@@IDENTITY": return Bind(m_session.LastIdentity);
                case "@@ROWCOUNT": return Bind(m_session.RowCount);
                // @@ERROR is always 0 here, while SQL Server gives the error number of the last
                // statement.
                case "@@ERROR": return "0";
                case "@@TRANCOUNT": return Bind((long)m_session.TranCount);
                case "@@SPID": return Bind((long)m_session.Spid);
                case "@@SERVERNAME": return Bind(Environment.MachineName);
                case "@@VERSION": return Bind(Session.VersionText);
                // @@FETCH_STATUS is always -1 here, while SQL Server gives 0 after a successful
                // FETCH.
                case "@@FETCH_STATUS": return "-1";
            }
            if (m_inline) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            Variable v = m_frame.Get(name);
            string p;
            if (!m_varParams.TryGetValue(name, out p))
            {
                p = Bind(v.Value);
                m_varParams[name] = p;
            }
            return p;
        }

        private string GenBinary(Binary b)
        {
            string l = Gen(b.L), r = Gen(b.R);
            switch (b.Op)
            {
                case "+": return "tsql_add(" + l + ", " + r + ")";
                case "^": return "tsql_xor(" + l + ", " + r + ")";
                case "=": case "<>": case "<": case ">": case "<=": case ">=":
                    return "(" + l + " " + b.Op + " " + r + " COLLATE NOCASE)";
                default: return "(" + l + " " + b.Op + " " + r + ")";
            }
        }

        public static string GenCast(string inner, TypeSpec t)
        {
            switch (Values.Family(t))
            {
                case TypeFamily.Int:
                case TypeFamily.BigInt: return "CAST(" + inner + " AS INTEGER)";
                case TypeFamily.Bit: return "(CASE WHEN (" + inner + ") IS NULL THEN NULL WHEN (" + inner + ") IN ('true','TRUE') THEN 1 WHEN CAST(" + inner + " AS REAL) <> 0 THEN 1 ELSE 0 END)";
                case TypeFamily.Float: return "CAST(" + inner + " AS REAL)";
                case TypeFamily.String:
                case TypeFamily.LongString:
                    if (t.Length > 0) return "substr(CAST(" + inner + " AS TEXT), 1, " + t.Length + ")";
                    return "CAST(" + inner + " AS TEXT)";
                case TypeFamily.Binary:
                case TypeFamily.LongBinary: return "CAST(" + inner + " AS BLOB)";
                default: return inner;
            }
        }

        private string GenFunc(FuncCall f)
        {
            List<string> a = f.Args.Select(Gen).ToList();
            string args = string.Join(", ", a);
            switch (f.Name)
            {
                case "GETDATE": case "SYSDATETIME": return Now;
                case "GETUTCDATE": case "SYSUTCDATETIME": return "strftime('%Y-%m-%d %H:%M:%f','now')";
                case "ISNULL": return "ifnull(" + args + ")";
                case "LEN": return "length(rtrim(" + args + "))";
                case "DATALENGTH": return "length(CAST(" + args + " AS BLOB))";
                case "SUBSTRING": return "substr(" + args + ")";
                case "CHARINDEX": return "tsql_charindex(" + a[0] + ", " + a[1] + ")";
                case "LEFT": return "substr(" + a[0] + ", 1, " + a[1] + ")";
                case "RIGHT": return "substr(" + a[0] + ", -(" + a[1] + "))";
                case "DATEADD": return "tsql_dateadd(" + args + ")";
                case "DATEDIFF": return "tsql_datediff(" + args + ")";
                case "DATEPART": return "tsql_datepart(" + args + ")";
                case "YEAR": return "tsql_datepart('year', " + args + ")";
                case "MONTH": return "tsql_datepart('month', " + args + ")";
                case "DAY": return "tsql_datepart('day', " + args + ")";
                // IDENT_CURRENT ignores its table argument and gives the session's last identity;
                // SQL Server gives the last identity generated for the named table in any session.
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return Bind(m_session.LastIdentity);
                case "IS_SRVROLEMEMBER": return "is_srvrolemember(" + a[0] + ", " + (a.Count > 1 ? a[1] : "NULL") + ")";
                case "DB_NAME": return Bind(m_session.CurrentDb);
                case "DB_ID": return Bind((long)(m_session.Server.Databases().FindIndex(d => string.Equals(d, m_session.CurrentDb, StringComparison.OrdinalIgnoreCase)) + 1));
                // USER_NAME gives the login here; SQL Server gives the database user name, which
                // can differ from the login.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "ORIGINAL_LOGIN": return Bind(m_session.Login);
                case "NEWID": return Bind(Guid.NewGuid().ToString().ToUpperInvariant());
                case "COL_LENGTH":
                    {
                        TypeSpec t = m_session.ColumnType(Values.ToText(m_session.Evaluate(f.Args[0], m_frame)), Values.ToText(m_session.Evaluate(f.Args[1], m_frame)));
                        // A type with no declared length gives 4 here whatever its size, while SQL
                        // Server gives its byte size, such as 8 for bigint.
                        return Bind(t == null ? null : (object)(long)(t.Length > 0 ? t.Length : t.Length == -1 ? -1 : 4));
                    }
                case "OBJECT_ID": return Bind(m_session.ObjectId(m_session.Evaluate(f.Args[0], m_frame)));
                case "COUNT": case "COUNT_BIG":
                    return "count(" + (f.Star ? "*" : (f.Distinct ? "DISTINCT " : "") + args) + ")";
                case "SUM": case "AVG": case "MIN": case "MAX":
                    return f.Name.ToLowerInvariant() + "(" + (f.Distinct ? "DISTINCT " : "") + args + ")";
                case "SERVERPROPERTY":
                    return Bind(m_session.ServerProperty(Values.ToText(m_session.Evaluate(f.Args[0], m_frame))));
                default:
                    return f.Name.ToLowerInvariant() + "(" + args + ")";
            }
        }

        // ---------------------------------------------------------------- queries

        public string GenSelect(Select s)
        {
            int scopeMark = m_scope.Count;
            StringBuilder sb = new StringBuilder();
            Select part = s;
            while (part != null)
            {
                if (part != s) sb.Append(part == null ? "" : "");
                sb.Append(GenSelectCore(part));
                if (part.Union != null) sb.Append(part.UnionAll ? " UNION ALL " : " UNION ");
                part = part.Union;
            }
            if (s.OrderBy.Count > 0)
            {
                sb.Append(" ORDER BY ");
                sb.Append(string.Join(", ", s.OrderBy.Select(o => Gen(o.Key) + (o.Value ? " DESC" : ""))));
            }
            if (s.Top != null) sb.Append(" LIMIT " + Gen(s.Top));
            m_scope.RemoveRange(scopeMark, m_scope.Count - scopeMark);
            return sb.ToString();
        }

        private string GenSelectCore(Select s)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            if (s.Distinct) sb.Append("DISTINCT ");
            string from = s.From.Count > 0 ? GenFrom(s.From) : null;
            sb.Append(string.Join(", ", s.Items.Select(i => Gen(i.E) + (i.Alias != null ? " AS " + Quote(i.Alias) : ""))));
            if (from != null) sb.Append(" FROM " + from);
            if (s.Where != null) sb.Append(" WHERE " + Gen(s.Where));
            if (s.GroupBy.Count > 0) sb.Append(" GROUP BY " + string.Join(", ", s.GroupBy.Select(Gen)));
            if (s.Having != null) sb.Append(" HAVING " + Gen(s.Having));
            return sb.ToString();
        }

        public string GenFrom(List<TableRef> from)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TableRef t in from)
            {
                if (t.Join == ",") sb.Append(", ");
                else if (t.Join != null) sb.Append(" " + (t.Join == "INNER" ? "" : t.Join + " ") + "JOIN ");
                if (t.Derived != null) sb.Append("(" + GenSelect(t.Derived) + ")");
                else
                {
                    string name = m_session.ResolveTable(t.Name);
                    sb.Append(name);
                    m_scope.Add(new KeyValuePair<string, string>(t.Alias ?? t.Name[t.Name.Count - 1], TableOf(name)));
                }
                if (t.Alias != null) sb.Append(" AS " + Quote(t.Alias));
                if (t.On != null) sb.Append(" ON " + Gen(t.On));
            }
            return sb.ToString();
        }

        private static string TableOf(string quoted)
        {
            return quoted.StartsWith("\"") ? quoted.Substring(1, quoted.Length - 2).Replace("\"\"", "\"") : quoted;
        }

        // ---------------------------------------------------------------- types

        /// <summary>The T-SQL type of an expression when it can be told without running it, else null.</summary>
        public TypeSpec TypeOf(Expr e, Select s)
        {
            switch (e)
            {
                case Literal l:
                    return l.Value == null ? null : l.Value is string ? new TypeSpec { Name = "varchar", Length = Math.Max(((string)l.Value).Length, 1) } : Values.TypeOfValue(l.Value);
                case VarRef v:
                    // Every system variable except @@VERSION is typed int, including @@SERVERNAME,
                    // which SQL Server returns as nvarchar.
                    if (v.Name.StartsWith("@@")) return new TypeSpec { Name = v.Name.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) ? "nvarchar" : "int", Length = 4000 };
                    return m_frame.Get(v.Name).Type;
                case ColRef c:
                    return ColumnType(c.Parts, s);
                case CastExpr ce:
                    return ce.Type;
                case CaseExpr cs:
                    foreach (Expr[] w in cs.Whens) { TypeSpec t = TypeOf(w[1], s); if (t != null) return t; }
                    return cs.Else != null ? TypeOf(cs.Else, s) : null;
                case SubQuery sq:
                    return sq.Sub.Items.Count == 1 ? TypeOf(sq.Sub.Items[0].E, sq.Sub) : null;
                case Binary b:
                    if (b.Op == "AND" || b.Op == "OR" || b.Op == "=" || b.Op == "<>" || b.Op == "<" || b.Op == ">" || b.Op == "<=" || b.Op == ">=") return new TypeSpec { Name = "bit" };
                    TypeSpec lt = TypeOf(b.L, s), rt = TypeOf(b.R, s);
                    if (b.Op == "+" && lt != null && rt != null && (Values.Family(lt) == TypeFamily.String || Values.Family(lt) == TypeFamily.LongString))
                        return new TypeSpec { Name = "nvarchar", Length = -1 };
                    if (lt != null && rt != null && (Values.Family(lt) == TypeFamily.BigInt || Values.Family(rt) == TypeFamily.BigInt)) return new TypeSpec { Name = "bigint" };
                    return lt ?? rt;
                case FuncCall f:
                    switch (f.Name)
                    {
                        case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY":
                        case "IS_SRVROLEMEMBER": case "OBJECT_ID": case "DB_ID": case "DATALENGTH":
                            return new TypeSpec { Name = "int" };
                        case "COUNT_BIG": return new TypeSpec { Name = "bigint" };
                        case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "SYSUTCDATETIME": return new TypeSpec { Name = "datetime" };
                        case "DATEADD": return f.Args.Count > 2 ? TypeOf(f.Args[2], s) ?? new TypeSpec { Name = "datetime" } : null;
                        case "SCOPE_IDENTITY": case "IDENT_CURRENT": return new TypeSpec { Name = "numeric", Length = 38 };
                        case "SUM": case "MIN": case "MAX": case "ISNULL": case "COALESCE": case "UPPER": case "LOWER": case "LTRIM":
                        case "RTRIM": case "ABS": case "NULLIF":
                            foreach (Expr arg in f.Args) { TypeSpec t = TypeOf(arg, s); if (t != null) return t; }
                            return null;
                        // AVG is always typed float here; in SQL Server, AVG over an int column
                        // returns int.
                        case "AVG": return new TypeSpec { Name = "float" };
                        case "DB_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "ORIGINAL_LOGIN": case "NEWID":
                        case "SUBSTRING": case "LEFT": case "RIGHT": case "REPLACE":
                            return new TypeSpec { Name = "nvarchar", Length = 4000 };
                    }
                    return null;
                case IsNullExpr _: case InExpr _: case LikeExpr _: case BetweenExpr _: case ExistsExpr _:
                    return new TypeSpec { Name = "bit" };
            }
            return null;
        }

        private TypeSpec ColumnType(List<string> parts, Select s)
        {
            string col = parts[parts.Count - 1];
            List<KeyValuePair<string, string>> tables = new List<KeyValuePair<string, string>>();
            if (s != null)
            {
                foreach (TableRef t in s.From)
                {
                    if (t.Name != null) tables.Add(new KeyValuePair<string, string>(t.Alias ?? t.Name[t.Name.Count - 1], TableOf(m_session.ResolveTable(t.Name))));
                    else if (t.Derived != null && t.Alias != null && (parts.Count == 1 || string.Equals(parts[parts.Count - 2], t.Alias, StringComparison.OrdinalIgnoreCase)))
                    {
                        SelectItem item = t.Derived.Items.FirstOrDefault(i => string.Equals(i.Alias ?? (i.E as ColRef)?.Parts.Last(), col, StringComparison.OrdinalIgnoreCase));
                        if (item != null) return TypeOf(item.E, t.Derived);
                    }
                }
            }
            tables.AddRange(m_scope);
            foreach (KeyValuePair<string, string> t in tables)
            {
                if (parts.Count > 1 && !string.Equals(parts[parts.Count - 2], t.Key, StringComparison.OrdinalIgnoreCase)) continue;
                TypeSpec type = m_session.ColumnType(t.Value, col);
                if (type != null) return type;
            }
            return null;
        }
    }
}
