// Stand-in for Microsoft SQL Server: parses the T-SQL subset it runs (see Program.cs).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SqlServerStandIn
{
    public class Parser
    {
        private static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "ELSE", "BEGIN", "END", "RETURN", "DECLARE", "SET", "EXEC",
            "EXECUTE", "PRINT", "WHILE", "CREATE", "ALTER", "DROP", "USE", "COMMIT", "ROLLBACK", "GO", "TRUNCATE",
            "RAISERROR", "BREAK", "CONTINUE", "GRANT", "REVOKE", "DENY", "WITH", "SAVE", "DBCC", "CHECKPOINT"
        };

        private static readonly HashSet<string> Reserved = new HashSet<string>(StatementWords, StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "INTO", "ON", "JOIN", "INNER", "LEFT", "RIGHT",
            "FULL", "CROSS", "OUTER", "AS", "AND", "OR", "NOT", "IS", "IN", "LIKE", "BETWEEN", "THEN", "WHEN",
            "CASE", "OUTPUT", "VALUES", "OPTION", "FOR", "ESCAPE", "APPLY"
        };

        private readonly string m_sql;
        private readonly List<Token> m_tokens;
        private int m_pos;

        public Parser(string sql)
        {
            m_sql = sql;
            m_tokens = Lexer.Tokenize(sql);
        }

        public static List<Stmt> ParseBatch(string sql)
        {
            Parser p = new Parser(sql);
            List<Stmt> list = new List<Stmt>();
            while (true)
            {
                while (p.Peek.IsSymbol(";")) p.m_pos++;
                if (p.Peek.Kind == TokenKind.End) return list;
                list.Add(p.ParseStatement());
            }
        }

        /// <summary>Parses the text of a stored procedure into its parameters and body.</summary>
        public static ProcDef ParseProcedure(string text)
        {
            Parser p = new Parser(text);
            p.Next(); // CREATE
            p.Next(); // PROC or PROCEDURE
            p.ParseName();
            ProcDef def = new ProcDef();
            bool paren = p.Accept("(");
            while (p.Peek.Kind == TokenKind.Var)
            {
                ProcParam prm = new ProcParam { Name = p.Next().Text };
                p.AcceptWord("AS");
                prm.Type = p.ParseType();
                if (p.Accept("=")) prm.Default = p.ParseUnary();
                if (p.AcceptWord("OUTPUT") || p.AcceptWord("OUT")) prm.Output = true;
                p.AcceptWord("READONLY");
                def.Params.Add(prm);
                if (!p.Accept(",")) break;
            }
            if (paren) p.Expect(")");
            while (!p.Peek.Is("AS")) p.Next();
            // Procedure options between the parameters and AS, such as WITH RECOMPILE, have been
            // passed over and are not kept.
            p.Next();
            while (true)
            {
                while (p.Peek.IsSymbol(";")) p.m_pos++;
                if (p.Peek.Kind == TokenKind.End) return def;
                def.Body.Add(p.ParseStatement());
            }
        }

        // ---------------------------------------------------------------- helpers

        private Token Peek { get { return m_tokens[m_pos]; } }
        private Token PeekAt(int n) { return m_tokens[Math.Min(m_pos + n, m_tokens.Count - 1)]; }
        private Token Next() { Token t = m_tokens[m_pos]; if (t.Kind != TokenKind.End) m_pos++; return t; }

        private SqlError Error()
        {
            Token t = Peek;
            if (t.Kind == TokenKind.End)
                return new SqlError(102, "Incorrect syntax near the end of the batch.", 15);
            return new SqlError(102, "Incorrect syntax near '" + t.Text + "'.", 15);
        }

        private bool Accept(string symbol)
        {
            if (Peek.IsSymbol(symbol)) { m_pos++; return true; }
            return false;
        }

        private bool AcceptWord(string word)
        {
            if (Peek.Is(word)) { m_pos++; return true; }
            return false;
        }

        private void Expect(string symbol)
        {
            if (!Accept(symbol)) throw Error();
        }

        private void ExpectWord(string word)
        {
            if (!AcceptWord(word)) throw Error();
        }

        private bool IsName(Token t)
        {
            return t.Kind == TokenKind.QuotedIdent || (t.Kind == TokenKind.Ident && !Reserved.Contains(t.Text));
        }

        private string ParseIdent()
        {
            Token t = Peek;
            if (t.Kind == TokenKind.QuotedIdent || t.Kind == TokenKind.Ident) { m_pos++; return t.Text; }
            throw Error();
        }

        public List<string> ParseName()
        {
            List<string> parts = new List<string> { ParseIdent() };
            // An empty part, as in db..table, is filled with dbo here, whereas SQL Server uses the
            // caller's default schema.
            while (Peek.IsSymbol(".")) { m_pos++; parts.Add(Peek.IsSymbol(".") ? "dbo" : ParseIdent()); }
            return parts;
        }

        private TypeSpec ParseType()
        {
            List<string> name = ParseName();
            TypeSpec t = new TypeSpec { Name = name[name.Count - 1].ToLowerInvariant() };
            if (t.Name == "double" && AcceptWord("PRECISION")) t.Name = "float";
            if (Accept("("))
            {
                if (AcceptWord("MAX")) t.Length = -1;
                else t.Length = int.Parse(Next().Text, CultureInfo.InvariantCulture);
                if (Accept(",")) t.Scale = int.Parse(Next().Text, CultureInfo.InvariantCulture);
                Expect(")");
            }
            return t;
        }

        private bool AtStatementEnd()
        {
            Token t = Peek;
            return t.Kind == TokenKind.End || t.IsSymbol(";") || (t.Kind == TokenKind.Ident && StatementWords.Contains(t.Text));
        }

        private void SkipStatement()
        {
            Next();
            while (!AtStatementEnd()) Next();
        }

        // ---------------------------------------------------------------- statements

        public Stmt ParseStatement()
        {
            Token t = Peek;
            if (t.Kind != TokenKind.Ident) throw Error();
            switch (t.Text.ToUpperInvariant())
            {
                case "SELECT": return new SelectStmt { Select = ParseSelect() };
                case "INSERT": return ParseInsert();
                case "UPDATE": return ParseUpdate();
                case "DELETE": return ParseDelete();
                case "DECLARE": return ParseDeclare();
                case "SET": return ParseSet();
                case "IF":
                    {
                        Next();
                        IfStmt s = new IfStmt { Cond = ParseExpr() };
                        s.Then = ParseStatement();
                        while (Peek.IsSymbol(";")) m_pos++;
                        if (AcceptWord("ELSE")) s.Else = ParseStatement();
                        return s;
                    }
                case "WHILE":
                    {
                        Next();
                        WhileStmt s = new WhileStmt { Cond = ParseExpr() };
                        s.Body = ParseStatement();
                        return s;
                    }
                case "BEGIN":
                    {
                        Next();
                        if (AcceptWord("TRAN") || AcceptWord("TRANSACTION"))
                        {
                            if (IsName(Peek) || Peek.Kind == TokenKind.Var) Next();
                            return new TranStmt { Kind = "BEGIN" };
                        }
                        // BEGIN TRY and BEGIN CATCH get no handling of their own: TRY is then read
                        // as a statement and fails with error 102.
                        BlockStmt b = new BlockStmt();
                        while (true)
                        {
                            while (Peek.IsSymbol(";")) m_pos++;
                            if (AcceptWord("END")) return b;
                            if (Peek.Kind == TokenKind.End) throw Error();
                            b.Body.Add(ParseStatement());
                        }
                    }
                case "COMMIT":
                case "ROLLBACK":
                    {
                        string kind = Next().Text.ToUpperInvariant();
                        if (AcceptWord("TRAN") || AcceptWord("TRANSACTION") || AcceptWord("WORK"))
                        {
                            // The transaction or savepoint name is read and dropped. ROLLBACK TRAN
                            // with a savepoint name therefore gives the same statement as a full
                            // ROLLBACK, where SQL Server rolls back only to that savepoint.
                            if (IsName(Peek) || Peek.Kind == TokenKind.Var) Next();
                        }
                        return new TranStmt { Kind = kind };
                    }
                case "SAVE":
                    // SAVE TRAN does nothing here, while SQL Server records a savepoint.
                    SkipStatement();
                    return new NoOpStmt();
                case "RETURN":
                    {
                        Next();
                        ReturnStmt r = new ReturnStmt();
                        if (!AtStatementEnd() && !Peek.IsSymbol(")")) r.Value = ParseExpr();
                        return r;
                    }
                case "BREAK": Next(); return new BreakStmt();
                case "CONTINUE": Next(); return new BreakStmt { Continue = true };
                case "EXEC":
                case "EXECUTE": return ParseExec();
                case "PRINT": Next(); return new PrintStmt { Value = ParseExpr() };
                case "RAISERROR":
                    {
                        Next();
                        Expect("(");
                        RaiserrorStmt r = new RaiserrorStmt { Message = ParseExpr() };
                        Expect(","); r.Severity = ParseExpr();
                        Expect(","); r.State = ParseExpr();
                        while (Accept(",")) ParseExpr();
                        // Arguments after the state are parsed and dropped, as are WITH options
                        // like NOWAIT. No values are kept for the placeholders that SQL Server
                        // fills in the message.
                        Expect(")");
                        if (AcceptWord("WITH")) { ParseIdent(); while (Accept(",")) ParseIdent(); }
                        return r;
                    }
                case "CREATE":
                case "ALTER": return ParseCreate();
                case "DROP": return ParseDrop();
                case "USE": Next(); return new UseStmt { Database = ParseIdent() };
                case "TRUNCATE": Next(); ExpectWord("TABLE"); return new TruncateStmt { Table = ParseName() };
                // GO is a batch separator of client tools, and SQL Server does not parse it. Here
                // it is accepted as a statement that does nothing, so the text on both sides stays
                // one batch.
                case "GO": Next(); return new NoOpStmt();
                case "GRANT":
                case "REVOKE":
                case "DENY":
                case "DBCC":
                case "CHECKPOINT":
                    // Permission statements, DBCC and CHECKPOINT are read up to the next statement
                    // word and have no effect here.
                    SkipStatement();
                    return new NoOpStmt();
            }
            // Other statements that SQL Server runs fail here with error 102, such as WITH for a
            // common table expression, MERGE or GOTO.
            throw Error();
        }

        private Stmt ParseDeclare()
        {
            Next();
            DeclareStmt d = new DeclareStmt();
            do
            {
                if (Peek.Kind != TokenKind.Var) throw Error();
                string name = Next().Text;
                AcceptWord("AS");
                if (Peek.Is("CURSOR") || Peek.Is("TABLE"))
                    throw new SqlError(40000, "DECLARE of a " + Peek.Text.ToUpperInvariant() + " is not supported by this server.");
                d.Vars.Add(new KeyValuePair<string, TypeSpec>(name, ParseType()));
                d.Inits.Add(Accept("=") ? ParseExpr() : null);
            } while (Accept(","));
            return d;
        }

        private Stmt ParseSet()
        {
            Next();
            if (Peek.Kind == TokenKind.Var)
            {
                string name = Next().Text;
                string op = Next().Text;
                if (op != "=" && op != "+=" && op != "-=" && op != "*=" && op != "/=") throw Error();
                return new SetVarStmt { Name = name, Op = op, Value = ParseExpr() };
            }
            string option = ParseIdent().ToUpperInvariant();
            if (option == "TRANSACTION" || option == "IDENTITY_INSERT" || option == "DATEFORMAT" || option == "LANGUAGE"
                || option == "DEADLOCK_PRIORITY" || option == "LOCK_TIMEOUT")
            {
                while (!AtStatementEnd()) Next();
                // The rest of the statement is skipped, so SET IDENTITY_INSERT keeps neither its
                // table nor its ON or OFF, and SET TRANSACTION ISOLATION LEVEL keeps no level.
                return new SetOptionStmt { Option = option };
            }
            // SET NOCOUNT ON, SET ANSI_NULLS, QUOTED_IDENTIFIER OFF ...
            while (Accept(",")) ParseIdent();
            // Options after the first in a list, as in SET ANSI_NULLS, QUOTED_IDENTIFIER ON, were
            // read and dropped. SQL Server applies the setting to all of them.
            bool on = AcceptWord("ON");
            if (!on) AcceptWord("OFF");
            return new SetOptionStmt { Option = option, On = on };
        }

        private ExecStmt ParseExec()
        {
            Next();
            ExecStmt e = new ExecStmt();
            if (Peek.IsSymbol("("))
            {
                Next();
                e.Dynamic = ParseExpr();
                Expect(")");
                return e;
            }
            if (Peek.Kind == TokenKind.Var && PeekAt(1).IsSymbol("="))
            {
                e.ReturnVar = Next().Text;
                Next();
            }
            // EXEC @name fails here, because ParseName reads identifiers only. SQL Server runs it
            // as the procedure named by the variable.
            e.Proc = ParseName();
            while (!AtStatementEnd() && !Peek.IsSymbol(")"))
            {
                ExecArg a = new ExecArg();
                if (Peek.Kind == TokenKind.Var && PeekAt(1).IsSymbol("="))
                {
                    a.Name = Next().Text;
                    Next();
                }
                if (AcceptWord("DEFAULT")) a.Value = null;
                else a.Value = ParseExpr();
                if (AcceptWord("OUTPUT") || AcceptWord("OUT")) a.Output = true;
                e.Args.Add(a);
                if (!Accept(",")) break;
            }
            return e;
        }

        private Stmt ParseInsert()
        {
            Next();
            AcceptWord("INTO");
            InsertStmt s = new InsertStmt { Table = ParseName() };
            if (Peek.IsSymbol("(") && !PeekAt(1).Is("SELECT"))
            {
                Next();
                s.Columns = new List<string>();
                do { s.Columns.Add(ParseIdent()); } while (Accept(","));
                Expect(")");
            }
            if (AcceptWord("DEFAULT"))
            {
                ExpectWord("VALUES");
                s.DefaultValues = true;
            }
            else if (AcceptWord("VALUES"))
            {
                s.Rows = new List<List<Expr>>();
                do
                {
                    Expect("(");
                    List<Expr> row = new List<Expr>();
                    do { row.Add(AcceptWord("DEFAULT") ? null : ParseExpr()); } while (Accept(","));
                    Expect(")");
                    s.Rows.Add(row);
                } while (Accept(","));
            }
            else if (Peek.Is("EXEC") || Peek.Is("EXECUTE"))
                s.Exec = ParseExec();
            else
            {
                bool paren = Accept("(");
                s.Source = ParseSelect();
                if (paren) Expect(")");
            }
            return s;
        }

        private Expr ParseTop()
        {
            if (!AcceptWord("TOP")) return null;
            Expr top;
            if (Accept("(")) { top = ParseExpr(); Expect(")"); }
            else top = ParsePrimary();
            // PERCENT is read but not kept, so TOP 10 PERCENT gives the same expression as TOP 10.
            AcceptWord("PERCENT");
            return top;
        }

        private Stmt ParseUpdate()
        {
            Next();
            UpdateStmt s = new UpdateStmt { Top = ParseTop() };
            s.Table = ParseName();
            SkipHints();
            ExpectWord("SET");
            do
            {
                Expr target;
                if (Peek.Kind == TokenKind.Var) target = new VarRef { Name = Next().Text };
                else target = new ColRef { Parts = ParseName() };
                string op = Next().Text;
                Expr value = ParseExpr();
                if (op.Length == 2) value = new Binary { Op = op.Substring(0, 1), L = target, R = value };
                else if (op != "=") throw Error();
                s.Sets.Add(new KeyValuePair<Expr, Expr>(target, value));
            } while (Accept(","));
            if (AcceptWord("FROM")) s.From = ParseFrom();
            if (AcceptWord("WHERE")) s.Where = ParseExpr();
            return s;
        }

        private Stmt ParseDelete()
        {
            Next();
            DeleteStmt s = new DeleteStmt { Top = ParseTop() };
            AcceptWord("FROM");
            s.Table = ParseName();
            SkipHints();
            if (AcceptWord("FROM")) s.From = ParseFrom();
            if (AcceptWord("WHERE")) s.Where = ParseExpr();
            return s;
        }

        private void SkipHints()
        {
            if (Peek.Is("WITH") && PeekAt(1).IsSymbol("("))
            {
                Next();
                Next();
                while (!Accept(")")) Next();
            }
        }

        private Stmt ParseCreate()
        {
            Token first = Next();
            bool alter = first.Is("ALTER");
            if (!alter && Peek.Is("OR") && PeekAt(1).Is("ALTER")) { Next(); Next(); alter = true; }
            bool unique = AcceptWord("UNIQUE");
            AcceptWord("CLUSTERED");
            AcceptWord("NONCLUSTERED");
            string what = ParseIdent().ToUpperInvariant();
            switch (what)
            {
                case "PROC":
                case "PROCEDURE":
                case "FUNCTION":
                case "TRIGGER":
                case "VIEW":
                    {
                        CreateModuleStmt m = new CreateModuleStmt { Alter = alter, Name = ParseName() };
                        m.Kind = what == "VIEW" ? "V" : what == "FUNCTION" ? "FN" : what == "TRIGGER" ? "TR" : "P";
                        // the stored text always begins with CREATE, as sp_helptext shows it
                        m.Text = "CREATE" + m_sql.Substring(first.End);
                        if (m.Kind == "V")
                        {
                            if (Peek.IsSymbol("(")) { while (!Accept(")")) Next(); }
                            if (AcceptWord("WITH")) ParseIdent();
                            ExpectWord("AS");
                            m.View = ParseSelect();
                        }
                        // The module takes the rest of the batch. Unlike in SQL Server, it may
                        // also follow other statements in the same batch, which SQL Server rejects
                        // for these kinds.
                        m_pos = m_tokens.Count - 1;
                        return m;
                    }
                case "TABLE":
                    if (alter) return ParseAlterTable();
                    return ParseCreateTable();
                case "INDEX":
                    {
                        CreateIndexStmt s = new CreateIndexStmt { Unique = unique, Name = ParseIdent() };
                        ExpectWord("ON");
                        s.Table = ParseName();
                        Expect("(");
                        do { s.Columns.Add(ParseIdent()); AcceptWord("ASC"); AcceptWord("DESC"); } while (Accept(","));
                        Expect(")");
                        while (!AtStatementEnd()) Next();
                        // INCLUDE columns and a WHERE filter after the key list are skipped, and
                        // ASC or DESC are dropped, so the index keeps only its key column names.
                        return s;
                    }
                case "DATABASE":
                    {
                        DatabaseStmt s = new DatabaseStmt { Create = !alter, Name = ParseIdent() };
                        if (alter) throw new SqlError(40000, "ALTER DATABASE is not supported by this server.");
                        while (!AtStatementEnd()) Next();
                        return s;
                    }
                case "USER":
                case "ROLE":
                    if (!alter)
                    {
                        PrincipalStmt s = new PrincipalStmt { Create = true, Type = what == "ROLE" ? "R" : "S", Name = ParseIdent() };
                        while (!AtStatementEnd()) Next();
                        return s;
                    }
                    while (!AtStatementEnd()) Next();
                    // ALTER USER and ALTER ROLE, ADD MEMBER included, have no effect here.
                    return new NoOpStmt();
                case "SCHEMA":
                case "LOGIN":
                    while (!AtStatementEnd()) Next();
                    // CREATE SCHEMA and CREATE LOGIN have no effect here.
                    return new NoOpStmt();
            }
            throw Error();
        }

        private ColumnDef ParseColumnDef()
        {
            ColumnDef c = new ColumnDef { Name = ParseIdent(), Type = ParseType() };
            while (true)
            {
                if (AcceptWord("IDENTITY"))
                {
                    c.Identity = true;
                    // The identity seed and increment are skipped, not kept.
                    if (Accept("(")) { while (!Accept(")")) Next(); }
                }
                else if (AcceptWord("NOT")) { ExpectWord("NULL"); c.NotNull = true; }
                else if (AcceptWord("NULL")) { }
                else if (AcceptWord("DEFAULT")) ParseDefault(c);
                else if (AcceptWord("CONSTRAINT")) ParseIdent();
                else if (AcceptWord("PRIMARY")) { ExpectWord("KEY"); c.PrimaryKey = true; AcceptWord("CLUSTERED"); AcceptWord("NONCLUSTERED"); }
                else if (AcceptWord("UNIQUE")) { c.Unique = true; AcceptWord("CLUSTERED"); AcceptWord("NONCLUSTERED"); }
                else if (AcceptWord("COLLATE")) ParseIdent();
                else if (AcceptWord("ROWGUIDCOL")) { }
                else if (AcceptWord("REFERENCES"))
                {
                    // Column-level REFERENCES and CHECK constraints are parsed and dropped, so
                    // neither is kept in the column definition.
                    ParseName();
                    if (Accept("(")) { while (!Accept(")")) Next(); }
                }
                else if (AcceptWord("CHECK")) SkipParens();
                else return c;
            }
        }

        private void ParseDefault(ColumnDef c)
        {
            int start = m_tokens[m_pos].Start;
            c.Default = ParseUnary();
            c.DefaultText = m_sql.Substring(start, m_tokens[m_pos - 1].End - start);
        }

        private void SkipParens()
        {
            Expect("(");
            int depth = 1;
            while (depth > 0)
            {
                Token t = Next();
                if (t.Kind == TokenKind.End) throw Error();
                if (t.IsSymbol("(")) depth++;
                if (t.IsSymbol(")")) depth--;
            }
        }

        private List<string> ParseColumnList()
        {
            List<string> cols = new List<string>();
            Expect("(");
            do { cols.Add(ParseIdent()); AcceptWord("ASC"); AcceptWord("DESC"); } while (Accept(","));
            Expect(")");
            return cols;
        }

        /// <summary>A PRIMARY KEY, UNIQUE, FOREIGN KEY or CHECK constraint of a table.</summary>
        private bool ParseTableConstraint(CreateTableStmt s)
        {
            int save = m_pos;
            if (AcceptWord("CONSTRAINT")) ParseIdent();
            if (AcceptWord("PRIMARY"))
            {
                ExpectWord("KEY");
                AcceptWord("CLUSTERED"); AcceptWord("NONCLUSTERED");
                s.PrimaryKey = ParseColumnList();
            }
            else if (AcceptWord("UNIQUE"))
            {
                AcceptWord("CLUSTERED"); AcceptWord("NONCLUSTERED");
                s.Uniques.Add(ParseColumnList());
            }
            else if (AcceptWord("FOREIGN"))
            {
                // Table-level FOREIGN KEY and CHECK constraints are parsed and dropped. Only
                // PRIMARY KEY and UNIQUE column lists are kept.
                ExpectWord("KEY");
                ParseColumnList();
                ExpectWord("REFERENCES");
                ParseName();
                if (Peek.IsSymbol("(")) ParseColumnList();
                while (AcceptWord("ON")) { ParseIdent(); ParseIdent(); if (Peek.Is("NULL") || Peek.Is("DEFAULT") || Peek.Is("ACTION")) Next(); }
            }
            else if (AcceptWord("CHECK")) SkipParens();
            else { m_pos = save; return false; }
            if (AcceptWord("WITH")) SkipParens();
            if (AcceptWord("ON")) ParseIdent();
            return true;
        }

        private Stmt ParseCreateTable()
        {
            CreateTableStmt s = new CreateTableStmt { Name = ParseName() };
            Expect("(");
            do
            {
                if (Peek.IsSymbol(")")) break;
                if (!ParseTableConstraint(s)) s.Columns.Add(ParseColumnDef());
            } while (Accept(","));
            Expect(")");
            while (AcceptWord("ON") || AcceptWord("TEXTIMAGE_ON")) ParseIdent();
            return s;
        }

        private Stmt ParseAlterTable()
        {
            AlterTableStmt s = new AlterTableStmt { Name = ParseName() };
            if (AcceptWord("ADD"))
            {
                do
                {
                    CreateTableStmt dummy = new CreateTableStmt();
                    int save = m_pos;
                    if (AcceptWord("CONSTRAINT")) ParseIdent();
                    if (AcceptWord("DEFAULT"))
                    {
                        // ADD [CONSTRAINT name] DEFAULT expression FOR column
                        ColumnDef d = new ColumnDef();
                        ParseDefault(d);
                        ExpectWord("FOR");
                        d.Name = ParseIdent();
                        s.AddDefaults.Add(d);
                        continue;
                    }
                    m_pos = save;
                    // Constraints added by ALTER TABLE ADD go into a throwaway table and are lost,
                    // PRIMARY KEY and UNIQUE included, where SQL Server adds them.
                    if (!ParseTableConstraint(dummy)) s.Add.Add(ParseColumnDef());
                } while (Accept(","));
            }
            else if (AcceptWord("ALTER"))
            {
                ExpectWord("COLUMN");
                s.AlterColumn = ParseColumnDef();
            }
            else if (AcceptWord("DROP"))
            {
                if (AcceptWord("CONSTRAINT")) { s.DropConstraint = ParseIdent(); return s; }
                ExpectWord("COLUMN");
                do { s.DropColumns.Add(ParseIdent()); } while (Accept(","));
            }
            else
            {
                while (!AtStatementEnd()) Next();
                // Other ALTER TABLE forms, such as NOCHECK CONSTRAINT or ENABLE TRIGGER, have no
                // effect here.
                return new NoOpStmt();
            }
            return s;
        }

        private Stmt ParseDrop()
        {
            Next();
            string what = ParseIdent().ToUpperInvariant();
            DropStmt s = new DropStmt();
            switch (what)
            {
                case "PROC": case "PROCEDURE": s.Kind = "P"; break;
                case "FUNCTION": s.Kind = "FN"; break;
                case "VIEW": s.Kind = "V"; break;
                case "TRIGGER": s.Kind = "TR"; break;
                case "TABLE": s.Kind = "U"; break;
                case "INDEX": s.Kind = "I"; break;
                case "DATABASE":
                    return new DatabaseStmt { Create = false, Name = ParseIdent() };
                case "USER": case "ROLE":
                    return new PrincipalStmt { Type = what == "ROLE" ? "R" : "S", Name = ParseIdent() };
                case "SCHEMA": case "LOGIN":
                    while (!AtStatementEnd()) Next();
                    return new NoOpStmt();
                default: throw Error();
            }
            if (Peek.Is("IF") && PeekAt(1).Is("EXISTS")) { Next(); Next(); s.IfExists = true; }
            do
            {
                List<string> name = ParseName();
                if (s.Kind == "I" && AcceptWord("ON")) name = ParseName();
                s.Names.Add(name);
            } while (Accept(","));
            return s;
        }

        // ---------------------------------------------------------------- SELECT

        public Select ParseSelect()
        {
            Select head = ParseSelectCore();
            Select tail = head;
            // EXCEPT and INTERSECT are not read here, so a query using them fails with error 102.
            while (Peek.Is("UNION"))
            {
                Next();
                tail.UnionAll = AcceptWord("ALL");
                bool paren = Accept("(");
                tail.Union = ParseSelectCore();
                if (paren) Expect(")");
                tail = tail.Union;
            }
            if (AcceptWord("ORDER"))
            {
                ExpectWord("BY");
                do
                {
                    Expr e = ParseExpr();
                    bool desc = AcceptWord("DESC");
                    if (!desc) AcceptWord("ASC");
                    head.OrderBy.Add(new KeyValuePair<Expr, bool>(e, desc));
                } while (Accept(","));
            }
            // Query hints in OPTION (...) are skipped.
            if (AcceptWord("OPTION")) SkipParens();
            return head;
        }

        private Select ParseSelectCore()
        {
            ExpectWord("SELECT");
            Select s = new Select();
            if (AcceptWord("DISTINCT")) s.Distinct = true;
            else AcceptWord("ALL");
            s.Top = ParseTop();
            do
            {
                SelectItem item = new SelectItem();
                if (Peek.Kind == TokenKind.Var && PeekAt(1).IsSymbol("="))
                {
                    item.AssignVar = Next().Text;
                    Next();
                    item.E = ParseExpr();
                }
                else if (Peek.IsSymbol("*"))
                {
                    Next();
                    item.E = new StarExpr();
                }
                else if ((Peek.Kind == TokenKind.Ident || Peek.Kind == TokenKind.QuotedIdent) && PeekAt(1).IsSymbol(".") && PeekAt(2).IsSymbol("*"))
                {
                    item.E = new StarExpr { Qualifier = Next().Text };
                    Next();
                    Next();
                }
                else if (IsName(Peek) && PeekAt(1).IsSymbol("="))
                {
                    item.Alias = Next().Text;
                    Next();
                    item.E = ParseExpr();
                }
                else
                {
                    item.E = ParseExpr();
                    if (AcceptWord("AS")) item.Alias = Peek.Kind == TokenKind.String ? Next().Text : ParseIdent();
                    else if (IsName(Peek) || Peek.Kind == TokenKind.String) item.Alias = Next().Text;
                }
                s.Items.Add(item);
            } while (Accept(","));
            if (Peek.Is("INTO"))
                throw new SqlError(40000, "SELECT INTO is not supported by this server.");
            if (AcceptWord("FROM")) s.From = ParseFrom();
            if (AcceptWord("WHERE")) s.Where = ParseExpr();
            if (AcceptWord("GROUP"))
            {
                ExpectWord("BY");
                do { s.GroupBy.Add(ParseExpr()); } while (Accept(","));
            }
            if (AcceptWord("HAVING")) s.Having = ParseExpr();
            return s;
        }

        private List<TableRef> ParseFrom()
        {
            List<TableRef> list = new List<TableRef>();
            list.Add(ParseTableSource(null));
            while (true)
            {
                string join = null;
                if (Accept(",")) join = ",";
                else if (AcceptWord("JOIN")) join = "INNER";
                else if (Peek.Is("INNER") || Peek.Is("LEFT") || Peek.Is("RIGHT") || Peek.Is("FULL") || Peek.Is("CROSS"))
                {
                    join = Next().Text.ToUpperInvariant();
                    AcceptWord("OUTER");
                    // CROSS APPLY and OUTER APPLY, which SQL Server supports, fail here: CROSS
                    // must be followed by JOIN, and OUTER ends the list.
                    ExpectWord("JOIN");
                }
                if (join == null) return list;
                TableRef t = ParseTableSource(join);
                if (join != "," && join != "CROSS")
                {
                    ExpectWord("ON");
                    t.On = ParseExpr();
                }
                list.Add(t);
            }
        }

        private TableRef ParseTableSource(string join)
        {
            TableRef t = new TableRef { Join = join };
            if (Accept("("))
            {
                t.Derived = ParseSelect();
                Expect(")");
            }
            else t.Name = ParseName();
            if (AcceptWord("AS")) t.Alias = ParseIdent();
            else if (IsName(Peek)) t.Alias = Next().Text;
            // Table hints such as WITH (NOLOCK) are skipped and have no effect.
            SkipHints();
            return t;
        }

        // ---------------------------------------------------------------- expressions

        public Expr ParseExpr()
        {
            Expr e = ParseAnd();
            while (AcceptWord("OR")) e = new Binary { Op = "OR", L = e, R = ParseAnd() };
            return e;
        }

        private Expr ParseAnd()
        {
            Expr e = ParseNot();
            while (AcceptWord("AND")) e = new Binary { Op = "AND", L = e, R = ParseNot() };
            return e;
        }

        private Expr ParseNot()
        {
            if (AcceptWord("NOT")) return new Unary { Op = "NOT", E = ParseNot() };
            return ParsePredicate();
        }

        private Expr ParsePredicate()
        {
            if (AcceptWord("EXISTS"))
            {
                Expect("(");
                ExistsExpr ex = new ExistsExpr { Sub = ParseSelect() };
                Expect(")");
                return ex;
            }
            Expr e = ParseAdditive();
            while (true)
            {
                Token t = Peek;
                if (t.Kind == TokenKind.Symbol && (t.Text == "=" || t.Text == "<>" || t.Text == "!=" || t.Text == "<" || t.Text == ">"
                    || t.Text == "<=" || t.Text == ">=" || t.Text == "!<" || t.Text == "!>"))
                {
                    Next();
                    string op = t.Text == "!=" ? "<>" : t.Text == "!<" ? ">=" : t.Text == "!>" ? "<=" : t.Text;
                    e = new Binary { Op = op, L = e, R = ParseAdditive() };
                    continue;
                }
                if (t.Is("IS"))
                {
                    Next();
                    bool not = AcceptWord("NOT");
                    ExpectWord("NULL");
                    e = new IsNullExpr { E = e, Not = not };
                    continue;
                }
                bool negate = false;
                if (t.Is("NOT") && (PeekAt(1).Is("IN") || PeekAt(1).Is("LIKE") || PeekAt(1).Is("BETWEEN")))
                {
                    Next();
                    negate = true;
                }
                if (AcceptWord("IN"))
                {
                    InExpr inx = new InExpr { E = e, Not = negate };
                    Expect("(");
                    if (Peek.Is("SELECT")) inx.Sub = ParseSelect();
                    else
                    {
                        inx.Items = new List<Expr>();
                        do { inx.Items.Add(ParseExpr()); } while (Accept(","));
                    }
                    Expect(")");
                    e = inx;
                    continue;
                }
                if (AcceptWord("LIKE"))
                {
                    LikeExpr lk = new LikeExpr { E = e, Pattern = ParseAdditive(), Not = negate };
                    if (AcceptWord("ESCAPE")) lk.Escape = ParseAdditive();
                    e = lk;
                    continue;
                }
                if (AcceptWord("BETWEEN"))
                {
                    BetweenExpr b = new BetweenExpr { E = e, Lo = ParseAdditive(), Not = negate };
                    ExpectWord("AND");
                    b.Hi = ParseAdditive();
                    e = b;
                    continue;
                }
                if (negate) throw Error();
                return e;
            }
        }

        private Expr ParseAdditive()
        {
            Expr e = ParseMultiplicative();
            while (Peek.Kind == TokenKind.Symbol && (Peek.Text == "+" || Peek.Text == "-" || Peek.Text == "&" || Peek.Text == "|" || Peek.Text == "^"))
            {
                string op = Next().Text;
                e = new Binary { Op = op, L = e, R = ParseMultiplicative() };
            }
            return e;
        }

        private Expr ParseMultiplicative()
        {
            Expr e = ParseUnary();
            while (Peek.Kind == TokenKind.Symbol && (Peek.Text == "*" || Peek.Text == "/" || Peek.Text == "%"))
            {
                string op = Next().Text;
                e = new Binary { Op = op, L = e, R = ParseUnary() };
            }
            return e;
        }

        private Expr ParseUnary()
        {
            if (Accept("-"))
            {
                Expr inner = ParseUnary();
                Literal lit = inner as Literal;
                if (lit != null && lit.Value is long) return new Literal { Value = -(long)lit.Value };
                if (lit != null && lit.Value is double) return new Literal { Value = -(double)lit.Value };
                return new Unary { Op = "-", E = inner };
            }
            if (Accept("+")) return ParseUnary();
            if (Accept("~")) return new Unary { Op = "~", E = ParseUnary() };
            return ParsePrimary();
        }

        private Expr ParsePrimary()
        {
            Token t = Peek;
            switch (t.Kind)
            {
                case TokenKind.Number:
                    Next();
                    // A literal with a point or an exponent becomes a double here, while SQL
                    // Server types 1.5 as decimal and only exponent forms as float. Digits beyond
                    // the long range, as in 9223372036854775808, also fall to double, where SQL
                    // Server uses decimal.
                    if (t.Text.Contains(".") || t.Text.Contains("e") || t.Text.Contains("E"))
                        return new Literal { Value = double.Parse(t.Text, CultureInfo.InvariantCulture) };
                    long l;
                    if (long.TryParse(t.Text, NumberStyles.None, CultureInfo.InvariantCulture, out l)) return new Literal { Value = l };
                    return new Literal { Value = double.Parse(t.Text, CultureInfo.InvariantCulture) };
                case TokenKind.String:
                    Next();
                    return new Literal { Value = t.Text };
                case TokenKind.Binary:
                    Next();
                    return new Literal { Value = Lexer.HexToBytes(t.Text) };
                case TokenKind.Var:
                    Next();
                    return new VarRef { Name = t.Text };
                case TokenKind.Symbol:
                    if (t.Text == "(")
                    {
                        Next();
                        Expr e;
                        if (Peek.Is("SELECT")) e = new SubQuery { Sub = ParseSelect() };
                        else e = ParseExpr();
                        Expect(")");
                        return e;
                    }
                    throw Error();
                case TokenKind.QuotedIdent:
                    return new ColRef { Parts = ParseName() };
                case TokenKind.Ident:
                    break;
                default:
                    throw Error();
            }

            string word = t.Text.ToUpperInvariant();
            if (word == "NULL") { Next(); return new Literal { Value = null }; }
            if (word == "CASE") return ParseCase();
            if (word == "CURRENT_TIMESTAMP") { Next(); return new FuncCall { Name = "GETDATE" }; }
            // CURRENT_USER and SESSION_USER give the login here. In SQL Server they give the
            // database user name, and only SYSTEM_USER gives the login.
            if (word == "CURRENT_USER" || word == "SYSTEM_USER" || word == "SESSION_USER") { Next(); return new FuncCall { Name = "SUSER_SNAME" }; }
            // TRY_CAST yields the same node as CAST, so nothing marks the NULL that SQL Server
            // returns on a failed conversion.
            if ((word == "CAST" || word == "TRY_CAST") && PeekAt(1).IsSymbol("("))
            {
                Next(); Next();
                CastExpr c = new CastExpr { E = ParseExpr() };
                ExpectWord("AS");
                c.Type = ParseType();
                Expect(")");
                return c;
            }
            if ((word == "CONVERT" || word == "TRY_CONVERT") && PeekAt(1).IsSymbol("("))
            {
                Next(); Next();
                CastExpr c = new CastExpr { Type = ParseType() };
                Expect(",");
                c.E = ParseExpr();
                // The style argument is parsed and dropped, so the style SQL Server uses to format
                // dates and numbers is lost.
                if (Accept(",")) ParseExpr();
                Expect(")");
                return c;
            }
            if (Reserved.Contains(word)) throw Error();
            List<string> name = ParseName();
            if (Accept("("))
            {
                FuncCall f = new FuncCall { Name = name[name.Count - 1].ToUpperInvariant() };
                if (Accept(")")) return f;
                if (Accept("*")) { f.Star = true; Expect(")"); return f; }
                if (AcceptWord("DISTINCT")) f.Distinct = true;
                else AcceptWord("ALL");
                bool datePart = f.Name == "DATEADD" || f.Name == "DATEDIFF" || f.Name == "DATEPART" || f.Name == "DATENAME";
                do
                {
                    if (datePart && f.Args.Count == 0) f.Args.Add(new Literal { Value = ParseIdent().ToLowerInvariant() });
                    else f.Args.Add(ParseExpr());
                } while (Accept(","));
                Expect(")");
                return f;
            }
            return new ColRef { Parts = name };
        }

        private Expr ParseCase()
        {
            Next();
            CaseExpr c = new CaseExpr();
            if (!Peek.Is("WHEN")) c.Operand = ParseExpr();
            while (AcceptWord("WHEN"))
            {
                Expr when = ParseExpr();
                ExpectWord("THEN");
                c.Whens.Add(new[] { when, ParseExpr() });
            }
            if (AcceptWord("ELSE")) c.Else = ParseExpr();
            ExpectWord("END");
            return c;
        }
    }
}
