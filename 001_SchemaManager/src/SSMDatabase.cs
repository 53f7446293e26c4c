/*
 * Wraps a schema database object with snapshot-file bookkeeping, alongside small serializable name
 * records for servers and databases. SSMDatabase remembers the file it last saved to or loaded
 * from and deletes that file when the object is finalized. NameIndex keeps its constructor name
 * beside an editable copy, and ServerNameIndex treats a server as available while the two still
 * match.
 */
using System;
using System.Collections.Generic;

using mibeDex.ObjectSchema;
using Utility;
using System.IO;
using log4net;

namespace SchemaManager
{
    [Serializable]
    public class NameIndex
    {
        /// <summary>
        /// Keeps the name as constructed; m_name starts equal and is compared against it.
        /// </summary>
        public string m_orginialName;
        public string m_name;
        public int m_index;

        public NameIndex(string name, int index)
        {
            m_orginialName = name;
            m_name = name;
            m_index = index;
        }
    }

    [Serializable]
    public class DBWithUpdateAbility
    {
        public string m_DatabaseName;
        public string m_updateabilityString; //has to be "READ_WRITE"
        public DBWithUpdateAbility(string dbName, string status)
        {
            m_DatabaseName = dbName;
            m_updateabilityString = status;
        }
        public bool IsUpdateable()
        {
            // Exact, case-sensitive comparison, so "read_write" or a padded value counts as not
            // updateable.
            return (m_updateabilityString == "READ_WRITE");
        }
        public override string ToString()
        {
            return m_DatabaseName;
        }
    }

    [Serializable]
    public class ServerNameIndex : NameIndex
    {
        public List<NameIndex> m_databases;
        public ServerNameIndex(string name, int index) : base(name, index)
        {
            m_databases = new List<NameIndex>();
        }

        public bool IsAvailable()
        {
            // Trimmed, case-insensitive: original " srv1 " and name "SRV1" is available; any other
            // renamed value is not. Throws if either name is null.
            return (m_orginialName.Trim().ToUpper() == m_name.Trim().ToUpper());
        }
    }

    public class SSMDatabase : mibeDex.ObjectSchema.Database
    {
        private string m_snapshotFilename;
        public string SnapshotFilename
        {
            get { return m_snapshotFilename; }
        }

        public SSMDatabase() : base()
        {
        }

        public SSMDatabase(string DatabaseName, SQLServer SqlServer)
            : base(DatabaseName, SqlServer)
        {
        }

        public SSMDatabase(string DatabaseName, SQLServer SqlServer, string UserName, string Password, System.Boolean TrustedConnection)
            : base(DatabaseName, SqlServer, UserName, Password, TrustedConnection)
        {
        }

        public SSMDatabase(string DatabaseName, SQLServer SqlServer, Connection DBConnection)
            : base(DatabaseName, SqlServer, DBConnection)
        {
        }

        /// <summary>
        /// Runs on the finalizer thread at an unpredictable time and deletes even a file that was
        /// only loaded; File.Exists is false for a null name, so an unsaved object deletes nothing.
        /// </summary>
        ~SSMDatabase()
        {
            if(File.Exists(m_snapshotFilename))
                File.Delete(m_snapshotFilename);
        }
        public void SaveToFile(string filename)
        {
            base.SaveDatabaseToFile(filename);
            // Recorded only after the base save returns, so a throwing save leaves the previous
            // filename in place.
            m_snapshotFilename = filename;
        }
        public int LoadFromFile(string filename)
        {
            int ret = 1;
            try
            {
                base.LoadDatabaseFromFile(filename);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("LoadDatabaseFromFile failed!", ex);
                // Any load failure is logged and reported as -65 instead of propagating; success
                // returns 1.
                ret = -65;
            }

            // Set even when loading failed, so the finalizer will still delete this file.
            m_snapshotFilename = filename;

            return ret;
        }

    }

}
