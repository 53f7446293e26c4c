/*
 * Acts as the single entry point between callers and a SQLSchemaRepository. It connects to or
 * creates the repository, registers SQL Server instances and snapshots live database schemas into
 * stored schema maps. It also loads and saves maintenance plans, stores and runs synchronization
 * scripts against target databases, and records execution history, comparison results and log
 * entries. SwitchRepository or ConnectAndCreateRepository has to run first, because the other
 * methods read m_Repository, and many of them return SERVER_CONNECTION_PROBLEM or throw while it
 * is null. Two background loops share this object: the scheduler thread queues due plans into the
 * nested ScheduledPlanExecution pool, and the refresh thread rebuilds m_registeredServersTree,
 * whose entries are filled by per-server worker threads and patched by RefreshDatabaseIndex after
 * a snapshot. License checks read the key in m_licenseString, which only SetRunningLicense and
 * ApplyLicense assign.
 */
using System;
using System.Collections.Generic;
using System.Text;
using mibeDex.ObjectSchema;
using mibeDex.mibeDexShared;
using System.Data.SqlClient;
using Utility;
using Microsoft.Win32;
using mibeDex.SchemaCompare;
using System.Threading;
using System.Data;
using log4net;

namespace SchemaManager
{
    /// <summary>
    /// This class contains all of the functionality of the DBA Journal & Schema Manager
    /// application.  The GUI is completely separated. 
    /// </summary>
    public class SQLSchemaManager
    {
        /// <summary>
        /// Outcome of the private IsLicenseValid(BBSLic) check. A null license gives InvalidKey, a
        /// ProductID other than 1100 gives InvalidProductID, an expired key gives InvalidExpired,
        /// and a key that passes all three gives Valid. Public callers turn this into a bool by
        /// comparing with Valid, and IsLicenseValid(string, ref, ref) also reads InvalidExpired to
        /// set hasExpired.
        /// </summary>
        private enum LicenseState 
        {
            Valid,
            InvalidKey,
            InvalidProductID,
            InvalidScope,
            InvalidExpired,
            InvalidMixedTypes,
            InvalidDuplicateLicense,
            InvalidProductVersion
        };

        /// <summary>
        /// Repository connection behind the data access in this class. It is null until
        /// SwitchRepository or ConnectAndCreateRepository runs, and each of those disconnects the
        /// previous instance before replacing it.
        /// </summary>
        protected SQLSchemaRepository m_Repository;
        /// <summary>
        /// Cached view of registered servers and their databases for display.
        /// RefreshRegisteredServersTree swaps in a fresh list each cycle and publishes it before
        /// its per-server worker threads have filled in names, status suffixes and managed-database
        /// indexes, so readers can see partly filled entries. RefreshDatabaseIndex walks it and so
        /// needs at least one refresh to have run.
        /// </summary>
        public List<ServerNameIndex> m_registeredServersTree;

        /// <summary>
        /// Date of the last license-expiry check. The constructor sets it to 1 January 2000, so the
        /// first scheduler pass sees a different date and runs the check; after that
        /// HandleSchedulingEventLogProcessing runs it at most once per calendar day.
        /// </summary>
        DateTime m_DayChangeTrigger;

        /// <summary>
        /// Stop flag for ScheduleProcessing. StopScheduling sets it together with
        /// m_eStopProcessing, so the loop wakes from its wait and then exits at the next loop test.
        /// </summary>
        bool m_bStopScheduling;
        Thread m_scheduleProcessingThread;
        EventWaitHandle m_eStopProcessing;
        /// <summary>
        /// Pool that receives due plan names from ScheduleProcessing. StartScheduling creates it
        /// before the scheduler thread starts, because the loop calls AddPlanToRun on it.
        /// </summary>
        ScheduledPlanExecution m_schedulePool;

        /// <summary>
        /// Running license key string, assigned by SetRunningLicense and ApplyLicense. It is read
        /// by the parameterless license methods, by IsLicenseValidWithLimitCheck, by the daily
        /// expiry warning and, through GetRunningLicense, by RegisterServer.
        /// </summary>
        string m_licenseString;

        /// <summary>
        /// Creates the manager without touching any server. m_Repository stays null until a connect
        /// method runs, and the day trigger is set to a past date so the first daily license check
        /// is not skipped.
        /// </summary>
        public SQLSchemaManager()
        {
            m_Repository = null;
            m_DayChangeTrigger = new DateTime(2000, 1, 1);
        }

        ~SQLSchemaManager()
        {
        }

        /// <summary>
        /// Loads the plan types table from the repository. It is called as the last step of both
        /// connect paths, so its failure code becomes the connect result even though the repository
        /// connection is already open.
        /// </summary>
        protected int LoadReadOnlyTables()
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            int result = m_Repository.LoadPlanTypesTable();
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Joins server and instance as server\instance, trimming both. Example: (" srv ", "inst ")
        /// gives "srv\inst", and an empty or blank instance gives just "srv". SplitSQLName performs
        /// the reverse split.
        /// </summary>
        protected string MakeFullServer(string serverName, string instanceName)
        {
            if (instanceName.Trim().Length > 0)
            {
                instanceName = "\\" + instanceName.Trim();
            }

            return serverName.Trim() + instanceName.Trim();
        }

        /// <summary>
        /// Splits serverName\instanceName back into string components
        /// </summary>
        /// <param name="fullName">full database name to be split</param>
        /// <param name="serverName">splits the serverName from the fullname</param>
        /// <param name="instanceName">splits the instanceName from the fullname</param>
        /// <returns>Returns true if the fullName contains an instancename</returns>
        protected bool SplitSQLName(string fullName, ref string serverName, ref string instanceName)
        {
            // Forward slashes are first turned into backslashes, so both separators are accepted.
            // The split is at the first backslash, and the instance part keeps that leading
            // backslash, which the loop below strips along with any further backslashes. Example:
            // "srv/inst" gives server "srv", instance "inst" and returns true; "srv" gives
            // instance "" and returns false; "a\b\c" gives server "a" and instance "bc".
            bool bInstancePresent = false;
            fullName = fullName.Replace('/', '\\');
            int i = fullName.IndexOf('\\');
            if (i > -1)
            {
                serverName = fullName.Substring(0, i);
                instanceName = fullName.Substring(i);
                bInstancePresent = true;
            }
            else
            {
                serverName = fullName;
                instanceName = "";
            }

            i = serverName.IndexOf('\\');
            while (i > -1)
            {
                serverName = serverName.Remove(i, 1);
                i = serverName.IndexOf('\\');
            }

            i = instanceName.IndexOf('\\');
            while (i > -1)
            {
                instanceName = instanceName.Remove(i, 1);
                i = instanceName.IndexOf('\\');
            }

            return bInstancePresent;
        }

        /// <summary>
        /// Passes new credentials to the repository and reconnects to its server, returning that
        /// connection code. Unlike SwitchRepository it does not reopen the repository database or
        /// reload tables, and it needs m_Repository to exist already.
        /// </summary>
        public int UpdateCredientals(string userName, string password)
        {
            m_Repository.UpdateCredientals(userName, password);

            return m_Repository.ConnectToRepositoryServer();
        }

        /// <summary>
        /// Replaces the current repository with one built from the given server and credentials,
        /// always with the not-in-service flag. It then connects to the server, opens the
        /// repository database and loads the plan types, stopping at the first failing step. Unlike
        /// ConnectAndCreateRepository it never creates a missing data store. After a failure
        /// m_Repository still holds the new, partly connected instance.
        /// </summary>
        public virtual int SwitchRepository(string serverName, string userName, string password)
        {
            if (m_Repository != null)
            {
                m_Repository.Disconnect();
            }

            m_Repository = new SQLSchemaRepository(serverName, userName, password, false);

            if (m_Repository != null)
            {
                int rep = m_Repository.ConnectToRepositoryServer();
                if (rep != (int)ReturnValues.SUCCEEDED)
                {
                    return rep;
                }
                rep = m_Repository.ConnectToRepository();
                if (rep != (int)ReturnValues.SUCCEEDED)
                {
                    return rep;
                }
                rep = LoadReadOnlyTables();
                if (rep != (int)ReturnValues.SUCCEEDED)
                {
                    return rep;
                }
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Runs the same three steps as SwitchRepository, but bRunningInService decides what
        /// happens when the repository database cannot be opened. Interactive callers get the
        /// failure back, while the service creates a data store and carries on loading. A failure
        /// to reach the server itself is returned in both modes.
        /// </summary>
        public virtual int ConnectAndCreateRepository(string serverName, string userName, string password, bool bRunningInService)
        {
            if (m_Repository != null)
            {
                m_Repository.Disconnect();
            }

            m_Repository = new SQLSchemaRepository(serverName, userName, password, bRunningInService);

            int rep = m_Repository.ConnectToRepositoryServer();
            if (rep != (int)ReturnValues.SUCCEEDED)
            {
                return rep;
            }

            rep = m_Repository.ConnectToRepository();
            // Interactive callers stop here; only the service falls through to the creation branch
            // below.
            if (rep != (int)ReturnValues.SUCCEEDED && !bRunningInService)
            {
                return rep;
            }

            if (rep != (int)ReturnValues.SUCCEEDED)
            {
                if (bRunningInService)
                {
                    // Any non-success from ConnectToRepository counts as a missing store here. The
                    // service therefore tries CreateDataStore and returns that call's code if it
                    // fails as well.
                    rep = m_Repository.CreateDataStore();
                    if (rep != (int)ReturnValues.SUCCEEDED)
                    {
                        return rep;
                    }
                }
            }

            rep = LoadReadOnlyTables();
            if (rep != (int)ReturnValues.SUCCEEDED)
            {
                return rep;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Closes the repository connection but keeps the object, so m_Repository stays non-null
        /// and later calls pass their null guards.
        /// </summary>
        public void DisconnectFromRepository()
        {
            if (m_Repository != null)
            {
                m_Repository.Disconnect();
            }
        }

        /// <summary>
        /// Returns true only when the repository server test yields SUCCEEDED. errorStr receives
        /// the text from ErrorCodeToString, so success gives "Success" and an unlisted code gives
        /// "Error Code: n". With no repository object it returns false and leaves errorStr
        /// unchanged.
        /// </summary>
        public bool TestConnectionIsValid(bool bFromConsole, ref string errorStr)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return false;
            }

            int rc = m_Repository.TestConnectionToRepositoryServer(bFromConsole);
            errorStr = ErrorCodeToString(rc);
            return (rc==(int)ReturnValues.SUCCEEDED) ;
        }

        /// <summary>
        /// Returns the repository's DeleteDataStore code, or SERVER_CONNECTION_PROBLEM when no
        /// repository object exists.
        /// </summary>
        public virtual int DeleteDataStore()
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            return m_Repository.DeleteDataStore();
        }

        /// <summary>
        /// uses server connection technology given the 3 part name string
        /// </summary>
        /// <param name="serverInfo">struct containing server connection information</param>
        /// <param name="retServer">If successful uses server connection technology to attempt a live connection. This is needed to Snapshot</param>
        /// <returns>Integer code indicating success or failure. Success/failure state</returns>
        protected int ConnectToServer(SQLServerInfo serverInfo, ref SQLServer retServer)
        {

            // Builds server\instance from the registered record and reads the connection timeout
            // from the registry. It then picks Windows or SQL authentication and constructs an
            // unpooled SQLServer. Any exception from that construction is logged and turned into
            // SQL_SERVER_CONNECTION_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            string fullServerName = serverInfo.m_serverName.Trim();
            // Trims the instance name on the caller's SQLServerInfo object itself, since
            // SQLServerInfo is a reference type. The later StoreSnapshotSchema call in
            // SnapshotSchema therefore sees the trimmed name.
            serverInfo.m_instanceName = serverInfo.m_instanceName.Trim();
            if (serverInfo.m_instanceName.Length > 0)
            {
                fullServerName += "\\" + serverInfo.m_instanceName;
            }

            // Connection timeout in seconds, read from the ConnectionTimeout registry value and 30
            // when that value is absent. The same number is passed as both timeout arguments of
            // Connection, and the cast expects the stored value to be an integer.
            Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            int timeOut = (int)tmp;

            Connection connection;
            // The authentication choice follows the user name, not m_loginType. A blank name
            // selects integrated security with empty credentials; any other name selects SQL
            // authentication with the stored password.
            if (serverInfo.m_loginUserName.Trim().Length == 0)
            {
                connection = new Connection(fullServerName, "", "", "", true, timeOut, timeOut);
           }
            else
            {                               
                connection = new Connection(fullServerName, "", serverInfo.m_loginUserName, serverInfo.m_password, false, timeOut, timeOut);
            }

            // Turns pooling off for this connection, matching the Pooling=false in the
            // SqlConnection strings built elsewhere in this class.
            connection.Pooled = false;
            try
            {
                // The SQLServer constructor is where the connection attempt happens, so retServer
                // is set only when it succeeds.
                retServer = new SQLServer(connection);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Exception connecting to " + fullServerName);
                SCMLog.Log.Error(e.Message);
                return (int)ReturnValues.SQL_SERVER_CONNECTION_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Captures one live database's schema into the repository. The steps are: connect, find
        /// the database, read its schema, build a raw schema record, store it under server,
        /// instance, database and label, and update the in-memory server tree with the managed
        /// database index. schemaMapRecNo receives the new schema map record number from
        /// StoreSnapshotSchema. A failing step returns its code and nothing after it runs.
        /// </summary>
        protected int SnapshotSchema(SQLServerInfo serverInfo, string databaseName, string label, bool bIsAdhoc, ref int schemaMapRecNo)
        {
            SCMLog.Log.Info("Attempting to snapshot " + databaseName + " on instance " + serverInfo.GetFullName());
 
            SQLServer snapServer = null;
            int result = ConnectToServer(serverInfo, ref snapServer);
            if (result != (int)ReturnValues.SUCCEEDED)
            {
                SCMLog.Log.Error("Server connection problem with " + serverInfo.m_serverName + "\\" + serverInfo.m_instanceName);
                return result;
            }

            Database databaseToSnapshot = null;
            try
            {
                // Exceptions from GetDatabase are only logged. A null result, whether from an
                // exception or a plain miss, ends up as DATABASE_NOT_FOUND.
                databaseToSnapshot = snapServer.GetDatabase(databaseName, (Connection)null);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Exception calling GetDatabase: " + ex.Message);
            }
            if (databaseToSnapshot == null)
            {
                SCMLog.Log.Error(databaseName + " was not found.");
                return (int)ReturnValues.DATABASE_NOT_FOUND;
            }

            // Looks up the managed database before storing, so its recNo is known for the tree
            // update. A database that is not managed yet leaves mdb.m_recNo at 0, which triggers a
            // second lookup after the store.
            ManagedDatabase mdb = new ManagedDatabase();
            result = m_Repository.LookupManagedDatabase(serverInfo.m_recNo, databaseName, ref mdb);

            try
            {
                // Schema reading can throw. That case is reported with
                // SM_FAILURETTOREADDATABASESCHEMA from SQLSchemaStatusCodes rather than a
                // ReturnValues member, so callers see it only as some non-success code.
                databaseToSnapshot.ReadSchemaInformation();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("ReadSchemaInformation failed. Details: " + e.Message);
                return SQLSchemaStatusCodes.SM_FAILURETTOREADDATABASESCHEMA;
            }

            // Schema errors collected during the read are logged as warnings only; the snapshot
            // continues with whatever was read.
            if (databaseToSnapshot.SchemaErrors != null)
            {
                if (databaseToSnapshot.SchemaErrors.Count > 0)
                {
                    SCMLog.Log.Warn("Schema errors detected:");
                    foreach (QueryError queryError in databaseToSnapshot.SchemaErrors)
                    {
                        SCMLog.Log.Warn(queryError.Message) ;
                    }
                }
            }

            RawSchema rawSchema = null;
            // The raw record is built from the read database and then stored under server,
            // instance and database names plus the label, not under the server recNo.
            result = m_Repository.BuildRawSchemaRecord(databaseToSnapshot, ref rawSchema);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            result = m_Repository.StoreSnapshotSchema(serverInfo.m_serverName,
                                                     serverInfo.m_instanceName,
                                                     databaseName,
                                                     label,
                                                     rawSchema,
                                                     bIsAdhoc,
                                                     ref schemaMapRecNo);

            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            // A recNo of 0 means the database was not managed before this snapshot, so it is
            // looked up again after the store before the tree is updated.
            if (mdb.m_recNo == 0)
            {
                result = m_Repository.LookupManagedDatabase(serverInfo.m_recNo, databaseName, ref mdb);
            }

            // Updates the cached server tree so the display shows the database index before the
            // next periodic refresh. The call returns nothing and changes nothing when no matching
            // entry exists.
            RefreshDatabaseIndex(serverInfo.m_serverName, serverInfo.m_instanceName, databaseName, mdb.m_recNo);

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Public entry point taking separate names. It resolves the registered server record,
        /// refuses unlicensed servers with SERVER_NOT_LICENSED before any connection is attempted,
        /// and then runs the snapshot.
        /// </summary>
        public int SnapshotSchema(string serverName, string instanceName, string database, string label, bool bIsAdhoc, ref int schemaMapRecNo)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            SQLServerInfo serverInfo=null;
            int result = m_Repository.LookupSQLServer(serverName, instanceName, ref serverInfo);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            if (!serverInfo.m_isLicensed)
                return (int)ReturnValues.SERVER_NOT_LICENSED;

            return SnapshotSchema(serverInfo, database, label, bIsAdhoc, ref schemaMapRecNo);
        }

        /// <summary>
        /// Accepts "server\instance" or "server/instance" and splits it with SplitSQLName. A name
        /// without a separator snapshots the default instance with an empty instance name. Example:
        /// "db01/sales" becomes server "db01" and instance "sales".
        /// </summary>
        public int SnapshotSchema(string fullServerName, string database, string label, bool bIsAdhoc, ref int schemaMapRecNo)
        {
            string serverName="";
            string instanceName = "";

            SplitSQLName(fullServerName, ref serverName, ref instanceName);

            return SnapshotSchema(serverName, instanceName, database, label, bIsAdhoc, ref schemaMapRecNo);
        }

        /// <summary>
        /// Builds a SQLServerInfo from loose arguments. Login type 0 stands for Windows
        /// authentication and 1 for SQL authentication. GetServerInfo checks the same values when
        /// deciding whether to decrypt stored credentials, and the script runners check them when
        /// choosing Integrated Security.
        /// </summary>
        public int RegisterServer(string serverName, string instanceName, bool bUseWindowsAuthinication, string userName, string password)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            SQLServerInfo thisServer = new SQLServerInfo();
            thisServer.m_serverName = serverName;
            thisServer.m_instanceName = instanceName;
            if (bUseWindowsAuthinication)
            {
                thisServer.m_loginType = 0;
            }
            else
            {
                thisServer.m_loginType = 1;
            }
            thisServer.m_loginUserName = userName;
            thisServer.m_password = password;

            return RegisterServer(ref thisServer);
        }

        public int RegisterServer(ref SQLServerInfo serverInfo)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }


            // Enforces the server limit of the running license before registering. With a limit of
            // 5 and 5 servers already registered, the call returns MAX_LICENSE_LIMIT_REACHED. A
            // limit of -1, shown as unlimited by GetLicenseDetails, never blocks, because the
            // check requires a positive limit. The count is the row count of the full
            // registered-servers dataset.
            int count = m_Repository.GetRegisteredServers().Tables[0].Rows.Count;
            int maxLimit = GetLicenseLimit(GetRunningLicense());
            if (count == maxLimit && maxLimit > 0)
            {
                return (int)ReturnValues.MAX_LICENSE_LIMIT_REACHED;
            }

            // On success the refresh thread is woken through RefreshRegisteredServersNow. That
            // call needs StartRegisteredServerRefresh to have created its event beforehand.
            int result = m_Repository.RegisterServer(ref serverInfo);
            if (result == (int)ReturnValues.SUCCEEDED)
            {
                RefreshRegisteredServersNow();
            }

            return result;
        }

        /// <summary>
        /// The DataSet accessors in this group throw a plain Exception when there is no repository
        /// instead of returning a code. Otherwise they return the repository's DataSet unchanged.
        /// </summary>
        public DataSet GetRegisteredServers(int eventSourceClass)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            return m_Repository.GetRegisteredServers();
        }

        public DataSet EnumServerDatabasesWithSchemas(int eventSourceClass)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            return m_Repository.EnumServerDatabasesWithSchemas();
        }

        public DataSet EnumServersWithSchemas(int eventSourceClass)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            return m_Repository.EnumServersWithSchemas();
        }

        public DataSet EnumDatabasesWithSchemas(int eventSourceClass, int serverIndex)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            return m_Repository.EnumDatabasesWithSchemas(serverIndex);
        }

        public DataSet EnumSavedSchema(int eventSourceClass, int managedDatabaseIndex)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            return m_Repository.EnumSavedSchema(managedDatabaseIndex);
        }

        /// <summary>
        /// Rebuilds a SQLServerInfo from the first row of the registered server record. The index
        /// must exist, since an empty result makes Rows[0] throw. String columns are trimmed,
        /// credentials are decrypted only for login type 1, and a NULL IsLicensed column counts as
        /// not licensed.
        /// </summary>
        public SQLServerInfo GetServerInfo(int eventSourceClass, int serverIndex)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }
            DataSet serverRecord = m_Repository.GetRegistredServerByIndex(serverIndex);
            DataRow row = serverRecord.Tables[0].Rows[0];

            SQLServerInfo returnInfo = new SQLServerInfo();

            returnInfo.m_recNo = (int)row["recno"];
            returnInfo.m_serverName = ((string)row["ServerName"]).Trim();
            returnInfo.m_instanceName = ((string)row["InstanceName"]).Trim();
            returnInfo.m_loginType = (int)row["LogInType"];

            string tmpName = ((string)row["LoginUsername"]).Trim();
            string tmpPassword = ((string)row["Password"]).Trim();
            if (returnInfo.m_loginType == 1)
            {
                // The stored user name and password are encrypted, and both are decrypted with the
                // same fixed passphrase. Windows-authenticated servers get empty strings instead.
                returnInfo.m_loginUserName = UsefulFunctions.DecryptString(tmpName, "Schema Manager");
                returnInfo.m_password = UsefulFunctions.DecryptString(tmpPassword, "Schema Manager");
            }
            else
            {
                returnInfo.m_loginUserName = "";
                returnInfo.m_password = "";

            }

            if (row["IsLicensed"] != System.DBNull.Value)
            {
                returnInfo.m_isLicensed = (bool)row["IsLicensed"];
            }
            else
            {
                returnInfo.m_isLicensed = false;
            }

            return returnInfo;
        }

        /// <summary>
        /// Uses the same row mapping as GetServerInfo, but first resolves the server index from a
        /// schema map index through a stored procedure. Both queries must return a row, or Rows[0]
        /// throws. The script runners use it to find the server that holds a target schema.
        /// </summary>
        public SQLServerInfo GetServerInfoFromSchemaMapIndex(int eventSourceClass, int schemaMapIndex)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }

            DataSet rs = m_Repository.RunStoredProcedureWithRecNo("EXEC SP_GetServerInfoIndexFromSchemaMapIndex", schemaMapIndex);
            DataRow rw = rs.Tables[0].Rows[0];
            int sqlServerIndex = (int)rw["SqlServerIndex"];

            DataSet serverRecord = m_Repository.GetRegistredServerByIndex(sqlServerIndex);
            DataRow row = serverRecord.Tables[0].Rows[0];

            SQLServerInfo returnInfo = new SQLServerInfo();

            returnInfo.m_recNo = (int)row["recno"];
            returnInfo.m_serverName = ((string)row["ServerName"]).Trim();
            returnInfo.m_instanceName = ((string)row["InstanceName"]).Trim();
            returnInfo.m_loginType = (int)row["LogInType"];

            string tmpName = ((string)row["LoginUsername"]).Trim();
            string tmpPassword = ((string)row["Password"]).Trim();
            if (returnInfo.m_loginType == 1)
            {
                returnInfo.m_loginUserName = UsefulFunctions.DecryptString(tmpName, "Schema Manager");
                returnInfo.m_password = UsefulFunctions.DecryptString(tmpPassword, "Schema Manager");
            }
            else
            {
                returnInfo.m_loginUserName = "";
                returnInfo.m_password = "";

            }

            if (row["IsLicensed"] != System.DBNull.Value)
            {
                returnInfo.m_isLicensed = (bool)row["IsLicensed"];
            }
            else
            {
                returnInfo.m_isLicensed = false;
            }
                
            return returnInfo;
        }

        /// <summary>
        /// Returns the name of the database that owns a schema map, taken from the Name column of
        /// the stored procedure's first row. The script runners use it as the Initial Catalog.
        /// </summary>
        public string GetManagedDatabaseName(int eventSourceClass, int schemaMapIndex)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }

            DataSet rs = m_Repository.RunStoredProcedureWithRecNo("EXEC SP_GetDatabaseFromSchemaMapIndex", schemaMapIndex);
            DataRow rw = rs.Tables[0].Rows[0];
            return (string)rw["Name"];
        }

        /// <summary>
        /// Adds a version-control plan whose fields are all fixed values, stamped with the current
        /// time and the process's Windows user. It returns 0 whatever AddSQLSchemaPlan reports.
        /// </summary>
        public int MakeVersionControlPlan()
        {
            SQLSchemaPlan plan = new SQLSchemaPlan();
            plan.m_shortName = "TestPlan";
            plan.m_versionNo = 123;
            plan.m_bVisible = true;
            plan.m_bActive = true;
            plan.m_longName = "This is a test plan";
            plan.m_planTypeIndex = (int)SQLPlanType.SM_VERSION_CONTROL;
            plan.m_creationTime = System.DateTime.Now;
            plan.m_createdByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            plan.m_lastModifiedTime = System.DateTime.Now;
            plan.m_lastModifiedByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            plan.m_compareSyncObjectTypes = 0;
            plan.m_compareSyncOptions = 0;
            plan.m_sourceManagedDatabaseIndex = 0;
            plan.m_sourceSchemaMapIndex = 0;
            plan.m_comments = "test comments";
            plan.m_preSyncScriptIndex = 0;
            plan.m_postSyncScriptIndex = 0;
            plan.m_scheduleType = 0;
            plan.m_scheduleStartTime = System.DateTime.Now;
            plan.m_scheduleContext1 = 0;
            plan.m_scheduleContext2 = 0;
            plan.m_scheduleContext3 = 0;
            plan.m_scheduleContext4 = 0;
            plan.m_retryIntervalMins = 10;

            m_Repository.AddSQLSchemaPlan(ref plan);
            return 0;
        }

        /// <summary>
        /// Loads a schema in two steps. The schema map record supplies the raw schema index, and
        /// the repository rebuilds an SSMDatabase from that raw schema; the return code is that of
        /// the rebuild.
        /// </summary>
        public int BuildDatabaseSchemaFromRepository(int SchemaMapRecNo, ref SSMDatabase database)
        {
            SchemaMap rec = new SchemaMap();

            m_Repository.GetSchemaMapInfo(SchemaMapRecNo, ref rec);
            return m_Repository.BuildDatabaseSchemaFromRepository(rec.m_rawSchemaIndex, ref database);
        }

        /// <summary>
        /// Same as the two-argument overload, and also returns the label stored on the schema map.
        /// </summary>
        public int BuildDatabaseSchemaFromRepository(int SchemaMapRecNo, ref SSMDatabase database,ref string schemaLabel)
        {
            SchemaMap rec = new SchemaMap();
            m_Repository.GetSchemaMapInfo(SchemaMapRecNo, ref rec);
            schemaLabel = rec.m_label;
            return m_Repository.BuildDatabaseSchemaFromRepository(rec.m_rawSchemaIndex, ref database);
        }

        /// <summary>
        /// Stores a script together with a SHA-1 hash of its ASCII bytes. ASCII encoding turns
        /// every non-ASCII character into '?', so two scripts that differ only in such characters
        /// get the same hash. scriptIndex is set only when AddScript succeeds, from the recNo found
        /// in scriptRec afterwards.
        /// </summary>
        public int StoreScript(SQLScriptType scriptType, string script, ref int scriptIndex)
        {
            SQLScript scriptRec = new SQLScript();

            scriptRec.m_scriptType = (int)scriptType;
            scriptRec.m_script = script;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] buffer = encoding.GetBytes(script);
            System.Security.Cryptography.SHA1 hasher = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            scriptRec.m_hash = hasher.ComputeHash(buffer);

            int result = m_Repository.AddScript(ref scriptRec);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            scriptIndex = scriptRec.m_recNo;
            return result;
        }


        /// <summary>
        /// Creates an execution history detail row stamped with the current time and a user name.
        /// An index of 0, as used by RunAdhocSyncScript, takes the name from the thread's
        /// principal, which must then hold a WindowsIdentity or the cast throws. Any other index
        /// takes the process's Windows identity, trimmed. recNo receives the new row's number.
        /// </summary>
        public int AddExecutionHistoryDetail(int planExecutionHistoryIndex,
                                          int sourceSchemaMapIndex, 
                                          int targetSchemaMapIndex,
                                          ulong compareOptions,
                                          ulong compareObjects,
                                          string sourceDBName,
                                          string targetDBName,
                                          ref int recNo)
        {
            DateTime time = System.DateTime.Now;
            string username;
            if (planExecutionHistoryIndex==0)
            {
                username = ((System.Security.Principal.WindowsIdentity)System.Threading.
                            Thread.CurrentPrincipal.Identity).Name;
            }
            else
            {
                username = System.Security.Principal.WindowsIdentity.GetCurrent().Name.Trim();
            }

            return m_Repository.AddExecutionHistoryDetail( planExecutionHistoryIndex,
                                                           time,
                                                           sourceSchemaMapIndex,
                                                           targetSchemaMapIndex,
                                                           username,
                                                           compareOptions,
                                                           compareObjects,
                                                           sourceDBName,
                                                           targetDBName,
                                                           ref recNo);
        }

        /// <summary>
        /// Overload for callers without database names; both names are passed as empty strings.
        /// </summary>
        public int AddExecutionHistoryDetail(int planExecutionHistoryIndex,
                                    int sourceSchemaMapIndex,
                                    int targetSchemaMapIndex,
                                    ulong compareOptions,
                                    ulong compareObjects,
                                    ref int recNo)
        {
            return AddExecutionHistoryDetail(planExecutionHistoryIndex, 
                                      sourceSchemaMapIndex, 
                                      targetSchemaMapIndex,
                                      compareOptions,
                                      compareObjects,
                                      "", "", 
                                      ref recNo);
        }

        /// <summary>
        /// These update helpers stamp the change with DateTime.Now before delegating, so the
        /// recorded time is when this process made the call. This one records the recipient and
        /// message of a sent e-mail against an existing detail row.
        /// </summary>
        public int UpdateExecutionHistoryDetailWithEmail(int recno, 
                                                 string sentTo,
                                                 string message)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.UpdateExecutionHistoryDetailWithEmail(  recno, 
                                                                        sentTo, 
                                                                        time,
                                                                        message);
        }

        /// <summary>
        /// Records an event message against an existing detail row, stamped with the current time.
        /// </summary>
        public int UpdateExecutionHistoryDetailWithEvent(int recno,
                                                 string message)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.UpdateExecutionHistoryDetailWithEvent(  recno,
                                                                        time,
                                                                        message);
        }

        /// <summary>
        /// Stores the outcome of a detail row. RunAdhocSyncScript passes 1 for success and -1 for
        /// failure, together with the script execution record number.
        /// </summary>
        public int UpdateExecutionHistoryDetail(int recno, 
                                                 int executionResult,
                                                 string executionResultText,
                                                 int executionScriptsIndex)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.UpdateExecutionHistoryDetail(recno,
                                                             time,
                                                             executionResult,
                                                             executionResultText,
                                                             executionScriptsIndex);
        }
        
         /// <summary>
         /// Same as the four-argument form, with an extra context value passed through to the
         /// repository.
         /// </summary>
         public int UpdateExecutionHistoryDetail(int recno,
                                                 int executionResult,
                                                 string executionResultText,
                                                 int executionScriptsIndex,
                                                 ulong recContext)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.UpdateExecutionHistoryDetail(recno,
                                                             time,
                                                             executionResult,
                                                             executionResultText,
                                                             executionScriptsIndex,
                                                             recContext);
        }


        /// <summary>
        /// Runs a script as a series of batches on an open connection. It splits at lines
        /// consisting of exactly GO, in any of its four letter casings, with CRLF on both sides. A
        /// CRLF is appended first so a trailing GO line also splits: "A\r\nGO\r\nB" becomes batches
        /// "A" and "B\r\n". A GO on the very first line, with spaces, or with a semicolon is not a
        /// separator, and empty pieces are dropped. Each batch is bound to the given transaction,
        /// which may be null.
        /// </summary>
        private int RunScript(SqlConnection targetConnection, SqlTransaction transaction, string script, ref string errorString)
        {
            errorString = "";
            script += "\r\n";
            string[] splitScript = script.Split(new string[4] { "\r\ngo\r\n", "\r\ngO\r\n", "\r\nGo\r\n", "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string subScript in splitScript)
            {
                //Run the script
                SqlCommand command = new SqlCommand(subScript, targetConnection);
                // The transaction must be set on the command: while a transaction is open on the
                // connection, SqlClient refuses commands that do not carry it.
                command.Transaction = transaction;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (System.Data.SqlClient.SqlException caughtEx)
                {
                    // Execution stops at the first failing batch, and batches already run are
                    // undone only if the caller rolls back its transaction. The message quotes the
                    // failing batch, so the caller's log entry shows which part failed.
                    errorString = "The command:\r\n" + subScript + "Caused the following error:\r\n" + caughtEx.Message.ToString();
                    SCMLog.Log.Error(errorString);
                    return (int)ReturnValues.SCRIPT_EXECUTION_FAILED;
                }
                catch (Exception ex)
                {
                    // Non-SQL exceptions give the same failure code but leave errorString empty.
                    SCMLog.Log.Error("Exception during RunScript: " + ex.Message);
                    return (int)ReturnValues.SCRIPT_EXECUTION_FAILED;
                }

            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Stores the pre-sync, sync and post-sync scripts and records a script execution row. It
        /// then runs the scripts in that order on the target database named by
        /// targetSchemaMapIndex. execScriptRecno is set as soon as the execution row exists, so a
        /// run that fails later still has a record. A failure is logged against the failing
        /// script's index, rolled back if a transaction is open, and reported as
        /// PRE_SYNC_SCRIPT_FAILED, SYNC_SCRIPT_FAILED or POST_SYNC_SCRIPT_FAILED.
        /// </summary>
        public int RunSyncScripts(int sourceSchemaMapIndex,
                                   int targetSchemaMapIndex,
                                   string preSyncScript,
                                   string syncScript,
                                   string postSyncScript,
                                   ref int execScriptRecno)
                                   
        {

            //This function writes the scripts to the repository,
            //executes them, and records the execution history

            ScriptExectionRecord scriptRecord = new ScriptExectionRecord();

            // An index of 0 means there is no script of that kind. Later steps use these indexes,
            // not the strings, to decide whether to run each script and whether to open a
            // transaction.
            scriptRecord.m_preSyncScriptIndex = 0;
            scriptRecord.m_postSyncScriptIndex = 0;
            scriptRecord.m_sourceSchemaMapIndex = sourceSchemaMapIndex;
            scriptRecord.m_targetSchemaMapIndex = targetSchemaMapIndex;

            int result = 0;
            // Null or blank pre- and post-scripts are neither stored nor run, while the sync
            // script below is stored unconditionally.
            if ((preSyncScript != null) && (preSyncScript.Trim().Length > 0))
            {
                result = StoreScript(SQLScriptType.SM_SCRIPT_PRESYNC, preSyncScript, ref scriptRecord.m_preSyncScriptIndex);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
            }

            result = StoreScript(SQLScriptType.SM_SCRIPT_SYNC, syncScript, ref scriptRecord.m_syncScriptIndex);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            if ((postSyncScript != null) && (postSyncScript.Trim().Length > 0))
            {
                result = StoreScript(SQLScriptType.SM_SCRIPT_POSTSYNC, postSyncScript, ref scriptRecord.m_postSyncScriptIndex);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
            }
            
            result = m_Repository.AddScriptExecution(ref scriptRecord);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            execScriptRecno = scriptRecord.m_recNo;

            //Execute the scripts
            string managedDBName = GetManagedDatabaseName((int)eventSource2.SA_SINK_SCRIPT, scriptRecord.m_targetSchemaMapIndex);

            // The server and credentials come from the registered server that owns the target
            // schema map, so the scripts run under that server's stored login.
            SQLServerInfo server = GetServerInfoFromSchemaMapIndex
            (
                (int)eventSource2.SA_SINK_SCRIPT,
                scriptRecord.m_targetSchemaMapIndex
            );

            string fullServerName = server.m_serverName;
            if (server.m_instanceName.Length > 0)
            {
                fullServerName = server.m_serverName + "\\" + server.m_instanceName;
            }

            // This path reads the registry value named Timeout, while the other connection
            // builders read ConnectionTimeout; both default to 30 seconds.
            Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "Timeout", 30);
            int timeOut = (int)tmp;


            string connectString;
            // Login type 0 connects with integrated security as the process's Windows account;
            // other values use the decrypted SQL login. Pooling is off, and Initial Catalog is the
            // target database, so the scripts run in that database's context.
            if (server.m_loginType == 0)
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "Integrated Security=SSPI;" +
                                 "Pooling=false;Initial Catalog=" + managedDBName + ";"+ "Connection Timeout=" + timeOut.ToString() + ";";
            }
            else
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "User ID=" + server.m_loginUserName + ";password=" + server.m_password +
                                 ";Pooling=false;Initial Catalog=" + managedDBName + ";" + "Connection Timeout=" + timeOut.ToString() + ";";
            }

            // Every failure to open the connection, whatever its kind, is reported as
            // SQL_SERVER_NOT_FOUND. No script has run yet, but the script and execution records
            // above already exist.
            SqlConnection targetConnection = new SqlConnection(connectString);
            try
            {
                targetConnection.Open();
            }
            catch (System.InvalidOperationException caughtEx)
            {
                SCMLog.Log.Error("Failed connection to: " + fullServerName + ", database: " + managedDBName);
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                SCMLog.Log.Error("Failed connection to: " + fullServerName + ", database: " + managedDBName);
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Exception during RunScript: " + ex.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }

            SqlTransaction transaction = null;

            //only open a transaction if we really have to
            if ((scriptRecord.m_preSyncScriptIndex > 0) ||
                (scriptRecord.m_postSyncScriptIndex > 0))
            {
                // The serializable transaction spans all three scripts, so a failing post-script
                // also undoes the sync and pre-sync work. With only a sync script there is no
                // transaction, and each batch commits on its own, so a failure leaves earlier
                // batches applied.
                transaction = targetConnection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            }
         

            string errorString = "";
            if (scriptRecord.m_preSyncScriptIndex > 0)
            {
                result = RunScript(targetConnection, transaction, preSyncScript, ref errorString);
                if (result != (int)ReturnValues.SUCCEEDED)
                {
                    // The log entry refers to the failing script's record number and carries the
                    // failing batch text. A failure to write it is only logged, because the
                    // method's return value reports the script failure instead.
                    result = AddSSMLogEntry(SSMLogEntryType.Error, scriptRecord.m_preSyncScriptIndex, errorString);
                    {
                        if (result != (int)ReturnValues.SUCCEEDED)
                        {
                            SCMLog.Log.Error("UNABLE TO WRITE TO SSMLOG!");
                        }
                    }
                    // Rollback errors are caught and logged, so the connection is still closed and
                    // the specific failure code is still returned.
                    try
                    {
                        if (transaction != null)
                            transaction.Rollback();
                    }
                    catch (Exception Ex)
                    {
                        SCMLog.Log.Error("Prescript Rollback generated a " + Ex.Message);
                    }

                    targetConnection.Close();

                    return (int)ReturnValues.PRE_SYNC_SCRIPT_FAILED;
                }
            }

            // The sync script always runs, inside the transaction when one was opened.
            result = RunScript(targetConnection, transaction, syncScript, ref errorString);
            if (result != (int)ReturnValues.SUCCEEDED)
            {
                result = AddSSMLogEntry(SSMLogEntryType.Error, scriptRecord.m_syncScriptIndex, errorString);
                {
                    if (result != (int)ReturnValues.SUCCEEDED)
                    {
                        SCMLog.Log.Error("UNABLE TO WRITE TO SSMLOG!");
                    }
                }
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (Exception Ex)
                {
                    SCMLog.Log.Error("Sync script Rollback generated a " + Ex.Message);
                }
                targetConnection.Close();

                return (int)ReturnValues.SYNC_SCRIPT_FAILED;
            }

            if (scriptRecord.m_postSyncScriptIndex > 0)
            {
                result = RunScript(targetConnection, transaction, postSyncScript, ref errorString);
                if (result != (int)ReturnValues.SUCCEEDED)
                {
                    result = AddSSMLogEntry(SSMLogEntryType.Error, scriptRecord.m_postSyncScriptIndex, errorString);
                    {
                        if (result != (int)ReturnValues.SUCCEEDED)
                        {
                            SCMLog.Log.Error("UNABLE TO WRITE TO SSMLOG!");
                        }
                    }

                    try
                    {
                        if (transaction != null)
                            transaction.Rollback();
                    }
                    catch (Exception Ex)
                    {
                        SCMLog.Log.Error("Post rollback generated a " + Ex.Message);
                    }
                    targetConnection.Close();

                    return (int)ReturnValues.POST_SYNC_SCRIPT_FAILED;
                }
            }

            // Committing is the last step, reached only when every script succeeded. A commit
            // failure is reported as SYNC_SCRIPT_FAILED.
            try
            {
                if (transaction != null)
                    transaction.Commit();
            }
            catch (Exception comm)
            {
                SCMLog.Log.Error("Commit generated a " + comm.Message);
                targetConnection.Close();
                return (int)ReturnValues.SYNC_SCRIPT_FAILED;
            }

            targetConnection.Close();
            return (int)ReturnValues.SUCCEEDED;

           
        }

        /// <summary>
        /// Runs a one-off sync script without a plan. It creates an execution history detail with
        /// index 0, so the user comes from the thread principal, and saves the exclusion filters
        /// under that detail. It then stores the script and an execution record and runs the
        /// batches on the target database without a transaction. The detail row ends as 1 with
        /// "Synchronization successful." or -1 with "Synchronization failed.", and detailRecNo lets
        /// the caller find it.
        /// </summary>
        public int RunAdhocSyncScript(  int sourceSchemaMapIndex,
                                        int targetSchemaMapIndex,
                                        string syncScript,
                                        ulong ulCompareOptions,
                                        ulong ulCompareObjects,
                                        ObjectExcludeLists excludeList,
                                        ref int detailRecNo
                                        )
        {
            // The detail row is created first, so detailRecNo is available to the success and
            // failure updates later in this method.
            AddExecutionHistoryDetail(0, sourceSchemaMapIndex,
                                       targetSchemaMapIndex, ulCompareOptions, ulCompareObjects,
                                       ref detailRecNo);

            // Exclusion filters are keyed here by the detail row number, while SavePlan keys them
            // by the plan's recNo. A null list writes nothing.
            SaveExclusionFilters(detailRecNo, excludeList);

            //This function writes the scripts to the repository,
            //executes them, and records the execution history
            int syncRecNo = 0;

            // The script is stored with type SM_SCRIPT_SYNC, and its record number goes into the
            // execution record below.
            int result = StoreScript(SQLScriptType.SM_SCRIPT_SYNC, syncScript, ref syncRecNo);

            ScriptExectionRecord scriptRecord = new ScriptExectionRecord();

            scriptRecord.m_postSyncScriptIndex = 0;
            scriptRecord.m_preSyncScriptIndex = 0;
            scriptRecord.m_sourceSchemaMapIndex = sourceSchemaMapIndex;
            scriptRecord.m_targetSchemaMapIndex = targetSchemaMapIndex;
            scriptRecord.m_syncScriptIndex = syncRecNo;
            // A failure to add the execution record ends the method before any connection is made,
            // leaving the detail row without a result update.
            result = m_Repository.AddScriptExecution(ref scriptRecord);

            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            //Execute the scripts
            string managedDBName="";

            // A target index of 0 or less leaves the catalog name empty, so the connection string
            // carries an empty Initial Catalog.
            if (scriptRecord.m_targetSchemaMapIndex > 0)
            {
                managedDBName = GetManagedDatabaseName((int)eventSource2.SA_SINK_SCRIPT, scriptRecord.m_targetSchemaMapIndex);
            }

            SQLServerInfo server = GetServerInfoFromSchemaMapIndex
            (
                (int)eventSource2.SA_SINK_SCRIPT,
                scriptRecord.m_targetSchemaMapIndex
            );

            string fullServerName = server.m_serverName;
            if (server.m_instanceName.Length > 0)
            {
                fullServerName = server.m_serverName + "\\" + server.m_instanceName;
            }

            // Unlike RunSyncScripts, this path reads ConnectionTimeout, defaulting to 30 seconds.
            Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            int timeOut = (int)tmp;

            string connectString;
            if (server.m_loginType == 0)
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "Integrated Security=SSPI;Pooling=false;" +
                                 "Initial Catalog=" + managedDBName + ";Connection Timeout=" + timeOut.ToString() + ";";
            }
            else
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "User ID=" + server.m_loginUserName + ";password=" + server.m_password +
                                 ";Pooling=false;" +
                                 "Initial Catalog=" + managedDBName + ";Connection Timeout=" + timeOut.ToString() + ";";
            }

            SqlConnection targetConnection = new SqlConnection(connectString);
            try
            {
                targetConnection.Open();
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                // SQL and invalid-operation failures mark the detail row failed and log the
                // exception message against the detail row number. The general Exception branch
                // below only writes to the file log.
                UpdateExecutionHistoryDetail(detailRecNo, -1, "Synchronization failed.",
                                                                     scriptRecord.m_recNo);
                AddSSMLogEntry(SSMLogEntryType.Error, detailRecNo, caughtEx.Message);


                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (System.InvalidOperationException caughtEx)
            {
                UpdateExecutionHistoryDetail(detailRecNo, -1, "Synchronization failed.",
                                                                     scriptRecord.m_recNo);
                AddSSMLogEntry(SSMLogEntryType.Error, detailRecNo, caughtEx.Message);
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Exception during RunScript: " + ex.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }

            // Batches are split exactly as in RunScript, but here they run without a transaction.
            // Each batch therefore commits on its own, and a failure leaves earlier batches
            // applied to the target.
            syncScript = syncScript + "\r\n";
            string[] splitSyncScript =  syncScript.Split
                                        (
                                            new string[4]
                                                {       "\r\ngo\r\n", 
                                                        "\r\nGo\r\n", 
                                                        "\r\ngO\r\n", 
                                                        "\r\nGO\r\n"
                                                },
                                                StringSplitOptions.RemoveEmptyEntries
                                        );

            foreach(string subScript in splitSyncScript)
            {
                //Run the script
                SqlCommand command = new SqlCommand(subScript, targetConnection);
                try
                {
                     command.ExecuteNonQuery();
                }
                catch (System.Data.SqlClient.SqlException caughtEx)
                {
                    // A failing batch marks the detail failed, logs the batch text and error
                    // against the sync script's record number, closes the connection and stops, so
                    // later batches never run.
                    UpdateExecutionHistoryDetail(detailRecNo, -1, "Synchronization failed.",
                                                                        scriptRecord.m_recNo);
                    string errorString = "The command:\r\n" + subScript + 
                                          "\r\nCaused the following error:\r\n" + caughtEx.Message.ToString();

                    AddSSMLogEntry(SSMLogEntryType.Error, scriptRecord.m_syncScriptIndex, errorString);

                    SCMLog.Log.Error(caughtEx.Message.ToString());
                    targetConnection.Close();
                    return (int)ReturnValues.SYNCHRONIZATION_FAILED;
                }
                catch (Exception Ex)
                {
                    UpdateExecutionHistoryDetail(detailRecNo, -1, "Synchronization failed.",
                                                                     scriptRecord.m_recNo);
                    string errorString = "The command:\r\n" + subScript +
                                          "\r\nCaused the following error:\r\n" + Ex.Message.ToString();

                    AddSSMLogEntry(SSMLogEntryType.Error, scriptRecord.m_syncScriptIndex, errorString);

                    SCMLog.Log.Error(Ex.Message.ToString());

                    targetConnection.Close();

                    return (int)ReturnValues.SYNCHRONIZATION_FAILED;
                }
                 
            }

            targetConnection.Close();
            // Reached only when every batch ran; the detail is marked successful after the
            // connection is closed.
            UpdateExecutionHistoryDetail(detailRecNo, 1, "Synchronization successful.",
                                                                    scriptRecord.m_recNo);
            return (int)ReturnValues.SUCCEEDED ;
        }

        /// <summary>
        /// Thin pass-throughs to the repository without a null guard; they return the repository's
        /// code.
        /// </summary>
        public int LookupScriptExecutionRecord(int scriptExecRecNo, ref ScriptExectionRecord rec)
        {
            return m_Repository.LookUpScriptExecution(scriptExecRecNo, ref rec);
        }

        public int BuildScriptRecordFromRepository(int scriptRecNo, ref SQLScript scriptRec)
        {
            return m_Repository.LookUpScript(scriptRecNo, ref scriptRec);
        }

        /// <summary>
        /// Resolves a full server name to the registered server's recNo. serverIndex is left
        /// untouched when the lookup fails.
        /// </summary>
        public int LookupSQLServer(string fullname, ref int serverIndex)
        {
            SQLServerInfo serverInfo = new SQLServerInfo();

            int result = m_Repository.LookupSQLServer(fullname, ref serverInfo);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            serverIndex= serverInfo.m_recNo;

            return result;
        }

        /// <summary>
        /// Fills a ManagedDatabase with the registered server's recNo, the database name and the ad
        /// hoc flag, then passes it to AddManagedDatabase. It returns the recNo found in the record
        /// afterwards. Callers in this class use it both to register plan targets and to obtain a
        /// database index before a schema-map lookup. An unregistered server stops it with the
        /// server lookup's code.
        /// </summary>
        public int AddSearchManagedDatabase(string serverFullName, string databaseName, bool adhoc, ref int mdbIndex)
        {
            ManagedDatabase man = new ManagedDatabase();
            int result = LookupSQLServer(serverFullName, ref man.m_SQLServerInfoIndex);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            man.m_databaseName = databaseName;
            man.m_isAdhoc = adhoc;

            result = m_Repository.AddManagedDatabase(ref man);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            mdbIndex = man.m_recNo;

            return result;
        }

        /// <summary>
        /// Finds a stored schema by server, database and label: it resolves the managed database
        /// index, then asks the repository for the schema map with that label.
        /// </summary>
        public int LookupSchemaMapIndex(string serverFullName, string databaseName, string label, ref int schemaMapIndex)
        {
            int managedDatabaseIndex = 0;
            int result = AddSearchManagedDatabase(serverFullName, databaseName,false,ref managedDatabaseIndex);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            SchemaMap map = new SchemaMap();
            result = m_Repository.GetSchemaMapInfo(managedDatabaseIndex, label, ref map);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            schemaMapIndex = map.m_recNo;

            return result;
         }

        /// <summary>
        /// Like LookupSchemaMapIndex, but takes the repository's last schema map for the database
        /// instead of matching a label. GetSourceSchema uses it for SM_SELF sources.
        /// </summary>
        public int LookupLastSchemaMapIndex(string serverFullName, string databaseName, ref int schemaMapIndex)
        {
            int managedDatabaseIndex = 0;
            int result = AddSearchManagedDatabase(serverFullName, databaseName, false, ref managedDatabaseIndex);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            SchemaMap map = new SchemaMap();
            result = m_Repository.GetLastSchemaMapInfo(managedDatabaseIndex, ref map);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            schemaMapIndex = map.m_recNo;

            return result;
        }

        /// <summary>
        /// Only the repository query is guarded; an empty result makes Rows[0] throw to the caller.
        /// The three columns become a new DatabaseLocation that replaces whatever dbl referenced.
        /// </summary>
        public int GetDatabaseLocationFromSchemaMapIndex(int schemaMapIndex, ref DatabaseLocation dbl)
        {
            DataSet ds;
            try
            {
                ds = m_Repository.GetDatabaseLocationFromSchemaMapIndex(schemaMapIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error
                (
                    "Unable to get database location from schema map. Index:" + schemaMapIndex.ToString()
                                        +"  "+ e.Message
                );
                return (int)ReturnValues.DATABASE_ACCESS_FAILED;
            }
            
            string serverName = (string)ds.Tables[0].Rows[0]["ServerName"];
            string instanceName = (string)ds.Tables[0].Rows[0]["InstanceName"];
            string databaseName = (string)ds.Tables[0].Rows[0]["name"];

            dbl = new DatabaseLocation(serverName, instanceName, databaseName);

            return (int)ReturnValues.SUCCEEDED;
        }
        
        /// <summary>
        /// Same lookup as GetDatabaseLocationFromSchemaMapIndex, also returning the schema's label
        /// and capture time from the same row.
        /// </summary>
        public int GetDatabaseLocationFromSchemaMapIndexWithLabelAndTime
                                             (int schemaMapIndex,
                                              ref DatabaseLocation dbl,
                                              ref string label,
                                              ref DateTime captureTime
                                             )
        {
            DataSet ds;
            try
            {
                ds = m_Repository.GetDatabaseLocationFromSchemaMapIndex(schemaMapIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error
                (
                    "Unable to get database location from schema map. Index:" + schemaMapIndex.ToString()
                                        +  "  " + e.Message
                );
                return (int)ReturnValues.DATABASE_ACCESS_FAILED;
            }

            string serverName = (string)ds.Tables[0].Rows[0]["ServerName"];
            string instanceName = (string)ds.Tables[0].Rows[0]["InstanceName"];
            string databaseName = (string)ds.Tables[0].Rows[0]["name"];

            dbl = new DatabaseLocation(serverName, instanceName, databaseName);

            label = (string)ds.Tables[0].Rows[0]["Label"];
            captureTime = (DateTime)ds.Tables[0].Rows[0]["CaptureTime"];

            return (int)ReturnValues.SUCCEEDED;

        }

        /// <summary>
        /// Replaces the contents of targetDBs with the plan's targets as DatabaseLocation objects.
        /// A repository failure is logged and rethrown as a new Exception rather than returned as a
        /// code. The method therefore only returns SUCCEEDED, and LoadPlan can throw through it.
        /// </summary>
        public int EnunPlanTargets(int planIndex, ref List<DatabaseLocation> targetDBs)
        {
            targetDBs.Clear();
            DataSet ts;
            try
            {
                ts = m_Repository.EnumTargetsWithServerNameByPlanIndex(planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                throw new Exception("Unable to enum plan targets.  " + e.Message);
            }

            // Each result row becomes one target, in the order the query returns them.
            for (int i = 0; i < ts.Tables[0].Rows.Count; i++)
            {
                DataRow row = ts.Tables[0].Rows[i];

                string serverName = (string)row["ServerName"];
                string instanceName = (string)row["InstanceName"];
                string databaseName = (string)row["name"];

                targetDBs.Add(new DatabaseLocation(serverName, instanceName, databaseName));
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Rebuilds excludeLists from the plan's stored filters, grouping the items by object type.
        /// The type column is read as a signed 64-bit number and reinterpreted as ulong, so a
        /// stored -1 becomes 18446744073709551615. Like EnunPlanTargets, it throws on a repository
        /// failure instead of returning a code.
        /// </summary>
        public int EnumObjectExcludes(int planIndex, ref ObjectExcludeLists excludeLists)
        {
            excludeLists.Clear();
            DataSet ts;
            try
            {
                ts = m_Repository.EnumObjectExcludeFiltersByIndex(planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                throw new Exception("Unable to enum plan object exclude filters.  " + e.Message);
            }

            for (int i = 0; i < ts.Tables[0].Rows.Count; i++)
            {
                DataRow row = ts.Tables[0].Rows[i];

                ulong exType = (ulong)Convert.ToInt64(row["ExcludeObjectType"]);
                string filter = (string)row["ExcludeFilter"];
                SchemaFilterType filterType = (SchemaFilterType)((int)row["ExcludeFilterType"]);

                // The first filter of a given object type creates that type's list.
                if (!excludeLists.ContainsKey(exType))
                {
                    excludeLists[exType] = new List<SchemaFilterItem>();
                }

                excludeLists[exType].Add(new SchemaFilterItem(filter, filterType, false));
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Resolves a managed database index to its database name and full server name. A null dbl
        /// is replaced with a new object, and an existing one is filled in place. If the server
        /// lookup fails, dbl may already hold the database name but not the server.
        /// </summary>
        public int GetDatabaseLocationFromManagedDBIndex(int recNo, ref DatabaseLocation dbl) 
        {
            if (dbl == null)
            {
                dbl = new DatabaseLocation();
            }

            ManagedDatabase mdb = new ManagedDatabase();

            int result = m_Repository.LookupManagedDatabase(recNo, ref mdb);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            dbl.m_databaseName = mdb.m_databaseName.Trim();

            SQLServerInfo sqlServer = new SQLServerInfo();

            result = m_Repository.LookupSQLServer(mdb.m_SQLServerInfoIndex, ref sqlServer);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            dbl.m_fullServerName = MakeFullServer(sqlServer.m_serverName, sqlServer.m_instanceName);

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Loads a plan by short name and turns it into the matching MaintenancePlan subclass, then
        /// resolves its source location, targets, scripts and exclusion filters from the
        /// repository. A plan type other than the three handled leaves mPlan as passed in, and a
        /// null mPlan then makes SetupPlanSource throw.
        /// </summary>
        public int LoadPlan(string shortName, ref MaintenancePlan mPlan)
        {
            SQLSchemaPlan plan = new SQLSchemaPlan();
            int result = m_Repository.LookUpSQLSchemaPlan(shortName, ref plan);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            switch ((SQLPlanType)plan.m_planTypeIndex)
            {
                case SQLPlanType.SM_MONITORING:
                    mPlan = new MonitoringPlan(plan);
                    break;
                case SQLPlanType.SM_VERSION_CONTROL:
                    mPlan = new VersionControlPlan(plan);
                    break;
                case SQLPlanType.SM_SYNCHRONIZATION:
                    mPlan = new SynchronizationPlan(plan);
                    break;
            }

            mPlan.SetupPlanSource(plan);
            // A live source is identified by a managed database index; its label is cleared, and
            // the server and database names are looked up from that index.
            if (mPlan.m_source.m_sourceType == SQLSourceType.SM_LIVE_DB)
            {
                mPlan.m_source.m_savedSchemaLabel = "";
                DatabaseLocation dbl = null;

                result = GetDatabaseLocationFromManagedDBIndex(mPlan.m_source.m_liveDBIndex, ref dbl);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;

                mPlan.m_source.m_fullServerName = dbl.m_fullServerName;
                mPlan.m_source.m_databaseName = dbl.m_databaseName;
            }

            // An archived source is a schema map: its label comes from the map, and its location
            // from the map's managed database.
            if (mPlan.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA)
            {
                SchemaMap map = new SchemaMap();

                result = m_Repository.GetSchemaMapInfo(mPlan.m_source.m_archiveIndex, ref map);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;

                mPlan.m_source.m_savedSchemaLabel = map.m_label;

                DatabaseLocation dbl = null;

                result = GetDatabaseLocationFromManagedDBIndex(map.m_managedDatabaseIndex, ref dbl);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;

                mPlan.m_source.m_fullServerName = dbl.m_fullServerName;
                mPlan.m_source.m_databaseName = dbl.m_databaseName;
            }

            // Targets and exclusions are loaded by mPlan.m_recNo, and both helpers throw rather
            // than return codes on a repository error.
            result = EnunPlanTargets(mPlan.m_recNo, ref mPlan.m_targetDatabases);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            // Script text is loaded only for indexes above 0. A plan without a pre- or post-script
            // keeps those fields as the subclass set them.
            if (plan.m_preSyncScriptIndex > 0)
            {
                SQLScript scriptRec = new SQLScript();
                result = BuildScriptRecordFromRepository(plan.m_preSyncScriptIndex, ref scriptRec);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
                mPlan.m_preSyncScript = scriptRec.m_script;
            }

            if (plan.m_postSyncScriptIndex > 0)
            {
                SQLScript scriptRec = new SQLScript();
                result = BuildScriptRecordFromRepository(plan.m_postSyncScriptIndex, ref scriptRec);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
                mPlan.m_postSyncScript = scriptRec.m_script;
            }

            result = EnumObjectExcludes(mPlan.m_recNo, ref mPlan.m_excludeLists);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Saves a copy of mPlan under a new name. It temporarily rewrites the plan's name, audit
        /// fields and recNo, calls SavePlan, and then restores the original values. Setting recNo
        /// to 0 keeps SavePlan from renaming the original plan row. If SavePlan fails, the method
        /// returns before the restore, so mPlan keeps the new name, a zero recNo and the current
        /// user and time. newPlanRecNo receives mPlan.m_recNo as it stands after SavePlan.
        /// </summary>
        public int SavePlanAs(MaintenancePlan mPlan, string newPlanName, ref int newPlanRecNo)
        {
            string oldName = mPlan.m_shortName;
            int oldRecNo = mPlan.m_recNo;
            string oldCreateByUserName = mPlan.m_createdByUserName;
            string oldLastModifiedByUserName = mPlan.m_lastModifiedByUserName;
            System.DateTime oldCreationTime = mPlan.m_creationTime;
            System.DateTime oldLastModifiedTime = mPlan.m_lastModifiedTime;

            mPlan.m_creationTime = System.DateTime.Now;
            mPlan.m_createdByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            mPlan.m_lastModifiedTime = System.DateTime.Now;
            mPlan.m_lastModifiedByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            mPlan.m_shortName = newPlanName;
            mPlan.m_recNo = 0;

            int result = SavePlan(ref mPlan);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            newPlanRecNo = mPlan.m_recNo;

            mPlan.m_createdByUserName = oldCreateByUserName;
            mPlan.m_lastModifiedByUserName = oldLastModifiedByUserName;
            mPlan.m_creationTime = oldCreationTime;
            mPlan.m_lastModifiedTime = oldLastModifiedTime;
            mPlan.m_shortName = oldName;
            mPlan.m_recNo = oldRecNo;

            return (int)ReturnValues.SUCCEEDED;
        
        }

        /// <summary>
        /// Writes a MaintenancePlan as a SQLSchemaPlan row, then replaces its target list and
        /// exclusion filters. Source, targets and scripts are resolved to repository indexes before
        /// the plan row is written, so a missing server or database stops the save before
        /// AddSQLSchemaPlan.
        /// </summary>
        public int SavePlan(ref MaintenancePlan mPlan)
        {
            if (mPlan.m_recNo != 0)
            {
                // A non-zero recNo renames the stored row to mPlan.m_shortName before anything
                // else is resolved, so the stored name changes even if a later step fails.
                m_Repository.RenamePlan(mPlan.m_shortName, mPlan.m_recNo);
            }

            SQLSchemaPlan plan = new SQLSchemaPlan();

            plan.m_shortName = mPlan.m_shortName;
            plan.m_longName = mPlan.m_longName;
            plan.m_comments = mPlan.m_comments;
            plan.m_planTypeIndex = (int)mPlan.m_planType;
            plan.m_compareSyncOptions = mPlan.m_compareSyncOptions;
            plan.m_compareSyncObjectTypes = mPlan.m_compareSyncObjectTypes;

            int result;
            // Version-control plans have no source, so both source indexes stay as a new
            // SQLSchemaPlan initialises them. SM_NONE and SM_SELF set both to 0 explicitly.
            if (mPlan.m_planType != SQLPlanType.SM_VERSION_CONTROL)
            {
                switch (mPlan.m_source.m_sourceType)
                {
                    case SQLSourceType.SM_NONE:
                        plan.m_sourceManagedDatabaseIndex = 0;
                        plan.m_sourceSchemaMapIndex = 0;
                        break;
                    // A live source is stored as a managed database index. An archived one is
                    // stored as a schema map index, found by server, database and saved label.
                    case SQLSourceType.SM_LIVE_DB:
                        result = AddSearchManagedDatabase(mPlan.m_source.m_fullServerName
                            , mPlan.m_source.m_databaseName, false, ref plan.m_sourceManagedDatabaseIndex);
                        if (result != (int)ReturnValues.SUCCEEDED)
                            return result;
                        break;
                    case SQLSourceType.SM_ARCHIVED_SCHEMA:
                        result = LookupSchemaMapIndex(mPlan.m_source.m_fullServerName
                                  , mPlan.m_source.m_databaseName, mPlan.m_source.m_savedSchemaLabel
                                  , ref plan.m_sourceSchemaMapIndex);
                        if (result != (int)ReturnValues.SUCCEEDED)
                            return result;
                        break;
                    case SQLSourceType.SM_SELF:
                        plan.m_sourceManagedDatabaseIndex = 0;
                        plan.m_sourceSchemaMapIndex = 0;
                        break;
                }
            }

            List<int> targetIndexes = new List<int>();
            foreach (DatabaseLocation dbl in mPlan.m_targetDatabases)
            {
                int mdbIndex = 0;
                result = AddSearchManagedDatabase(dbl.m_fullServerName, dbl.m_databaseName
                    , false, ref mdbIndex);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
                targetIndexes.Add(mdbIndex);
            }

            // A script record is stored on every save when the text is not blank. Blank scripts
            // leave the index as initialised, so the plan carries no script.
            if ((mPlan.m_preSyncScript != null) && (mPlan.m_preSyncScript.Trim().Length > 0))
            {
                result = StoreScript(SQLScriptType.SM_SCRIPT_PRESYNC, mPlan.m_preSyncScript, ref plan.m_preSyncScriptIndex);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
            }

            if ((mPlan.m_postSyncScript != null) && (mPlan.m_postSyncScript.Trim().Length > 0))
            {
                result = StoreScript(SQLScriptType.SM_SCRIPT_POSTSYNC, mPlan.m_postSyncScript, ref plan.m_postSyncScriptIndex);
                if (result != (int)ReturnValues.SUCCEEDED)
                    return result;
            }

            plan.m_bActive = mPlan.m_bActive;
            plan.m_scheduleType = (int)mPlan.m_schedule.m_scheduleType;
            plan.m_scheduleStartTime = mPlan.m_schedule.m_starttime;
            plan.m_scheduleContext1 = mPlan.m_schedule.m_schedulecontext1;
            plan.m_scheduleContext2 = mPlan.m_schedule.m_schedulecontext2;
            plan.m_scheduleContext3 = mPlan.m_schedule.m_schedulecontext3;
            plan.m_scheduleContext4 = mPlan.m_schedule.m_schedulecontext4;
            plan.m_createdByUserName = mPlan.m_createdByUserName;
            plan.m_creationTime = mPlan.m_creationTime;
            plan.m_lastModifiedByUserName = mPlan.m_lastModifiedByUserName;
            plan.m_lastModifiedTime = mPlan.m_lastModifiedTime;
            plan.m_EmailAlertFlag = mPlan.m_EmailAlertFlags;
            plan.m_emailSentToAddress = mPlan.m_emailSentToAddress;
            plan.m_emailSubjectText = mPlan.m_emailSubjectText;
            plan.m_emailBody = mPlan.m_emailBody;

            plan.m_EventLogAlertFlags = mPlan.m_EventLogAlertFlags;
            plan.m_iEventNumber = mPlan.m_iEventNumber;
            plan.m_iEventType = mPlan.m_iEventType;
            plan.m_eventDetails = mPlan.m_eventDetails;

            // The plan row must exist before targets and exclusions, since both are written under
            // the plan.m_recNo obtained from this call.
            result = m_Repository.AddSQLSchemaPlan(ref plan);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            // Targets are replaced, not merged: existing memberships are removed, then one
            // membership is added per resolved index. The same PlanMembership object is reused,
            // with only the database index changed.
            m_Repository.CleanTargets(plan.m_recNo);

            PlanMembership mship = new PlanMembership();
            mship.m_planIndex = plan.m_recNo;
            foreach (int mdb in targetIndexes)
            {
                mship.m_managedDatabaseIndex = mdb;
                m_Repository.AddTargetToPlan(ref mship);
            }

            // Exclusions are replaced the same way, with SaveExclusionFilters writing one row per
            // filter item.
            m_Repository.CleanExclusions(plan.m_recNo);
            SaveExclusionFilters(plan.m_recNo, mPlan.m_excludeLists);


            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Writes each filter of each object type as one exclusion row under masterIndex, which is
        /// a plan recNo or an execution detail recNo. A null or empty list writes nothing and
        /// succeeds. The same filter object is reused with the criteria trimmed. The first failing
        /// write stops the loop, and rows written so far stay in place.
        /// </summary>
        public int SaveExclusionFilters(int masterIndex, ObjectExcludeLists excludeList)
        {
            if (excludeList == null)
            {
                return (int)ReturnValues.SUCCEEDED;
            }

            ObjectExclusionFilter objExFilter = new ObjectExclusionFilter();
            objExFilter.m_masterIndex = masterIndex;

            foreach (KeyValuePair<UInt64, List<SchemaFilterItem>> kvp in excludeList)
            {
                objExFilter.m_objectType = kvp.Key;
                foreach (SchemaFilterItem filterItem in kvp.Value)
                {
                    objExFilter.m_excludeFilter = filterItem.Criteria.Trim();
                    objExFilter.m_filterType = (int)filterItem.FilterType;
                    int result = m_Repository.AddExclusionFilter(ref objExFilter);
                    if (result != (int)ReturnValues.SUCCEEDED)
                        return result;
                }

            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Replaces planNames with the ShortName column of every returned row. A missing repository
        /// or a failing query throws instead of returning a code.
        /// </summary>
        public int EnumPlanShortNames(ref List<string> planNames)
        {
            if (m_Repository == null)
            {
                throw new Exception("SQLSchemaRepository has not being Newed!");
            }

            planNames.Clear();
            DataSet ds;
            try
            {
                ds = m_Repository.EnumPlanShortNames();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                throw new Exception("Unable to enum plan short names");
            }

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow row = ds.Tables[0].Rows[i];
                string name = (string)row["ShortName"];
                planNames.Add(name);
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Opens a plan execution history row at the current time; bIsScheduled records whether the
        /// scheduler started the run.
        /// </summary>
        public int AddPlanExecutionHistory(int planIndex, bool bIsScheduled, ref int recNo)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.AddPlanExecutionHistory(planIndex, time, bIsScheduled, ref recNo);
        }

        /// <summary>
        /// Closes a plan execution history row with the current time and the outcome.
        /// </summary>
        public int UpdatePlanExecutionHistory(int recno, SQLPlanExecutionResult executionResult,
                                                                    string executionResultText)
        {
            DateTime time = System.DateTime.Now;
            return m_Repository.UpdatePlanExecutionHistory(recno, time, executionResult, executionResultText);
        }

        /// <summary>
        /// Resolves a plan source to a schema map index and rebuilds that schema. A live database
        /// is snapshotted now; SM_SELF uses the latest stored schema of the database; an archived
        /// source uses the schema with its saved label; SM_NONE is rejected with INVALID_PLAN. On
        /// success source.m_archiveIndex is overwritten with the index used. database is set to
        /// null first, so early failures return null.
        /// </summary>
        public int GetSourceSchema(ref DatabaseSource source, string label, ref SSMDatabase database)
        {
            database = null;
            int s_scidx = 0;
            int result;

            switch(source.m_sourceType)
            {
                case SQLSourceType.SM_NONE:
                    return (int)ReturnValues.INVALID_PLAN;
                case SQLSourceType.SM_LIVE_DB:
                    // The fresh snapshot is stored under the given label with the non-adhoc flag,
                    // and its new schema map index becomes the source index.
                    result = SnapshotSchema(source.m_fullServerName, source.m_databaseName, label, false, ref s_scidx);
                    if (result != (int)ReturnValues.SUCCEEDED)
                        return result;
                    break;
                case SQLSourceType.SM_SELF:
                    result = LookupLastSchemaMapIndex(source.m_fullServerName, source.m_databaseName, ref s_scidx);
                    if (result != (int)ReturnValues.SUCCEEDED)
                        return result;
                    break;
                case SQLSourceType.SM_ARCHIVED_SCHEMA:
                    result = LookupSchemaMapIndex(source.m_fullServerName, source.m_databaseName, source.m_savedSchemaLabel, ref s_scidx);
                    if (result != (int)ReturnValues.SUCCEEDED)
                        return result;
                    break;
            }

            result = BuildDatabaseSchemaFromRepository(s_scidx, ref database);
            SCMLog.Log.Info("Building schema for index: " + s_scidx);
            if(result != (int)ReturnValues.SUCCEEDED)
                return result ;

            source.m_archiveIndex = s_scidx;        //update the DatabaseSource with its new archive       

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Records one compared object under an execution history detail. The relation enum is
        /// stored as its integer value, and bIsSync marks whether the row came from a
        /// synchronization.
        /// </summary>
        public int AddComparisonDetail(
                                        int executionHistoryDetailRecNo,
                                        ulong objectType,
                                        string objectName,
                                        ObjectRelation relation,
                                        bool bIsSync
                                        )
        {
            ComparisonDetail cd = new ComparisonDetail();

            cd.m_executionHistoryDetail = executionHistoryDetailRecNo;
            cd.m_objectType = objectType;
            cd.m_objectName = objectName;
            cd.m_comparionResult = (int)relation;
            cd.m_bIsSync = bIsSync;

            return m_Repository.AddComparisonDetail(ref cd);
        }

        /// <summary>
        /// Structures the results set from running. Selects all plan regardless of state and all data for details view
        /// </summary>
        /// <param name="resultSet">Results set that gets populated</param>
        /// <returns></returns>
        public int EnumAllPlansWithScheduleDetails(ref DataSet resultSet)
        {
            // Like the other guarded DataSet getters below, this returns SERVER_CONNECTION_PROBLEM
            // without a repository and turns any repository exception into a method-specific
            // failure code. resultSet is left untouched on failure.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                resultSet = m_Repository.EnumAllPlansForDetailsView();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumAllPlansWithScheduleDetails: " + e.Message);
                return (int)ReturnValues.QUERY_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Same pattern, restricted to plans of one type; failures give ENUM_PLANS_OF_TYPE_FAILED.
        /// </summary>
        public int EnumPlansOfTypeWithScheduleDetails(ref DataSet resultSet,SQLPlanType planType)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                resultSet = m_Repository.EnumPlansOfTypeForDetailsView(planType);
            }
            catch (Exception E)
            {
                SCMLog.Log.Error("Failure to enum plans of type for details view.  Reason: " + E.Message);
                return (int)ReturnValues.ENUM_PLANS_OF_TYPE_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Feeds ScheduleProcessing, which reads the ShortName and ScheduleType columns of the
        /// first table.
        /// </summary>
        public int EnumActivePlansWithScheduleDetails(ref DataSet resultSet)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                resultSet = m_Repository.EnumActivePlans();
            }
            catch (Exception E)
            {
                SCMLog.Log.Error("Failure to enum active plan.  Reason: " + E.Message);
                return (int)ReturnValues.ENUM_ACTIVE_PLANS_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets details associated by execution history recNo
        /// </summary>
        /// <param name="resultSet">Working recordset</param>
        /// <param name="planExecutionIndex">The execution history record ID to be gathered</param>
        /// <returns></returns>
        public int GetPlanExecutionHistoryDetails(ref DataSet resultSet, int planExecutionIndex)
        {
            // Failures give GET_PLAN_EXECUTION_HISTORY_DETAILS_FAILED; on success the DataSet
            // comes straight from the repository.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                resultSet = m_Repository.GetPlanExecutionHistoryDetails(planExecutionIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetPlanExecutionHistoryDetails: " + e.Message);
                return (int)ReturnValues.GET_PLAN_EXECUTION_HISTORY_DETAILS_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets all the SSMLog and buils it into a DataSet
        /// </summary>
        /// <param name="resultSet">The result set, entries are in descending order based on TimeStamp</param>
        /// <returns>Integer code indicating success or failure.  Success/failure state</returns>
        public int GetRecentSSMActivity(ref DataSet resultSet)
        {
            // Repository exceptions are reported as QUERY_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetRecentSSMActivity();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetRecentSSMActivity: " + e.Message);
                return (int)ReturnValues.QUERY_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Sets up a DataSet for display on the Home Page (top text box)
        /// </summary>
        /// <param name="resultSet">Returns dataset to be used</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetHomePageSummaries(ref DataSet resultSet)
        {
            // Repository exceptions are reported as GET_HOME_PAGE_SUMMARIES_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetHomePageSummaries();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetHomePageSummaries: " + e.Message);
                return (int)ReturnValues.GET_HOME_PAGE_SUMMARIES_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Passes a dataset back based on DB out of compliance with sp GetDBsOutOfCompliance
        /// </summary>
        /// <param name="resultSet">Results set to be populated</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetDBsOutOfCompliance(ref DataSet resultSet)
        {
            // Both overloads report failures as GETTING_COMPLIANCE_LIST_FAILED; this one is not
            // limited to a server.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetDBsOutOfCompliance();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetDBsOutOfCompliance: " + e.Message);
                return (int)ReturnValues.GETTING_COMPLIANCE_LIST_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Passes a dataset back based on DB out of compliance with sp GetDBsOutOfCompliance
        /// </summary>
        /// <param name="resultSet">Results set to be populated</param>
        /// <param name="serverIndex">Database index used for querying</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetDBsOutOfCompliance(ref DataSet resultSet, int serverIndex)
        {
            // Limits the compliance list to one registered server index.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            //run the sproc to get the list
            //return list
            try
            {
                resultSet = m_Repository.GetDBsOutOfCompliance(serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetDBsOutOfCompliance: " + e.Message);
                return (int)ReturnValues.GETTING_COMPLIANCE_LIST_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets the count of the number in and out of compliance
        /// </summary>
        /// <param name="inCompliance">Number of DBs in compliance</param>
        /// <param name="outCompliance">Number of DBs out of compliance</param>
        /// <returns>Returns an integer value indicating success or failure</returns>
        public int GetComplianceDBCounts(ref int inCompliance, ref int outCompliance)
        {
            // Has no exception handling of its own: the two counts and the code come straight from
            // the repository.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            return (m_Repository.GetComplianceDBCounts(ref inCompliance, ref outCompliance));
        }

        /// <summary>
        /// Retrieves the AlertLog to a recordset
        /// </summary>
        /// <param name="resultSet">Working recordset</param>
        /// <returns>integer code indicating success or failure</returns>
        public int GetAlertLog(ref DataSet resultSet)
        {
            // Repository exceptions are reported as GET_ALERT_LOG_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetAlertLog();
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetAlertLog: " + e.Message);
                return (int)ReturnValues.GET_ALERT_LOG_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Actives plan, used in runtime
        /// </summary>
        /// <param name="planName">Name of the plan to activate</param>
        /// <returns>Resulting integer code indicating success or failure</returns>
        public int ActivatePlan(string planName)
        {
            // Activation and deactivation go straight to the repository by plan name, without a
            // null guard. ScheduleProcessing only considers plans returned by EnumActivePlans.
            return m_Repository.ActivatePlan(planName);
        }

        /// <summary>
        /// Deactives plan, used in runtime
        /// </summary>
        /// <param name="planName">Name of the plan toactivate</param>
        /// <returns>Resulting integer code indicating success or failure</returns>
        public int DeactivatePlan(string planName)
        {
            return m_Repository.DeactivatePlan(planName);
        }

        /// <summary>
        /// Gets a list of databases by a repository server's index to be used in conjunction with server browser
        /// </summary>
        /// <param name="serverIndex">Servers unique index to get databases for</param>
        /// <param name="resultSet">Results set that is returned</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int EnumManagedDatabasesByServerIndex(int serverIndex, ref DataSet resultSet)
        {
            // Returns the managed databases of one server. EnumDatabaseOnServer reads its Name and
            // recno columns to map database names to indexes.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            //returns a recordset of databases
            try
            {
                resultSet = m_Repository.EnumManagedDatabasesByServerIndex(serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumManagedDatabasesByServerIndex: " + e.Message);
                return (int)ReturnValues.ENUM_DATABASES_BY_SERVER_FAILED;
            }
            
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets DBVersionCount and PlanCounts based on passed server
        /// </summary>
        /// <param name="serverIndex">Server index for query</param>
        /// <param name="resultSet">Return recordset to be returned</param>
        /// <returns>Integer indicating success or failure</returns>
        public int EnumDBsAndPlanCounts(int serverIndex, ref DataSet resultSet)
        {
            // Uses ENUM_DATABASES_BY_SERVER_FAILED as its failure code, the same code
            // EnumManagedDatabasesByServerIndex uses.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumDBsAndPlanCounts(serverIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumDBsAndPlanCounts: " + e.Message);
                return (int)ReturnValues.ENUM_DATABASES_BY_SERVER_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets Server activity regardless of MDB index (for instance, backups, deletes, etc)
        /// </summary>
        /// <param name="serverIndex">Server index for query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int EnumServerExecutionHistory(int serverIndex, ref DataSet resultSet)
        {
            // Repository exceptions are reported as ENUM_EXECUTION_HISTORY_BY_SERVER_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumServerExecutionHistory(serverIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumServerExecutionHistory: " + e.Message);
                return (int)ReturnValues.ENUM_EXECUTION_HISTORY_BY_SERVER_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets database execution history (for instance backups, deletes, etc)
        /// </summary>
        /// <param name="managedDatabaseIndex">Database index being queried</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating succeess or failure</returns>
        public int EnumDatabaseExecutionHistory(int managedDatabaseIndex, ref DataSet resultSet)
        {
            // Repository exceptions are reported as ENUM_EXECUTION_HISTORY_BY_DATABASE_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumDatabaseExecutionHistory(managedDatabaseIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumDatabaseExecutionHistory: " + e.Message);
                return (int)ReturnValues.ENUM_EXECUTION_HISTORY_BY_DATABASE_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets the last plan execution by MDB index
        /// </summary>
        /// <param name="managedDatabaseIndex">Managed database index for which query is performed</param>
        /// <param name="resultSet">Results set gathered</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int EnumPlanLastExecutionByManagedDatabase(int managedDatabaseIndex, ref DataSet resultSet)
        {
            // Repository exceptions are reported as ENUM_PLAN_LAST_EXECUTION_BY_MDB_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumPlanLastExecutionByManagedDatabase(managedDatabaseIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumPlanLastExecutionByManagedDatabase: " + e.Message);
                return (int)ReturnValues.ENUM_PLAN_LAST_EXECUTION_BY_MDB_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets the Execution History based upon a managed database index and plan index
        /// </summary>
        /// <param name="managedDatabaseIndex">Managed database index for query</param>
        /// <param name="planIndex">Plan for plan index for query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int EnumExecutionHistoryForAManagedDatabaseAndAPlan(int managedDatabaseIndex, 
                                                                    int planIndex, ref DataSet resultSet)
        {
            // Filters history by both a managed database and a plan; failures give
            // ENUM_EXECUTION_HISTORY_BY_MDB_AND_PLAN_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumExecutionHistoryForAManagedDatabaseAndAPlan(managedDatabaseIndex,
                                                                                        planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumExecutionHistoryForAManagedDatabaseAndAPlan: " + e.Message);
                return (int)ReturnValues.ENUM_EXECUTION_HISTORY_BY_MDB_AND_PLAN_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets the execution history and all script executions and logged details and stuffs them in a dataset
        /// </summary>
        /// <param name="executionHistoryIndex">Execution History Index for query</param>
        /// <param name="resultSet">Resulting dataset</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetExecutionHistory(int executionHistoryIndex, ref DataSet resultSet)
        {
            // Repository exceptions are reported as GET_EXECUTION_HISTORY_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetExecutionHistory(executionHistoryIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetExecutionHistory: " + e.Message);
                return (int)ReturnValues.GET_EXECUTION_HISTORY_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;

        }

        /// <summary>
        /// Adds an entry into the SSMLog
        /// </summary>
        /// <param name="entryType">Entry type for new entry</param>
        /// <param name="refObjectIndex">Reference index (used to fk in the database)</param>
        /// <param name="entryText">Entry text</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int AddSSMLogEntry(SSMLogEntryType entryType, int refObjectIndex, string entryText)
        {
            // Writes a log row stamped with the current time, without a null guard on the
            // repository. The script runners pass either a script record number or an execution
            // detail number as refObjectIndex, so the same column refers to different record kinds
            // depending on the caller.
            SSMLogEntry entry = new SSMLogEntry();
            entry.m_writeTime = System.DateTime.Now;
            entry.m_referringObjectIndex = refObjectIndex;
            entry.m_entryType = entryType;
            entry.m_entryText = entryText;
            return m_Repository.AddSSMLogEntry(ref entry);
        }

        /// <summary>
        /// Pulls back the script execution history and pushes to a dataset
        /// </summary>
        /// <param name="scriptExectionRecordNo">Script execution index for query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetScriptExecutionHistoryLog(int scriptExectionRecordNo, ref DataSet resultSet)
        {
            // Repository exceptions are reported as GET_SCRIPT_EXECUTION_HISTORY_LOG_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetScriptExecutionHistoryLog(scriptExectionRecordNo);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetScriptExecutionHistoryLog: " + e.Message);
                return (int)ReturnValues.GET_SCRIPT_EXECUTION_HISTORY_LOG_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Obtains the comparison details based on the exectution history detail index
        /// </summary>
        /// <param name="executionHistoryRecNo">Execution History Index to query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int EnumComparisonDetails(int executionHistoryRecNo, ref DataSet resultSet)
        {
            // Returns rows of the kind written by SaveComparisonResults for one detail; failures
            // give ENUM_COMPARISION_DETAILS_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.EnumComparisonDetails(executionHistoryRecNo);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during EnumComparisonDetails: " + e.Message);
                return (int)ReturnValues.ENUM_COMPARISION_DETAILS_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Truncates to the whole minute: 10:42:37.5 becomes 10:42:00. The result is built from its
        /// parts, so its DateTimeKind is Unspecified whatever the input's was.
        /// </summary>
        private System.DateTime DropSeconds(DateTime time)
        {
            return new System.DateTime(time.Year,time.Month,time.Day,
                                        time.Hour,time.Minute,0) ;
        }

        /// <summary>
        /// Process trial and license expiration warning events.  Triggers events that 
        /// are then used to notify the user of the status of their license
        /// </summary>
        private void HandleSchedulingEventLogProcessing()
        {
            // The trigger is updated before any check, so later passes on the same day return at
            // once. A permanent license, signalled by -1 from DaysLeftInLicense, writes nothing.
            if (DateTime.Now.Date != m_DayChangeTrigger.Date)
            {
                m_DayChangeTrigger = DateTime.Now;
                int numDaysLeft = DaysLeftInLicense();
                if (numDaysLeft == -1)   // permanent license
                    return;
                string eventText = "";
                if (IsTrialLicense())
                {
                    // Trials warn in their last week, with 0 to 7 days left, and other licenses
                    // from 45 days out; 0 days gives the TODAY wording. Example: a license with 30
                    // days left writes "License expires in 30 days." once that day.
                    if (numDaysLeft < 8)
                    {
                        if (numDaysLeft == 0)
                            eventText = "Trial expires TODAY.";
                        else
                            eventText = "Trial expires in " + numDaysLeft.ToString() + " days.";

                        try
                        {

                            // The warning goes to the Windows event log under a fixed source name.
                            // A failure to write is only recorded in the file log.
                            System.Diagnostics.EventLog.WriteEntry(
                                "SQL change management Service", eventText,
                                System.Diagnostics.EventLogEntryType.Warning);

                        }
                        catch (Exception)
                        {
                            SCMLog.Log.Error("Failure to write to event log! " + eventText);
                        }

                    }
                }
                else
                {
                    if (numDaysLeft <= 45)
                    {

                        if (numDaysLeft == 0)
                            eventText = "License expires TODAY.";
                        else
                            eventText = "License expires in " + numDaysLeft.ToString() + " days.";

                        
                        try
                        {

                            System.Diagnostics.EventLog.WriteEntry(
                                "SQL change management Service", eventText,
                                System.Diagnostics.EventLogEntryType.Warning);

                        }
                        catch (Exception)
                        {
                            SCMLog.Log.Error("Failure to write to event log! " + eventText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function runs in a separate thread.  It goes in a loop 
        /// during the lifetime of the application that is servicing
        /// this class.  Basically, it checks every 20 seconds for plans that
        /// are due to run within the next minute.
        /// </summary>
        private void ScheduleProcessing()
        {
            // plan name and time enqueued for execution
            Dictionary<string, DateTime> threadAddTime = new Dictionary<string, DateTime>();
            // Order within each pass: the daily license check runs first, then the active plans
            // are listed, each scheduled plan's next run is computed, and due plans are handed to
            // the pool. The pass then waits and finally purges stale entries from threadAddTime.
            // That dictionary keeps a plan that was handed over but is still running from being
            // queued again while its stored next time has not yet moved on.
            while (!m_bStopScheduling)
            {
                // handle trial and license expiration checks/warnings
                HandleSchedulingEventLogProcessing();

                // A failed enumeration skips the plan checks for this pass; the loop still waits
                // and retries on the next one.
                System.Data.DataSet rs = new System.Data.DataSet();
                int result = EnumActivePlansWithScheduleDetails(ref rs);
                if (result == (int)ReturnValues.SUCCEEDED)
                {
                    foreach (System.Data.DataRow row in rs.Tables[0].Rows)
                    {
                        // Plans without a schedule are ignored here even when active.
                        if ((int)row["ScheduleType"] != (int)ScheduleType.SM_SCHEDULE_NONE)
                        {
                            DateTime nextTimeScheduledToRun = new System.DateTime();
                            System.DateTime lastExecTime = new System.DateTime();

                            string planName = (string)row["ShortName"];
                            bool bIsCreation = true;

                            // Each call loads the whole plan and its schedule details from the
                            // repository, so every pass does one plan load per scheduled active
                            // plan. A failure skips only that plan.
                            result = NextPlanExecution(planName, ref bIsCreation, ref lastExecTime, ref nextTimeScheduledToRun);
                            if (result != (int)ReturnValues.SUCCEEDED)
                            {
                                SCMLog.Log.Error("Error getting NextPlanExecution in ScheduleProcessing, skipping.");
                                continue;
                            }

                            // Overdue plans give a negative span and count as due. Example: a next
                            // run at 12:00:30 seen at 12:00:00 gives 30 seconds, under 60, so the
                            // plan is queued; a next run at 12:01:30 gives 90 and waits for a
                            // later pass.
                            System.TimeSpan totalSpan = nextTimeScheduledToRun - DateTime.Now;

                            System.Diagnostics.Trace.WriteLine("Plan: " + planName + " Span: "
                                                            + totalSpan.TotalSeconds.ToString());

                            // check to see if job should be enqueued for execution.  If the job has been enqueued, but
                            // not finished execution, the next run time changes, but the queud collection still contains
                            // the plan
                            if (totalSpan.TotalSeconds < 60 && !threadAddTime.ContainsKey(planName))
                            {
                                System.Diagnostics.Trace.WriteLine("Adding Plan " + planName);
                                // The pool also ignores a name that is already queued or running,
                                // so this check and the pool's own check together prevent double
                                // starts.
                                m_schedulePool.AddPlanToRun(planName);
                                threadAddTime.Add(planName, System.DateTime.Now);
                            }
                        }
                    }
                }

                // Returns early when StopScheduling sets the event. The event is manual-reset and
                // never reset, so after a stop every wait returns at once, and the loop then exits
                // on its flag.
                m_eStopProcessing.WaitOne(20000, false);

                // forget plans that were enqueued more than 5 minutes ago
                List<string> badPlans = new List<string>();
                // Entries older than 300 seconds are dropped so the plan can be queued again for a
                // later run. Example: a plan queued at 12:00:00 is forgotten on the first pass
                // after 12:05:00.
                foreach (KeyValuePair<string, DateTime> kvp in threadAddTime)
                {
                    TimeSpan lifeSpan = System.DateTime.Now - kvp.Value;
                    if (lifeSpan.TotalSeconds > 300)
                    {
                        badPlans.Add(kvp.Key);
                    }
                }

                foreach (string plan in badPlans)
                {
                    threadAddTime.Remove(plan);
                }
            }
        }

        /// <summary>
        /// The pool is created first because the scheduler thread calls AddPlanToRun on it;
        /// creating the pool also starts its dispatcher thread. The flag and event are reset here
        /// so scheduling can start again after a stop.
        /// </summary>
        public void StartScheduling()
        {
            m_schedulePool = new ScheduledPlanExecution(this);
            m_bStopScheduling = false;
            m_eStopProcessing = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_scheduleProcessingThread = new Thread(ScheduleProcessing);
            m_scheduleProcessingThread.Start();
        }

        /// <summary>
        /// Stops the pool's dispatcher first, then signals the scheduler loop. Neither thread is
        /// joined, so a pass or running plans may still be finishing when this returns.
        /// </summary>
        public void StopScheduling()
        {
            m_schedulePool.StopRunning();
            m_bStopScheduling = true;
            m_eStopProcessing.Set();
        }

        /// <summary>
        /// Renders a permission as text for comparison results: protect type, then action, then
        /// "on" and the object when there is one, then "to" and the grantee. Example: Grant, Select
        /// on dbo.T to user u gives "GRANT SELECT on dbo.T to u", and with no object it gives
        /// "GRANT SELECT to u". Values not listed in a switch become "Weirdness".
        /// </summary>
        public string PermissionAsString(Permission obj)
        {
            //Full Grant Syntax
            //<Grant | Deny | Revoke | GRANT WITH OPTION>
            //    <permissions> ON <object> BY <grantor> TO <grantee>

            string permissionAsString = "";
            //build the full string
            string G_GRANT_TYPES_STRING = "";
            switch(obj.ProtectType)
            {
                case PermissionProtectType.Unknown:
                    G_GRANT_TYPES_STRING = "UNKNOWN";
                    break;
                case PermissionProtectType.Grant:
                    G_GRANT_TYPES_STRING = "GRANT";
                    break;
                case PermissionProtectType.Deny:
                    G_GRANT_TYPES_STRING = "DENY";
                    break;
                case PermissionProtectType.Revoke:
                    G_GRANT_TYPES_STRING = "REVOKE";
                    break;
                case PermissionProtectType.GrantWithOption:
                    G_GRANT_TYPES_STRING = "GRANT WITH OPTION";
                    break;
                default:
                    G_GRANT_TYPES_STRING = "Weirdness";
                    break;
            }

            string PERMISSION_TYPES_STRING = "";
            switch (obj.ActionType)
            { 
                case PermissionActionType.Unknown:
                    PERMISSION_TYPES_STRING = "UNKNOWN";
                        break;
                    case PermissionActionType.Alter:
                        PERMISSION_TYPES_STRING = "ALTER";
                        break;
                    case PermissionActionType.AlterAnyAssembly:
                        PERMISSION_TYPES_STRING = "ALTER ANY ASSEMBLY";
                        break;
                    case PermissionActionType.AlterAnyAsymmetricKey:
                        PERMISSION_TYPES_STRING = "ALTER ANY ASYMMETRIC KEY";
                        break;
                    case PermissionActionType.AlterAnyApplicationRole:
                        PERMISSION_TYPES_STRING = "ALTER ANY APPLICATION ROLE";
                        break;
                    case PermissionActionType.AlterAnyCertificate:
                        PERMISSION_TYPES_STRING = "ALTER ANY CERTIFICATE";
                        break;
                    case PermissionActionType.AlterAnyDataspace:
                        PERMISSION_TYPES_STRING = "ALTER ANY DATASPACE";
                        break;
                    case PermissionActionType.AlterAnyDatabaseEventNotification:
                        PERMISSION_TYPES_STRING = "ALTER ANY DATABASE EVENT NOTIFICATION";
                        break;
                    case PermissionActionType.AlterAnyFulltextCatalog:
                        PERMISSION_TYPES_STRING = "ALTER ANY FULLTEXT CATALOG";
                        break;
                    case PermissionActionType.AlterAnyMessageType:
                        PERMISSION_TYPES_STRING = "ALTER ANY MESSAGE TYPE";
                        break;
                    case PermissionActionType.AlterAnyRole:
                        PERMISSION_TYPES_STRING = "ALTER ANY ROLE";
                        break;
                    case PermissionActionType.AlterAnyRoute:
                        PERMISSION_TYPES_STRING = "ALTER ANY ROUTE";
                        break;
                    case PermissionActionType.AlterAnyRemoteServiceBinding:
                        PERMISSION_TYPES_STRING = "ALTER ANY REMOTE SERVICE BINDING";
                        break;
                    case PermissionActionType.AlterAnyContract:
                        PERMISSION_TYPES_STRING = "ALTER ANY CONTRACT";
                        break;
                    case PermissionActionType.AlterAnySymmetricKey:
                        PERMISSION_TYPES_STRING = "ALTER ANY SYMMETRIC KEY";
                        break;
                    case PermissionActionType.AlterAnySchema:
                        PERMISSION_TYPES_STRING = "ALTER ANY SCHEMA";
                        break;
                    case PermissionActionType.AlterAnyService:
                        PERMISSION_TYPES_STRING = "ALTER ANY SERVICE";
                        break;
                    case PermissionActionType.AlterAnyDatabaseDdlTrigger:
                        PERMISSION_TYPES_STRING = "ALTER ANY DATABASE DDL TRIGGER";
                        break;
                    case PermissionActionType.AlterAnyUser:
                        PERMISSION_TYPES_STRING = "ALTER ANY USER";
                        break;
                    case PermissionActionType.Authenticate:
                        PERMISSION_TYPES_STRING = "AUTHENTICATE";
                        break;
                    case PermissionActionType.BackupDatabase:
                        PERMISSION_TYPES_STRING = "BACKUP DATABASE";
                        break;
                    case PermissionActionType.BackupLog:
                        PERMISSION_TYPES_STRING = "BACKUP LOG";
                        break;
                    case PermissionActionType.Control:
                        PERMISSION_TYPES_STRING = "CONTROL";
                        break;
                    case PermissionActionType.Connect:
                        PERMISSION_TYPES_STRING = "CONNECT";
                        break;
                    case PermissionActionType.ConnectReplication:
                        PERMISSION_TYPES_STRING = "CONNECT REPLICATION";
                        break;
                    case PermissionActionType.Checkpoint:
                        PERMISSION_TYPES_STRING = "CHECKPOINT";
                        break;
                    case PermissionActionType.CreateAggregate:
                        PERMISSION_TYPES_STRING = "CREATE AGGREGATE";
                        break;
                    case PermissionActionType.CreateAsymmetricKey:
                        PERMISSION_TYPES_STRING = "CREATE ASYMMETRIC KEY";
                        break;
                    case PermissionActionType.CreateAssembly:
                        PERMISSION_TYPES_STRING = "CREATE ASSEMBLY";
                        break;
                    case PermissionActionType.CreateCertificate:
                        PERMISSION_TYPES_STRING = "CREATE CERTIFICATE";
                        break;
                    case PermissionActionType.CreateDatabase:
                        PERMISSION_TYPES_STRING = "CREATE DATABASE";
                        break;
                    case PermissionActionType.CreateDefault:
                        PERMISSION_TYPES_STRING = "CREATE DEFAULT";
                        break;
                    case PermissionActionType.CreateDatabaseDdlEventNotification:
                        PERMISSION_TYPES_STRING = "CREATE DATABASE DDL EVENT NOTIFICATION";
                        break;
                    case PermissionActionType.CreateFunction:
                        PERMISSION_TYPES_STRING = "CREATE FUNCTION";
                        break;
                    case PermissionActionType.CreateFullTextCatalog:
                        PERMISSION_TYPES_STRING = "CREATE FULLTEXT CATALOG";
                        break;
                    case PermissionActionType.CreateMessageType:
                        PERMISSION_TYPES_STRING = "CREATE MESSAGE TYPE";
                        break;
                    case PermissionActionType.CreateProcedure:
                        PERMISSION_TYPES_STRING = "CREATE PROCEDURE";
                        break;
                    case PermissionActionType.CreateQueue:
                        PERMISSION_TYPES_STRING = "CREATE QUEUE";
                        break;
                    case PermissionActionType.CreateRole:
                        PERMISSION_TYPES_STRING = "CREATE ROLE";
                        break;
                    case PermissionActionType.CreateRoute:
                        PERMISSION_TYPES_STRING = "CREATE ROUTE";
                        break;
                    case PermissionActionType.CreateRule:
                        PERMISSION_TYPES_STRING = "CREATE RULE";
                        break;
                    case PermissionActionType.CreateRemoteServiceBinding:
                        PERMISSION_TYPES_STRING = "CREATE REMOTE SERVICE BINDING";
                        break;
                    case PermissionActionType.CreateContract:
                        PERMISSION_TYPES_STRING = "CREATE CONTRACT";
                        break;
                    case PermissionActionType.CreateSymmetricKey:
                        PERMISSION_TYPES_STRING = "CREATE SYMMETRIC KEY";
                        break;
                    case PermissionActionType.CreateSchema:
                        PERMISSION_TYPES_STRING = "CREATE SCHEMA";
                        break;
                    case PermissionActionType.CreateSynonym:
                        PERMISSION_TYPES_STRING = "CREATE SYNONYM";
                        break;
                    case PermissionActionType.CreateService:
                        PERMISSION_TYPES_STRING = "CREATE SERVICE";
                        break;
                    case PermissionActionType.CreateTable:
                        PERMISSION_TYPES_STRING = "CREATE TABLE";
                        break;
                    case PermissionActionType.CreateType:
                        PERMISSION_TYPES_STRING = "CREATE TYPE";
                        break;
                    case PermissionActionType.CreateView:
                        PERMISSION_TYPES_STRING = "CREATE VIEW";
                        break;
                    case PermissionActionType.CreateXmlSchemaCollection:
                        PERMISSION_TYPES_STRING = "CREATE XML SCHEMA COLLECTION";
                        break;
                    case PermissionActionType.Delete:
                        PERMISSION_TYPES_STRING = "DELETE";
                        break;
                    case PermissionActionType.Execute:
                        PERMISSION_TYPES_STRING = "EXECUTE";
                        break;
                    case PermissionActionType.Impersonate:
                        PERMISSION_TYPES_STRING = "IMPERSONATE";
                        break;
                    case PermissionActionType.Insert:
                        PERMISSION_TYPES_STRING = "INSERT";
                        break;
                    case PermissionActionType.Receive:
                        PERMISSION_TYPES_STRING = "RECEIVE";
                        break;
                    case PermissionActionType.References:
                        PERMISSION_TYPES_STRING = "REFERENCES";
                        break;
                    case PermissionActionType.Select:
                        PERMISSION_TYPES_STRING = "SELECT";
                        break;
                    case PermissionActionType.Send:
                        PERMISSION_TYPES_STRING = "SEND";
                        break;
                    case PermissionActionType.Showplan:
                        PERMISSION_TYPES_STRING = "SHOWPLAN";
                        break;
                    case PermissionActionType.SubscribeQueryNotifications:
                        PERMISSION_TYPES_STRING = "SUBSCRIBE QUERY NOTIFICATIONS";
                        break;
                    case PermissionActionType.TakeOwnership:
                        PERMISSION_TYPES_STRING = "TAKE OWNERSHIP";
                        break;
                    case PermissionActionType.Update:
                        PERMISSION_TYPES_STRING = "UPDATE";
                        break;
                    case PermissionActionType.ViewDefinition:
                        PERMISSION_TYPES_STRING = "VIEW DEFINITION";
                        break;
                    case PermissionActionType.ViewDatabaseState:
                        PERMISSION_TYPES_STRING = "VIEW DATABASE STATE";
                        break;
                    default:
                        PERMISSION_TYPES_STRING = "Weirdness";
                        break;
                }

            string tmp = "";
            // A granted object of type Null, or one with a blank full name, leaves out the "on"
            // part.
            if (obj.GrantedObject.SqlObjectType == ObjectType.Null ||
                obj.GrantedObject.FullName.Trim().Length == 0 )
            { 
                tmp = G_GRANT_TYPES_STRING + " " +  PERMISSION_TYPES_STRING  + " to " 
                        + obj.Grantee.FullName ; 
            }
            else
            {
                tmp = G_GRANT_TYPES_STRING + " " +  PERMISSION_TYPES_STRING  + " on " 
                        + obj.GrantedObject.FullName + " to " + obj.Grantee.FullName;             
            }

            permissionAsString = tmp;
            return permissionAsString;
        }

        /// <summary>
        /// Saves the comparison results to the SCMRepository
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="pair"></param>
        /// <param name="bIsSyncd"></param>
        /// <returns>Results as an integer indicating success or failure</returns>
        private int SaveComparisonDetail(int detailRecno, Entity left, Entity right, EntityPairBase pair, bool bIsSyncd)
        {
            // A pair with an object on only one side has a null entity on the other. The row is
            // named after the left entity when it exists, otherwise after the right one. The
            // object type comes from the pair, not the entity.
            int result;
            if (left != null)
                result = AddComparisonDetail(detailRecno, (ulong)pair.SqlObjectType, left.Name, pair.ObjectRelation, bIsSyncd);
            else
                result = AddComparisonDetail(detailRecno, (ulong)pair.SqlObjectType, right.Name, pair.ObjectRelation, bIsSyncd);


            return result;
        }
        /// <summary>
        /// Shorthand that records the pair as not synchronized.
        /// </summary>
        private int SaveComparisonDetail(int detailRecno, Entity left, Entity right, EntityPairBase pair)
        {
            return SaveComparisonDetail(detailRecno, left, right, pair, false);
        }
        
        /// <summary>
        /// Saves the comparison result of a permission pair to the SCMRepository, using
        /// PermissionAsString to describe the permission.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="pair"></param>
        /// <param name="bIsSyncd"></param>
        /// <returns>Results as an integer indicating success or failure</returns>
        private int SaveComparisonPermissionDetail(int detailRecno, Permission left, Permission right, 
                                                    EntityPairBase pair, bool bIsSyncd)
        {
            // A permission is described with PermissionAsString of whichever side exists, left
            // first, because a permission has no single name.
            int result;
            if (left != null)
                result = AddComparisonDetail(detailRecno, (ulong)pair.SqlObjectType,
                                                PermissionAsString(left), pair.ObjectRelation, bIsSyncd);
            else
                result = AddComparisonDetail(detailRecno, (ulong)pair.SqlObjectType,
                                                PermissionAsString(right), pair.ObjectRelation, bIsSyncd);


            return result;
        }
        /// <summary>
        /// Writes one comparison detail row per object pair under detailRecno, walking every pair
        /// collection of the comparison in a fixed order. The first failing write stops the walk
        /// and is returned, and rows already written stay. All rows are recorded as not
        /// synchronized.
        /// </summary>
        public int SaveComparisonResults(int detailRecno, mibeDex.SchemaCompare.SchemaCompare compareResults)
        {
            int value;
            foreach (AggregatePair pair in compareResults.AggregatePairs)
            {
               value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (AsymmetricKeyPair pair in compareResults.AsymmetricKeyPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (CatalogPair pair in compareResults.CatalogPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (CertificatePair pair in compareResults.CertificatePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (DatabaseTriggerPair pair in compareResults.DatabaseTriggerPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (DataTypePair pair in compareResults.DataTypePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (DefaultPair pair in compareResults.DefaultPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (EntityPair pair in compareResults.ExtendedPropertyPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }


            foreach (FunctionPair pair in compareResults.FunctionPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ManagedAssemblyPair pair in compareResults.ManagedAssemblyPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (PartitionFunctionPair pair in compareResults.PartitionFunctionPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (PartitionSchemePair pair in compareResults.PartitionSchemePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (EntityPair pair in compareResults.PermissionPairs)
            {
                // Permission pairs are typed as EntityPair, so their entities are cast through
                // object to Permission; an entity of another type would throw InvalidCastException
                // here.
                value = SaveComparisonPermissionDetail(detailRecno,(Permission)(object)pair.LeftEntity, 
                                                        (Permission)(object)pair.RightEntity, pair, false);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ProcedurePair pair in compareResults.ProcedurePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (RolePair pair in compareResults.RolePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (RulePair pair in compareResults.RulePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (SchemaPair pair in compareResults.SchemaPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServerTriggerPair pair in compareResults.ServerTriggerPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServiceContractPair pair in compareResults.ServiceContractPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServiceInstancePair pair in compareResults.ServiceInstancePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServiceMessagePair pair in compareResults.ServiceMessagePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServiceQueuePair pair in compareResults.ServiceQueuePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ServiceRoutePair pair in compareResults.ServiceRoutePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (SqlXmlSchemaPair pair in compareResults.SqlXmlSchemaPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (SymmetricKeyPair pair in compareResults.SymmetricKeyPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (SynonymPair pair in compareResults.SynonymPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (TablePair pair in compareResults.TablePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (TypePair pair in compareResults.TypePairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (UserPair pair in compareResults.UserPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }

            foreach (ViewPair pair in compareResults.ViewPairs)
            {
                value = SaveComparisonDetail(detailRecno, pair.LeftEntity, pair.RightEntity, pair);
                if (value != (int)ReturnValues.SUCCEEDED)
                {
                    return value;
                }
            }



            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Deletes a plan from the repository
        /// </summary>
        /// <param name="shortName">String value of the plan to be deleted</param>
        /// <returns></returns>
        public int DeletePlan(string shortName)
        {
            // Deletes a plan by short name and returns the repository's code; exceptions are
            // logged and turned into a failure code.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                return m_Repository.DeletePlan(shortName);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during DeletePlan: " + e.Message);
                return (int)ReturnValues.GET_EXECUTION_HISTORY_FAILED;
            }
        }

        /// <summary>
        /// Creates an empty database on the passed server and instance
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="instanceName"></param>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public int CreateDatabase(string serverName, string instanceName, string databaseName)
        {
            // Creates an empty database on a registered server. The server must be registered,
            // because its stored login type and credentials build the connection. No Initial
            // Catalog is given, so the statement runs from the login's default database.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            SQLServerInfo server = null;
            int rc = m_Repository.LookupSQLServer(serverName, instanceName, ref server);
            if (rc != (int)ReturnValues.SUCCEEDED)
                return rc;

            string fullServerName = serverName;
            // Unlike ConnectToServer, the names are not trimmed here.
            if (instanceName.Length > 0)
            {
                fullServerName = serverName + "\\" + instanceName;
            }

            Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            int timeOut = (int)tmp;

            string connectString;
            if (server.m_loginType == 0)
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                            "Integrated Security=SSPI;Pooling=false;" +"Connection Timeout=" + timeOut.ToString() + ";";
            }
            else
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "User ID=" + server.m_loginUserName + ";password=" + server.m_password +
                                 ";Pooling=false;"+"Connection Timeout=" + timeOut.ToString() + ";";
            }

            SqlConnection targetConnection = new SqlConnection(connectString);
            try
            {
                targetConnection.Open();
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (System.InvalidOperationException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during CreateDatabase: " + ex.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }

            // The name is bracket-quoted with any ] doubled, so "a]b" becomes [a]]b]; a null name
            // becomes [].
            string command = "Create database [" + (databaseName ?? "").Replace("]", "]]") + "]";

            SqlCommand dropCommand = new SqlCommand(command, targetConnection);
            try
            {
                // A failed CREATE is reported as DATABASE_CREATION_FAILED, while failures to open
                // the connection before it are reported as SQL_SERVER_NOT_FOUND.
                dropCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message.ToString());
                targetConnection.Close();
                return (int)ReturnValues.DATABASE_CREATION_FAILED;
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during CreateDatabase: " + ex.Message);
                targetConnection.Close();
                return (int)ReturnValues.DATABASE_CREATION_FAILED;
            }

            targetConnection.Close();
            return (int)ReturnValues.SUCCEEDED;
        }
           
        /// <summary>
        /// Drops a database on the passed instance and server.  THIS CODE RUNS UNPROTECTED, NO 
        /// ERROR CHECKING, DO NOT CALL unless you really want to nuke the database!
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="instanceName"></param>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public int DropDatabase(string serverName, string instanceName, string databaseName)
        {
            // Uses the same connection building as CreateDatabase, followed by DROP DATABASE on
            // the quoted name. Nothing here checks whether the database is managed or in use; the
            // server's own rules decide whether the drop succeeds.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            SQLServerInfo server = null;
            int rc = m_Repository.LookupSQLServer(serverName, instanceName, ref server);
            if (rc != (int)ReturnValues.SUCCEEDED)
                return rc;

            string fullServerName = serverName;
            if (instanceName.Length > 0)
            {
                fullServerName = serverName + "\\" + instanceName;
            }

            Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            int timeOut = (int)tmp;

            string connectString;
            if (server.m_loginType == 0)
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                            "Integrated Security=SSPI;Pooling=false;" + "Connection Timeout=" + timeOut.ToString() + ";"; 
            }
            else
            {
                connectString = "Application Name=SQL change manager;" + "Data Source=" + fullServerName + ";" +
                                 "User ID=" + server.m_loginUserName + ";password=" + server.m_password +
                                 ";Pooling=false;" + "Connection Timeout=" + timeOut.ToString() + ";";
            }

            SqlConnection targetConnection = new SqlConnection(connectString);
            try
            {
                targetConnection.Open();
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (System.InvalidOperationException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during CreateDatabase: " + ex.Message);
                return (int)ReturnValues.SQL_SERVER_NOT_FOUND;
            }

            // Quoting matches CreateDatabase: brackets around the name, with ] doubled.
            string command = "Drop database [" + (databaseName ?? "").Replace("]", "]]") + "]";

            SqlCommand dropCommand = new SqlCommand(command, targetConnection);
            try
            {
                dropCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException caughtEx)
            {
                SCMLog.Log.Error(caughtEx.Message.ToString());
                targetConnection.Close();
                return (int)ReturnValues.DATABASE_DROP_FAILED;
            }
            catch (Exception Ex)
            {
                SCMLog.Log.Error("Unknown Exception during DropDatabase: " + Ex.Message);
                return (int)ReturnValues.DATABASE_DROP_FAILED;
            }

            targetConnection.Close();
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Updates a schemas label in the database
        /// </summary>
        /// <param name="recno">recNo to be changed</param>
        /// <param name="label">String value of the label to be used</param>
        /// <returns></returns>
        public int UpdateSchemaMapLabel(int recno, string label)
        {
            // Relabels a stored schema map; lookups by label, such as LookupSchemaMapIndex, see
            // the new label afterwards.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            return m_Repository.UpdateSchemaMapLabel(recno, label);
        }

        /// <summary>
        /// Returns a list of databases on a registered server.
        /// </summary>
        /// <param name="serverIndex">the index of the registered server</param>
        /// <param name="IsLicensed">indicates if the server is licensed</param>
        /// <param name="bServerFound">indicates if the instance is running</param>
        /// <returns>list of databases</returns>
        public List<string> EnumDatabases(int serverIndex, ref bool IsLicensed, ref bool bServerFound)
        {
            // Lists the database names on a registered server using its stored credentials.
            // bServerFound becomes true once the SQLServer object is constructed, and IsLicensed
            // is set only after the database list is read, so the flags tell the caller how far
            // the attempt got. An unreachable server or a failed read returns an empty list.
            bServerFound = false;

            SQLServerInfo serverInfo = GetServerInfo((int)eventSource2.SA_SINK_SQLSERVER
                                       , serverIndex);

            List<string> returnDatabases = new List<string>();

            SQLServer targetServer;
            try
            {
                targetServer = new SQLServer(serverInfo.GetFullName(),
                    serverInfo.m_loginUserName, serverInfo.m_password, (serverInfo.m_loginType == 0));
            }
            catch (Exception e)
            {
                // server is not running
                SCMLog.Log.Error(e.Message);
                return returnDatabases;
            }
            bServerFound = true;
            DBObjectCollection dbs = null;

            try
            {
                dbs = targetServer.ReadDatabases();
            }
            catch (Exception e)
            {
                // server is running, but can't connect
                SCMLog.Log.Error(e.Message);
                return returnDatabases;
            }

            IsLicensed = serverInfo.m_isLicensed;

            if (dbs != null && dbs.Count > 0)
            {
                foreach (DBObject sys in dbs)
                {
                    returnDatabases.Add(sys.Name);
                }
            }

            return returnDatabases;
        }

        /// <summary>
        /// Enumerates databases on a server and captures the index from the repository
        /// </summary>
        /// <param name="obj">temporary holder of ServerNameIndex</param>
        public void EnumDatabaseOnServer(Object obj)
        {
            // Worker-thread body, started once per server by RefreshRegisteredServersTree. It
            // marks the entry as "(querying)", lists the live databases, and then restores the
            // name or marks it "(unavailable)". It maps each database name to its managed database
            // recNo, or 0 when not managed, and annotates databases that are not online or not
            // writable. It writes into the ServerNameIndex already published in
            // m_registeredServersTree.
            ServerNameIndex thisServer = (ServerNameIndex)obj;

            thisServer.m_name = thisServer.m_orginialName + " (querying)";

            bool bIsLicensed = false;
            bool bServerFound = false;
            List<string> databases = EnumDatabases(thisServer.m_index, ref bIsLicensed, ref bServerFound);
            if (!bServerFound)
            {
                thisServer.m_name = thisServer.m_orginialName + " (unavailable)";
            }
            else
            {
                thisServer.m_name = thisServer.m_orginialName;
            }


            //OPTIMIZATION we could database index, which would save repeated hits to the repo  
            DataSet resultSet = null;
            int result = EnumManagedDatabasesByServerIndex(thisServer.m_index, ref resultSet);
            // If the repository query fails, the entry keeps its server label but gets no
            // databases.
            if (result != (int)ReturnValues.SUCCEEDED)
            {
                SCMLog.Log.Error("EnumManagedDatabasesByServerIndex failed.  "
                    + "This shouldn't happen unless the connection to the repository is lost: " + result.ToString());
                return;
            }
            Dictionary<string, int> managedDBIndexes = new Dictionary<string, int>();

            foreach (DataRow row in resultSet.Tables[0].Rows)
            {
                // Assigning through the indexer means a repeated name keeps the last recNo instead
                // of throwing. Name matching here is case-sensitive, unlike RefreshDatabaseIndex.
                managedDBIndexes[(string)row["Name"]] = (int)row["recno"];
            }
                                                        //this thread is killed off during the Dispose in 
                                                        //main form
            {
                SQLServerInfo serverInfo = GetServerInfo((int)eventSource2.SA_SINK_SQLSERVER
                                           , thisServer.m_index);
                {
                    SQLServer targetServer = null;
                    try
                    {
                        // A second connection is opened to read per-database status. If it fails,
                        // the databases are still listed, just without status suffixes.
                        targetServer = new SQLServer(serverInfo.GetFullName(),
                            serverInfo.m_loginUserName, serverInfo.m_password, (serverInfo.m_loginType == 0));
                    }
                    catch (Exception e)
                    {
                        if (serverInfo.m_loginType == 0)
                        {
                            SCMLog.Log.Error("The connection to " + serverInfo.GetFullName()
                                + " using window authentication with user: "
                                + System.Security.Principal.WindowsIdentity.GetCurrent().Name
                                + " failed.");
                        }
                        else
                        {
                            SCMLog.Log.Error("The connection to " + serverInfo.GetFullName()
                                + " with username: "
                                + serverInfo.m_loginUserName
                                + " failed.");
                        }
                        SCMLog.Log.Error(e.Message);
                    }

                    // Every live database name becomes an entry, managed or not; unmanaged ones
                    // carry index 0.
                    foreach (string name in databases)
                    {
					    NameIndex db;
                        if(managedDBIndexes.ContainsKey(name))
                        {
                            db = new NameIndex(name, managedDBIndexes[name]);
                        }
                        else
                        {
                            db = new NameIndex(name, 0);
                        }
                
                        Database targetDB = null;
                        if (targetServer != null)
                        {
                            try
                            {
                                targetDB = targetServer.GetDatabase(name);
                            }
                            catch (Exception e)
                            {
                                SCMLog.Log.Error(e.Message);
                            }
                        }
                        if (targetDB != null)
                        {
                            // A database that is not ONLINE shows its status, as in "Sales
                            // (OFFLINE)". An online database that is not READ_WRITE shows "(READ
                            // ONLY)", and online writable databases keep their plain name.
                            if (targetDB.DBOption.Status != "ONLINE")
                            {
                                db.m_name = db.m_orginialName + " (" + targetDB.DBOption.Status + ")";
                            }
                            else
                                if (targetDB.DBOption.Updateability != "READ_WRITE")
                                {
                                    db.m_name = db.m_orginialName + " (READ ONLY)";
                                }
                        }
                        thisServer.m_databases.Add(db);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh server list from the registered servers and starts one thread per server
        /// to fill in its databases. It publishes the list at once, before those threads finish.
        /// Each refresh starts new threads whether or not earlier ones are still running. A missing
        /// repository makes GetRegisteredServers throw here.
        /// </summary>
        private int RefreshRegisteredServersTree()
        {
            List<ServerNameIndex> serversNameIndexCollection = new List<ServerNameIndex>();

            DataSet registeredServers = GetRegisteredServers((int)eventSource2.SA_SINK_SQLSERVER);

            foreach (DataRow row in registeredServers.Tables[0].Rows)
            {
                string fullName = ((string)row["FullName"]);
                int fullIndex = ((int)row["recno"]);

                //Parameterized Thread thing
                ServerNameIndex snsi = new ServerNameIndex(fullName, fullIndex);
                //this thread is killed off during the Dispose in 
                //main form
                System.Threading.Thread work = new System.Threading.Thread(new
                   System.Threading.ParameterizedThreadStart(this.EnumDatabaseOnServer));
                work.Start(snsi);

                serversNameIndexCollection.Add(snsi);
            }
            m_registeredServersTree = serversNameIndexCollection;
            return (int)ReturnValues.SUCCEEDED;
        }

        bool m_bStopRegisteredServerRefresh;
        EventWaitHandle m_eStopRegisteredServerRefresh;
        Thread m_RegisteredServerRefreshProcessingThread;

        /// <summary>
        /// Refresh loop: it rebuilds the tree, then waits the configured number of minutes or until
        /// signalled. ServerRefreshRate defaults to 5, giving a wait of 5 × 60 × 1000 = 300000 ms.
        /// </summary>
        private void RegisteredServerRefreshProcessing()
        {
            while (!m_bStopRegisteredServerRefresh)
            {
                // The event is reset before the rebuild, so a RefreshRegisteredServersNow call
                // during the rebuild still cuts the following wait short and triggers another
                // rebuild.
                m_eStopRegisteredServerRefresh.Reset();
                RefreshRegisteredServersTree();
                Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ServerRefreshRate", 5);
                int refreshRate = (int)tmp;

                m_eStopRegisteredServerRefresh.WaitOne(refreshRate * 60 * 1000, false);
            }
        }

        /// <summary>
        /// Starts a thread to refresh the registered server tree at regular intervals
        /// </summary>
        public void StartRegisteredServerRefresh()
        {
            // Must run before RegisterServer or RefreshRegisteredServersNow, because both signal
            // the event created here.
            m_bStopRegisteredServerRefresh = false;
            m_eStopRegisteredServerRefresh = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_RegisteredServerRefreshProcessingThread = new Thread(this.RegisteredServerRefreshProcessing);
            m_RegisteredServerRefreshProcessingThread.Start();
        }

        /// <summary>
        /// Stops the thread refreshing the registered servr tree
        /// </summary>
        public void StopRegisteredServerRefresh()
        {
            // The flag is set before the event, so the woken loop sees the stop at its next test
            // and exits instead of rebuilding again.
            m_bStopRegisteredServerRefresh = true;
            m_eStopRegisteredServerRefresh.Set();
        }

        /// <summary>
        /// Forces a refresh of the registered server tree
        /// </summary>
        public void RefreshRegisteredServersNow()
        {
            // Wakes the refresh loop from its wait, so the tree is rebuilt now instead of after
            // the configured interval.
            m_eStopRegisteredServerRefresh.Set();
        }

        /// <summary>
        /// Update dbindex before time in configured sleeptime for update tree
        /// </summary>
        public void RefreshDatabaseIndex(string serverName, string instanceName, string databaseName, int dbIndex)
        {
            // Patches the cached tree after a snapshot. It finds the server entry and the database
            // entry by trimmed, case-insensitive names, sets that database's index and stops at
            // the first match. No match leaves the tree unchanged. The tree must have been built
            // at least once, since a null list makes the loop throw.
            string fullServerInstance = MakeFullServer(serverName, instanceName);

            foreach(ServerNameIndex sni in m_registeredServersTree)
            {
                if (sni.m_orginialName.Trim().ToLower() == fullServerInstance.Trim().ToLower())
                {
                    foreach (NameIndex ni in sni.m_databases)
                    {
                        if (databaseName.Trim().ToLower() == ni.m_orginialName.Trim().ToLower())
                        {
                            ni.m_index = dbIndex;
                            return;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// The report methods share one shape: SERVER_CONNECTION_PROBLEM without a repository,
        /// REPORT_GENERATION_FAILED on any repository exception, and otherwise the repository's
        /// DataSet in ds.
        /// </summary>
        public int ServerDatabaseVersionHistoryReport(int serverIndex, ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.ServerDatabaseVersionHistoryReport(serverIndex);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during ServerDatabaseVersionHistoryReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Version history for one managed database rather than a whole server.
        /// </summary>
        public int SingleDatabaseVersionHistoryReport(int mdbIndex, ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.SingleDatabaseVersionHistoryReport(mdbIndex);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during SingleDatabaseVersionHistoryReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        public int DatabaseCompareExecutionHistoryReport(int managedDBIndex, ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.DatabaseCompareExecutionHistoryReport(managedDBIndex);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during DatabaseCompareExecutionHistoryReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }


            return (int)ReturnValues.SUCCEEDED;

        }


        public int ManagementPlanForADatabaseReport(int managedDBIndex, ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.ManagementPlanForADatabaseReport(managedDBIndex);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during ManagementPlanForADatabaseReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }


            return (int)ReturnValues.SUCCEEDED;
        }

        public int ManagementPlanExecutionHistoryReport(int planIndex, ref DataSet ds)
        {   
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.ManagementPlanExecutionHistoryReport(planIndex);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during ManagementPlanExecutionHistoryReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }
            

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Listing users uses the same failure code, REPORT_GENERATION_FAILED, as the report
        /// methods around it.
        /// </summary>
        public int EnumUsers(ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.EnumUsers();
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during EnumUsers: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }


            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Covers synchronizations by all users; SynchronizationReportAUser narrows the report to
        /// one user name.
        /// </summary>
        public int SynchronizationReportAllUsers(ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.SynchronizationReportAllUsers();
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during SynchronizationReportAllUsers: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }


            return (int)ReturnValues.SUCCEEDED;

        }

        public int SynchronizationReportAUser(string userName, ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.SynchronizationReportAUser(userName);
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during SynchronizationReportAUser: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }

            
            return (int)ReturnValues.SUCCEEDED;

        }

        public int CompleteExecutionHistoryReport(ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.CompleteExecutionHistoryReport();
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during CompleteExecutionHistoryReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }
            
            return (int)ReturnValues.SUCCEEDED;
        }

        public int ManagementPlansReport(ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.ManagementPlansReport();
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during ManagementPlansReport: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }


            return (int)ReturnValues.SUCCEEDED;
        }

        public int EnumPlans(ref DataSet ds)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            try
            {
                ds = m_Repository.EnumPlans();
            }
            catch (Exception ex)
            {
                SCMLog.Log.Error("Unknown Exception during EnumPlans: " + ex.Message);
                return (int)ReturnValues.REPORT_GENERATION_FAILED;
            }

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Both sysadmin checks go straight to the repository without a null guard.
        /// </summary>
        public bool IsUserASysAdmin(string username)
        {
            return m_Repository.IsUserASysadmin(username); 
        }
        public bool IsASysAdmin()
        {
            return m_Repository.IsASysAdmin();
        }

        /// <summary>
        /// Deletes by recNo; the string overload resolves a name first.
        /// </summary>
        public int DeleteRegisteredServer(uint serverIndex)
        {
            return m_Repository.DeleteRegisteredServer(serverIndex);
        }

        /// <summary>
        /// Resolves a full server name to its record and deletes by that recNo; an unknown name
        /// returns the lookup's code.
        /// </summary>
        public int DeleteRegisteredServer(string serverName)
        {
            SQLServerInfo serverInfo = null;
            int result = m_Repository.LookupSQLServer(serverName, ref serverInfo);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;
            return m_Repository.DeleteRegisteredServer((uint)serverInfo.m_recNo); 
        }

        /// <summary>
        /// Computes when a plan should next run by reloading the full plan and its schedule
        /// details. The schedule is applied to the last execution start time, or to the plan's
        /// creation time when it has never run, and bIsCreationTime tells the schedule which of the
        /// two it was given. The first row of the schedule details must exist.
        /// </summary>
        public int NextPlanExecution(string planShortName, ref bool bIsCreationTime, ref DateTime lastExecTime, ref DateTime nextExecution)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
           
            MaintenancePlan aPlan = null;
            int result = LoadPlan(planShortName, ref aPlan);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            DataSet ds;
            try
            {
               ds = m_Repository.GetPlanScheduleDetails(aPlan.m_recNo);
            }
            catch (Exception)
            {
                SCMLog.Log.Error("Unable to GetPlanScheduleDetails.  NextPlanExecution failing.");
                return (int)ReturnValues.NEXT_PLAN_EXECUTION_FAILED;
            }

            //This is throwaway for compatibility
            lastExecTime = new DateTime();

            DataRow row = ds.Tables[0].Rows[0];
            bIsCreationTime = false;
            // A NULL ExecutionStartTime means no run has been recorded yet, so the creation time
            // is used as the base.
            if (row["ExecutionStartTime"].GetType() == typeof(System.DBNull))
            {
                bIsCreationTime = true;
                lastExecTime = (System.DateTime)row["CreationTime"];
            }
            else
            {
                bIsCreationTime = false;
                lastExecTime = (System.DateTime)row["ExecutionStartTime"];
            }
            
            nextExecution = aPlan.m_schedule.NextScheduledExecutions(lastExecTime, bIsCreationTime);

            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Returns the text of the loaded plan's schedule. The schedule-details query is made only
        /// as a check: if it throws, the text becomes "Unknown" and NEXT_PLAN_EXECUTION_FAILED is
        /// returned.
        /// </summary>
        public int PlanScheduleAsString(string planShortName, ref string scheduleAsString)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being Newed!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }

            MaintenancePlan aPlan = null;
            int result = LoadPlan(planShortName, ref aPlan);
            if (result != (int)ReturnValues.SUCCEEDED)
                return result;

            try
            {
                m_Repository.GetPlanScheduleDetails(aPlan.m_recNo);
            }
            catch (Exception)
            {
                SCMLog.Log.Error("Unable to GetPlanScheduleDetails. PlanScheduleAsString failing.");
                scheduleAsString = "Unknown";
                return (int)ReturnValues.NEXT_PLAN_EXECUTION_FAILED;
            }

            scheduleAsString = aPlan.m_schedule.ScheduleAsString();


            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// True only when the key is non-empty, loads without error, passes the validity check and
        /// is marked as a trial; an expired trial therefore returns false.
        /// </summary>
        public bool IsTrialLicense(string licenseStr)
        {
            bool fRet = false;

            LicenseState retCode = LicenseState.InvalidKey;
            if (!string.IsNullOrEmpty(licenseStr))
            {
                BBS.License.BBSLic lic = new BBS.License.BBSLic();

                BBS.License.LicErr res = lic.LoadKeyString(licenseStr);
                if (res == BBS.License.LicErr.None)
                {
                    retCode = IsLicenseValid(lic);
                    if (retCode == LicenseState.Valid)
                    {
                        fRet = lic.IsTrial;
                    }
                }
            }

            return fRet;
        }

        /// <summary>
        /// Product ID 1100 is the value GenerateTrialLicense writes into trial keys, so keys it
        /// makes pass this check until they expire.
        /// </summary>
        private LicenseState IsLicenseValid(BBS.License.BBSLic lic)
        {
            if (lic == null)
                return LicenseState.InvalidKey;

            if (lic.ProductID != 1100)
                return LicenseState.InvalidProductID;

            if (lic.IsExpired)
                return LicenseState.InvalidExpired;

            return LicenseState.Valid;
        }

        /// <summary>
        /// Load errors return false without touching hasExpired or bIsTrial. Otherwise hasExpired
        /// is set from the validity state and bIsTrial from the key. An expired key thus returns
        /// false with hasExpired true, letting callers tell expiry apart from other invalid keys.
        /// </summary>
        public bool IsLicenseValid(string licenseStr, ref bool hasExpired, ref bool bIsTrial)
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();
                          
            BBS.License.LicErr res = lic.LoadKeyString(licenseStr);
            if (res != BBS.License.LicErr.None)
                return false;

            LicenseState retCode = IsLicenseValid(lic);
            if (retCode == LicenseState.InvalidExpired)
            {
                hasExpired = true;
            }
            else
            {
                hasExpired = false;
            }

            bIsTrial = lic.IsTrial;

            return (IsLicenseValid(lic) == LicenseState.Valid);
        }

        /// <summary>
        /// Validates the running key held in m_licenseString.
        /// </summary>
        public bool IsLicenseValid()
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();

            BBS.License.LicErr res = lic.LoadKeyString(m_licenseString);
            if (res != BBS.License.LicErr.None)
                return false;

            return (IsLicenseValid(lic) == LicenseState.Valid);
        }

        /// <summary>
        /// Checks for a valid key and then the server limit. A Limit1 of -1 allows any number;
        /// otherwise the registered server count must not exceed the limit. Example: a limit of 3
        /// with 3 servers gives true, and with 4 servers gives false. RunPlan calls this before
        /// every scheduled plan run.
        /// </summary>
        public bool IsLicenseValidWithLimitCheck()
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();

            BBS.License.LicErr res = lic.LoadKeyString(m_licenseString);
            if (res != BBS.License.LicErr.None || IsLicenseValid(lic) != LicenseState.Valid)
                return false;

            if (lic.Limit1 == -1)
                return true;

            System.Data.DataSet ds = GetRegisteredServers((int)eventSource2.SA_SINK_LICENSING);
            if (ds.Tables[0].Rows.Count <= lic.Limit1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads Limit1 after loading the running key, without checking the load result; -1 means
        /// unlimited, as GetLicenseDetails shows.
        /// </summary>
        public int GetLicenseLimit()
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();
            lic.LoadKeyString(m_licenseString);

            return lic.Limit1;
        }

        /// <summary>
        /// -1 is reserved for permanent keys, which HandleSchedulingEventLogProcessing uses to skip
        /// warnings. Other keys return the days remaining as the license object reports them.
        /// </summary>
        public int DaysLeftInLicense()
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();
            lic.LoadKeyString(m_licenseString);
            if (lic.IsPermanent)
                return -1;

            return lic.DaysToExpiration;
        }

        public bool IsTrialLicense()
        {
            return IsTrialLicense(m_licenseString);
        }
 
        /// <summary>
        /// Same as GetLicenseLimit() for an arbitrary key string; RegisterServer calls it with the
        /// running key.
        /// </summary>
        public int GetLicenseLimit(string licenseString)
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();

            lic.LoadKeyString(licenseString);

            return lic.Limit1;        
        }

        /// <summary>
        /// Derives key bytes from the machine name and the current process id. Their concatenation
        /// is encoded as UTF-16 and hashed with SHA-1, giving 20 bytes that differ between
        /// processes and machines.
        /// </summary>
        static byte[] PW()
        {
            System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
            string s = proc.MachineName + proc.Id;
            System.Security.Cryptography.HashAlgorithm _hasher = new System.Security.Cryptography.SHA1Managed();
            System.Text.UnicodeEncoding _encoding = new System.Text.UnicodeEncoding();
            return _hasher.ComputeHash(_encoding.GetBytes(s));
        }

        /// <summary>
        /// Builds a trial key valid for 14 days, with product ID 1100 as the validity check
        /// requires and Limit1 = -1, so trials have no server limit. The key string is only
        /// returned; it takes effect once the caller passes it to ApplyLicense or
        /// SetRunningLicense.
        /// </summary>
        public string GenerateTrialLicense()
        {
            BBS.License.BBSLic aLic = new BBS.License.BBSLic();

            aLic.IsTrial = true;
            aLic.KeyID = 0;
            aLic.DaysToExpiration = 14;
            aLic.ProductID = (short)1100;
            aLic.MakeEnterprise();
            aLic.Limit1 = -1;
            aLic.ProductVersion = new Version("1.1");

            string licenseString = aLic.GetKeyString(PW());

            return licenseString;
        }

        /// <summary>
        /// Sets the key in memory only; ApplyLicense also validates it and stores it in the
        /// registry.
        /// </summary>
        public void SetRunningLicense(string licenseKey)
        {
            m_licenseString = licenseKey;
        }

        /// <summary>
        /// Rejects keys that fail to load, have the wrong product or are expired, leaving the
        /// running license unchanged. Accepted keys become the running license and are written to
        /// the LicenseKey registry value.
        /// </summary>
        public bool ApplyLicense(string licenseKey)
        {
            bool hasExpired = false;
            bool bIsTrial = false;
            if (!IsLicenseValid (licenseKey, ref hasExpired, ref bIsTrial))
                return false;

            SetRunningLicense(licenseKey);
            Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "LicenseKey", m_licenseString);

            return true;
        }

        /// <summary>
        /// Builds a one-line description of a key. Trials show only their expiry date. Otherwise a
        /// Limit1 of -1 prints as unlimited, and permanent keys omit the date. Example: a
        /// non-permanent key with limit 10 gives "License valid to manage 10 SQL servers expiring "
        /// followed by the short date.
        /// </summary>
        public string GetLicenseDetails(string licenseStr)
        {
            BBS.License.BBSLic lic = new BBS.License.BBSLic();
            lic.LoadKeyString(licenseStr);

            if (lic.IsTrial)
            {
                return "Trial license expiring " + lic.ExpirationDate.ToShortDateString();
            }

            int limit = lic.Limit1;

            string limitStr;
            if (limit == -1)
                limitStr = "unlimited";
            else
                limitStr = lic.Limit1.ToString();



            if (lic.IsPermanent)
            {
                return "License valid to manage " + limitStr + " SQL servers.";
            }
            else
            {
                return "License valid to manage " + limitStr + " SQL servers expiring " + 
                        lic.ExpirationDate.ToShortDateString();
            }
        }
        public string GetLicenseDetails()
        {
            return GetLicenseDetails(m_licenseString);
        }

        public string GetRunningLicense()
        {
            return m_licenseString;
        }

        /// <summary>
        /// Maps a handful of codes to messages; any other code becomes "Error Code: " plus its
        /// number, for example "Error Code: 42".
        /// </summary>
        public string ErrorCodeToString(int errorCode)
        {
            string value = "Error Code: " + errorCode.ToString();

            switch (errorCode)
            {
                case (int)ReturnValues.SUCCEEDED:
                    value = "Success";
                    break;
                case (int)ReturnValues.SQL_SERVER_NOT_FOUND:
                    value = "Server not found.";
                    break;

                case (int)ReturnValues.SQL_SERVER_CONNECTION_REFUSED:
                    value = "Login failed.";
                    break;

                case (int)ReturnValues.SQL_SERVER_PASSWORD_EXPIRED:
                    value = "Login failed. Password has expired.";
                    break;


                case (int)ReturnValues.PLAN_NOT_FOUND:
                    value = "Plan not found.";
                    break;

                case (int)ReturnValues.LICENSE_OUT_OF_COMPLIANCE:
                    value = "License is out of compliance.";
                    break;

                case (int)ReturnValues.PLAN_EXECUTION_FAILED:
                    value = "The plan execution failed because some element of the plan failed. "
                            + "Check the details for this plan in the activity history for more information";
                    break;

 
            }
            return value;
        }

        #region GreyBackground Implementation Methods

        /// <summary>
        /// Gets details to be consumed by the GreyBackground region
        /// </summary>
        /// <param name="managedDBIndex">Managed DB ID for which to query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>Integer code indicating success or failure</returns>
        public int GetDatabaseViewDetails(int managedDBIndex, ref DataSet resultSet)
        {
            
            // Same guarded DataSet pattern as the other getters; failures give
            // GET_DB_VIEW_DETAILS_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetDatabaseViewDetails(managedDBIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetDatabaseViewDetails: " + e.Message);
                return (int)ReturnValues.GET_DB_VIEW_DETAILS_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// Gets details necessary to build out the server viw on the New greyBackground
        /// scheme on the main application GUI
        /// </summary>
        /// <param name="serverIndex">Server index used for query</param>
        /// <param name="resultSet">Results set</param>
        /// <returns>An integer code used to indicate success or failure</returns>
        public int GetServerViewDetails(int serverIndex, ref DataSet resultSet)
        {
            // Failures give GET_SERVER_VIEW_DETAILS_FAILED.
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetServerViewDetails(serverIndex);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetServerViewDetails: " + e.Message);
                return (int)ReturnValues.GET_SERVER_VIEW_DETAILS_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        /// <summary>
        /// For use on the GreyBackground to plug a dataset that is diaplyed on the plan view
        /// </summary>
        /// <param name="resultSet">Resultset</param>
        /// <returns></returns>
        public int GetPlanViewDetails(ref DataSet resultSet)
        {
             // Takes no key argument; failures give GET_PLAN_VIEW_DETAILS_FAILED.
             if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                resultSet = m_Repository.GetPlanViewDetails();
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetPlanViewDetails: " + e.Message);
                return (int)ReturnValues.GET_PLAN_VIEW_DETAILS_FAILED;
            }
            return (int)ReturnValues.SUCCEEDED;
        }

        #endregion GreyBackgroundImpelementation


        #region AlertConfiguration

        /// <summary>
        /// Unlike the DataSet getters, this passes the repository's own return code back; only
        /// exceptions are mapped to GET_ALERT_CONFIGURATION_FAILED.
        /// </summary>
        public int GetAlertConfiguation(ref AlertConfiguration config)
        {
            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                return m_Repository.GetAlertConfiguration(ref config);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetServerViewDetails: " + e.Message);
                return (int)ReturnValues.GET_ALERT_CONFIGURATION_FAILED;
            }
        }

        /// <summary>
        /// Exceptions while saving map to SET_ALERT_CONFIGURATION_FAILED; otherwise the
        /// repository's code is returned.
        /// </summary>
        public int SetAlertConfiguation(AlertConfiguration config)
        {

            if (m_Repository == null)
            {
                SCMLog.Log.Error("SQLSchemaRepository has not being allocated!");
                return (int)ReturnValues.SERVER_CONNECTION_PROBLEM;
            }
            try
            {
                return m_Repository.SetAlertConfiguration(config);
            }
            catch (System.Exception e)
            {
                SCMLog.Log.Error("Unknown Exception during GetServerViewDetails: " + e.Message);
                return (int)ReturnValues.SET_ALERT_CONFIGURATION_FAILED;
            }
        }

        #endregion AlertConfiguration


        /// <summary>
        /// Runs queued plans on separate threads, with a cap on how many run at once. Names arrive
        /// through AddPlanToRun, and a dispatcher thread started by the constructor moves them from
        /// the queue into running threads. Each thread removes its name once its plan returns. The
        /// queue and the active-plan dictionary are guarded by one lock, taken on the queue object.
        /// </summary>
        private class ScheduledPlanExecution
        {
            /// <summary>
            /// Stop flag and event for the dispatcher loop, set together by StopRunning; plans
            /// already running are not interrupted.
            /// </summary>
            bool m_bStopRunning;
            Thread m_startPlansThread;
            EventWaitHandle m_eStopRunning;

            /// <summary>
            /// Names waiting to start, and running names mapped to their threads. Both hold
            /// upper-cased names, so checks across them match.
            /// </summary>
            Queue<string> m_queuedPlanNames;
            Dictionary<string, Thread> m_activePlans;
            /// <summary>
            /// Upper bound on concurrent plan threads, read from the MaxPlanThreads registry value
            /// with a default of 5.
            /// </summary>
            int m_maxPlanThreads;

            SQLSchemaManager m_schemaManager;

            /// <summary>
            /// The dispatcher thread starts inside the constructor, so the pool is live as soon as
            /// it is created.
            /// </summary>
            public ScheduledPlanExecution(SQLSchemaManager schemaManager)
            {
                m_schemaManager = schemaManager;

                m_queuedPlanNames = new Queue<string>();
                m_activePlans = new Dictionary<string, Thread>();

                Object tmp = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "MaxPlanThreads", 5);
                m_maxPlanThreads = (int)tmp;

                m_bStopRunning = false;
                m_eStopRunning = new EventWaitHandle(false, EventResetMode.ManualReset);
                m_startPlansThread = new Thread(this.StartPlansThread);
                m_startPlansThread.Start();
            }

            public void StopRunning()
            {
                m_bStopRunning = true;
                m_eStopRunning.Set();
            }

            public void AddPlanToRun(string plan)
            {
                // Names are upper-cased, so "Nightly" and "NIGHTLY" count as the same plan. A name
                // already queued or running is ignored, so this pool never has two runs of one
                // plan at once.
                string tmp = plan.ToUpper();

                // The lock covers the whole check-and-enqueue, so the dispatcher cannot move the
                // name between the two checks.
                lock (m_queuedPlanNames)
                if (!m_queuedPlanNames.Contains(tmp) && !m_activePlans.ContainsKey(tmp))
                {
                    m_queuedPlanNames.Enqueue(tmp);
                }
            }

            /// <summary>
            /// Thread body for one plan. It rechecks the license and server limit, loads the plan
            /// under its upper-cased name and runs it with the scheduled flag true. After a normal
            /// return, whether the plan ran or was skipped, the name is removed from the active set
            /// so the plan can be queued again.
            /// </summary>
            private void RunPlan(Object obj)
            {
                string planName = (string)obj;
                if (m_schemaManager.IsLicenseValidWithLimitCheck())
                {
                    MaintenancePlan plan = null;
                    int result = m_schemaManager.LoadPlan(planName, ref plan);
                    if (result == (int)ReturnValues.SUCCEEDED)
                    {
                        plan.RunPlan(m_schemaManager, true);
                    }
                }
                lock (m_queuedPlanNames)
                m_activePlans.Remove(planName);
            }

            /// <summary>
            /// Dispatcher loop: under the lock it starts queued plans while fewer than
            /// m_maxPlanThreads are active, then waits 20 seconds or until stopped. Example: with
            /// the default limit of 5 and 7 names queued, 5 start now and the other 2 start on a
            /// later pass after running plans finish. A newly queued name may wait up to 20 seconds
            /// to start.
            /// </summary>
            private void StartPlansThread()
            {
                while (!m_bStopRunning)
                {
                    lock (m_queuedPlanNames)
                    while (m_activePlans.Count < m_maxPlanThreads && m_queuedPlanNames.Count > 0)
                    {
                        //Start a thread with the name
                        string plan = m_queuedPlanNames.Dequeue();
                        Thread work;
                        work = new Thread(new System.Threading.ParameterizedThreadStart(this.RunPlan));
                        // The name is added to the active set before the thread starts, so
                        // RunPlan's removal always finds it.
                        m_activePlans.Add(plan, work);
                        work.Start(plan);
                    }
                    m_eStopRunning.WaitOne(20000, false);
                }
            }


        }
    }
}
