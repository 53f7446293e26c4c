using System;
using System.Reflection;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using Microsoft.Win32;
using Utility;
using mibeDex.ObjectSchema;
using System.Threading;
using System.Diagnostics;

namespace SchemaManager
{
    //! Exposed Service routine
    /*! This class is derived from MarshalByRefObject and is exposed from the service to a client
     * The lifetime for the object is controlled from the service*/
    public class ExposedServiceRoutines : MarshalByRefObject
    {
        /// <summary>
        /// Manages actions against SQL servers and their databases.  See SQLSchemaManager class for more information.
        /// </summary>
        private SQLSchemaManager m_schemaManager;

        /// <summary>
        /// On (optional) remote repository server.
        /// </summary>
        private string m_repositoryPath;

        /// <summary>
        /// Stateless context becomes true after the instance is created and false when all initialization is complete.
        /// </summary>
        public bool m_bStartingUp;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ExposedServiceRoutines()
        {
            SCMLog.Log.Info("Service Start");
            
        }

        //
        // Called by client after the factory method call
        //
        /// <summary>
        /// StartUp called by the Service after creating this object
        /// </summary>
        public void StartUp()
        {
            //
            // save the service path - used by setup maintenance
            //
            string servicePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The service writes its own assembly path here on every start. The write needs rights
            // to HKLM, and if it throws, StartUp fails before any other state is set.
            Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ServicePath", servicePath);

            //
            // Setting this to true is necessary because ServiceBase calls our factory method too early before the
            // service global parameters are set.
            //
            m_bStartingUp = true;

            // Registry.GetValue returns null when the key itself is missing, and the "" default
            // only when the value is missing. Both cases are handled by the check below.
            try
            {
                m_repositoryPath = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "RepositoryServer",
                    "");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                try
                {
                    EventLog.WriteEntry("SQL change management Service", "SQL change management Service can not start.  Details:" + e.Message, EventLogEntryType.Error);
                }
                catch (Exception)
                {
                    SCMLog.Log.Error("Failure to write to event log!");
                }
                // A bare throw keeps the original stack trace, so the service start fails with the
                // registry exception itself.
                throw;
            }

            // A blank path, "(local)" or "." (in any case, with spaces trimmed) all mean this
            // machine. It is replaced with the concrete machine name, for example ".", becomes the
            // result of Environment.MachineName.
            if (m_repositoryPath == null || m_repositoryPath.Trim().Length == 0 ||
                m_repositoryPath.Trim().ToLower() == "(local)" || m_repositoryPath.Trim().ToLower() == ".")
            {
                m_repositoryPath = Environment.MachineName;
                try
                {
                    // The resolved name is written back so that later reads, and
                    // GetRepositoryPath(int), see a real server name rather than an alias.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "RepositoryServer",
                        m_repositoryPath);
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "SQL change management Service can not start.  Details:" + e.Message, EventLogEntryType.Error);
                    }
            catch (Exception)
            {
                SCMLog.Log.Error("Failure to write to event log!");
            }
                    throw;
                }
            }

            // The cast needs a DWORD value. A missing value in an existing key yields the default
            // 0, which means no stored credentials are used.
            int loginType = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager",
                "RepositoryLoginType", 0);

            string userName = "";
            string password = "";
            // Any positive login type makes the user name and password be read from the registry
            // in encrypted form and decrypted with the same key text. With 0 they stay empty
            // strings.
            if (loginType > 0)
            {
                string userNameEnc = (string) Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager",
                    "RepositoryUserName",
                    "");
                string passwordEnc = (string) Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager",
                    "RepositoryPassword",
                    "");
                userName = UsefulFunctions.DecryptString(userNameEnc, "Schema Manager");
                password = UsefulFunctions.DecryptString(passwordEnc, "Schema Manager");
            }

            m_schemaManager = new SQLSchemaManager();

            //
            // Connect to the database ...
            //
            int result = m_schemaManager.ConnectAndCreateRepository(m_repositoryPath, userName, password, true);
            
        
            // Only 1 counts as success. Each failure code gets its own event log text, and unknown
            // codes are described through ErrorCodeToString.
            switch (result)
            {
                case 1:
                        break;
                case -2:
                    // Event log writes are wrapped in their own try so that a logging failure
                    // never hides the connection error thrown below.
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "Unable to connect to the repository.  Server not found.  Repository path:" + m_repositoryPath, EventLogEntryType.Error);
                    }
            catch (Exception)
            {
                SCMLog.Log.Error("Failure to write to event log!");
            }
                        break;
                case -3:
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "Unable to connect to the repository.  Login failed. Repository path:" + m_repositoryPath, EventLogEntryType.Error);
                    }
                    catch (Exception)
                    {
                        SCMLog.Log.Error("Failure to write to event log!");
                    }
                    break;
                case -4:
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "Unable to connect to the repository.  Login failed, password expired. Repository path:" + m_repositoryPath, EventLogEntryType.Error);
                    }
                    catch (Exception)
                    {
                        SCMLog.Log.Error("Failure to write to event log!");
                    }
                    break;
                case -51:
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "Unable to create SQL change management repository.  Repository path:" + m_repositoryPath, EventLogEntryType.Error);
                    }
                    catch (Exception)
                    {
                        SCMLog.Log.Error("Failure to write to event log!");
                    }
                    break;
                default:
            try
            {
                EventLog.WriteEntry("SQL change management Service", "Unable to connect to the repository. " + ErrorCodeToString(result) + ". Repository path:" + m_repositoryPath, EventLogEntryType.Error);
            }
            catch (Exception)
            {
                SCMLog.Log.Error("Failure to write to event log!");
            }
            break;
            }

            // Every non-1 result ends startup here, after the event log entry has been written.
            if (result != 1)
            {
                throw new Exception("Unable to connect to the repository.  Is SQL Server running?");
            }

            //
            // See if repository is empty / registry is empty.  If this is the case, fill in a trial license.
            //
            DataSet serverData = m_schemaManager.GetRegisteredServers(3);
            string licenseString = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager",
                "LicenseKey", "");

           

            // && binds tighter than ||. A missing license value (null) alone is enough, but an
            // empty license only qualifies when no servers are registered.
            if (licenseString == null || licenseString.Trim().Length == 0 && serverData.Tables[0].Rows.Count == 0)
            {
                bool bInstalled = false;
                try
                {
                    // If the key does not exist, GetValue returns null and the int cast throws.
                    // Any throw, or a stored value of 0 or less, counts as not installed.
                    object oAlreadyInstalled = Registry.GetValue(
                        "HKEY_LOCAL_MACHINE\\Software\\Microsoft\\IDEBT327",
                        "GUID", 0);

                    bInstalled = (int)oAlreadyInstalled > 0;
                }
                catch (Exception)
                {
                    bInstalled = false;
                }
                

                // A trial license is generated at most once per machine. The marker value 1
                // written below makes later starts skip this branch.
                if (!bInstalled)
                {
                    
                    licenseString = m_schemaManager.GenerateTrialLicense();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", 
                           "LicenseKey", licenseString);

                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\IDEBT327",
                        "GUID", 1);
                    
                }
                
            }
            

            // This runs even when the license is missing or invalid. Validity is judged afterwards
            // and only reported, so startup is not stopped.
            m_schemaManager.SetRunningLicense(licenseString);

            //
            // fill in the license information
            //
            if (!m_schemaManager.IsLicenseValid())
            {
                    // An invalid license does not abort StartUp. Server refresh and scheduling
                    // below still start.
                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", "License is invalid. The Service will only allow a license key to be entered.  All other functions will be disabled.", EventLogEntryType.Error);
                    }
                    catch (Exception)
                    {
                        SCMLog.Log.Error("Failure to write to event log!");
                    }
            }
            else
            {
                if (m_schemaManager.IsTrialLicense())
                {
                    int daysLeft = m_schemaManager.DaysLeftInLicense();
                    string str;
                    // A daysLeft of 0 gets its own wording, for example "Trial expires TODAY."
                    // instead of "Trial expires in 0 days."
                    if (daysLeft == 0)
                    {
                        str = "Trial expires TODAY.";
                    }
                    else
                    {
                        str = "Trial expires in " + daysLeft.ToString() + " days.";
                    }

                    try
                    {
                        EventLog.WriteEntry("SQL change management Service", str, EventLogEntryType.Information);
                    }
                    catch (Exception)
                    {
                        SCMLog.Log.Error("Failure to write to event log!");
                    }
                }
            }

            // Refresh and scheduling start only after the repository connection and the running
            // license are in place.
            m_schemaManager.StartRegisteredServerRefresh();

            //
            // Install maintenance plan events
            //
            m_schemaManager.StartScheduling();

            // This is cleared only on full success. If any earlier step throws, m_bStartingUp
            // stays true.
            m_bStartingUp = false;
        }

        /// <summary>
        /// Destructive cleanup (explicit service call on shutdown)
        /// </summary>
        public void Disconnect()
        {
            // Background refresh and scheduling are stopped before the repository connection is
            // closed.
            m_schemaManager.StopRegisteredServerRefresh();
            m_schemaManager.StopScheduling();
            m_schemaManager.DisconnectFromRepository();
        }
        /// <summary>
        /// Never expire this object
        /// </summary>
        /// <returns>null value</returns>
        public override Object InitializeLifetimeService()
        {
            //
            // don't need a lease
            //
            return null;
        }

        /// <summary>
        /// Security check
        /// </summary>
        /// <returns>false if user is not a SQL Server 'sysadmin', otherwise true</returns>
        public Boolean SecurityCheck()
        {
            // The cast requires the channel to supply a WindowsIdentity; any other identity type
            // throws InvalidCastException.
            String impersonatedName = ((WindowsIdentity)Thread.CurrentPrincipal.Identity).Name;
     
            WindowsImpersonationContext wic;

            //
            // Impersonate the client, check for sysadmin, revert
            //
            wic = ((WindowsIdentity)Thread.CurrentPrincipal.Identity).Impersonate();

            // The sysadmin check runs while impersonating the caller, so it reflects the caller's
            // own Windows login rather than the service account.
            Boolean retValue = m_schemaManager.IsASysAdmin();

            //
            // Revert to the caller's identity
            //
            wic.Undo();

            return retValue;
        }

        /// <summary>
        /// Overloaded security check without impersonation: the windows user name checked is the caller's own, taken
        /// from the identity the channel authenticated, not the name passed in.
        /// </summary>
        /// <param name="userName">windows user name, passed in to this function (obtained from ssmgui); not trusted</param>
        /// <returns>bool</returns>
        public Boolean SecurityCheck(String userName)
        {

            // The userName argument is deliberately not used. The name checked is always the one
            // the channel authenticated.
            String callerName = ((WindowsIdentity)Thread.CurrentPrincipal.Identity).Name;
            bool retValue = m_schemaManager.IsUserASysAdmin(callerName);
            return retValue;
        }

        /// <summary>
        /// Called by clients from before 1.0 Sp2 to obtain repository path
        /// </summary>
        /// <returns>path string</returns>
        public String GetRepositoryPath()
        {
            //
            // Logging here allows us to see whether earlier versions of the Console are being used.
            //
            SCMLog.Log.Error("Down level client attempting to connect.");
            // Down-level clients always get an empty string. The call is logged at Error level so
            // that these clients stand out in the log.
            return "";
        }

        /// <summary>
        /// Called by console to set the repository path
        /// </summary>
        /// <param name="versionNo">version number, current = 2</param>
        /// <returns>repository path string</returns>
        public String GetRepositoryPath(int versionNo)
        {
            // versionNo is not checked. Any value returns the path resolved in StartUp.
            return m_repositoryPath;
        }

        /// <summary>
        /// Register a SQL 7 or SQL 2000 server to manage
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="instanceName">instance name</param>
        /// <param name="bUseWindowsAuthinication">windows authentication flag</param>
        /// <param name="userName">login name</param>
        /// <param name="password">password if <paramref ref="userName"/> is not null</param>
        /// <returns> <see cref="SchemaManager.SQLSchemaManager.RegisterServer"/></returns>
        public int RegisterServer(string serverName, string instanceName, Boolean bUseWindowsAuthinication,
            string userName, string password)
        {
            return m_schemaManager.RegisterServer(serverName, instanceName, bUseWindowsAuthinication,
                userName, password);
        }

        /// <summary>
        /// Register a specific type of SQL server to manage
        /// </summary>
        /// <param name="sInfo">server and connection detail</param>
        /// <returns><see cref="SchemaManager.SQLSchemaManager.RegisterServer"/></returns>
        public int RegisterServer(ref SQLServerInfo sInfo)
        {
            return m_schemaManager.RegisterServer(ref sInfo);   // also sets database id
        }

        /// <summary>
        /// Get schema for a specific database.  It is live unless there is a snapshot newer than the time in 
        /// <see cref="SchemaManager.SQLSchemaManager.LiveSchemaIsComplete">..LiveSchemaIsComplete</see>
        /// or the last server stop time in the registry is not newer than the live schema
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="instanceName">instance name</param>
        /// <param name="databaseName">database name</param>
        /// <param name="bCreateIfNotFound">Whether to create the database/schema if it does not already exist</param>
        /// <param name="bWasCreated">If the database was created, this value will be set to <value>true</value></param>
        /// <returns> snapshot number of the archived copy <see cref="SchemaManager.SQLSchemaManager.SnapshotSchema"/>. <value>-1</value> indicates the 
        /// method failed to get the schema</returns>
        public int GetDatabaseSchema(string serverName, string instanceName, string databaseName,
            bool bCreateIfNotFound, ref Boolean bWasCreated)
        {

            // bWasCreated is reset first, so it is true only when CreateDatabase succeeded in this
            // call.
            bWasCreated = false;
            // 
            // DcDiff.exe has a bug where the label cannot be null
            //
            string label = "AutoLabel: Ad-hoc compare performed by " + ((WindowsIdentity)Thread.CurrentPrincipal.Identity).Name;
            int snapshotNo = 0;

            int result = m_schemaManager.SnapshotSchema(serverName, instanceName, databaseName, label, true, ref snapshotNo);

            // A snapshot result of -1 is the only one that leads to creating the database, and
            // only when the caller asked for it.
            if (bCreateIfNotFound && result == -1)
            {
                SCMLog.Log.Info("Creating database " + databaseName);
                result = m_schemaManager.CreateDatabase(serverName, instanceName, databaseName);
                // Only a failed create returns its own result code. In every other path the method
                // returns snapshotNo, not the snapshot result code.
                if (result != 1)
                {
                    SCMLog.Log.Error("Create Database failed: " + databaseName);
                    return result;
                }
                bWasCreated = true;
                // The server tree is refreshed before the second snapshot so the new database is
                // listed.
                ForceServerTreeRefresh();
                result = m_schemaManager.SnapshotSchema(serverName, instanceName, databaseName, label, true, ref snapshotNo);
            }

            return snapshotNo;
        }

        /// <summary>
        /// Create a schema snapshot and save the comment
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="instanceName">instance name</param>
        /// <param name="databaseName">database name</param>
        /// <param name="label">text describing the snapshot</param>
        /// <returns>snapshot number or negative number</returns>
        /// <see cref="SchemaManager.SQLSchemaManager.SnapshotSchema"/>
        public int SnapshotSchema(string serverName, string instanceName, string databaseName, string label)
        {
            int snapshotNo = 0;
            int result = m_schemaManager.SnapshotSchema(serverName, instanceName, databaseName, 
                label, true, ref snapshotNo);
            return result;
        }

        /// <summary>
        /// Remove a database
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="instanceName">instance name</param>
        /// <param name="databaseName">database name</param>
        /// <returns><see cref="SchemaManager.SQLSchemaManager.DropDatabase"/></returns>
        public int DropDatabase(string serverName, string instanceName, string databaseName)
        {
            return m_schemaManager.DropDatabase(serverName, instanceName, databaseName);
        }

        /// <summary>
        /// Get database names filtered against license and serve connections.
        /// </summary>
        /// <param name="serverIndex">server id</param>
        /// <param name="bIsLicensed">whether the server is is covered by the license</param>
        /// <returns>List of database names.</returns>
        public List<DBWithUpdateAbility> EnumDatabases(int serverIndex, ref Boolean bIsLicensed)
        {
            bool bServerFound = false;
            List<DBWithUpdateAbility> list = new List<DBWithUpdateAbility>();

            List<string> ret = m_schemaManager.EnumDatabases(serverIndex, ref bIsLicensed, ref bServerFound);

            if (bServerFound)
            {
                // A loginType of 0 is passed as the trusted-connection flag, which selects Windows
                // authentication.
                SQLServerInfo server = m_schemaManager.GetServerInfo(3, serverIndex);

                mibeDex.ObjectSchema.SQLServer sqlServer = null;
                try
                {
                    sqlServer = new SQLServer(server.GetFullName(), server.m_loginUserName, server.m_password,
                        server.m_loginType == 0);
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    // If connecting to the server fails, the method returns an empty list even
                    // though the server was found.
                    return list;
                }

                mibeDex.ObjectSchema.Database d;

                foreach (string sd in ret)
                {
                    d = null;
                    if (sqlServer != null)
                    {
                        try
                        {
                            d = sqlServer.GetDatabase(sd);
                            
                        }
                        catch (Exception e)
                        {
                      
                            SCMLog.Log.Error(e.Message);
                        }

                    }
                    // Databases that could not be loaded, or whose status is not "ONLINE", are
                    // left out of the list.
                    if (d == null || d.DBOption.Status != "ONLINE")
                    {
                        continue;           // don't show this database
                    }


                    list.Add(new DBWithUpdateAbility(sd, d.DBOption.Updateability));
                }
                
            }

            return list;
        }


        /// <summary>
        /// Get database names filtered against license and serve connections.
        /// </summary>
        /// <param name="serverIndex">server id</param>
        /// <param name="bIsLicensed">whether the server is is covered by the license</param>
        /// <param name="bServerFound">If server is valid</param>
        public List<DBWithUpdateAbility> EnumAllDatabases(int serverIndex, ref bool bIsLicensed, ref bool bServerFound)
        {
            // bServerFound is reset before the call, so a failed lookup always reports false.
            bServerFound = false;

            List<DBWithUpdateAbility> list = new List<DBWithUpdateAbility>();
            List<string> ret = m_schemaManager.EnumDatabases(serverIndex, ref bIsLicensed, ref bServerFound);

            if (bServerFound)
            {
                SQLServerInfo server = m_schemaManager.GetServerInfo(3, serverIndex);

                mibeDex.ObjectSchema.SQLServer sqlServer = null;
                try
                {
                    sqlServer = new SQLServer(server.GetFullName(), server.m_loginUserName, server.m_password, 
                        server.m_loginType == 0);
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return list;
                }

                foreach (string sd in ret)
                {

                    mibeDex.ObjectSchema.Database d;
                    try
                    {
                              d = sqlServer.GetDatabase(sd);
                                         }
                    catch (Exception e)
                    {
                              SCMLog.Log.Error(e.Message);
                        
                        // A database that throws while loading is skipped. Unlike EnumDatabases,
                        // this method does not filter by online status.
                        continue;    // bad db
                    }

                    if (d == null)
                    {
                        continue;
                    }

                     list.Add(new DBWithUpdateAbility(sd, d.DBOption.Updateability));
                }
            }

            return list;
        }
        /// <summary>
        /// Get a list of all the servers in a 2-level hierarchy.  2nd level servers are
        /// based on license limit.
        /// </summary>
        /// <returns>List of servers to display</returns>
        public List<ServerNameIndex> GetRegisteredServerTree()
        {
            // This returns the manager's own list field; no copy is made here.
            return m_schemaManager.m_registeredServersTree;
        }

        /// <summary>
        /// Generate SQL to synchronize 2 database schemas.
        /// </summary>
        /// <param name="sourceSchemaMapIndex">identifies a snapshot or live schema for the source database</param>
        /// <param name="targetSchemaMapIndex">identifies a snapshot or live schema for the target database</param>
        /// <param name="syncScript">a pre-sync or post-sync script from a plan, if the function doesn't use
        /// a plan to call it then pass an empty string, otherwise use one of the two enum value values in the
        /// plan class. <see cref="MaintenancePlan"/></param>
        /// <param name="ulCompareOptions">Options such as ignore logins and users</param>
        /// <param name="ulCompareObjects">Options such as tables and views</param>
        /// <param name="movableExcludeLists">A movable exclude patterns structure that defines
        /// objects to exclude from a compare.  <see cref="MovableObjectExcludeLists"/></param>
        /// <param name="detailRecNo">The ouput snapshot detail checkpoint if the source is
        /// a schema snapshot.</param>
        /// <returns>result code, or a bad license code if the license is not valid</returns>
        public int RunAdhocSyncScript(int sourceSchemaMapIndex, int targetSchemaMapIndex, string syncScript,
            ulong ulCompareOptions, ulong ulCompareObjects, MovableObjectExcludeLists movableExcludeLists,
            ref int detailRecNo)
        {
            // This only requires a valid license. RunPlan additionally checks the server limit.
            if (m_schemaManager.IsLicenseValid())
            {
                ObjectExcludeLists excludeLists = new ObjectExcludeLists();
                // The movable exclude patterns are converted into ObjectExcludeLists before the
                // compare uses them.
                excludeLists.LoadUp(movableExcludeLists);

                return m_schemaManager.RunAdhocSyncScript(sourceSchemaMapIndex, targetSchemaMapIndex,
                    syncScript, ulCompareOptions, ulCompareObjects, excludeLists, ref detailRecNo);
            }
            return(int)SQLMessageCodes.SM_BAD_LICENSE;
        }

        /// <summary>
        /// Run a maintenance plan
        /// </summary>
        /// <param name="planName">unique plan id of the plan to run</param>
        /// <returns>execution result <see cref="SchemaManager.SQLPlanExecutionResult"/>
        /// or a negative SQLMessageCodes error <see cref="SchemaManager.SQLMessageCodes"/></returns>
        public int RunPlan(string planName)
        {
            // Plans run only when the license is valid and within its server limit. Otherwise the
            // result is SM_BAD_LICENSE.
            if (m_schemaManager.IsLicenseValidWithLimitCheck())
            {
                MaintenancePlan plan = null;
                int result = m_schemaManager.LoadPlan(planName, ref plan);
                // Any LoadPlan result other than 1 is returned unchanged, and plan stays unused.
                if (result != 1)
                {
                    return result;
                }
                return plan.RunPlan(m_schemaManager, false);
            }
            return (int)SQLMessageCodes.SM_BAD_LICENSE;
        }
        /// <summary>
        /// New thread context
        /// </summary>
        //! Run thread context
        /*! Used for asynchronous plan execution */
        public class RunThreadContext
        {
            /// <summary>
            /// The same manager instance used by the remoted calls is shared with the plan thread.
            /// </summary>
            public SQLSchemaManager m_schemaManager;
            public string m_planName;
        }

        /// <summary>
        /// Run on a background thread when the license is valid and within its limit
        /// </summary>
        /// <param name="obj">The thread context <see cref="SchemaManager.ExposedServiceRoutines.RunThreadContext"/></param>
        public static void RunPlanOnThread(Object obj)
        {
            RunThreadContext info = (RunThreadContext) obj;
            // License and load failures on the thread are silently dropped; nothing reports them
            // back to the caller.
            if (info.m_schemaManager.IsLicenseValidWithLimitCheck())
            {
                MaintenancePlan plan = null;
                int result = info.m_schemaManager.LoadPlan(info.m_planName, ref plan);
                // This compares against SM_OK, whereas RunPlan compares the same LoadPlan result
                // against 1.
                if (result == (int)SQLMessageCodes.SM_OK)
                {
                    plan.RunPlan(info.m_schemaManager, false);
                }
            }
        }

        /// <summary>
        /// See : mibeDexShared.CInvoke
        /// </summary>
        /// <param name="planName"></param>
        /// <returns></returns>
        public int RunPlanASync(string planName)
        {
            // A new Thread is a foreground thread by default, so the process does not exit while a
            // plan is still running.
            Thread trd = new Thread(new ParameterizedThreadStart(RunPlanOnThread));
            RunThreadContext runThread = new RunThreadContext();
            runThread.m_schemaManager = m_schemaManager;
            runThread.m_planName = planName;
            trd.Start(runThread);

            // The method returns 1 as soon as the thread starts, whatever the plan's outcome.
            return 1;
        }
        
        /// <summary>
        /// Can we connect?
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="userName">login id</param>
        /// <param name="password">login password</param>
        /// <returns>whether the server and login information is valid</returns>
        public Boolean CanConnectToServer(string serverName, string userName, string password)
        {
            // A blank user name selects a trusted (Windows) connection. The Trim calls on userName
            // outside the try require it to be non-null.
            bool bIsTrusted = (userName.Trim().Length == 0);
            try
            {
                // Constructing the SQLServer is the connection test. Only its success or failure
                // matters, and the instance is discarded.
                new SQLServer(serverName.Trim(), userName.Trim(), password.Trim(), bIsTrusted);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("CanConnectToServer failed. Details:" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Used in the help screens to obtain the mibeDex version
        /// </summary>
        /// <param name="mibeDexVersion"></param>
        public void VersionInformation(ref string mibeDexVersion)
        {
            asmInfo  ai = new asmInfo();
            mibeDexVersion = ai.asmVersion;
        }

        /// <summary>
        /// Test recommended for parked registration thread after long timeout.
        /// </summary>
        public void ForceServerTreeRefresh()
        {
            m_schemaManager.RefreshRegisteredServersNow();
        }

        /// <summary>
        /// Get an error description by code
        /// </summary>
        /// <param name="errorCode">code to explain</param>
        /// <returns>error string <ref cref="SchemaManager.SQLMessageCodes"/></returns>
        public String ErrorCodeToString(int errorCode)
        {
            return m_schemaManager.ErrorCodeToString(errorCode);
        }

        /// <summary>
        /// Delete a registered server by index (only when the user knows the id)
        /// </summary>
        /// <param name="serverIndex">server id</param>
        /// <returns>result <see cref="SchemaManager.SQLSchemaManager.DeleteRegisteredServer(UInt32)"/></returns>
        public int DeleteRegisteredServer(UInt32 serverIndex)
        {
            int result = m_schemaManager.DeleteRegisteredServer(serverIndex);
            // The server tree is refreshed only when the delete reports 1.
            if (result == 1)
            {
                          ForceServerTreeRefresh();
            }
            return result;
        }

        /// <summary>
        /// Common use case - when the user does not know the id
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <returns>result <see cref="SchemaManager.SQLSchemaManager.DeleteRegisteredServer(string)"/></returns>
        public int DeleteRegisteredServer(string serverName)
        {
            int result = m_schemaManager.DeleteRegisteredServer(serverName);
            if (result == 1)
            {
                ForceServerTreeRefresh();
            }
            return result;
        }

        /// <summary>
        /// Get next execution time from head of list.
        /// </summary>
        /// <param name="planShortName">short name of plan</param>
        /// <param name="bIsCreationTime">indicates plan hasn't executed</param>
        /// <param name="lastExecTime">last execution for this plan</param>
        /// <param name="nextExecution">next time this plan is slated to execute</param>
        /// <returns>a result <see cref="SchemaManager.SQLSchemaManager.NextPlanExecution"/></returns>
        public int NextPlanExecution(string planShortName, ref bool bIsCreationTime, 
            ref DateTime lastExecTime, ref DateTime nextExecution)
        {
            return m_schemaManager.NextPlanExecution(planShortName, ref bIsCreationTime, ref lastExecTime, ref nextExecution);
        }

        /// <summary>
        /// Current time at server
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            // This is the local time of the service machine, not UTC.
            return DateTime.Now;
        }

        /// <summary>
        /// Get the known limit on the number of machines
        /// </summary>
        /// <returns>number of machines</returns>
        public int GetLicenseLimit()
        {
            return m_schemaManager.GetLicenseLimit();
        }

        /// <summary>
        /// Test whether a trial license is valid
        /// </summary>
        /// <param name="licenseStr">encrypted license string</param>
        /// <param name="noOfMachines">maximum number of machines for a valid license</param>
        /// <param name="bIsTrial">is this a trial license, always set</param>
        /// <param name="bHasExpired">is a trial license that has expired, always set</param>
        /// <returns>whether the license is valid</returns>
        public bool TestLicense(string licenseStr, ref int noOfMachines, ref bool bIsTrial, ref bool bHasExpired)
        {
            // noOfMachines is zeroed first so that an invalid license reports 0. bIsTrial and
            // bHasExpired are set by the validity call.
            noOfMachines = 0;
            if (m_schemaManager.IsLicenseValid(licenseStr, ref bHasExpired, ref bIsTrial))
            {
                noOfMachines = m_schemaManager.GetLicenseLimit(licenseStr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test the current license
        /// </summary>
        /// <param name="noOfMachines">maximum number of machines for a valid license, set if license is valid</param>
        /// <param name="bIsTrial">is this a trial license, set if license is valid.  Relationship to
        /// <ref cref="bHasExpired"/>: a license can be neither <value>true</value>
        /// or <value>false</value>for both values</param>
        /// <param name="bHasExpired">is a trial license that has expired, set if license is valid</param>
        /// <returns></returns>
        public bool CurrentLicense(ref int noOfMachines, ref bool bIsTrial, ref bool bHasExpired)
        {
            noOfMachines = 0;
            string licenseStr = GetRunningLicense();
            if (m_schemaManager.IsLicenseValid(licenseStr, ref bHasExpired, ref bIsTrial))
            {
                noOfMachines = m_schemaManager.GetLicenseLimit(licenseStr);
                // bIsTrial is recomputed from the license string after the validity call has
                // already set it.
                bIsTrial = m_schemaManager.IsTrialLicense(licenseStr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Create a trial license text
        /// </summary>
        /// <returns></returns>
        public String GenerateTrialLicense()
        {
            return m_schemaManager.GenerateTrialLicense();
        }

        /// <summary>
        /// Apply a license key
        /// </summary>
        /// <returns></returns>
        public Boolean ApplyLicense(String licenseKey)
        {
            return m_schemaManager.ApplyLicense(licenseKey); 
        }

        /// <summary>
        /// Get the license details for the license in the registry
        /// </summary>
        /// <returns></returns>
        public String GetLicenseDetails()
        {
            return m_schemaManager.GetLicenseDetails();
        }

        /// <summary>
        /// Read license from the registry.  Need to use this instead of reading the registry directly
        /// from the client because the client may run in user context.  The service always runs in
        /// system context.
        /// </summary>
        /// <returns></returns>
        public string GetRunningLicense()
        {
            return m_schemaManager.GetRunningLicense();
        }


        /// <summary>
        /// Get the license details for an arbitrary license string
        /// </summary>
        /// <param name="licenseStr"></param>
        /// <returns></returns>
        public String GetLicenseDetails(String licenseStr)
        {
            return m_schemaManager.GetLicenseDetails(licenseStr); 
        }

        /// <summary>
        /// Read license from the registry and tests validity date for trial licenses
        /// </summary>
        /// <returns></returns>
        public Boolean IsLicenseValid()
        {
            return m_schemaManager.IsLicenseValid();
        }

        /// <summary>
        /// Test a license that is known to be valid whether it is over server limit
        /// </summary>
        /// <returns>true or false</returns>
        public Boolean IsLicenseValidWithLimitCheck()
        {
            return m_schemaManager.IsLicenseValidWithLimitCheck();
        }

        /// <summary>
        /// When a trial license expires after 30 days, this number is less than zero while
        /// the service is processing the expired registry entry
        /// </summary>
        /// <returns></returns>
        public int DaysLeftInLicense()
        {
            return m_schemaManager.DaysLeftInLicense();
        }

        /// <summary>
        /// Test whether it is a trial license.  Works when the current license is expired.
        /// </summary>
        /// <returns></returns>
        public Boolean IsTrialLicense()
        {
            return m_schemaManager.IsTrialLicense();
        }
        /// <summary>
        /// Test whether the connection to the repository is valid, don't create a repository to test
        /// </summary>
        /// <param name="errorStr"></param>
        /// <returns></returns>
        public Boolean TestServiceConnectionIsValid(ref String errorStr)
        {
            // Passing false keeps the test from creating a repository.
            return m_schemaManager.TestConnectionIsValid(false, ref errorStr);
        }
        /// <summary>
        /// Scratch
        /// </summary>
        public void TestCode()
        {
            SCMLog.Log.Info(((WindowsIdentity)Thread.CurrentPrincipal.Identity).Name);
            SCMLog.Log.Info(WindowsIdentity.GetCurrent().Name);
            // "__remotePrincipal" is read from the remoting call context. A null entry is logged
            // as an unknown caller.
            IIdentity remotePrincipal = (IIdentity)CallContext.GetData("__remotePrincipal");
            if (remotePrincipal == null)
            {
                SCMLog.Log.Info(" by an unknown caller");
                return;
            }
            SCMLog.Log.Info(remotePrincipal.Name);
        }
 
    }
}
