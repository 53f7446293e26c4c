/*
 * Wraps a SQL Server repository database that holds registered servers, managed databases, schema
 * snapshots, scripts, plans, history and alert settings. Most methods wrap one stored procedure
 * call and return an rCodes value or a DataSet. One long-lived connection, m_RepositoryConnection,
 * is opened by ConnectToRepositoryServer and carries USE statements, script batches and
 * transactions. Most queries instead open a short connection from BuildCompleteConnectionString,
 * which adds the repository database name to the shared m_connectionString.
 * EnsureValidRepositoryConnection runs first in most calls and reconnects whenever the shared
 * connection is not open. ConnectToRepository then selects the repository database and upgrades
 * older versions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Diagnostics;
using mibeDex.SchemaCompare;
using mibeDex.ObjectSchema;
using mibeDex.ObjectSchema.Extension;
using Utility;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;

namespace SchemaManager
{
    /// <summary>
    /// Holds the connection settings and the shared connection for one repository server, and
    /// subclasses may override the virtual connect, execute and lookup methods. Most methods report
    /// failure through int rCodes values rather than exceptions. The DataSet-returning methods are
    /// the exception: they throw when no repository connection can be made, and query errors
    /// propagate out of them.
    /// </summary>
    public class SQLSchemaRepository
    {
        /// <summary>
        /// Server to connect to. EnsureValidRepositoryConnection refuses to connect while it is
        /// null or empty and returns NO_SERVER_NAME without touching the network.
        /// </summary>
        protected string m_serverName;
        /// <summary>
        /// SQL login name. When it is null or empty, the connection string uses Integrated Security
        /// with the Windows identity of the process instead of a login and password.
        /// </summary>
        protected string m_userName;
        /// <summary>
        /// Password paired with m_userName. It only goes into the connection string when m_userName
        /// is non-empty, so with Windows authentication its value does not matter.
        /// </summary>
        protected string m_password;

        /// <summary>
        /// Long-lived connection used by ExecuteNonQuery, ExecuteNonQueryBatch and
        /// BeginTransaction. ConnectToRepositoryServer replaces it, and
        /// EnsureValidRepositoryConnection rebuilds it whenever it is null or in any state other
        /// than Open.
        /// </summary>
        protected SqlConnection m_RepositoryConnection;

        /// <summary>
        /// Plan types keyed by their recNo, filled by LoadPlanTypesTable. It stays null until that
        /// method has succeeded at least once.
        /// </summary>
        protected Dictionary<int, PlanType> m_plans;

        /// <summary>
        /// Chooses the registry hive that ConnectToRepositoryServer reads the connection timeout
        /// from: the machine-wide key when true, the per-user key when false.
        /// </summary>
        protected bool m_bRunningWithinService = false;

        /// <summary>
        /// Base connection string with no Database entry, always ending in a semicolon.
        /// ConnectToRepositoryServer and TestConnectionToRepositoryServer rebuild it, and
        /// BuildCompleteConnectionString appends Database= to it directly, so the trailing
        /// semicolon has to stay.
        /// </summary>
        private string m_connectionString;

        /// <summary>
        /// Connection timeout in seconds, read from the registry on each connect or test. It is 30
        /// when the value name is absent, and it is copied into the Connection Timeout entry of the
        /// connection string.
        /// </summary>
        private int m_iTimeCount = 0;
        //no default constructor
        public SQLSchemaRepository(string serverName, string userName, string password, bool bRunningInService)
        {
             // Only stores the settings. No connection is opened until ConnectToRepositoryServer
             // or EnsureValidRepositoryConnection runs.
             m_serverName = serverName;
             m_userName = userName;
             m_password = password;
             m_RepositoryConnection = null;
             m_bRunningWithinService = bRunningInService;
        }

        ~SQLSchemaRepository()
        {
            //if the m_RepositoryConnection is included in a connection pool, don't 
            //destroy it.
            if (m_RepositoryConnection != null)
            {
                if (m_RepositoryConnection.State != ConnectionState.Closed)
                {
                }
            }
        }

        /// <summary>
        /// Only replaces the stored credentials. An already open m_RepositoryConnection keeps its
        /// old login, because EnsureValidRepositoryConnection reconnects only when the connection
        /// is not open. The new values take effect on the next ConnectToRepositoryServer call, or
        /// after Disconnect followed by any method that runs the connection check.
        /// </summary>
        public int UpdateCredientals(string userName, string password)
        {
            m_userName = userName;
            m_password = password;
            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Opens a fresh shared connection to the login's default database, because the string has
        /// no Database entry; ConnectToRepository issues USE afterwards. Returns OKAY,
        /// INVALID_OP_EXC, PASSWORD_EXPIRED, or SQL_EXC for any other failure, and logs the message
        /// on every failure path. The arguments overwrite the stored settings even when the connect
        /// then fails.
        /// </summary>
        protected virtual int ConnectToRepositoryServer(string serverName, string userName, string password)
        {
            // A connection that is not closed is closed before the field is overwritten, so the
            // old object does not keep its session after being replaced.
            if (m_RepositoryConnection != null)
            {
                if (m_RepositoryConnection.State != ConnectionState.Closed) 
                {
                    m_RepositoryConnection.Close();
                }
            }

            // The arguments become the stored settings, so the parameterless overload and later
            // reconnects through EnsureValidRepositoryConnection reuse them.
            m_serverName = serverName;
            m_userName = userName;
            m_password = password;

            // Registry.GetValue yields the default 30 when the value name is missing under an
            // existing key. The stored value has to be a DWORD for the int cast to succeed,
            // because a DWORD is returned as a boxed int.
            if (m_bRunningWithinService)
            {
                m_iTimeCount = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            }
            else
            {
                m_iTimeCount = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
            }

            // An empty user name selects Windows authentication; otherwise the login and password
            // are written into the string. For example, server SQL01 with no user and timeout 30
            // gives Data Source=SQL01;Integrated Security=SSPI;Pooling=true;Connection Timeout=30;
            // after the application name entry.
            if (m_userName == null || m_userName.Length == 0)
            {
                m_connectionString = "Application Name=SQL change manager;Data Source=" + m_serverName
                                    + ";Integrated Security=SSPI;Pooling=true;Connection Timeout=" + m_iTimeCount.ToString() + ";";
            }
            else
            {
                m_connectionString = "Application Name=SQL change manager;Data Source=" + m_serverName
                                    + ";User ID=" + m_userName + ";password=" + m_password
                                    + ";Pooling=true;Connection Timeout=" + m_iTimeCount.ToString() + ";";
            }

            m_RepositoryConnection = new SqlConnection(m_connectionString);

            try
            {
                // Only Open is guarded. Building the SqlConnection from the string happens above,
                // outside the try.
                m_RepositoryConnection.Open();
            }
            catch (System.InvalidOperationException e)
            {
                SCMLog.Log.Error(e.Message);
                return (int)rCodes.INVALID_OP_EXC;
            }
            catch (SqlException e)
            {
                SCMLog.Log.Error(e.Message);
                // These two server error numbers are reported separately as PASSWORD_EXPIRED.
                // Every other SqlException maps to SQL_EXC.
                if (e.Number == 18487 || e.Number == 18488) return (int)rCodes.PASSWORD_EXPIRED;
                return (int)rCodes.SQL_EXC;
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in ConnectToRepositoryServer: " + e.Message);
                return (int)rCodes.SQL_EXC;
            }

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Reconnects with the stored server, user and password. EnsureValidRepositoryConnection
        /// calls this overload when the shared connection is missing or not open.
        /// </summary>
        public int ConnectToRepositoryServer()
        {
            return ConnectToRepositoryServer(m_serverName, m_userName, m_password);
        }

        /// <summary>
        /// Checks that a connection can be opened, using a throwaway SqlConnection that leaves
        /// m_RepositoryConnection as it was. It does rebuild m_connectionString and m_iTimeCount,
        /// so later BuildCompleteConnectionString calls use the string built here. A true
        /// bFromConsole reads the per-user registry key and false reads the machine key, the
        /// reverse sense of m_bRunningWithinService. Return codes match ConnectToRepositoryServer.
        /// </summary>
        public int TestConnectionToRepositoryServer(bool bFromConsole)
        {
            try
            {
                if (bFromConsole)
                {
                    m_iTimeCount = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
                }
                else
                {
                    m_iTimeCount = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager", "ConnectionTimeout", 30);
                }
            }
            catch (Exception ex)
            {
                // Here a failed registry read is tolerated, unlike in ConnectToRepositoryServer:
                // the error is logged and the 30-second default is used.
                m_iTimeCount = 30;
                SCMLog.Log.Error(ex.Message);        
            }

            if (m_userName == null || m_userName.Length == 0)
            {
                m_connectionString = "Application Name=SQL change manager;Data Source=" + m_serverName
                                    + ";Integrated Security=SSPI;Pooling=true;Connection Timeout=" + m_iTimeCount.ToString() + ";";
            }
            else
            {
                // With a SQL login this string sets Pooling=false, so Open always creates a new
                // physical session; the integrated-security branch keeps pooling on. Because the
                // result is stored in m_connectionString, per-call connections made afterwards
                // also use pooling off until the next ConnectToRepositoryServer.
                m_connectionString = "Application Name=SQL change manager;Data Source=" + m_serverName
                                    + ";User ID=" + m_userName + ";password=" + m_password
                                    + ";Pooling=false;Connection Timeout=" + m_iTimeCount.ToString() + ";";
            }

            // This test connection is separate from m_RepositoryConnection, so a successful test
            // does not change the state of the shared connection.
            SqlConnection TestConnection = new SqlConnection(m_connectionString);

            try
            {
                TestConnection.Open();
            }
            catch (System.InvalidOperationException e)
            {
                SCMLog.Log.Error(e.Message);
                return (int)rCodes.INVALID_OP_EXC;
            }
            catch (SqlException e)
            {
                SCMLog.Log.Error(e.Message);
                if (e.Number == 18487 || e.Number == 18488) return (int)rCodes.PASSWORD_EXPIRED;
                return (int)rCodes.SQL_EXC;

            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in ConnectToRepositoryServer: " + e.Message);
                return (int)rCodes.SQL_EXC;
            }

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Gatekeeper called at the start of most methods and inside BuildCompleteConnectionString.
        /// It returns NO_SERVER_NAME when no server is set, and the ConnectToRepositoryServer
        /// result when the shared connection is null or in any state other than Open. Otherwise it
        /// returns OKAY. It issues no USE, so after a reconnect the shared connection sits on the
        /// login's default database until ConnectToRepository runs again.
        /// </summary>
        public int EnsureValidRepositoryConnection()
        {
            if (m_serverName == null || m_serverName.Length == 0)
            {
                SCMLog.Log.Error("Attempting to connect without server name being set");
                return (int)rCodes.NO_SERVER_NAME;
            }

            if (m_RepositoryConnection == null || m_RepositoryConnection.State != ConnectionState.Open)
            {
                return ConnectToRepositoryServer();
            }

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Closes the shared connection, but only when it is Open, and logs failures instead of
        /// throwing them. The object stays in m_RepositoryConnection, so the next
        /// EnsureValidRepositoryConnection sees a connection that is not open and reconnects.
        /// </summary>
        public virtual void Disconnect()
        {
            if (m_RepositoryConnection != null)
            {
                if (m_RepositoryConnection.State == ConnectionState.Open)
                {
                    try
                    {
                        m_RepositoryConnection.Close();
                    }
                    catch (System.InvalidOperationException e)
                    {
                        SCMLog.Log.Error(e.Message);
                    }
                    catch (SqlException e)
                    {
                        SCMLog.Log.Error(e.Message);
                    }
                    catch (Exception e)
                    {
                        SCMLog.Log.Error("Unknown Exception in Disconnect: " + e.Message);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Switches the shared connection to the repository database, reads its version and applies
        /// at most one upgrade step per call. Worked cases: version 1 runs UpgradeRepository,
        /// version 2 runs UpgradeRepository_To_1_3, and version 3 or higher returns OKAY with
        /// nothing changed. A failed USE always comes back as NO_DB_CONNECTION, not the server
        /// error number that ExecuteNonQuery returned.
        /// </summary>
        public virtual int ConnectToRepository()
        {
            // The repository name resource is concatenated into the statement text, so it has to
            // be a valid database identifier as written.
            string C = "USE " + Properties.Resources.RepositoryName;
            int i = ExecuteNonQuery(C);
            if (i != (int)rCodes.OKAY)
            {
                return (int)rCodes.NO_DB_CONNECTION;
            }

            int versionNo = 0;
            // GetRepositoryVersion reads through its own per-call connection, whose string names
            // the database, so its result does not depend on the USE just issued on the shared
            // connection.
            i = GetRepositoryVersion(ref versionNo);
            if (i != (int)rCodes.OKAY)
            {
                return i;
            }
            if (versionNo < 2)
            {
                i = UpgradeRepository();
            }
            else if (versionNo < 3)
            {
                i = UpgradeRepository_To_1_3();
            }
            return i;
        }

        /// <summary>
        /// The same USE step as ConnectToRepository, with no version read and no upgrade.
        /// CreateDataStore calls it right after creating the database and before the setup script
        /// has run.
        /// </summary>
        public virtual int ConnectToRepositoryNoVersionCheck()
        {
            string C = "USE " + Properties.Resources.RepositoryName;
            int i = ExecuteNonQuery(C);
            if (i != (int)rCodes.OKAY)
            {
                return (int)rCodes.NO_DB_CONNECTION;
            }

            return i;
        }

        /// <summary>
        /// Builds a new repository in three ordered steps on the shared connection. First it runs
        /// the CreateDatabaseTSQL resource, then USE on the new database, then the setup resource
        /// as a GO-separated batch. The order matters because the setup statements run in whichever
        /// database the shared connection is on at that moment. The key passed to GetObject has to
        /// match the resource name exactly as spelled here.
        /// </summary>
        public virtual int CreateDataStore()
        {
            SCMLog.Log.Info("Creating Repository");

            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            //create the datastore
            //Create the database (via TSQL deluxe)
            string setupRepository = (string)Properties.Resources.ResourceManager.GetObject("SetupRepsository");
            SqlCommand setupCommand = new SqlCommand(setupRepository, m_RepositoryConnection);

            // Any failure of the create step is reported as CANT_CREATE_REPOSITORY, whatever
            // server error number ExecuteNonQuery returned.
            i = ExecuteNonQuery(Properties.Resources.CreateDatabaseTSQL);
            if (i != (int)rCodes.OKAY) 
                return (int)rCodes.CANT_CREATE_REPOSITORY;

            // A failed USE returns NO_DB_CONNECTION. The setup batch then returns OKAY or the
            // server error number of its first failing statement, and the statements before that
            // one stay applied.
            i = ConnectToRepositoryNoVersionCheck();
            if (i != (int)rCodes.OKAY) return i;

            //fill in the tables and populate
            i = ExecuteNonQueryBatch(setupRepository);
            if (i != (int)rCodes.OKAY) return i;

            SCMLog.Log.Info("Create Repository - Complete");

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Runs the upgrade script resource as a GO-separated batch on the shared connection. It
        /// relies on that connection already being on the repository database, which
        /// ConnectToRepository arranges with USE before calling it.
        /// </summary>
        public virtual int UpgradeRepository()
        {
            SCMLog.Log.Info("Upgrading Repository");

            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            string upgradeRepsitory = (string)Properties.Resources.ResourceManager.GetObject("UpgradeRepsository");
            SqlCommand upgradeCommand = new SqlCommand(upgradeRepsitory, m_RepositoryConnection);

            // Returns the first failing statement's server error number, or GHETTO_EXC for a
            // non-SQL exception. Earlier batches are not rolled back.
            i = ExecuteNonQueryBatch(upgradeRepsitory);
            if (i != (int)rCodes.OKAY) return i;

            SCMLog.Log.Info("Upgrade Repository - Complete");

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Brings a version-2 repository to version 3 by running the inline script below through
        /// ExecuteNonQueryBatch. It runs on the shared connection, which ConnectToRepository has
        /// already switched to the repository database.
        /// </summary>
        public virtual int UpgradeRepository_To_1_3()
        {
            SCMLog.Log.Info("Upgrading Repository");

            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            // Three batches: the version row update, then two ALTER PROCEDURE statements, each in
            // its own batch because ALTER PROCEDURE must begin its batch. The GO lines only split
            // when this source file keeps CRLF line endings, since a verbatim literal takes its
            // line breaks from the file. As redefined, SP_SearchRawSchemaIndexByHash reuses a raw
            // schema only when its hash equals that of the database's most recent capture, and
            // SP_AddSchema leaves recno 0 for an unregistered server.
            string upgradeRepsitory = @"
UPDATE RepositoryVersion SET verisonNo = 3

GO

ALTER Procedure [dbo].[SP_SearchRawSchemaIndexByHash] (@hash binary(20), @managedDatabaseIndex int, @recno int Output) AS
BEGIN
    SET NOCOUNT ON;	
    declare @schemarecno int
    declare @prevhash    binary(25)

    Select @recno = 0

    -- Get the index of the most recent schema
    select @schemarecno = RawSchemaIndex from SchemaMap where CaptureTime = (select max(CaptureTime) from SchemaMap where ManagedDatabaseIndex = @managedDatabaseIndex)

    -- If null, then no previously stored schema found
    if @schemarecno is null
        return

    -- Get the previously stored hash
    select @prevhash = hash from RawSchemas where recno = @schemarecno

    if @prevhash is null
    return

    -- Compare the hash with that of the previous schema. If they're the 
    -- same, then return the index of previously stored schema.
    if @prevhash = @hash
        set @recno = @schemarecno

END

GO

ALTER PROCEDURE SP_AddSchema(@hash binary(25), @RawSchema image, @mibeDexVersion nvarchar(25), @NoOfTables int, 
                @NoOfViews int, @NoOfSPs int, @NoOfUsers int, @NoOfRoles int,  @NoOfUserTypes int, 
                @NoOfUserFunctions int, @NoOfCatalogs int, @NoOfDefaults int, @databaseName nvarchar(200),
                @serverName nvarchar(100), @instanceName nvarchar(100), @captureTime DateTime, @Label nvarchar(100), @recno int OUTPUT) AS
BEGIN
  SET NOCOUNT ON;
  Declare @rawSchemaIndex int
  Declare @managedDatabaseIndex int
  Declare @serverIndex int
  Select @recno = 0

  Exec SP_SearchForSQLServerInfoIndex @serverName, @instanceName, @serverIndex output
  if @serverIndex = 0 -- if it's not a server, no need to play
    return

  Exec SP_InsertSearchManagedDatabaseWithServerIndex @serverIndex, @databaseName, @managedDatabaseIndex output
  if @managedDatabaseIndex = 0 -- this shouldn't ever happen, since InsertSearch will create a record if necessary
    return

  Select @rawSchemaIndex  =  0
  Exec SP_SearchRawSchemaIndexByHash @hash, @managedDatabaseIndex, @rawSchemaIndex output

  if @rawSchemaIndex = 0 -- zero means that the rawschema wasn't found
    Begin
    Exec SP_InsertRawSchema @hash, @RawSchema, @mibeDexVersion, @NoOfTables, @NoOfViews, @NoOfSPs, @NoOfUsers, @NoOfRoles,  @NoOfUserTypes, @NoOfUserFunctions, @NoOfCatalogs, @NoOfDefaults, @rawSchemaIndex output
    end

  Exec SP_InsertSchemaMap @managedDatabaseIndex, @rawSchemaIndex, @captureTime, @Label, @recno OUTPUT
END";

            SqlCommand upgradeCommand = new SqlCommand(upgradeRepsitory, m_RepositoryConnection);

            // Each batch runs as its own command, so the version row already reads 3 if a later
            // ALTER batch fails.
            i = ExecuteNonQueryBatch(upgradeRepsitory);
            if (i != (int)rCodes.OKAY) return i;

            SCMLog.Log.Info("Upgrade Repository - Complete");

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Drops the repository database. The shared connection moves to master first, because a
        /// database cannot be dropped while a session is using it.
        /// </summary>
        public virtual int DeleteDataStore()
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            // A failure here returns the server error number from ExecuteNonQuery, and nothing is
            // dropped.
            i = ExecuteNonQuery("USE MASTER");
            if (i != (int)rCodes.OKAY) return i;

            // This works around the fact that EnsureValidRepositoryConnection 
            // can not only return an old connection, but a pool of old connections
            // is likely to be reused, causing the delete to fail.
            SqlConnection.ClearAllPools();

            // Returns OKAY or the server error number. The shared connection stays open on master
            // afterwards, so ConnectToRepository has to run before repository methods that use the
            // shared connection.
            string drop = "DROP DATABASE " + Properties.Resources.RepositoryName;
            return ExecuteNonQuery(drop);
        }

        /// <summary>
        /// Runs one statement on the shared connection with no parameters, so any values have to be
        /// part of the text already. It runs in whichever database that connection is on, and it
        /// fails into the catch blocks when the connection is not open. The return value mixes two
        /// code spaces: OKAY, the server's SqlException.Number, or GHETTO_EXC for anything else.
        /// Callers therefore test only for OKAY.
        /// </summary>
        protected virtual int ExecuteNonQuery(string sqlCmd)
        {

            SqlCommand command = new SqlCommand(sqlCmd, m_RepositoryConnection);

            try
            {
                command.ExecuteNonQuery();
                return (int)rCodes.OKAY;
            }
            catch (SqlException e)
            {
                SCMLog.Log.Error(e.Message.ToString());
                return e.Number;
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                return (int)rCodes.GHETTO_EXC;
            }
        }

        /// <summary>
        /// Splits a T-SQL script at lines holding only GO, in any letter case, and runs the pieces
        /// in order on the shared connection, stopping at the first failure. Worked example: A,
        /// CRLF, GO, CRLF, B gains a trailing CRLF and splits into A and B followed by CRLF. A GO
        /// with surrounding spaces, a GO on the very first line, or LF-only line endings is not
        /// recognised, so that text reaches the server unsplit.
        /// </summary>
        public virtual int ExecuteNonQueryBatch(string sqlCmd)
        {
            //extra line added to get rid of the case when go is on the 
            //last line and didn't cause a carriage return
            sqlCmd += "\r\n";
            // The four spellings cover every casing of the two letters. Each one has to sit
            // between CRLF pairs exactly.
            string[] splitter = { "\r\ngo\r\n", "\r\ngO\r\n", "\r\nGo\r\n", "\r\nGO\r\n" };
            // RemoveEmptyEntries drops the empty piece left when the script ends with a GO line,
            // so no blank command is sent.
            string[] commands = sqlCmd.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            foreach (string individualCmd in commands)
            {
                SqlCommand command = new SqlCommand(individualCmd, m_RepositoryConnection);

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(command);
                    SCMLog.Log.Error("caused an error.  Details:" + e.Message.ToString());

                    // The server error number of the first failing piece is returned and the later
                    // pieces are skipped. Earlier pieces stay applied because no transaction
                    // surrounds the loop.
                    return e.Number;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.GHETTO_EXC;
                }
            }

            return (int)rCodes.OKAY;
        }

        //fetch the reference to the transaction from the dbconnection
        public virtual SqlTransaction BeginTransaction(string transactionName)
        {
            // Starts a named transaction on the shared connection, which has to be open already.
            // Only commands attached to m_RepositoryConnection can take part in it; the per-call
            // connections opened by the lookup and insert methods do not.
            return m_RepositoryConnection.BeginTransaction(transactionName);
        }

        /// <summary>
        /// Reserves the next number from the HighWater table. It reads Mark, adds one and writes
        /// the result back with an UPDATE conditioned on the old value. Example: Mark 41 gives
        /// recno 42, and the update sets 42 only where Mark is still 41. If the connection check
        /// fails, its rCodes value is returned in place of a number.
        /// </summary>
        protected virtual int GenUniqueRecNo()
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            int recno = 0;
            // The lock only serialises callers that share this instance. Other instances and
            // processes are kept apart by the WHERE Mark = @OldValue condition instead.
            lock (this)
            {
                using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
                {
                    newConnection.Open();
                    System.Data.SqlClient.SqlDataAdapter da = new SqlDataAdapter("SELECT Mark FROM HighWater", newConnection);
                    // Both parameters are bound to the Mark column, so Update fills them from the
                    // modified row rather than from explicit values.
                    da.UpdateCommand = new SqlCommand("UPDATE HighWater SET Mark = @NewValue WHERE Mark = @OldValue", newConnection);
                    da.UpdateCommand.Parameters.Add("@NewValue", SqlDbType.Int, 4, "Mark");
                    SqlParameter parameter = da.UpdateCommand.Parameters.Add("@OldValue", SqlDbType.Int, 4, "Mark");
                    // Original makes @OldValue carry the value as it was read, 41 in the example,
                    // while @NewValue carries the current value, 42.
                    parameter.SourceVersion = DataRowVersion.Original;

                    DataSet ds = new DataSet();
                    da.Fill(ds, "HighWater");
                    DataRow row = ds.Tables["HighWater"].Rows[0];
                    // Rows[0] requires HighWater to hold at least one row, and the first row is
                    // treated as the counter.
                    recno = ((int)row["Mark"]) + 1;
                    row["Mark"] = recno;
                    // If the conditional update matches no row because another writer changed Mark
                    // first, the DataAdapter raises DBConcurrencyException, which is not caught in
                    // this method.
                    i = da.Update(ds, "HighWater");
                    return recno;
                }
            }
        }

        /// <summary>
        /// Returns the base string plus the repository database name. For example, a base ending in
        /// Connection Timeout=30; becomes that text followed by Database= and the RepositoryName
        /// resource. It calls EnsureValidRepositoryConnection first, so even methods without their
        /// own check reconnect the shared connection here. It returns an empty string when that
        /// check fails.
        /// </summary>
        public string BuildCompleteConnectionString()
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return "";

            // Per-call connections built from this string open directly in the repository
            // database, independent of the USE issued on the shared connection.
            return (m_connectionString + "Database=" + Properties.Resources.RepositoryName);
        }

        /// <summary>
        /// Reads the repository schema version through SP_GetRepositoryVersion on a short-lived
        /// connection. Once the connection check passes, versionNo is zeroed, so every later
        /// failure leaves the caller with 0. An empty result and any exception both give
        /// BAD_VERSION_FROM_DB_ERROR.
        /// </summary>
        public int GetRepositoryVersion(ref int versionNo)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            versionNo = 0;
            // The command is created without a connection and attached once the new connection is
            // open, the same pattern the lookups below follow.
            SqlCommand command = new SqlCommand("Exec SP_GetRepositoryVersion");

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    // ExecuteScalar returns null when the procedure yields no rows. The value has
                    // to be a boxed int, so a NULL or differently typed result throws and is
                    // caught as BAD_VERSION_FROM_DB_ERROR.
                    object obj = command.ExecuteScalar();
                    if (obj == null)
                        return (int)rCodes.BAD_VERSION_FROM_DB_ERROR;
                    //note that we can't do versionNo = (int)command.ExecuteScalar();
                    versionNo = (int)obj;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.BAD_VERSION_FROM_DB_ERROR;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.BAD_VERSION_FROM_DB_ERROR;
                }
            }
        }

        /// <summary>
        /// Finds a registered server by name and instance through SP_GetSQLServerInfo and builds a
        /// SQLServerInfo from the first returned row. serverInfo is set to null up front, so it is
        /// null on the connection-failure and not-found paths. Both names are trimmed before the
        /// query but not upper-cased, while RegisterServer stores them upper-cased.
        /// </summary>
        public int LookupSQLServer(string serverName, string instanceName, ref SQLServerInfo serverInfo)
        {
            //null out the info 
            serverInfo = null;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("EXEC SP_GetSQLServerInfo @serverName, @instanceName");

            //now add a parameter object for the search criteria field
            command.Parameters.Add("@serverName", SqlDbType.VarChar, 50).Value = serverName.Trim();
            // Null names throw from Trim. An empty instanceName stands for a server with no
            // instance part, as SplitSQLName produces for a name without a separator.
            command.Parameters.Add("@instanceName", SqlDbType.VarChar, 50).Value = instanceName.Trim();

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                //set this in again, since the sqlserver massive state machine has forgotten it
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                // No rows means no registered server matched. The log line includes the instance
                // only when one was given.
                if (!reader.HasRows)
                {
                    if (instanceName.Length > 0)
                    {
                        SCMLog.Log.Error("Registered server not found " + serverName + "\\" + instanceName);
                    }
                    else
                    {
                        SCMLog.Log.Error("Registered server not found" + serverName);
                    }
                    reader.Close();
                    return (int)rCodes.SERVER_NOT_FOUND_IN_REPOSITORY;
                }

                // Only the first row is read; any further rows are ignored.
                reader.Read();

                serverInfo = new SQLServerInfo();
                serverInfo.m_serverName = ((string)reader["ServerName"]).Trim();
                serverInfo.m_instanceName = ((string)reader["InstanceName"]).Trim();
                serverInfo.m_recNo = ((int)reader["recNo"]);
                serverInfo.m_loginType = ((int)reader["LoginType"]);
                string loginUserName = ((string)reader["LoginUserName"]).Trim();
                string loginPassword = ((string)reader["Password"]).Trim();
                serverInfo.m_isLicensed = ((bool)reader["IsLicensed"]);

                // For login type 1, the stored name and password are passed through
                // UsefulFunctions.DecryptString with the same key argument that RegisterServer
                // passes to EncryptString. Any other login type gets empty strings.
                if (serverInfo.m_loginType == 1)  //sql login
                {
                    serverInfo.m_loginUserName = UsefulFunctions.DecryptString(loginUserName, "Schema Manager");
                    serverInfo.m_password = UsefulFunctions.DecryptString(loginPassword, "Schema Manager");
                }
                else
                {
                    serverInfo.m_loginUserName = "";
                    serverInfo.m_password = "";
                }

                reader.Close();
                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Accepts a full name such as SQL01\INST or SQL01/INST, splits it with SplitSQLName and
        /// delegates to the name-and-instance overload.
        /// </summary>
        public int LookupSQLServer(string fullServerName,                                     
                                     ref SQLServerInfo serverInfo)
        {
            string serverName = "";
            string instanceName = "";
            // Example: SQL01\INST splits into SQL01 and INST, while a name with no separator gives
            // an empty instance.
            SplitSQLName(fullServerName, ref serverName, ref instanceName);
            return LookupSQLServer(serverName, instanceName, ref serverInfo);
        }

        /// <summary>
        /// The same lookup keyed by the server's recNo, through SP_GetSQLServerInfoByIndex. Unlike
        /// the name overload it does not read IsLicensed, so m_isLicensed keeps the initial value
        /// of a new SQLServerInfo.
        /// </summary>
        public int LookupSQLServer(int serverIndex, ref SQLServerInfo serverInfo)
        {
            //null out the info 
            serverInfo = null;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            // The index is sent as an Int parameter rather than being concatenated into the text.
            SqlCommand command = new SqlCommand("EXEC SP_GetSQLServerInfoByIndex @serverIndex");

            //now add a parameter object for the search criteria field
            command.Parameters.Add("@serverIndex", SqlDbType.Int, 4).Value = serverIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    SCMLog.Log.Error("Registered server index not found " + serverIndex.ToString());
                    reader.Close();
                    return (int)rCodes.SERVER_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                serverInfo = new SQLServerInfo();
                serverInfo.m_serverName = ((string)reader["ServerName"]).Trim();
                serverInfo.m_instanceName = ((string)reader["InstanceName"]).Trim();
                serverInfo.m_recNo = ((int)reader["recNo"]);

                serverInfo.m_loginType = ((int)reader["LoginType"]);
                string loginUserName = ((string)reader["LoginUserName"]).Trim();
                string loginPassword = ((string)reader["Password"]).Trim();

                if (serverInfo.m_loginType == 1)  //sql login
                {
                    serverInfo.m_loginUserName = UsefulFunctions.DecryptString(loginUserName, "Schema Manager");
                    serverInfo.m_password = UsefulFunctions.DecryptString(loginPassword, "Schema Manager");
                }
                else
                {
                    serverInfo.m_loginUserName = "";
                    serverInfo.m_password = "";
                }


                reader.Close();
                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Inserts or updates a server row through SP_InsertUpdateSQLServerInfo and writes the
        /// row's recNo back into serverInfo. There is no explicit connection check here;
        /// BuildCompleteConnectionString performs one. Any exception, including a failed execute,
        /// is written to Trace and returns CANT_ADD_ENTRY. A failure in Open is not caught, because
        /// Open sits outside the try.
        /// </summary>
        public int RegisterServer(ref SQLServerInfo serverInfo)
        {
            // Login type 0 blanks the credentials on the caller's own object before encryption, so
            // the caller sees empty strings afterwards too.
            if (serverInfo.m_loginType == 0)
            {
                serverInfo.m_loginUserName = "";
                serverInfo.m_password = "";
            }

            SqlCommand command = new SqlCommand("Exec SP_InsertUpdateSQLServerInfo @serverName, @instanceName, @loginType, @loginUser, @password, @isLicensed, @recno OUTPUT");

            // Both names are stored trimmed and upper-cased; for example, " sql01 " is stored as
            // SQL01.
            command.Parameters.Add("@serverName", SqlDbType.VarChar, 50).Value = serverInfo.m_serverName.ToUpper().Trim();
            command.Parameters.Add("@instanceName", SqlDbType.VarChar, 50).Value = serverInfo.m_instanceName.ToUpper().Trim();
            command.Parameters.Add("@loginType", SqlDbType.Int, 4).Value = serverInfo.m_loginType;
            // Credentials are passed through EncryptString before storage. LookupSQLServer
            // reverses this, but only for login type 1.
            command.Parameters.Add("@loginUser", SqlDbType.VarChar, 50).Value = UsefulFunctions.EncryptString(serverInfo.m_loginUserName, "Schema Manager");
            command.Parameters.Add("@password", SqlDbType.VarChar, 50).Value = UsefulFunctions.EncryptString(serverInfo.m_password, "Schema Manager");
            // IsLicensed is always written as true, whatever m_isLicensed holds.
            command.Parameters.Add("@isLicensed", SqlDbType.Bit, 1).Value = true;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            // @recno is output-only. After execution it holds the recNo that the procedure
            // assigned or matched.
            command.Parameters["@recno"].Direction = ParameterDirection.Output;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteNonQuery();
                    // The cast requires the procedure to set @recno. A NULL output throws and ends
                    // up as CANT_ADD_ENTRY.
                    serverInfo.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Runs a parameterless command text and returns every result set in a new DataSet, one
        /// table per set. spName is executed as text, so callers pass the full EXEC string. It
        /// throws when the connection check fails, and query errors propagate from Fill.
        /// </summary>
        public DataSet RunStoredProcedure(string spName)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                throw new Exception("Unable to get valid repository connection.");

            SCMLog.Log.Info("Running Stored Procedure: " + spName);

            // The connection is not opened here, because Fill opens a closed connection itself and
            // closes it again when it is done.
            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlDataAdapter daPlans = new SqlDataAdapter(spName, newConnection);

            DataSet foundPlans = new DataSet();
            daPlans.Fill(foundPlans);

            return foundPlans;
        }

        public DataSet RunStoredProcedureWithRecNo(string spName, int recNo)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                throw new Exception("Unable to get valid repository connection.");

            SCMLog.Log.Info("Running Stored Procedure: " + spName);
            SCMLog.Log.Info("with recno: " + recNo.ToString());

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlCommand cmd = new SqlCommand(spName + " @recno");
            cmd.Parameters.Add("@recno", SqlDbType.Int).Value = recNo;
            cmd.Connection = newConnection;
            SqlDataAdapter daPlans = new SqlDataAdapter(cmd);

            DataSet foundPlans = new DataSet();
            daPlans.Fill(foundPlans);

            return foundPlans;
        }

        public DataSet RunStoredProcedureWith2Parameters(string spName, int no1, int no2)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                throw new Exception("Unable to get valid repository connection.");

            SCMLog.Log.Info("Running Stored Procedure: " + spName);
            SCMLog.Log.Info("with no1: " + no1.ToString());
            SCMLog.Log.Info("with no2: " + no2.ToString());

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlCommand cmd = new SqlCommand(spName + " @no1, @no2");
            cmd.Parameters.Add("@no1", SqlDbType.Int).Value = no1;
            cmd.Parameters.Add("@no2", SqlDbType.Int).Value = no2;
            cmd.Connection = newConnection;
            SqlDataAdapter daPlans = new SqlDataAdapter(cmd);

            DataSet foundPlans = new DataSet();
            daPlans.Fill(foundPlans);

            return foundPlans;
        }

        /// <summary>
        /// This is the pattern most DataSet getters below follow: log the message and rethrow, so
        /// callers receive the exception rather than a code.
        /// </summary>
        public DataSet GetRegisteredServers ()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetRegisteredServers");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error(e.Message);
                throw e;
            }
        }

        public DataSet GetRegistredServerByIndex(int recNo)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetRegisteredServerByIndex", recNo);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetRegistredServerByIndex: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Loads a stored raw schema by recNo through SP_GetRawSchemaByIndex into a new RawSchema.
        /// An empty result sets rawSchemaRec to null and returns NO_DB_ENTRY; a found row fills
        /// every field, including the full blob.
        /// </summary>
        public int LookUpRawSchema(int recNo, ref RawSchema rawSchemaRec)
        {
            // The 0 check runs before EnsureValidRepositoryConnection, so index 0 returns
            // INVALID_ARGUMENT without any database work.
            if (recNo == 0) return (int)rCodes.INVALID_ARGUMENT;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_GetRawSchemaByIndex @recno");
            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recNo;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    rawSchemaRec = null;
                    reader.Close();
                    return (int)rCodes.NO_DB_ENTRY;
                }

                rawSchemaRec = new RawSchema();

                reader.Read();

                // Columns are located by name through GetOrdinal, so the column order in the
                // procedure's result does not matter.
                rawSchemaRec.m_recNo = reader.GetInt32(reader.GetOrdinal("recno"));

                // The hash is copied into a fixed 20-byte buffer. A shorter stored value leaves
                // the remaining bytes at zero.
                rawSchemaRec.m_hash = new byte[20];
                reader.GetBytes(reader.GetOrdinal("hash"), 0, rawSchemaRec.m_hash, 0, 20);

                // GetBytes with a null buffer returns the field's total length, which sizes the
                // array before the second call copies the whole blob into memory.
                int bufferSize = (int)reader.GetBytes(reader.GetOrdinal("RawSchema"), 0, null, 0, 0);
                rawSchemaRec.m_schemaBuffer = new byte[bufferSize];
                reader.GetBytes(reader.GetOrdinal("RawSchema"), 0, rawSchemaRec.m_schemaBuffer, 0, bufferSize);

                rawSchemaRec.m_mibeDexVersion = reader.GetString(reader.GetOrdinal("mibeDexVersion"));
                rawSchemaRec.m_noOfTables = reader.GetInt32(reader.GetOrdinal("NoOfTables"));
                rawSchemaRec.m_noOfViews = reader.GetInt32(reader.GetOrdinal("NoOfViews"));
                rawSchemaRec.m_noOfSPs = reader.GetInt32(reader.GetOrdinal("NoOfSPs"));
                rawSchemaRec.m_noOfUsers = reader.GetInt32(reader.GetOrdinal("NoOfUsers"));
                rawSchemaRec.m_noOfRoles = reader.GetInt32(reader.GetOrdinal("NoOfRoles"));
                rawSchemaRec.m_noOfUserTypes = reader.GetInt32(reader.GetOrdinal("NoOfUserTypes"));
                rawSchemaRec.m_noOfUserFunctions = reader.GetInt32(reader.GetOrdinal("NoOfUserFunctions"));
                rawSchemaRec.m_noOfCatalogs = reader.GetInt32(reader.GetOrdinal("NoOfCatalogs"));
                rawSchemaRec.m_noOfDefautls = reader.GetInt32(reader.GetOrdinal("NoOfDefaults"));

                reader.Close();

                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// The same as the recNo overload, but keyed by the hash through SP_GetRawSchemaByHash; a
        /// null hash gives INVALID_ARGUMENT. PutDatabaseSchemaInRepository uses this overload to
        /// find a schema that is already stored.
        /// </summary>
        public int LookUpRawSchema(byte[] hash, ref RawSchema rawSchemaRec)
        {
            if (hash == null) return (int)rCodes.INVALID_ARGUMENT;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_GetRawSchemaByHash @hash");
            // Binary(20) fixes the parameter length at 20 bytes, the same size the readers copy
            // back out.
            command.Parameters.Add("@hash", SqlDbType.Binary, 20).Value = hash;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    rawSchemaRec = null;
                    reader.Close();
                    return (int)rCodes.NO_DB_ENTRY;
                }

                rawSchemaRec = new RawSchema();

                reader.Read();

                rawSchemaRec.m_recNo = reader.GetInt32(reader.GetOrdinal("recno"));

                rawSchemaRec.m_hash = new byte[20];
                reader.GetBytes(reader.GetOrdinal("hash"), 0, rawSchemaRec.m_hash, 0, 20);

                int bufferSize = (int)reader.GetBytes(reader.GetOrdinal("RawSchema"), 0, null, 0, 0);
                rawSchemaRec.m_schemaBuffer = new byte[bufferSize];
                reader.GetBytes(reader.GetOrdinal("RawSchema"), 0, rawSchemaRec.m_schemaBuffer, 0, bufferSize);

                rawSchemaRec.m_mibeDexVersion = reader.GetString(reader.GetOrdinal("mibeDexVersion"));
                rawSchemaRec.m_noOfTables = reader.GetInt32(reader.GetOrdinal("NoOfTables"));
                rawSchemaRec.m_noOfViews = reader.GetInt32(reader.GetOrdinal("NoOfViews"));
                rawSchemaRec.m_noOfSPs = reader.GetInt32(reader.GetOrdinal("NoOfSPs"));
                rawSchemaRec.m_noOfUsers = reader.GetInt32(reader.GetOrdinal("NoOfUsers"));
                rawSchemaRec.m_noOfRoles = reader.GetInt32(reader.GetOrdinal("NoOfRoles"));
                rawSchemaRec.m_noOfUserTypes = reader.GetInt32(reader.GetOrdinal("NoOfUserTypes"));
                rawSchemaRec.m_noOfUserFunctions = reader.GetInt32(reader.GetOrdinal("NoOfUserFunctions"));
                rawSchemaRec.m_noOfCatalogs = reader.GetInt32(reader.GetOrdinal("NoOfCatalogs"));
                rawSchemaRec.m_noOfDefautls = reader.GetInt32(reader.GetOrdinal("NoOfDefaults"));

                reader.Close();

                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Stores a raw schema only when no row with the same hash exists. On a hit it returns
        /// OKAY, with the caller's reference replaced by the stored record, so m_recNo names the
        /// existing row. On NO_DB_ENTRY it inserts through SP_InsertRawSchema and reads the new
        /// recNo from the output parameter. Insert failures return CANT_ADD_ENTRY.
        /// </summary>
        public int PutDatabaseSchemaInRepository(ref RawSchema rawSchemaRec)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            //look up the hash along with the recno. We need the recno to create the schema mapping record.
            RawSchema lookupResult = null;
            i = LookUpRawSchema(rawSchemaRec.m_hash, ref lookupResult);
            // Any result other than NO_DB_ENTRY ends the method here, including connection and
            // argument failures, and the caller's reference becomes the lookup result.
            if (i != (int)rCodes.NO_DB_ENTRY)
            {
                rawSchemaRec = lookupResult;

                return i;
            }

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                SqlCommand command = new SqlCommand();
                command.Connection = newConnection;

                command.CommandText = "Exec SP_InsertRawSchema @hash, @RawSchema, @mibeDexVersion, @NoOfTables, @NoOfViews, @NoOfSPs, @NoOfUsers, @NoOfRoles,  @NoOfUserTypes, @NoOfUserFunctions, @NoOfCatalogs, @NoOfDefaults, @recno OUTPUT";

                // The output parameter is added first, but SqlCommand binds parameters by name, so
                // its place in the collection does not matter.
                command.Parameters.Add("@recno", SqlDbType.Int, 4);
                command.Parameters["@recno"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@hash", SqlDbType.Binary, 20).Value = rawSchemaRec.m_hash;
                // The Image parameter size is the buffer length, so the whole serialized schema is
                // sent as one value.
                command.Parameters.Add("@RawSchema", SqlDbType.Image, rawSchemaRec.m_schemaBuffer.Length).Value = rawSchemaRec.m_schemaBuffer;
                command.Parameters.Add("@mibeDexVersion", SqlDbType.VarChar, 25).Value = rawSchemaRec.m_mibeDexVersion.Trim();
                command.Parameters.Add("@NoOfTables", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfTables;
                command.Parameters.Add("@NoOfViews", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfViews;
                command.Parameters.Add("@NoOfSPs", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfSPs;
                command.Parameters.Add("@NoOfUsers", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUsers;
                command.Parameters.Add("@NoOfRoles", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfRoles;
                command.Parameters.Add("@NoOfUserTypes", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUserTypes;
                command.Parameters.Add("@NoOfUserFunctions", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUserFunctions;
                command.Parameters.Add("@NoOfCatalogs", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfCatalogs;
                command.Parameters.Add("@NoOfDefaults", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfDefautls;

                try
                {
                    i = command.ExecuteNonQuery();
                    // Only recNo is written back. The other fields keep what the caller supplied,
                    // which matches what was just inserted.
                    rawSchemaRec.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    System.Diagnostics.Trace.Write(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Serializes a schema-object Database to a temp file, reads the file's hash and version
        /// through SnapshotHelper, loads the bytes into memory and deletes the file. It then fills
        /// a new RawSchema with the bytes and the per-category object counts. Nothing is written to
        /// the repository here. Exceptions are logged and rethrown, and rawSchema is replaced only
        /// when OKAY is returned.
        /// </summary>
        public int BuildRawSchemaRecord(mibeDex.ObjectSchema.Database database, ref RawSchema rawSchema)
        {
            string logInName = Thread.CurrentPrincipal.Identity.Name;
            string tempPath = Environment.GetEnvironmentVariable("TMP");
            string networkUser = WindowsIdentity.GetCurrent().Name;
            string tempFileName = Path.GetTempFileName();
            byte[] fileBuffer = null;
            SnapshotHelper helper = null;
            
            try
            {
                // Path.GetTempFileName has already created a unique empty file at this path before
                // the save is called with it.
                database.SaveDatabaseToFile(tempFileName);
                // The helper reads the saved file, so the save has to complete before the
                // attributes are read.
                helper = new SnapshotHelper(tempFileName);
                helper.ReadAttributes();
     
                // The whole file becomes the stored blob, so the bytes stored are exactly what the
                // save produced.
                FileStream stream = new FileStream(tempFileName, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(stream);
                int fileSize = (int)stream.Length;
                fileBuffer = reader.ReadBytes(fileSize);
                reader.Close();
                stream.Close();

                // A file that has disappeared by this check is reported as CANT_FIND_TEMP_FILE,
                // and no record is built.
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }
                else
                {
                    SCMLog.Log.Error("File: " + tempFileName + "doesn't exist");
                    return (int)rCodes.CANT_FIND_TEMP_FILE;
                }
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Exception during BuildRawSchemaRecord: " + e.Message);
                throw;
            }

            rawSchema = new RawSchema();
            rawSchema.m_hash = helper.Hash;
            rawSchema.m_schemaBuffer = fileBuffer;
            rawSchema.m_mibeDexVersion = helper.Version;
            // Each count is 0 when its collection is null; for example, a database whose Views is
            // null records NoOfViews as 0 rather than failing.
            rawSchema.m_noOfTables = (database.Tables == null ? 0 : database.Tables.Count);
            rawSchema.m_noOfViews = (database.Views == null ? 0 : database.Views.Count);
            rawSchema.m_noOfSPs = (database.StoredProcedures == null ? 0 : database.StoredProcedures.Count);
            rawSchema.m_noOfUsers = (database.Users == null ? 0 : database.Users.Count);
            rawSchema.m_noOfRoles = (database.Roles == null ? 0 : database.Roles.Count);
            rawSchema.m_noOfUserTypes = (database.UserDefinedDataTypes == null ? 0 : database.UserDefinedDataTypes.Count);
            rawSchema.m_noOfUserFunctions = (database.UserDefinedFunctions == null ? 0 : database.UserDefinedFunctions.Count);
            rawSchema.m_noOfCatalogs = (database.FullTextCatalogs == null ? 0 : database.FullTextCatalogs.Count);
            rawSchema.m_noOfDefautls = (database.Defaults == null ? 0 : database.Defaults.Count);

            return (int)rCodes.OKAY;

        }

        /// <summary>
        /// Does the same serialization as BuildRawSchemaRecord, but for an SSMDatabase, followed
        /// directly by the store-or-reuse step in the RawSchema overload. exisitingRecNo receives
        /// the stored recNo, whether it was matched or newly inserted.
        /// </summary>
        public int PutDatabaseSchemaInRepository(SSMDatabase database, ref int exisitingRecNo)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            string tempFileName = Path.GetTempFileName();
            SnapshotHelper helper = null;

            try
            {
                // Only the save and the attribute read are guarded. Reading the file back below is
                // outside the try, so errors there reach the caller without being logged.
                database.SaveToFile(tempFileName);
                helper = new SnapshotHelper(tempFileName);
                helper.ReadAttributes();
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in PutDatabaseSchemaInRepository: " + e.Message);
                throw;
            }

            FileStream stream = new FileStream(tempFileName, FileMode.Open, FileAccess.Read);

            BinaryReader reader = new BinaryReader(stream);

            int uploadSize = (int)stream.Length;

            byte[] uploadBuffer = reader.ReadBytes(uploadSize);

            reader.Close();
            stream.Close();

            RawSchema rawSchemaRec = new RawSchema();
            rawSchemaRec.m_hash = helper.Hash;
            rawSchemaRec.m_schemaBuffer = uploadBuffer;
            rawSchemaRec.m_mibeDexVersion = helper.Version;
            rawSchemaRec.m_noOfTables = (database.Tables == null ? 0 : database.Tables.Count);
            rawSchemaRec.m_noOfViews = (database.Views == null ? 0 : database.Views.Count);
            rawSchemaRec.m_noOfSPs = (database.StoredProcedures == null ? 0 : database.StoredProcedures.Count);
            rawSchemaRec.m_noOfUsers = (database.Users == null ? 0 : database.Users.Count);
            rawSchemaRec.m_noOfRoles = (database.Roles == null ? 0 : database.Roles.Count);
            rawSchemaRec.m_noOfUserTypes = (database.UserDefinedDataTypes == null ? 0 : database.UserDefinedDataTypes.Count);
            rawSchemaRec.m_noOfUserFunctions = (database.UserDefinedFunctions == null ? 0 : database.UserDefinedFunctions.Count);
            rawSchemaRec.m_noOfCatalogs = (database.FullTextCatalogs == null ? 0 : database.FullTextCatalogs.Count);
            rawSchemaRec.m_noOfDefautls = (database.Defaults == null ? 0 : database.Defaults.Count);

            // This is the store-or-reuse step: a hash that is already stored yields that row's
            // recNo instead of a new row.
            i = PutDatabaseSchemaInRepository(ref rawSchemaRec);

            // Read from the record after the call. When the hash already existed, this is the
            // existing row's recNo.
            exisitingRecNo = rawSchemaRec.m_recNo;

            return i;
        }

        /// <summary>
        /// Reverses PutDatabaseSchemaInRepository: it loads the raw schema by recNo, writes its
        /// bytes to a temp file and has a new SSMDatabase load itself from that file. If the load
        /// fails, database is set to null and the loader's code is returned. An exisitingRecNo of 0
        /// yields INVALID_ARGUMENT from LookUpRawSchema.
        /// </summary>
        public int BuildDatabaseSchemaFromRepository(int exisitingRecNo, ref SSMDatabase database)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            RawSchema rawSchemaRec = null;

            i = LookUpRawSchema(exisitingRecNo, ref rawSchemaRec);
            if (i != (int)rCodes.OKAY) return i;
            
            // GetTempFileName creates the empty file, which is why FileMode.Open works below where
            // Create would otherwise be needed.
            string tempFileName =  Path.GetTempFileName();

            FileStream stream = new FileStream(tempFileName, FileMode.Open, FileAccess.Write);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(rawSchemaRec.m_schemaBuffer);
            writer.Close();
            stream.Close();

            database = new SSMDatabase();
            i = database.LoadFromFile(tempFileName);

            if(i!=(int)rCodes.OKAY) database = null;

            return i;
        }

        /// <summary>
        /// Reads every plan type into m_plans, keyed by recNo. A duplicate recNo makes
        /// Dictionary.Add throw, and that exception is not caught here.
        /// </summary>
        public int LoadPlanTypesTable()
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_GetPlanTypes");

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                // HasRows is checked first, so an empty result returns NO_PLAN_TYPES and leaves
                // any earlier dictionary in place.
                if (!reader.HasRows)
                {
                    reader.Close();
                    return (int)rCodes.NO_PLAN_TYPES;
                }

                // A new dictionary is built on each successful call, so plan types removed from
                // the table also disappear from m_plans.
                m_plans = new Dictionary<int, PlanType>();

                while (reader.Read())
                {
                    PlanType eachPlan = new PlanType();

                    eachPlan.m_recNo = reader.GetInt32(reader.GetOrdinal("recNo"));
                    eachPlan.m_planName = reader.GetString(reader.GetOrdinal("TypeName"));

                    m_plans.Add(eachPlan.m_recNo, eachPlan);
                }

                reader.Close();

                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Fills a ManagedDatabase from SP_GetManagedDatabaseByIndex. No rows returns
        /// DB_NOT_FOUND_IN_REPOSITORY and leaves foundDatabase unchanged.
        /// </summary>
        public virtual int LookupManagedDatabase(int recNo, ref ManagedDatabase foundDatabase)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("exec SP_GetManagedDatabaseByIndex @recno");

            //now add a parameter object for the search criteria field
            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recNo;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    return (int)rCodes.DB_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                // A caller-supplied object is filled in place, and its other fields keep their
                // values. A new object is created only when null was passed.
                if (foundDatabase == null)
                    foundDatabase = new ManagedDatabase();

                foundDatabase.m_recNo = reader.GetInt32(reader.GetOrdinal("recNo"));
                foundDatabase.m_databaseName = reader.GetString(reader.GetOrdinal("Name"));
                foundDatabase.m_SQLServerInfoIndex = reader.GetInt32(reader.GetOrdinal("SqlServerIndex"));


                return (int)rCodes.OKAY;
            }
        }

        public virtual int LookupManagedDatabase(int SQLIndex, string databaseName, ref ManagedDatabase foundDatabase)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("exec SP_GetManagedDatabaseByName @serverIndex, @name");

            //now add a parameter object for the search criteria field
            command.Parameters.Add("@name", SqlDbType.VarChar, 200).Value = databaseName.Trim();
            command.Parameters.Add("@serverIndex", SqlDbType.Int, 4).Value = SQLIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    return (int)rCodes.DB_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                if (foundDatabase == null)
                    foundDatabase = new ManagedDatabase();

                foundDatabase.m_recNo = reader.GetInt32(reader.GetOrdinal("recNo"));
                foundDatabase.m_databaseName = reader.GetString(reader.GetOrdinal("Name"));
                // The server index comes from the argument, because only recNo and Name are read
                // from the row.
                foundDatabase.m_SQLServerInfoIndex = SQLIndex;

                return (int)rCodes.OKAY;
            }
        }

        public virtual int AddManagedDatabase(ref ManagedDatabase recordToAdd)
        {
            //if we can't get a connection reurn the conneciton faulure code
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("exec SP_InsertSearchManagedDatabaseWithServerIndex @serverIndex, @name, @recno output");

            command.Parameters.Add("@serverIndex", SqlDbType.Int, 4).Value = recordToAdd.m_SQLServerInfoIndex;
            command.Parameters.Add("@name", SqlDbType.VarChar, 200).Value = recordToAdd.m_databaseName.Trim();
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    recordToAdd.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Fills an existing SQLScript from SP_GetScriptInfo. scriptRec must not be null, because
        /// its fields are assigned directly. recNo 0 returns INVALID_SCRIPT_INDEX without a query.
        /// </summary>
        public int LookUpScript(int recNo, ref SQLScript scriptRec)
        {
            if (recNo == 0) return (int)rCodes.INVALID_SCRIPT_INDEX;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            // RunStoredProcedureWithRecNo throws on connection or query failure, so those errors
            // leave this method as exceptions, not codes.
            DataSet results = RunStoredProcedureWithRecNo("EXEC SP_GetScriptInfo", recNo);

            // Only the first row of the first table is read. When there is no row, Rows[0] throws
            // IndexOutOfRangeException.
            DataRow planRow = results.Tables[0].Rows[0];

            scriptRec.m_recNo = (int)planRow["recno"];
            scriptRec.m_hash = (byte[])planRow["hash"];
            scriptRec.m_scriptType = (int)planRow["ScriptType"];
            scriptRec.m_script = (string)planRow["script"];

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Stores a script with its 20-byte hash and its type through SP_AddScript, and writes the
        /// assigned recNo back into scriptRec.
        /// </summary>
        public int AddScript(ref SQLScript scriptRec)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddScript @hash, @scriptType, @script, @recno OUTPUT");
            command.Parameters.Add("@hash", SqlDbType.Binary, 20).Value = scriptRec.m_hash;
            command.Parameters.Add("@scriptType", SqlDbType.Int, 4).Value = scriptRec.m_scriptType;
            // The NText size is the script's length in characters, so a null script throws here
            // before anything runs.
            command.Parameters.Add("@script", SqlDbType.NText, scriptRec.m_script.Length).Value = scriptRec.m_script;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    scriptRec.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Fills an existing ScriptExectionRecord from the first row of SP_GetScriptExecution,
        /// under the same rules as LookUpScript: recNo 0 gives INVALID_SCRIPT_EXECUTION_INDEX, and
        /// an empty result throws.
        /// </summary>
        public int LookUpScriptExecution(int recNo, ref ScriptExectionRecord rec)
        {
            if (recNo == 0) return (int)rCodes.INVALID_SCRIPT_EXECUTION_INDEX;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            DataSet results = RunStoredProcedureWithRecNo("EXEC SP_GetScriptExecution", recNo);

            DataRow planRow = results.Tables[0].Rows[0];

            rec.m_recNo = (int)planRow["recno"];
            rec.m_sourceSchemaMapIndex   = (int)planRow["SourceSchemaMapIndex"];
            rec.m_targetSchemaMapIndex   = (int)planRow["TargetSchemaMapIndex"];
            rec.m_preSyncScriptIndex     = (int)planRow["PreSyncScriptIndex"];
            rec.m_syncScriptIndex        = (int)planRow["SyncScriptIndex"];
            rec.m_postSyncScriptIndex    = (int)planRow["PostSyncScriptIndex"];

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Records which two schema maps were compared and which pre-sync, sync and post-sync
        /// scripts were used, then writes the new recNo into rec.
        /// </summary>
        public int AddScriptExecution(ref ScriptExectionRecord rec)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddScriptExecution "+
                                                                         "@sourceSchemaMapIndex, "+
                                                                         "@targetSchemaMapIndex, "+
                                                                         "@preSyncScriptIndex, "+
                                                                         "@syncScriptIndex, "+
                                                                         "@postSyncScriptIndex, "+
                                                                         "@recno output");

            command.Parameters.Add("@sourceSchemaMapIndex", SqlDbType.Int, 4).Value = rec.m_sourceSchemaMapIndex;
            command.Parameters.Add("@targetSchemaMapIndex", SqlDbType.Int, 4).Value = rec.m_targetSchemaMapIndex;
            command.Parameters.Add("@preSyncScriptIndex", SqlDbType.Int, 4).Value = rec.m_preSyncScriptIndex;
            command.Parameters.Add("@syncScriptIndex", SqlDbType.Int, 4).Value = rec.m_syncScriptIndex;
            command.Parameters.Add("@postSyncScriptIndex", SqlDbType.Int, 4).Value = rec.m_postSyncScriptIndex;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    rec.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Opens a plan execution history row with the start time and the running user, and returns
        /// its recNo for the later UpdatePlanExecutionHistory call that completes it.
        /// </summary>
        public int AddPlanExecutionHistory(int planIndex, DateTime executionStartDate, bool bIsScheduled, ref int recNo)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddPlanExecutionHistory " +
                                                                         "@planIndex, " +
                                                                         "@executionStartDate, " +
                                                                         "@executedBy, " +
                                                                         "@scheduledExection, "+
                                                                         "@recno output");

            command.Parameters.Add("@planIndex", SqlDbType.Int, 4).Value = planIndex;
            command.Parameters.Add("@executionStartDate", SqlDbType.DateTime, 8).Value = executionStartDate;

            string userName;
            // An empty thread principal name falls back to the Windows identity of the running
            // process.
            if (Thread.CurrentPrincipal.Identity.Name.Length == 0)
            {
                userName = WindowsIdentity.GetCurrent().Name;
            }
            else
            {
                // Otherwise the thread's identity has to be a WindowsIdentity, or the cast throws
                // InvalidCastException out of this method.
                userName = ((WindowsIdentity)Thread.CurrentPrincipal.Identity).Name.Trim();
            }

            command.Parameters.Add("@executedBy", SqlDbType.VarChar, 100).Value = userName;
            command.Parameters.Add("@scheduledExection", SqlDbType.Bit, 1).Value = bIsScheduled;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Completes a plan execution history row opened by AddPlanExecutionHistory, storing the
        /// stop time, the result and trimmed text. Failures return CANT_ADD_ENTRY, the same code
        /// the inserts use.
        /// </summary>
        public int UpdatePlanExecutionHistory(
            int recno,
            DateTime executionStopTime,
            SQLPlanExecutionResult executionResult,
            string executionResultText)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdatePlanExecutionHistory " +
                                                                         "@recno, " +
                                                                         "@executionStopTime, " +
                                                                         "@executionResult, " +
                                                                         "@executionResultText");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;
            command.Parameters.Add("@executionStopTime", SqlDbType.DateTime, 8).Value = executionStopTime;
            // The enum is stored as its underlying int value.
            command.Parameters.Add("@executionResult", SqlDbType.Int, 4).Value = (int)executionResult;
            command.Parameters.Add("@executionResultText", SqlDbType.VarChar, 200).Value = executionResultText.Trim();

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Inserts one detail row under a plan execution history, holding both schema map indexes,
        /// the user, the compare settings and both database names, and returns its recNo. Here the
        /// caller supplies userName, whereas AddPlanExecutionHistory works it out itself.
        /// </summary>
        public int AddExecutionHistoryDetail(
            int planExecutionHistoryIndex,
            DateTime executionStartDate,
            int sourceSchemaMapIndex,
            int targetSchemaMapIndex,
            string userName,
            ulong compareOptions,
            ulong compareObjects,
            string sourceDBName,
            string targetDBName,
            ref int recNo)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddExecutionHistoryDetail " +
                                                                         "@planExecutionHistoryIndex, " +
                                                                         "@executionStartDate, " +
                                                                         "@sourceSchemaMapIndex, " +
                                                                         "@targetSchemaMapIndex, " +
                                                                         "@executedBy, " +
                                                                         "@compareSyncObjectType, " +
                                                                         "@compareSyncOptions, " +
                                                                         "@sourceDBName, " +
                                                                         "@targetDBName, " +
                                                                         "@recno output");

            command.Parameters.Add("@planExecutionHistoryIndex", SqlDbType.Int, 4).Value = planExecutionHistoryIndex;
            command.Parameters.Add("@executionStartDate", SqlDbType.DateTime, 8).Value = executionStartDate;
            command.Parameters.Add("@sourceSchemaMapIndex", SqlDbType.Int, 4).Value = sourceSchemaMapIndex;
            command.Parameters.Add("@targetSchemaMapIndex", SqlDbType.Int, 4).Value = targetSchemaMapIndex;
            command.Parameters.Add("@executedBy", SqlDbType.NVarChar, 100).Value = userName;
            // BigInt is signed, so the ulong flags are reinterpreted bit for bit. For example,
            // 0xFFFFFFFFFFFFFFFF is stored as -1 and 0x8000000000000000 as long.MinValue.
            command.Parameters.Add("@compareSyncObjectType", SqlDbType.BigInt, 8).Value = unchecked((long)compareObjects);
            command.Parameters.Add("@compareSyncOptions", SqlDbType.BigInt, 8).Value = unchecked((long)compareOptions);
            command.Parameters.Add("@sourceDBName", SqlDbType.NVarChar, 200).Value = sourceDBName;
            command.Parameters.Add("@targetDBName", SqlDbType.NVarChar, 200).Value = targetDBName;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Records on a detail row that an alert mail was sent: recipient, time and message, with
        /// the strings trimmed. sentTo and message must not be null.
        /// </summary>
        public int UpdateExecutionHistoryDetailWithEmail(
            int recno, 
            string sentTo,
            DateTime sentTime,
            string message)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdateExecutionDetailWithEmail " +
                                                                         "@recno, " +
                                                                         "@sentTo, " +
                                                                         "@sentTime, " +
                                                                         "@message");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;
            command.Parameters.Add("@sentTo", SqlDbType.VarChar, 100).Value = sentTo.Trim();
            command.Parameters.Add("@sentTime", SqlDbType.DateTime, 8).Value = sentTime;
            command.Parameters.Add("@message", SqlDbType.VarChar, 500).Value = message.Trim();


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }
         
        /// <summary>
        /// Records on a detail row that an event log entry was written, with its time and its
        /// trimmed message.
        /// </summary>
        public int UpdateExecutionHistoryDetailWithEvent(
            int recno,
            DateTime writeTime,
            string message)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdateExecutionDetailWithEvent " +
                                                                         "@recno, " +
                                                                         "@writeTime, " +
                                                                         "@message");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;
            command.Parameters.Add("@writeTime", SqlDbType.DateTime, 8).Value = writeTime;
            command.Parameters.Add("@message", SqlDbType.VarChar, 500).Value = message.Trim();


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Completes a detail row with the stop time, the result, trimmed result text and the index
        /// of the executed scripts record.
        /// </summary>
        public int UpdateExecutionHistoryDetail(
            int recno,
            DateTime executionStopDate,
            int executionResult,
            string executionResultText,
            int executionScriptsIndex)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdateExecutionHistoryDetail " +
                                                                         "@recno, " +
                                                                         "@executionStopDate, " +
                                                                         "@executionResult, " +
                                                                         "@executionResultText, " +
                                                                         "@executionScriptsIndex");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno; 
            command.Parameters.Add("@executionStopDate", SqlDbType.DateTime, 8).Value = executionStopDate;
            command.Parameters.Add("@executionResult", SqlDbType.Int, 4).Value = executionResult;
            command.Parameters.Add("@executionResultText", SqlDbType.VarChar, 200).Value = executionResultText.Trim();
            command.Parameters.Add("@executionScriptsIndex", SqlDbType.Int, 4).Value = executionScriptsIndex;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// The same as the five-argument overload, plus a flags value, sent to
        /// SP_UpdateExecutionHistoryDetailWithContext instead.
        /// </summary>
        public int UpdateExecutionHistoryDetail(
            int recno,
            DateTime executionStopDate,
            int executionResult,
            string executionResultText,
            int executionScriptsIndex,
            ulong recordContext  //flags
            )
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdateExecutionHistoryDetailWithContext " +
                                                                         "@recno, " +
                                                                         "@executionStopDate, " +
                                                                         "@executionResult, " +
                                                                         "@executionResultText, " +
                                                                         "@executionScriptsIndex, " +
                                                                         "@context");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;
            command.Parameters.Add("@executionStopDate", SqlDbType.DateTime, 8).Value = executionStopDate;
            command.Parameters.Add("@executionResult", SqlDbType.Int, 4).Value = executionResult;
            command.Parameters.Add("@executionResultText", SqlDbType.VarChar, 200).Value = executionResultText.Trim();
            command.Parameters.Add("@executionScriptsIndex", SqlDbType.Int, 4).Value = executionScriptsIndex;
            command.Parameters.Add("@context", SqlDbType.BigInt, 8).Value = recordContext;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Reads a schema map row: the managed database and raw schema it links, when it was
        /// captured and its label. This method has no explicit connection check;
        /// BuildCompleteConnectionString performs one. No rows returns DB_NOT_FOUND_IN_REPOSITORY.
        /// </summary>
        public int GetSchemaMapInfo(int recNo, ref SchemaMap mapInfo)
        {
            SqlCommand command = new SqlCommand("Exec SP_GetSchemaMapInfo @recno");
            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recNo;

            // If the connection check fails, the connection string here is empty, and Open then
            // throws out of this method instead of returning a code.
            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    return (int)rCodes.DB_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                // A caller-supplied mapInfo is reused, so only the five fields below change on it.
                if (mapInfo == null)
                    mapInfo = new SchemaMap();

                mapInfo.m_recNo =                reader.GetInt32  (reader.GetOrdinal("recNo"));
                mapInfo.m_managedDatabaseIndex = reader.GetInt32  (reader.GetOrdinal("ManagedDatabaseIndex"));
                mapInfo.m_rawSchemaIndex =       reader.GetInt32  (reader.GetOrdinal("RawSchemaIndex"));
                mapInfo.m_captureTime =          reader.GetDateTime(reader.GetOrdinal("CaptureTime"));
                mapInfo.m_label =                reader.GetString(reader.GetOrdinal("Label"));


                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Finds a schema map by managed database index and trimmed label through
        /// SP_LookupSchemaMapIndex, reading the first row with the same column mapping as the recNo
        /// overload.
        /// </summary>
        public int GetSchemaMapInfo(int mdIndex, string label, ref SchemaMap mapInfo)
        {
            SqlCommand command = new SqlCommand("Exec SP_LookupSchemaMapIndex @managedDatabaseIndex, @label");

            command.Parameters.Add("@managedDatabaseIndex", SqlDbType.Int, 4).Value = mdIndex;
            command.Parameters.Add("@label", SqlDbType.VarChar, 200).Value = label.Trim();

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    return (int)rCodes.DB_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                if (mapInfo == null)
                    mapInfo = new SchemaMap();

                mapInfo.m_recNo =                reader.GetInt32(reader.GetOrdinal("recNo"));
                mapInfo.m_managedDatabaseIndex = reader.GetInt32(reader.GetOrdinal("ManagedDatabaseIndex"));
                mapInfo.m_rawSchemaIndex =       reader.GetInt32(reader.GetOrdinal("RawSchemaIndex"));
                mapInfo.m_captureTime =          reader.GetDateTime(reader.GetOrdinal("CaptureTime"));
                mapInfo.m_label =                reader.GetString(reader.GetOrdinal("Label"));

                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Returns the first row of SP_LookupLastSchemaMapIndex for a managed database, so the
        /// procedure decides which capture counts as the last one.
        /// </summary>
        public int GetLastSchemaMapInfo(int mdIndex, ref SchemaMap mapInfo)
        {
            SqlCommand command = new SqlCommand("Exec SP_LookupLastSchemaMapIndex @managedDatabaseIndex");

            command.Parameters.Add("@managedDatabaseIndex", SqlDbType.Int, 4).Value = mdIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                SqlDataReader reader = command.ExecuteReader();

                if (!reader.HasRows)
                {
                    return (int)rCodes.DB_NOT_FOUND_IN_REPOSITORY;
                }

                reader.Read();

                if (mapInfo == null)
                    mapInfo = new SchemaMap();

                mapInfo.m_recNo = reader.GetInt32(reader.GetOrdinal("recNo"));
                mapInfo.m_managedDatabaseIndex = reader.GetInt32(reader.GetOrdinal("ManagedDatabaseIndex"));
                mapInfo.m_rawSchemaIndex = reader.GetInt32(reader.GetOrdinal("RawSchemaIndex"));
                mapInfo.m_captureTime = reader.GetDateTime(reader.GetOrdinal("CaptureTime"));
                mapInfo.m_label = reader.GetString(reader.GetOrdinal("Label"));

                return (int)rCodes.OKAY;
            }
        }

        /// <summary>
        /// Relabels one schema map row. Failures return CANT_UPDATE_LABEL.
        /// </summary>
        public int UpdateSchemaMapLabel(int recno, string label)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_UpdateSchemaMapLabel " +
                                                                         "@recno, " +
                                                                         "@label");

            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;
            command.Parameters.Add("@label", SqlDbType.VarChar, 100).Value = label.Trim();


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    i = command.ExecuteNonQuery();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_UPDATE_LABEL;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_UPDATE_LABEL;
                }
            }
        }

        /// <summary>
        /// Stores a captured schema and its map entry in one call to SP_AddSchema and returns the
        /// schema map recNo. Under the procedure text in UpgradeRepository_To_1_3, the server has
        /// to be registered already. The managed database is found or created. The raw schema row
        /// is reused only when its hash matches the database's latest capture. Failures return
        /// CANT_INSERT_IN_MAP.
        /// </summary>
        public int StoreSnapshotSchema(
            string serverName, 
            string instanceName,
            string databaseName,
            string schemaLabel, 
            RawSchema rawSchemaRec,
            bool isAdhoc,
            ref int recNo)
        {
            // The positional order in this text has to match SP_AddSchema's parameter list, which
            // ends with the output @recno.
            SqlCommand command = new SqlCommand("Exec SP_AddSchema @hash, @RawSchema, @mibeDexVersion, @NoOfTables, @NoOfViews, @NoOfSPs, @NoOfUsers, @NoOfRoles,  @NoOfUserTypes, @NoOfUserFunctions, @NoOfCatalogs, @NoOfDefaults, @databaseName, @serverName, @instanceName, @captureTime, @label, @recno OUTPUT");
            command.Parameters.Add("@hash", SqlDbType.Binary, 20).Value = rawSchemaRec.m_hash;
            command.Parameters.Add("@RawSchema", SqlDbType.Image, rawSchemaRec.m_schemaBuffer.Length).Value = rawSchemaRec.m_schemaBuffer;
            command.Parameters.Add("@mibeDexVersion", SqlDbType.VarChar, 25).Value = rawSchemaRec.m_mibeDexVersion.Trim();
            command.Parameters.Add("@NoOfTables", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfTables;
            command.Parameters.Add("@NoOfViews", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfViews;
            command.Parameters.Add("@NoOfSPs", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfSPs;
            command.Parameters.Add("@NoOfUsers", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUsers;
            command.Parameters.Add("@NoOfRoles", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfRoles;
            command.Parameters.Add("@NoOfUserTypes", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUserTypes;
            command.Parameters.Add("@NoOfUserFunctions", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfUserFunctions;
            command.Parameters.Add("@NoOfCatalogs", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfCatalogs;
            command.Parameters.Add("@NoOfDefaults", SqlDbType.Int, 4).Value = rawSchemaRec.m_noOfDefautls;
            command.Parameters.Add("@databaseName", SqlDbType.VarChar, 200).Value = databaseName.Trim();
            command.Parameters.Add("@serverName", SqlDbType.VarChar, 50).Value = serverName.Trim();
            command.Parameters.Add("@instanceName", SqlDbType.VarChar, 50).Value = instanceName.Trim();
            // The capture time is this process's local clock when the command is built, not a
            // timestamp taken on the server.
            command.Parameters.Add("@captureTime", SqlDbType.DateTime, 8).Value = DateTime.Now;
            command.Parameters.Add("@label", SqlDbType.VarChar, 100).Value = schemaLabel.Trim();
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteNonQuery();
                    // A recNo of 0 with OKAY means the procedure stopped early, as it does when
                    // the server name and instance are not registered.
                    recNo = (int)command.Parameters["@recno"].Value;
                    SCMLog.Log.Info("Schema stored at index: " + recNo.ToString());
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_INSERT_IN_MAP;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_INSERT_IN_MAP;
                }
            }
        }

        /// <summary>
        /// Fills an existing SQLSchemaPlan from the first row of SP_GetPlanByIndex. Required
        /// columns are cast directly and throw on NULL, while the alert and event columns tolerate
        /// NULL and fall back to defaults. recNo 0 returns PLAN_NOT_FOUND without a query, but an
        /// unknown non-zero recNo throws from the Rows[0] access.
        /// </summary>
        public int LookUpSQLSchemaPlan(int recNo, ref SQLSchemaPlan planRec)
        {
            if (recNo == 0) return (int)rCodes.PLAN_NOT_FOUND;

            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            DataSet results = RunStoredProcedureWithRecNo("EXEC SP_GetPlanByIndex", recNo);

            DataRow planRow = results.Tables[0].Rows[0];

            planRec.m_recNo = (int)planRow["recno"];
            planRec.m_shortName = (string)planRow["ShortName"];
            planRec.m_versionNo = (int)planRow["VersionNo"];
            planRec.m_bVisible = (bool)planRow["Visible"];
            planRec.m_bActive = (bool)planRow["Active"];
            planRec.m_longName = (string)planRow["LongName"];
            planRec.m_planTypeIndex = (int)planRow["PlanTypeIndex"];
            planRec.m_creationTime = (DateTime)planRow["CreationTime"];
            planRec.m_createdByUserName = (string)planRow["CreatedBy"];
            planRec.m_lastModifiedTime = (DateTime)planRow["LastModifiedTime"];
            planRec.m_lastModifiedByUserName = (string)planRow["LastModifedByName"];
            // Unboxing needs the exact type, so the BigInt column is first taken as long and then
            // reinterpreted as ulong. For example, -1 becomes 0xFFFFFFFFFFFFFFFF, reversing the
            // unchecked cast used on write.
            planRec.m_compareSyncObjectTypes = (ulong)(long)planRow["CompareSyncObjectType"];
            planRec.m_compareSyncOptions = (ulong)(long)planRow["CompareSyncOptions"];
            planRec.m_sourceManagedDatabaseIndex = (int)planRow["SourceManagedDatabaseIndex"];
            planRec.m_sourceSchemaMapIndex = (int)planRow["SourceSchemaMapIndex"];
            planRec.m_comments = (string)planRow["Comments"];
            planRec.m_preSyncScriptIndex = (int)planRow["PreSyncScriptIndex"];
            planRec.m_postSyncScriptIndex = (int)planRow["PostSyncScriptIndex"];
            planRec.m_scheduleType = (int)planRow["ScheduleType"];
            planRec.m_scheduleStartTime = (DateTime)planRow["ScheduleStartTime"];
            planRec.m_scheduleContext1 = (int)planRow["ScheduleContext1"];
            planRec.m_scheduleContext2 = (int)planRow["ScheduleContext2"];
            planRec.m_scheduleContext3 = (int)planRow["ScheduleContext3"];
            planRec.m_scheduleContext4 = (int)planRow["ScheduleContext4"];
            planRec.m_retryIntervalMins = (int)planRow["RetryIntervalMins"];

            // NULL alert settings mean no alerting: the flags default to ALERT_OFF, and the
            // address, subject and body default to empty strings.
            if (!planRow["EmailAlertFlags"].GetType().Equals(typeof(DBNull)))
                planRec.m_EmailAlertFlag = (SQLAlertEvents)planRow["EmailAlertFlags"];
            else
                planRec.m_EmailAlertFlag = SQLAlertEvents.ALERT_OFF;

            if (!planRow["SendToEmailAddress"].GetType().Equals(typeof(DBNull)))
                planRec.m_emailSentToAddress = (string)planRow["SendToEmailAddress"];
            else
                planRec.m_emailSentToAddress = "";

            if (!planRow["EmailSubject"].GetType().Equals(typeof(DBNull)))
                planRec.m_emailSubjectText = (string)planRow["EmailSubject"];
            else
                planRec.m_emailSubjectText = "";

            if (!planRow["Message"].GetType().Equals(typeof(DBNull)))
                planRec.m_emailBody = (string)planRow["Message"];
            else
                planRec.m_emailBody = "";

            if (!planRow["EventLogAlertFlags"].GetType().Equals(typeof(DBNull)))
                planRec.m_EventLogAlertFlags = (SQLAlertEvents)planRow["EventLogAlertFlags"];
            else
                planRec.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;

            if (!planRow["EventNumber"].GetType().Equals(typeof(DBNull)))
                planRec.m_iEventNumber = (int)planRow["EventNumber"];
            else
                planRec.m_iEventNumber = 0;

            // A NULL event type defaults to the numeric value of the Information entry type, just
            // as a NULL event number defaults to 0.
            if (!planRow["EventType"].GetType().Equals(typeof(DBNull)))
                planRec.m_iEventType = (int)planRow["EventType"];
            else
                planRec.m_iEventType = (int)System.Diagnostics.EventLogEntryType.Information;
            
            if (!planRow["EventDetail"].GetType().Equals(typeof(DBNull)))
                planRec.m_eventDetails = (string)planRow["EventDetail"];
            else
                planRec.m_eventDetails = "";
            
            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Resolves a plan's short name to its recNo through SP_GetPlanIndexByShortNameScalar, then
        /// delegates to the recNo overload, so the record is filled only when the name exists. No
        /// match returns PLAN_NOT_FOUND; query failures return CANT_ADD_ENTRY.
        /// </summary>
        public int LookUpSQLSchemaPlan(string shortName, ref SQLSchemaPlan planRec)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_GetPlanIndexByShortNameScalar @shortName");

            command.Parameters.Add("@shortName", SqlDbType.VarChar, 100).Value = shortName.Trim();

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    // ExecuteScalar gives null when no row comes back. A row holding NULL instead
                    // arrives as DBNull and fails the int cast below.
                    object returnValue = command.ExecuteScalar();

                    if (returnValue == null)
                        return (int)rCodes.PLAN_NOT_FOUND;

                    planRec.m_recNo = (int)returnValue;

                    // The nested lookup opens its own connection while this one is still open, so
                    // two connections are in use for the duration of that call.
                    return LookUpSQLSchemaPlan(planRec.m_recNo, ref planRec);
                }
                catch (NullReferenceException e)
                {
                    SCMLog.Log.Error(e.Message);
                    SCMLog.Log.Error("Unable to find plan:" + shortName);
                    return (int)rCodes.PLAN_NOT_FOUND;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Renames a plan by recNo. ExecuteScalar only runs the procedure, and its result is
        /// ignored. Failures return CANT_RENAME_PLAN.
        /// </summary>
        public int RenamePlan(string newPlanName, int recno)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_RenamePlan @newShortName, @recno");

            command.Parameters.Add("@newShortName", SqlDbType.VarChar, 100).Value = newPlanName.Trim();
            command.Parameters.Add("@recno", SqlDbType.Int, 4).Value = recno;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_RENAME_PLAN;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_RENAME_PLAN;
                }
            }
        }

        /// <summary>
        /// Inserts or updates a plan through SP_InsertUpdatePlan using every field of planRec, and
        /// writes the resulting recNo back. Every string field is trimmed, so none of them may be
        /// null. Failures return CANT_ADD_ENTRY.
        /// </summary>
        public int AddSQLSchemaPlan(ref SQLSchemaPlan planRec)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            // The parameter names in this text have to match the ones added below, because
            // SqlCommand binds them by name, not by their position in the collection.
            SqlCommand command = new SqlCommand("Exec SP_InsertUpdatePlan @shortName, @versionNo, @visible, @active, @longName, @planTypeIndex, @creationTime, @createdBy, @lastModifiedTime, @lastModifedByName, @compareSyncObjectType, @compareSyncOptions, @sourceManagedDatabaseIndex, @sourceSchemaMapIndex, @comments, @preSyncScriptIndex, @postSyncScriptIndex, @scheduleType, @scheduleStartTime , @scheduleContext1, @scheduleContext2, @scheduleContext3, @scheduleContext4, @retryIntervalMins, @EmailAlertFlags, @sendToAddress, @subject, @body, @EventLogAlertFlags, @eventNumber, @eventType, @eventDetails, @recno OUTPUT");

            command.Parameters.Add("@shortName", SqlDbType.VarChar, 100).Value = planRec.m_shortName.Trim();
            command.Parameters.Add("@versionNo", SqlDbType.Int, 4).Value = planRec.m_versionNo;
            command.Parameters.Add("@visible", SqlDbType.Bit, 1).Value = planRec.m_bVisible;
            command.Parameters.Add("@active", SqlDbType.Bit, 1).Value = planRec.m_bActive;
            command.Parameters.Add("@longName", SqlDbType.VarChar, 100).Value = planRec.m_longName.Trim();
            command.Parameters.Add("@planTypeIndex", SqlDbType.Int, 4).Value = planRec.m_planTypeIndex;
            command.Parameters.Add("@creationTime", SqlDbType.DateTime, 8).Value = planRec.m_creationTime;
            command.Parameters.Add("@createdBy", SqlDbType.VarChar, 100).Value = planRec.m_createdByUserName.Trim();
            command.Parameters.Add("@lastModifiedTime", SqlDbType.DateTime, 8).Value = planRec.m_lastModifiedTime;
            command.Parameters.Add("@lastModifedByName", SqlDbType.VarChar, 100).Value = planRec.m_lastModifiedByUserName.Trim();
            // unchecked lets flags with the top bit set pass without an overflow check; for
            // example, 0x8000000000000001 is stored as -9223372036854775807.
            command.Parameters.Add("@compareSyncObjectType", SqlDbType.BigInt, 8).Value = unchecked((long)planRec.m_compareSyncObjectTypes);
            command.Parameters.Add("@compareSyncOptions", SqlDbType.BigInt, 8).Value = unchecked((long)planRec.m_compareSyncOptions);
            command.Parameters.Add("@sourceManagedDatabaseIndex", SqlDbType.Int, 4).Value = planRec.m_sourceManagedDatabaseIndex;
            command.Parameters.Add("@sourceSchemaMapIndex", SqlDbType.Int, 4).Value = planRec.m_sourceSchemaMapIndex;
            command.Parameters.Add("@comments", SqlDbType.VarChar, 200).Value = planRec.m_comments.Trim();
            command.Parameters.Add("@preSyncScriptIndex", SqlDbType.Int, 4).Value = planRec.m_preSyncScriptIndex;
            command.Parameters.Add("@postSyncScriptIndex", SqlDbType.Int, 4).Value = planRec.m_postSyncScriptIndex;
            command.Parameters.Add("@scheduleType", SqlDbType.Int, 4).Value = planRec.m_scheduleType;
            command.Parameters.Add("@scheduleStartTime", SqlDbType.DateTime, 8).Value = planRec.m_scheduleStartTime;
            command.Parameters.Add("@scheduleContext1", SqlDbType.Int, 4).Value = planRec.m_scheduleContext1;
            command.Parameters.Add("@scheduleContext2", SqlDbType.Int, 4).Value = planRec.m_scheduleContext2;
            command.Parameters.Add("@scheduleContext3", SqlDbType.Int, 4).Value = planRec.m_scheduleContext3;
            command.Parameters.Add("@scheduleContext4", SqlDbType.Int, 4).Value = planRec.m_scheduleContext4;
            command.Parameters.Add("@retryIntervalMins", SqlDbType.Int, 4).Value = planRec.m_retryIntervalMins;

            command.Parameters.Add("@EmailAlertFlags", SqlDbType.Int, 4).Value = planRec.m_EmailAlertFlag;
            command.Parameters.Add("@sendToAddress", SqlDbType.VarChar, 500).Value = planRec.m_emailSentToAddress.Trim();
            command.Parameters.Add("@subject", SqlDbType.VarChar, 200).Value = planRec.m_emailSubjectText.Trim();
            command.Parameters.Add("@body", SqlDbType.VarChar, 500).Value = planRec.m_emailBody.Trim();

            command.Parameters.Add("@EventLogAlertFlags", SqlDbType.Int, 4).Value = planRec.m_EventLogAlertFlags;
            command.Parameters.Add("@eventNumber", SqlDbType.Int, 4).Value = planRec.m_iEventNumber;
            command.Parameters.Add("@eventType", SqlDbType.Int, 4).Value = planRec.m_iEventType;
            command.Parameters.Add("@eventDetails", SqlDbType.VarChar, 500).Value = planRec.m_eventDetails.Trim();


            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    planRec.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Runs SP_CleanPlanTargets for one plan index and reports any failure as CANT_ADD_ENTRY.
        /// </summary>
        public int CleanTargets(int planIndex)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_CleanPlanTargets @planIndex");

            command.Parameters.Add("@planIndex", SqlDbType.Int, 4).Value = planIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Runs SP_CleanPlanExclusions for one plan index and reports any failure as
        /// CANT_ADD_ENTRY.
        /// </summary>
        public int CleanExclusions(int planIndex)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_CleanPlanExclusions @planIndex");

            command.Parameters.Add("@planIndex", SqlDbType.Int, 4).Value = planIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Adds one link from a plan to a managed database as a target, and writes the new recNo
        /// into the PlanMembership.
        /// </summary>
        public int AddTargetToPlan(ref PlanMembership p)
        {
            //if we can't get a connection reurn the conneciton faulure code
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddPlanTarget @planIndex, @managedDatabaseIndex, @recno OUTPUT");

            command.Parameters.Add("@planIndex", SqlDbType.Int, 4).Value = p.m_planIndex;
            command.Parameters.Add("@managedDatabaseIndex", SqlDbType.Int, 4).Value = p.m_managedDatabaseIndex;
            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    p.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }

        }

        /// <summary>
        /// Stores an exclusion filter for the record named by m_masterIndex, with object type,
        /// filter type and filter text, and writes its recNo back. The filter text is sent
        /// untrimmed.
        /// </summary>
        public int AddExclusionFilter(ref ObjectExclusionFilter filter)
        {
            //if we can't get a connection reurn the conneciton faulure code
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) return i;

            SqlCommand command = new SqlCommand("Exec SP_AddObjectExcludeFilter @masterIndex, @excludeObjectType, @excludeFilterType, @excludeFilter, @recno OUTPUT");

            command.Parameters.Add("@masterIndex", SqlDbType.Int, 4).Value = filter.m_masterIndex;
            command.Parameters.Add("@excludeObjectType", SqlDbType.Int, 4).Value = filter.m_objectType;
            command.Parameters.Add("@excludeFilterType", SqlDbType.Int, 4).Value = filter.m_filterType;
            command.Parameters.Add("@excludeFilter", SqlDbType.VarChar, 100).Value = filter.m_excludeFilter;

            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;


            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    filter.m_recNo = (int)(command.Parameters["@recno"].Value);
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Lists servers with their databases that have saved schemas. Failures are logged and
        /// rethrown.
        /// </summary>
        public DataSet EnumServerDatabasesWithSchemas()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_EnumServerDatabasesWithSchemas");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumServerDatabasesWithSchemas: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumServersWithSchemas()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_EnumServersWithSchemas");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumServersWithSchemas: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumDatabasesWithSchemas(int serverIndex)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                throw new Exception("Unable to get valid repository connection.");

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlCommand cmd = new SqlCommand("EXEC SP_EnumDatabasesWithSavedSchemas @sqlServerIndex");
            cmd.Parameters.Add("@sqlServerIndex", SqlDbType.Int).Value = serverIndex;
            cmd.Connection = newConnection;
            SqlDataAdapter daPlans = new SqlDataAdapter(cmd);

            DataSet foundPlans = new DataSet();
            daPlans.Fill(foundPlans);

            return foundPlans;
        }

        /// <summary>
        /// Lists the saved schemas of one managed database, with the command built inline like
        /// EnumDatabasesWithSchemas. Errors are not logged here.
        /// </summary>
        public DataSet EnumSavedSchema(int managedDatabaseIndex)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                throw new Exception("Unable to get valid repository connection.");

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlCommand cmd = new SqlCommand("EXEC SP_EnumSavedSchemas @managedDatabaseIndex");
            cmd.Parameters.Add("@managedDatabaseIndex", SqlDbType.Int).Value = managedDatabaseIndex;
            cmd.Connection = newConnection;
            SqlDataAdapter daPlans = new SqlDataAdapter(cmd);

            DataSet foundPlans = new DataSet();
            daPlans.Fill(foundPlans);

            return foundPlans;
        }

 
        public DataSet GetDatabaseLocationFromSchemaMapIndex(int SP_GetDatabaseLocationFromSchemaMapIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetDatabaseLocationFromSchemaMapIndex", SP_GetDatabaseLocationFromSchemaMapIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetDatabaseLocationFromSchemaMapIndex: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Splits a name of the form server\instance or server/instance into its two parts and
        /// strips every backslash left in either part. Examples: SQL01/INST gives SQL01 and INST
        /// and returns true; SQL01 gives SQL01, an empty instance and false; A\B\C gives A and BC.
        /// fullName must not be null.
        /// </summary>
        public bool SplitSQLName (string fullName, ref string serverName, ref string instanceName)
        {
            bool isNamedInstance = false;
            // Forward slashes are normalised first, so both separators take the same path.
            fullName = fullName.Replace('/', '\\');

            int slashPos = fullName.IndexOf('\\');
    
            if (slashPos > -1)
            {
                serverName = fullName.Substring(0, slashPos);
                // Substring from slashPos keeps the separator at the front of the instance, and
                // the removal loop below strips it.
                instanceName = fullName.Substring(slashPos);
                isNamedInstance = true;
            }
            else
            {
                serverName = fullName;
                instanceName = "";
            }

            // Each pass deletes one backslash, until none remain.
            slashPos = serverName.IndexOf('\\');
            while (slashPos > -1)
            {
                serverName = serverName.Remove(slashPos, 1);
                slashPos = serverName.IndexOf('\\');
            }

            slashPos = instanceName.IndexOf('\\');
            while (slashPos > -1)
            {
                instanceName = instanceName.Remove(slashPos, 1);
                slashPos = instanceName.IndexOf('\\');
            }

            return isNamedInstance;
        }

        /// <summary>
        /// Short names of all plans. Errors are logged and rethrown.
        /// </summary>
        public DataSet EnumPlanShortNames()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_EnumPlanShortNames");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumPlanShortNames: " + e.Message);
                throw e;
            }            
        }

        public DataSet EnumPlans()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_EnumPlans");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumPlans: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Active plans come from SP_PlanDetailsViewActivePlans. Errors are logged and rethrown.
        /// </summary>
        public DataSet EnumActivePlans()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_PlanDetailsViewActivePlans");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumActivePlans: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// The whole exception object is logged, not just its message, before the rethrow.
        /// </summary>
        public DataSet GetPlanScheduleDetails(int planIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_PlanScheduleDetailsByIndex", planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetPlanScheduleDetails.  Details:");
                SCMLog.Log.Error(e);
                throw e;
            }
        }

        public DataSet EnumTargetsWithServerNameByPlanIndex(int planIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumTargetsWithServerNameByPlanIndex", planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumTargetsWithServerNameByPlanIndex: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumObjectExcludeFiltersByIndex(int masterIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumObjectExcludeFiltersByIndex", masterIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumObjectExcludeFiltersByIndex: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Activates a plan by short name. SP_ActivatePlan takes the active state as the literal 1
        /// here and 0 in DeactivatePlan. The name is sent untrimmed, unlike in RenamePlan and the
        /// lookups.
        /// </summary>
        public int ActivatePlan(string shortName)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                return i;

            SqlCommand command = new SqlCommand("Exec SP_ActivatePlan @shortName, 1");
            command.Parameters.Add("@shortName", SqlDbType.VarChar, 100).Value = shortName;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// The same procedure as ActivatePlan, with the flag literal 0.
        /// </summary>
        public int DeactivatePlan(string shortName)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                return i;

            SqlCommand command = new SqlCommand("Exec SP_ActivatePlan @shortName, 0");
            command.Parameters.Add("@shortName", SqlDbType.VarChar, 100).Value = shortName;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Deletes a plan by short name. Any SqlException is reported as PLAN_NOT_FOUND, whatever
        /// the server error was; other exceptions give CANT_ADD_ENTRY.
        /// </summary>
        public int DeletePlan(string shortName)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                return i;

            SqlCommand command = new SqlCommand("Exec SP_DeletePlan @shortName");
            command.Parameters.Add("@shortName", SqlDbType.VarChar, 100).Value = shortName;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.PLAN_NOT_FOUND;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Stores one per-object comparison result under an execution history detail row and writes
        /// its recNo back.
        /// </summary>
        public int AddComparisonDetail(ref ComparisonDetail detail)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                return i;

            SqlCommand command = new SqlCommand("Exec SP_AddComparisonDetail @executionHistoryDetailIndex, @objectType, @objectName, @compareResult, @syncBit, @recno OUTPUT");
            command.Parameters.Add("@executionHistoryDetailIndex", SqlDbType.Int, 4).Value = detail.m_executionHistoryDetail;
            command.Parameters.Add("@objectType", SqlDbType.BigInt, 8).Value = detail.m_objectType;
            command.Parameters.Add("@objectName", SqlDbType.VarChar, 100).Value = detail.m_objectName;
            command.Parameters.Add("@compareResult", SqlDbType.Int, 4).Value = detail.m_comparionResult;
            command.Parameters.Add("@syncBit", SqlDbType.Bit, 1).Value = detail.m_bIsSync;

            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    detail.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Writes a log entry with its time, the referring object index, the numeric entry type and
        /// the text, then writes its recNo back. The NText parameter has no size given, so the
        /// length is taken from the value.
        /// </summary>
        public int AddSSMLogEntry(ref SSMLogEntry entry)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY) 
                return i;

            SqlCommand command = new SqlCommand("Exec SP_AddLogEntry @writeTime, @referringObjectIndex, @entryType, @entryText, @recno OUTPUT");
            command.Parameters.Add("@writeTime", SqlDbType.DateTime, 8).Value = entry.m_writeTime;
            command.Parameters.Add("@referringObjectIndex", SqlDbType.Int, 4).Value = entry.m_referringObjectIndex;
            command.Parameters.Add("@entryType", SqlDbType.Int, 4).Value = (int)entry.m_entryType;
            command.Parameters.Add("@entryText", SqlDbType.NText).Value = entry.m_entryText;

            command.Parameters.Add("@recno", SqlDbType.Int, 4);
            command.Parameters["@recno"].Direction = ParameterDirection.Output;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    entry.m_recNo = (int)command.Parameters["@recno"].Value;
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);    
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        public DataSet GetScriptExecutionHistoryLog(int scriptExectionRecordNo)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetScriptExecutionLog", scriptExectionRecordNo);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetScriptExecutionHistoryLog: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumComparisonDetails(int executionHistoryRecNo)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumComparisonDetails", executionHistoryRecNo);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumComparisonDetails: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumAllPlansForDetailsView()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_PlanDetailsViewAllPlans");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumAllPlansForDetailsView: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// The plan type enum's numeric value is passed as the procedure's single int argument.
        /// </summary>
        public DataSet EnumPlansOfTypeForDetailsView(SQLPlanType planType)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_PlanDetailsViewTypePlans", (int)planType);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumPlansOfTypeForDetailsView: " + e.Message);
                throw e;
            }
        }

        public DataSet GetPlanExecutionHistoryDetails(int planIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumPlanExecutionDetails", planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetPlanExecutionHistoryDetails: " + e.Message);
                throw e;
            }
        }

        public DataSet GetRecentSSMActivity()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetRecentSSMActivity");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetRecentSSMActivity: " + e.Message);
                throw e;
            }
        }

        public DataSet GetHomePageSummaries()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetHomePageSummaries");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetHomePageSummaries: " + e.Message);
                throw e;
            }
        }

        public DataSet GetDBsOutOfCompliance()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetDBsOutOfCompliance");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetDBsOutOfCompliance: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// An overload restricted to one server through SP_GetDBsOutOfComplianceForServer.
        /// </summary>
        public DataSet GetDBsOutOfCompliance(int serverIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetDBsOutOfComplianceForServer", serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetDBsOutOfCompliance: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Reads the counts of databases in and out of compliance from two output parameters.
        /// Failures during execution return CANT_GET_COMPLIANCE_COUNTS, while errors from Open are
        /// not caught here. There is no explicit connection check; BuildCompleteConnectionString
        /// performs one.
        /// </summary>
        public int GetComplianceDBCounts(ref int inCompliance, ref int outCompliance)
        {
            // The procedure's first output is the out-of-compliance count and the second the
            // in-compliance count. Named parameters keep them apart, even though the ref arguments
            // come in the opposite order.
            SqlCommand command = new SqlCommand("Exec SP_GetComplianceDBCounts @outDBCount output, @inDBCount output");
            command.Parameters.Add("@outDBCount", SqlDbType.Int, 4);
            command.Parameters.Add("@inDBCount", SqlDbType.Int, 4);
            command.Parameters["@outDBCount"].Direction = ParameterDirection.Output;
            command.Parameters["@inDBCount"].Direction = ParameterDirection.Output;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteNonQuery();
                    // Both results are zeroed after execution and overwritten only by values that
                    // are not NULL, so a NULL count reads as 0.
                    inCompliance = 0;
                    outCompliance = 0;

                    if (!command.Parameters["@inDBCount"].Value.GetType().Equals(typeof(DBNull)))
                        inCompliance = (int)command.Parameters["@inDBCount"].Value;

                    if (!command.Parameters["@outDBCount"].Value.GetType().Equals(typeof(DBNull)))
                        outCompliance = (int)command.Parameters["@outDBCount"].Value;

                    return (int)rCodes.OKAY;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e.Message);
                    return (int)rCodes.CANT_GET_COMPLIANCE_COUNTS;
                }
            }
        }

        /// <summary>
        /// Managed databases of one server. Errors are logged and rethrown.
        /// </summary>
        public DataSet EnumManagedDatabasesByServerIndex(int serverIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumManagedDatabasesByServerIndex", serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumManagedDatabasesByServerIndex: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumDBsAndPlanCounts(int serverIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumDBsAndPlanCountsForServer", serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumDBsAndPlanCounts: " + e.Message);
                throw e;
            }
        }


        public DataSet EnumServerExecutionHistory(int serverIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumExecutionHistoryForAServer", serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumServerExecutionHistory: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumDatabaseExecutionHistory(int managedDatabaseIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumServerDatabaseExecutionHistory", managedDatabaseIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumDatabaseExecutionHistory: " + e.Message);
                throw e;
            }
        }

        public DataSet EnumPlanLastExecutionByManagedDatabase(int managedDatabaseIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_EnumPlanLastExecutionByManagedDatabase", managedDatabaseIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumPlanLastExecutionByManagedDatabase: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Passes the managed database index first and the plan index second, through
        /// RunStoredProcedureWith2Parameters.
        /// </summary>
        public DataSet EnumExecutionHistoryForAManagedDatabaseAndAPlan(int managedDatabaseIndex, int planIndex)
        {
            try
            {
                return RunStoredProcedureWith2Parameters("EXEC SP_EnumExecutionHistoryForAManagedDatabaseAndAPlan", managedDatabaseIndex, planIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in EnumExecutionHistoryForAManagedDatabaseAndAPlan: " + e.Message);
                throw e;
            }
        }

        public DataSet GetExecutionHistory(int historyIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetExecutionHistoryDetail", historyIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetExecutionHistory: " + e.Message);
                throw e;
            }
        }

        public DataSet GetDatabaseViewDetails(int managedDBIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetDatabaseViewDetails", managedDBIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetDatabaseViewDetails: " + e.Message);
                throw e;
            }
        }
        
        /// <summary>
        /// The log text names the procedure rather than this method.
        /// </summary>
        public DataSet GetServerViewDetails(int serverIndex)
        {
            try
            {
                return RunStoredProcedureWithRecNo("EXEC SP_GetServerViewDetails", serverIndex);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in SP_GetServerViewDetails: " + e.Message);
                throw e;
            }
        }

        public DataSet GetPlanViewDetails()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetPlanViewDetails");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in GetPlanViewDetails: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// This report method and the ones that follow rethrow without logging.
        /// </summary>
        public DataSet AllDatabaseVersionHistoryReport()
        {
            try
            {
                DataSet foundDBs = RunStoredProcedure("EXEC SP_AllDatabasesVersionHistoryReport");
                return foundDBs;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet ServerDatabaseVersionHistoryReport(int serverIndex)
        {
            try
            {
                DataSet foundServers = RunStoredProcedureWithRecNo("Exec SP_ServerDatabaseVersionHistoryReport", serverIndex);
                return foundServers;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet SingleDatabaseVersionHistoryReport(int mdbIndex)
        {
            try
            {
                DataSet foundDB = RunStoredProcedureWithRecNo("Exec SP_SingleDatabaseVersionHistoryReport", mdbIndex);
                return foundDB;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet SynchronizationReportAllUsers()
        {
            try
            {
                DataSet foundReport = RunStoredProcedure("Exec SP_SynchronizationReportAllUsers");
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet CompleteExecutionHistoryReport()
        {
            try
            {
                DataSet foundReport = RunStoredProcedure("Exec SP_CompleteExecutionHistoryReport");
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet DatabaseCompareExecutionHistoryReport(int managedDBIndex)
        {
            try
            {
                DataSet foundReport = RunStoredProcedureWithRecNo("Exec SP_DatabaseCompareExecutionHistoryReport", managedDBIndex);
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet ManagementPlanForADatabaseReport(int managedDBIndex)
        {
            try
            {
                DataSet foundReport = RunStoredProcedureWithRecNo("Exec SP_ManagementPlanForADatabaseReport", managedDBIndex);
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet ManagementPlanExecutionHistoryReport(int planIndex)
        {
            try
            {
                DataSet foundReport = RunStoredProcedureWithRecNo("Exec SP_ManagementPlanExecutionHistoryReport", planIndex);
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet ManagementPlansReport()
        {
            try
            {
                DataSet foundReport = RunStoredProcedure("Exec SP_ManagementPlansReport");
                return foundReport;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet EnumUsers()
        {
            try
            {
                DataSet foundUsers = RunStoredProcedure("Exec SP_EnumUsers");
                return foundUsers;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Synchronisation report for one user, with the name sent as NVarChar(100) because
        /// RunStoredProcedureWithRecNo only takes ints. It throws when no repository connection can
        /// be made.
        /// </summary>
        public DataSet SynchronizationReportAUser(string username)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                throw new Exception("Unable to get valid repository connection.");

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            SqlCommand cmd = new SqlCommand("Exec SP_SynchronizationReportForAUser @userName");
            cmd.Parameters.Add("@userName", SqlDbType.NVarChar, 100).Value = username;
            cmd.Connection = newConnection;
            SqlDataAdapter daPlans = new SqlDataAdapter(cmd);

            DataSet foundUsers = new DataSet();
            daPlans.Fill(foundUsers);

            return foundUsers;
        }

        /// <summary>
        /// Asks the server whether a given login is in the sysadmin fixed server role, using
        /// IS_SRVROLEMEMBER on a fresh connection. A failed connection check throws, a failed Open
        /// returns false, and query errors are logged and give false. The result is true only when
        /// the function returns exactly 1.
        /// </summary>
        public bool IsUserASysadmin(string userName)
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                throw new Exception("Unable to get valid repository connection.");

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            try
            {
                // Open is tried on its own, so an unreachable database gives false instead of an
                // exception.
                newConnection.Open();
            }
            catch(Exception e)
            {
                //unable to open connection to database
                newConnection.Close();
                return false;
            }

            // Splits on a backslash or a double forward slash to separate the domain from the
            // user.
            string[] splitters = { @"\", @"//" };
            string[] splitOnes = userName.Split(splitters, StringSplitOptions.RemoveEmptyEntries);

            // Exactly two parts are rejoined with the domain upper-cased: corp\alice and
            // corp//alice both become CORP\alice. Any other shape is sent unchanged.
            if (splitOnes.Length == 2)
            {
                string domainAllCaps = splitOnes[0].ToUpper();
                userName = (domainAllCaps + @"\" + splitOnes[1]);
            }

            bool bIsUserAdmin = false;

            try
            {
                // The login name is sent as a parameter, so it is never concatenated into the
                // query text.
                string CommandText = "SELECT IS_SRVROLEMEMBER ('sysadmin', @loginName)";
                using (SqlCommand MyCommand = new SqlCommand(System.Convert.ToString(CommandText), newConnection))
                {
                    MyCommand.Parameters.Add("@loginName", SqlDbType.NVarChar, 128).Value = userName;
                    object returnValue = MyCommand.ExecuteScalar();

                    // IS_SRVROLEMEMBER returns 1, 0, or NULL for a login it does not recognise,
                    // and NULL is treated as 0 here.
                    int count = (returnValue is DBNull ? 0 : (int)returnValue);
                    if (count == 1)
                    {
                        bIsUserAdmin = true;
                    }
                }
            }
            catch (Exception sqle)
            {
                SCMLog.Log.Error(sqle.Message);

            }
            newConnection.Close();
            return bIsUserAdmin;
  
        }

        /// <summary>
        /// The same check for the login of the repository connection itself. Every failure,
        /// including the connection check, yields false rather than an exception.
        /// </summary>
        public bool IsASysAdmin()
        {
            //if we fail to have a valid repository connection don't go any further
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
            {
               return false;
            }

            SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString());

            try
            {
                newConnection.Open();
            }
            catch (Exception e)
            {
                //unable to open connection to database
                newConnection.Close();
                return false;
            }

            bool bIsUserAdmin = false;
            try
            {
                // With no login argument, IS_SRVROLEMEMBER checks the login of the current
                // session, here the one given by the repository connection string.
                string CommandText = "SELECT IS_SRVROLEMEMBER ('sysadmin')";
                using (SqlCommand MyCommand = new SqlCommand(System.Convert.ToString(CommandText), newConnection))
                {
                    object returnValue = MyCommand.ExecuteScalar();

                    int count = (returnValue is DBNull ? 0 : (int)returnValue);
                    if (count == 1)
                    {
                        bIsUserAdmin = true;
                    }
                }
            }
            catch (Exception sqle)
            {
                SCMLog.Log.Error(sqle.Message);

            }
            newConnection.Close();
            return bIsUserAdmin;
        }

        /// <summary>
        /// Unregisters a server by index through SP_UnregisterServer. Any SqlException is reported
        /// as SERVER_NOT_FOUND_IN_REPOSITORY, while other exception types propagate to the caller.
        /// </summary>
        public int DeleteRegisteredServer(uint serverIndex) 
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                return i;

            SqlCommand command = new SqlCommand("Exec SP_UnregisterServer @serverIndex");
            command.Parameters.Add("@serverIndex", SqlDbType.Int, 4).Value = serverIndex;

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.SERVER_NOT_FOUND_IN_REPOSITORY;
                }
            }
        }

        /// <summary>
        /// Fills an existing AlertConfiguration from the first row of SP_GetAlertConfiguration, so
        /// config must not be null. Query failures throw from RunStoredProcedure.
        /// </summary>
        public int GetAlertConfiguration(ref AlertConfiguration config)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                return i;

            DataSet ds = RunStoredProcedure("EXEC SP_GetAlertConfiguration");

            // An empty table means no configuration has been saved. Defaults are returned with
            // OKAY: recNo 0, empty strings and SMTP port 25, so m_recNo of 0 is how callers can
            // tell this case apart.
            if (ds.Tables[0].Rows.Count == 0)
            {
                config.m_recNo = 0;
                config.m_SMTPServer = "";
                config.m_SMTPPort = 25;
                config.m_userName = "";
                config.m_password = "";
                config.m_sendFromEmail = "";
                config.m_sendFromName = "";
                return (int)rCodes.OKAY;
            }

            DataRow configRow = ds.Tables[0].Rows[0];

            config.m_recNo = (int)configRow["recno"];
            config.m_SMTPServer = (String)configRow["SMTPServer"];
            config.m_SMTPPort = (int)configRow["SMTPPort"];
            config.m_userName = (String)configRow["UserName"];
            // The user name and password were stored through EncryptString by
            // SetAlertConfiguration and are read back through DecryptString with the same key
            // argument.
            config.m_userName = UsefulFunctions.DecryptString(config.m_userName, "Schema Manager");
            config.m_password = (String)configRow["Password"];
            config.m_password = UsefulFunctions.DecryptString(config.m_password, "Schema Manager");
            config.m_sendFromEmail = (String)configRow["SendFromEmail"];
            config.m_sendFromName = (String)configRow["SendFromName"];

            return (int)rCodes.OKAY;
        }

        /// <summary>
        /// Writes the SMTP settings through SP_SetAlertConfiguration. The user name and password go
        /// through EncryptString and the other strings are trimmed, so none of them may be null.
        /// </summary>
        public int SetAlertConfiguration(AlertConfiguration config)
        {
            int i = EnsureValidRepositoryConnection();
            if (i != (int)rCodes.OKAY)
                return i;

            SqlCommand command = new SqlCommand("Exec SP_SetAlertConfiguration @SMTPServer, @SMTPPort, @UserName, @Password, @SendFromEmail, @SendFromName");

            command.Parameters.Add("@SMTPServer", SqlDbType.VarChar, 50).Value = config.m_SMTPServer.Trim();
            command.Parameters.Add("@SMTPPort", SqlDbType.Int, 4).Value = config.m_SMTPPort;
            command.Parameters.Add("@UserName", SqlDbType.VarChar, 100).Value = UsefulFunctions.EncryptString(config.m_userName, "Schema Manager");
            command.Parameters.Add("@Password", SqlDbType.VarChar, 100).Value = UsefulFunctions.EncryptString(config.m_password, "Schema Manager");
            command.Parameters.Add("@SendFromEmail", SqlDbType.VarChar, 100).Value = config.m_sendFromEmail.Trim();
            command.Parameters.Add("@SendFromName", SqlDbType.VarChar, 100).Value = config.m_sendFromName.Trim();

            using (SqlConnection newConnection = new SqlConnection(this.BuildCompleteConnectionString()))
            {
                newConnection.Open();
                command.Connection = newConnection;

                try
                {
                    command.ExecuteScalar();
                    return (int)rCodes.OKAY;
                }
                catch (SqlException e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
                catch (Exception e)
                {
                    SCMLog.Log.Error(e.Message);
                    return (int)rCodes.CANT_ADD_ENTRY;
                }
            }
        }

        /// <summary>
        /// Alert log rows. Errors are logged and rethrown.
        /// </summary>
        public DataSet GetAlertLog()
        {
            try
            {
                return RunStoredProcedure("EXEC SP_GetAlertLog");
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unknown Exception in SP_GetAlertLog: " + e.Message);
                throw e;
            }
        }
    }
}
