// Stand-in for Microsoft SQL Server: the catalog views, served from what the stand-in holds.
// Each view that a query names is filled into a temporary table of the session's connection.
// Queries answered:
//   SELECT ... FROM sys.databases
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    public static class Catalog
    {
        private class View
        {
            public string[] Columns;      // "name type"
            public Func<Session, List<object[]>> Rows;
        }

        private static readonly Dictionary<string, View> s_views = new Dictionary<string, View>
        {
            ["sys.databases"] = new View
            {
                Columns = new[] { "name nvarchar(128)", "database_id int", "create_date datetime", "state_desc nvarchar(60)",
                                  "user_access_desc nvarchar(60)", "is_read_only bit", "collation_name nvarchar(128)", "compatibility_level int" },
                Rows = s => s.Server.Databases().Select((d, i) => new object[] { d, (long)(i + 1), Values.FormatDate(s.Server.CreationTime(d)),
                    "ONLINE", "MULTI_USER", 0L, "SQL_Latin1_General_CP1_CI_AS", 150L }).ToList()
            }
        };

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
                SqlGen.Quote(c.Substring(0, c.IndexOf(' '))) + c.Substring(c.IndexOf(' ')) + (c.Contains("char") ? " COLLATE NOCASE" : ""))) + ")");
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
