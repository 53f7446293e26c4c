// Stand-in for Microsoft SQL Server: the catalog views, served from what the stand-in holds.
// Each view that a query names is filled into a temporary table of the session's connection.
// Queries answered (those of the schema engine, and any other over these views):
//   SELECT name, state_desc, is_read_only, collation_name FROM sys.databases WHERE name = @name
//   SELECT name FROM sys.databases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name
//   SELECT s.name, o.name, c.name, t.name, c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity,
//          ISNULL(d.definition, '') FROM sys.objects o JOIN sys.schemas s JOIN sys.columns c JOIN sys.types t
//          LEFT JOIN sys.default_constraints d ... WHERE o.type = 'U' AND o.is_ms_shipped = 0
//   SELECT s.name, o.name, o.type, m.definition FROM sys.objects o JOIN sys.schemas s JOIN sys.sql_modules m
//          WHERE o.type IN ('V', 'P', 'FN', 'IF', 'TF') AND o.is_ms_shipped = 0
//   SELECT name, type FROM sys.database_principals WHERE type IN ('S', 'U', 'G', 'R') AND is_fixed_role = 0 ...
// Tables and views come from SQLite's own catalog, procedures, views and functions from the stand-in's
// __modules table (their T-SQL text), columns from each table's declared types, users and roles
// beside the built-in principals from its __principals table.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// Answers queries over SQL Server's catalog views. Each view's rows are built from the
    /// session's SQLite catalog and its __modules and __principals tables, then loaded into a
    /// temporary table that the query reads. Materialize switches the session to the named database
    /// while the rows are gathered, and restores it afterwards.
    /// </summary>
    public static class Catalog
    {
        private class View
        {
            public string[] Columns;      // "name type"
            public Func<Session, List<object[]>> Rows;
        }

        /// <summary>
        /// Only these eight views exist here, so naming any other gives error 208, where SQL Server
        /// has many more. Every database is reported ONLINE, MULTI_USER and writable, with one
        /// collation and compatibility level 150. Every object is placed in schema dbo, unlike SQL
        /// Server, where these values follow each database and object.
        /// </summary>
        private static readonly Dictionary<string, View> s_views = new Dictionary<string, View>
        {
            ["sys.databases"] = new View
            {
                Columns = new[] { "name nvarchar(128)", "database_id int", "create_date datetime", "state_desc nvarchar(60)",
                                  "user_access_desc nvarchar(60)", "is_read_only bit", "collation_name nvarchar(128)", "compatibility_level int" },
                Rows = s => s.Server.Databases().Select((d, i) => new object[] { d, (long)(i + 1), Values.FormatDate(s.Server.CreationTime(d)),
                    "ONLINE", "MULTI_USER", 0L, "SQL_Latin1_General_CP1_CI_AS", 150L }).ToList()
            },
            ["sys.schemas"] = new View
            {
                Columns = new[] { "schema_id int", "name nvarchar(128)", "principal_id int" },
                Rows = s => new List<object[]> { new object[] { 1L, "dbo", 1L }, new object[] { 3L, "INFORMATION_SCHEMA", 3L }, new object[] { 4L, "sys", 4L } }
            },
            ["sys.objects"] = new View
            {
                Columns = new[] { "object_id int", "name nvarchar(128)", "schema_id int", "parent_object_id int", "type char(2)", "type_desc nvarchar(60)",
                                  "create_date datetime", "modify_date datetime", "is_ms_shipped bit" },
                Rows = s => Objects(s).Select(o => new object[] { o[0], o[1], 1L, 0L, o[2], o[3], o[4], o[5], 0L }).ToList()
            },
            ["sys.columns"] = new View
            {
                Columns = new[] { "object_id int", "name nvarchar(128)", "column_id int", "system_type_id int", "user_type_id int", "max_length int",
                                  "precision int", "scale int", "is_nullable bit", "is_identity bit", "default_object_id int", "collation_name nvarchar(128)" },
                Rows = s => Columns(s).Select(c => new object[] { c[0], c[1], c[2], c[3], c[3], c[4], c[5], c[6], c[7], c[8], c[9],
                    TypeId("nvarchar") == (long)c[3] || TypeId("varchar") == (long)c[3] ? "SQL_Latin1_General_CP1_CI_AS" : null }).ToList()
            },
            ["sys.types"] = new View
            {
                Columns = new[] { "name nvarchar(128)", "system_type_id int", "user_type_id int", "schema_id int", "is_user_defined bit" },
                Rows = s => s_types.Select(t => new object[] { t[0], long.Parse(t[1]), long.Parse(t[1]), 4L, 0L }).ToList()
            },
            ["sys.default_constraints"] = new View
            {
                Columns = new[] { "object_id int", "name nvarchar(128)", "parent_object_id int", "parent_column_id int", "definition nvarchar(max)" },
                Rows = s => Columns(s).Where(c => c[10] != null).Select(c => new object[] { c[9], DefaultName((string)c[11], (string)c[1]), c[0], c[2], c[10] }).ToList()
            },
            ["sys.sql_modules"] = new View
            {
                Columns = new[] { "object_id int", "definition nvarchar(max)" },
                Rows = s => Select(s, "SELECT rowid, definition FROM __modules").Select(r => new object[] { (long)r[0] + ModuleIdBase, r[1] }).ToList()
            },
            ["sys.database_principals"] = new View
            {
                Columns = new[] { "principal_id int", "name nvarchar(128)", "type char(1)", "type_desc nvarchar(60)", "is_fixed_role bit" },
                Rows = s => new List<object[]>
                {
                    new object[] { 0L, "public", "R", "DATABASE_ROLE", 0L }, new object[] { 1L, "dbo", "S", "SQL_USER", 0L },
                    new object[] { 2L, "guest", "S", "SQL_USER", 0L }, new object[] { 3L, "INFORMATION_SCHEMA", "S", "SQL_USER", 0L },
                    new object[] { 4L, "sys", "S", "SQL_USER", 0L }, new object[] { 16384L, "db_owner", "R", "DATABASE_ROLE", 1L }
                }.Concat(Select(s, "SELECT rowid, name, type FROM __principals").Select(r => new object[] { (long)r[0] + 4,
                    r[1], r[2], (string)r[2] == "R" ? "DATABASE_ROLE" : "SQL_USER", 0L })).ToList()
            }
        };

        private const long ModuleIdBase = 1000000;

        /// <summary>The name under which a column's default is listed and dropped.</summary>
        public static string DefaultName(string table, string column)
        {
            // The name is always DF_table_column here, while SQL Server keeps the name a
            // constraint was given or generates one.
            return "DF_" + table + "_" + column;
        }

        private static readonly string[][] s_types =
        {
            new[] { "image", "34" }, new[] { "text", "35" }, new[] { "uniqueidentifier", "36" }, new[] { "date", "40" }, new[] { "datetime2", "42" },
            new[] { "tinyint", "48" }, new[] { "smallint", "52" }, new[] { "int", "56" }, new[] { "smalldatetime", "58" }, new[] { "real", "59" },
            new[] { "money", "60" }, new[] { "datetime", "61" }, new[] { "float", "62" }, new[] { "sql_variant", "98" }, new[] { "ntext", "99" },
            new[] { "bit", "104" }, new[] { "decimal", "106" }, new[] { "numeric", "108" }, new[] { "bigint", "127" }, new[] { "varbinary", "165" },
            new[] { "varchar", "167" }, new[] { "binary", "173" }, new[] { "char", "175" }, new[] { "timestamp", "189" }, new[] { "nvarchar", "231" },
            new[] { "nchar", "239" }, new[] { "xml", "241" }
        };

        private static long TypeId(string name)
        {
            foreach (string[] t in s_types) if (t[0] == name) return long.Parse(t[1]);
            return 231;
        }

        private static List<object[]> Select(Session s, string sql)
        {
            string[] names, declared;
            return s.Query(sql, null, out names, out declared);
        }

        /// <summary>object_id, name, type of each table, view, procedure and function.</summary>
        private static List<object[]> Objects(Session s)
        {
            List<object[]> rows = new List<object[]>();
            // Tables get a null create_date and modify_date here, whereas SQL Server always fills
            // both.
            foreach (object[] r in Select(s, "SELECT rowid, name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND substr(name, 1, 2) <> '__' ORDER BY name"))
                rows.Add(new object[] { r[0], r[1], "U", "USER_TABLE", null, null });
            foreach (object[] r in Select(s, "SELECT rowid, name, type, create_date, modify_date FROM __modules ORDER BY name"))
            {
                string type = (string)r[2];
                // IF and TF modules are described as SQL_SCALAR_FUNCTION here, whereas SQL Server
                // describes them as inline and table-valued functions.
                string desc = type == "V" ? "VIEW" : type == "P" ? "SQL_STORED_PROCEDURE" : type == "TR" ? "SQL_TRIGGER" : "SQL_SCALAR_FUNCTION";
                rows.Add(new object[] { (long)r[0] + ModuleIdBase, r[1], type, desc, r[3], r[4] });
            }
            return rows;
        }

        /// <summary>One row per column of each table, with its declared T-SQL type.</summary>
        private static List<object[]> Columns(Session s)
        {
            List<object[]> rows = new List<object[]>();
            foreach (object[] t in Select(s, "SELECT rowid, name, sql FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND substr(name, 1, 2) <> '__'"))
            {
                bool autoIncrement = ((string)t[2]).IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
                Dictionary<string, object> p = new Dictionary<string, object> { { "$t", t[1] } };
                string[] names, declared;
                foreach (object[] c in s.Query("SELECT cid, name, type, \"notnull\", dflt_value, pk FROM pragma_table_info($t)", p, out names, out declared))
                {
                    TypeSpec type = Values.Parse((string)c[2]) ?? new TypeSpec { Name = "sql_variant" };
                    bool identity = autoIncrement && Convert.ToInt64(c[5]) == 1 && ((string)c[2]).Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
                    long maxLength = type.Length == -1 ? -1 : type.Name.StartsWith("n") && type.Length > 0 ? type.Length * 2 : type.Length > 0 ? type.Length
                        : Values.Family(type) == TypeFamily.Int ? 4 : Values.Family(type) == TypeFamily.BigInt || Values.Family(type) == TypeFamily.DateTime || Values.Family(type) == TypeFamily.Float ? 8
                        : type.Name == "bit" ? 1 : 16;
                    string dflt = c[4] as string;
                    if (dflt != null && !dflt.StartsWith("(")) dflt = "(" + dflt + ")";
                    long columnId = Convert.ToInt64(c[0]) + 1;
                    rows.Add(new object[] { t[0], c[1], columnId, TypeId(type.Name), maxLength, (long)(type.Name == "decimal" || type.Name == "numeric" ? type.Length : 0),
                        (long)type.Scale, Convert.ToInt64(c[3]) == 0 && !identity ? 1L : 0L, identity ? 1L : 0L,
                        dflt == null ? 0L : (long)t[0] * 1000 + columnId, dflt, t[1] });
                }
            }
            return rows;
        }

        public static string Materialize(Session session, string schema, string view, string database)
        {
            View v;
            string key = schema + "." + view;
            if (!s_views.TryGetValue(key, out v))
                throw new SqlError(208, "Invalid object name '" + key + "'.");
            string table = "temp." + SqlGen.Quote(key);
            string saved = session.CurrentDb;
            if (database != null && session.Server.FindDatabase(database) != null) session.CurrentDb = session.Server.FindDatabase(database);
            List<object[]> rows;
            try { rows = v.Rows(session); }
            finally { session.CurrentDb = saved; }
            session.NonQuery("DROP TABLE IF EXISTS " + table);
            session.NonQuery("CREATE TEMP TABLE " + SqlGen.Quote(key) + " (" + string.Join(", ", v.Columns.Select(c =>
                SqlGen.Quote(c.Substring(0, c.IndexOf(' '))) + c.Substring(c.IndexOf(' ')).Replace("(max)", "(-1)") + (c.Contains("char") ? " COLLATE NOCASE" : ""))) + ")");
            string insert = "INSERT INTO " + table + " VALUES (" + string.Join(", ", v.Columns.Select((c, i) => "$c" + i)) + ")";
            foreach (object[] row in rows)
            {
                Dictionary<string, object> p = new Dictionary<string, object>();
                for (int i = 0; i < row.Length; i++) p["$c" + i] = row[i];
                session.NonQuery(insert, p);
            }
            return table;
        }
    }
}
