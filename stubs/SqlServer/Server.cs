// Stand-in for Microsoft SQL Server: its databases, one SQLite file each in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Server
    {
        public readonly string DataDir;
        public readonly string Login;
        public readonly string Password;
        public readonly int Port;
        private readonly object m_lock = new object();
        private readonly List<Session> m_sessions = new List<Session>();
        /// <summary>
        /// Session ids count up from 51 and are never handed out again, whereas SQL Server reuses
        /// the ids of closed sessions.
        /// </summary>
        private int m_nextSpid = 51;

        public Server(string dataDir, string login, string password, int port)
        {
            DataDir = Path.GetFullPath(dataDir);
            Login = login;
            Password = password;
            Port = port;
            Directory.CreateDirectory(DataDir);
            if (FindDatabase("master") == null) CreateDatabaseFile("master");
        }

        public int Register(Session s)
        {
            lock (m_lock) { m_sessions.Add(s); return m_nextSpid++; }
        }

        public void Unregister(Session s)
        {
            lock (m_lock) { m_sessions.Remove(s); }
        }

        /// <summary>The name of a database as it was created, or null.</summary>
        public string FindDatabase(string name)
        {
            foreach (string f in Directory.GetFiles(DataDir, "*.db"))
            {
                string n = Path.GetFileNameWithoutExtension(f);
                if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return n;
            }
            return null;
        }

        public List<string> Databases()
        {
            return Directory.GetFiles(DataDir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public DateTime CreationTime(string name)
        {
            return File.GetCreationTime(Path.Combine(DataDir, name + ".db"));
        }

        public SqliteConnection Open(string name)
        {
            SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(DataDir, name + ".db"),
                Pooling = false,
                DefaultTimeout = 30
            }.ToString());
            c.Open();
            Functions.Register(c, this);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000; CREATE TABLE IF NOT EXISTS __principals (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT)";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        public void CreateDatabaseFile(string name)
        {
            lock (m_lock)
            {
                if (FindDatabase(name) != null)
                    throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                using (SqliteConnection c = Open(name))
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE __modules (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT, definition TEXT, create_date TEXT, modify_date TEXT)";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DropDatabaseFile(string name, Session caller)
        {
            lock (m_lock)
            {
                string found = FindDatabase(name);
                // Dropping master gives error 3701 here, while SQL Server answers with 3708
                // because master is a system database.
                if (found == null || found.Equals("master", StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                if (string.Equals(caller.CurrentDb, found, StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(3702, "Cannot drop database \"" + found + "\" because it is currently in use.");
                // Other sessions using the database lose their connections to it; SQL Server
                // instead refuses the drop with error 3702 while any session uses it.
                foreach (Session s in m_sessions) s.CloseDatabase(found);
                foreach (string suffix in new[] { ".db", ".db-wal", ".db-shm" })
                {
                    string f = Path.Combine(DataDir, found + suffix);
                    if (File.Exists(f)) File.Delete(f);
                }
            }
        }
    }
}
