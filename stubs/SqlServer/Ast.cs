// Stand-in for Microsoft SQL Server: the parsed form of the T-SQL it runs.
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public class TypeSpec
    {
        public string Name;       // lower case: int, nvarchar, datetime ...
        public int Length;        // -1 = max, 0 = not given
        public int Scale;

        /// <summary>The type as SQLite keeps it in a column declaration: (max) is written (-1).</summary>
        public string SqliteText()
        {
            return Length == -1 ? Name + "(-1)" : ToString();
        }

        public override string ToString()
        {
            if (Length == -1) return Name + "(max)";
            if (Length > 0) return Scale > 0 ? Name + "(" + Length + "," + Scale + ")" : Name + "(" + Length + ")";
            return Name;
        }
    }

    public abstract class Expr { }
    public class Literal : Expr { public object Value; }
    public class VarRef : Expr { public string Name; }
    public class ColRef : Expr { public List<string> Parts; }
    public class StarExpr : Expr { public string Qualifier; }
    public class Unary : Expr { public string Op; public Expr E; }
    public class Binary : Expr { public string Op; public Expr L, R; }
    public class IsNullExpr : Expr { public Expr E; public bool Not; }
    public class InExpr : Expr { public Expr E; public List<Expr> Items; public Select Sub; public bool Not; }
    public class LikeExpr : Expr { public Expr E, Pattern, Escape; public bool Not; }
    public class BetweenExpr : Expr { public Expr E, Lo, Hi; public bool Not; }
    public class ExistsExpr : Expr { public Select Sub; }
    public class SubQuery : Expr { public Select Sub; }
    public class FuncCall : Expr { public string Name; public List<Expr> Args = new List<Expr>(); public bool Distinct; public bool Star; }
    public class CastExpr : Expr { public Expr E; public TypeSpec Type; }
    public class CaseExpr : Expr { public Expr Operand; public List<Expr[]> Whens = new List<Expr[]>(); public Expr Else; }

    public class SelectItem { public Expr E; public string Alias; public string AssignVar; }

    public class TableRef
    {
        public List<string> Name;      // null for a derived table
        public Select Derived;
        public string Alias;
        public string Join;            // null for the first source, "," "INNER" "LEFT" "RIGHT" "CROSS"
        public Expr On;
    }

    public class Select
    {
        public bool Distinct;
        public Expr Top;
        public List<SelectItem> Items = new List<SelectItem>();
        public List<TableRef> From = new List<TableRef>();
        public Expr Where;
        public List<Expr> GroupBy = new List<Expr>();
        public Expr Having;
        public List<KeyValuePair<Expr, bool>> OrderBy = new List<KeyValuePair<Expr, bool>>(); // bool = descending
        public Select Union;
        public bool UnionAll;
    }

    public abstract class Stmt { }
    public class DeclareStmt : Stmt { public List<KeyValuePair<string, TypeSpec>> Vars = new List<KeyValuePair<string, TypeSpec>>(); public List<Expr> Inits = new List<Expr>(); }
    public class SetVarStmt : Stmt { public string Name; public string Op; public Expr Value; }
    public class SetOptionStmt : Stmt { public string Option; public bool On; }
    public class SelectStmt : Stmt { public Select Select; }
    public class InsertStmt : Stmt { public List<string> Table; public List<string> Columns; public List<List<Expr>> Rows; public Select Source; public ExecStmt Exec; public bool DefaultValues; }
    public class UpdateStmt : Stmt { public List<string> Table; public List<KeyValuePair<Expr, Expr>> Sets = new List<KeyValuePair<Expr, Expr>>(); public List<TableRef> From = new List<TableRef>(); public Expr Where; public Expr Top; }
    public class DeleteStmt : Stmt { public List<string> Table; public List<TableRef> From = new List<TableRef>(); public Expr Where; public Expr Top; }
    public class IfStmt : Stmt { public Expr Cond; public Stmt Then, Else; }
    public class WhileStmt : Stmt { public Expr Cond; public Stmt Body; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class ReturnStmt : Stmt { public Expr Value; }
    public class BreakStmt : Stmt { public bool Continue; }
    public class PrintStmt : Stmt { public Expr Value; }
    public class RaiserrorStmt : Stmt { public Expr Message, Severity, State; }
    public class TranStmt : Stmt { public string Kind; }   // BEGIN, COMMIT, ROLLBACK

    public class ExecArg { public string Name; public Expr Value; public bool Output; }
    public class ExecStmt : Stmt { public string ReturnVar; public List<string> Proc; public List<ExecArg> Args = new List<ExecArg>(); public Expr Dynamic; }

    public class ProcParam { public string Name; public TypeSpec Type; public Expr Default; public bool Output; }

    public class ColumnDef
    {
        public string Name;
        public TypeSpec Type;
        public bool Identity;
        public bool NotNull;
        public Expr Default;
        public string DefaultText;   // as written, e.g. (getdate())
        public bool PrimaryKey;
        public bool Unique;
    }

    public class CreateTableStmt : Stmt
    {
        public List<string> Name;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<string> PrimaryKey = new List<string>();
        public List<List<string>> Uniques = new List<List<string>>();
    }

    public class AlterTableStmt : Stmt
    {
        public List<string> Name;
        public List<ColumnDef> Add = new List<ColumnDef>();
        public List<string> DropColumns = new List<string>();
        public ColumnDef AlterColumn;
        public string DropConstraint;
        public List<ColumnDef> AddDefaults = new List<ColumnDef>();   // ADD DEFAULT ... FOR column
    }
    /// <summary>CREATE or DROP of a database USER (type S) or ROLE (type R).</summary>
    public class PrincipalStmt : Stmt { public bool Create; public string Type; public string Name; }
    public class CreateIndexStmt : Stmt { public string Name; public List<string> Table; public List<string> Columns = new List<string>(); public bool Unique; }

    /// <summary>CREATE or ALTER of a PROCEDURE, VIEW, FUNCTION or TRIGGER: kept as its text.</summary>
    public class CreateModuleStmt : Stmt
    {
        public string Kind;        // P, V, FN, TR
        public bool Alter;
        public List<string> Name;
        public string Text;        // from CREATE or ALTER to the end of the batch
        public Select View;        // for a view
    }

    public class ProcDef
    {
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Stmt> Body = new List<Stmt>();
    }

    public class DropStmt : Stmt { public string Kind; public List<List<string>> Names = new List<List<string>>(); public bool IfExists; }
    public class UseStmt : Stmt { public string Database; }
    public class DatabaseStmt : Stmt { public bool Create; public string Name; }
    public class TruncateStmt : Stmt { public List<string> Table; }
    public class NoOpStmt : Stmt { }
}
