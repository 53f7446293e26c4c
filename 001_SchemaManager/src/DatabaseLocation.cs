using System;

namespace SchemaManager
{
    /// <summary>
    /// A database on a SQL Server: the full server name ("server" or "server\instance") and the
    /// database name.
    /// </summary>
    [Serializable]
    public class DatabaseLocation
    {
        public string m_fullServerName;
        public string m_databaseName;

        public DatabaseLocation()
        {
            m_fullServerName = "";
            m_databaseName = "";
        }

        public DatabaseLocation(string fullServerName, string databaseName)
        {
            m_fullServerName = fullServerName.Trim();
            m_databaseName = databaseName.Trim();
        }

        public DatabaseLocation(string serverName, string instanceName, string databaseName)
            : this(instanceName.Trim().Length > 0 ? serverName.Trim() + "\\" + instanceName.Trim() : serverName, databaseName)
        {
        }

        /// <summary>
        /// From "server.database" as the lists show it; the server may hold dots, so the last dot
        /// separates.
        /// </summary>
        public DatabaseLocation(string serverDotDatabase)
            : this(serverDotDatabase.Substring(0, Math.Max(serverDotDatabase.LastIndexOf('.'), 0)),
                   serverDotDatabase.Substring(serverDotDatabase.LastIndexOf('.') + 1))
        {
        }

        public override string ToString()
        {
            return m_fullServerName + "." + m_databaseName;
        }
    }
}
