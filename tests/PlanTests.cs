/*
 * Drives monitoring, synchronization and version-control plans end to end against a StandIn
 * server, and checks alert mail and event-log entries. Each test builds a source database named
 * Sales plus copies with CreateDatabases, builds a plan with NewPlan, and round-trips it through
 * SaveAndLoad before calling RunPlan. It then reads the outcome back through History, the
 * service's enumerations or Scalar. The plan is saved before it is run because History looks up
 * results by the plan's m_recNo. SmtpListener takes the alert mail on a background thread, so the
 * alert test can read what was sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using mibeDex.ObjectSchema;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>The three kinds of plan run through MaintenancePlan.RunPlan, behind the service's licence check.</summary>
    public class PlanTests
    {
        /// <summary>
        /// Sales always gets Customers, Orders and GetOrders, while each copy gets only Customers,
        /// so every copy differs from the source by exactly one table and one procedure.
        /// </summary>
        private static void CreateDatabases(StandIn server, params string[] copies)
        {
            server.Execute("master", "CREATE DATABASE Sales");
            server.Execute("Sales", "CREATE TABLE Customers (id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL)");
            server.Execute("Sales", "CREATE TABLE Orders (id int IDENTITY(1,1) PRIMARY KEY, CustomerId int NOT NULL)");
            server.Execute("Sales", "CREATE PROCEDURE GetOrders AS SELECT * FROM Orders");
            foreach (string copy in copies)
            {
                server.Execute("master", "CREATE DATABASE " + copy);
                server.Execute(copy, "CREATE TABLE Customers (id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL)");
            }
        }

        /// <summary>
        /// Builds an active plan whose source and targets all sit on the same server, with Sales
        /// fixed as the source database. Both alert flags start at ALERT_OFF, so a test gets alerts
        /// only if it sets them itself.
        /// </summary>
        internal static T NewPlan<T>(StandIn server, string name, SQLPlanType type, SQLSourceType sourceType, params string[] targets) where T : MaintenancePlan, new()
        {
            T plan = new T();
            plan.m_shortName = name;
            plan.m_planType = type;
            plan.m_bActive = true;
            plan.m_creationTime = DateTime.Now;
            plan.m_lastModifiedTime = DateTime.Now;
            plan.m_compareSyncObjectTypes = 4502496833044476UL;
            plan.m_source = new DatabaseSource();
            plan.m_source.m_sourceType = sourceType;
            plan.m_source.m_fullServerName = server.Server;
            plan.m_source.m_databaseName = "Sales";
            // Each target name becomes a DatabaseLocation on the server that also holds the
            // source.
            plan.m_targetDatabases = targets.Select(t => new DatabaseLocation(server.Server, t)).ToList();
            plan.m_excludeLists = new ObjectExcludeLists();
            plan.m_schedule = new ScheduleDetails();
            plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_OFF;
            plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
            return plan;
        }

        /// <summary>Saves the plan and loads it back, as the service runs it.</summary>
        private static MaintenancePlan SaveAndLoad(SQLSchemaManager manager, MaintenancePlan plan)
        {
            // SavePlan takes the plan by ref, and LoadPlan then finds it again by m_shortName.
            Assert.Equal(1, manager.SavePlan(ref plan));
            MaintenancePlan loaded = null;
            Assert.Equal(1, manager.LoadPlan(plan.m_shortName, ref loaded));
            return loaded;
        }

        /// <summary>
        /// Resolves the database's managed id through AddSearchManagedDatabase, then returns the
        /// plan's run history for it. Row 0 is read as the latest run; the monitoring test depends
        /// on this when its second run reports 0 differences.
        /// </summary>
        internal static DataTable History(SQLSchemaManager manager, StandIn server, string database, MaintenancePlan plan)
        {
            int mdb = 0;
            manager.AddSearchManagedDatabase(server.Server, database, false, ref mdb);
            DataSet ds = null;
            Assert.Equal(1, manager.EnumExecutionHistoryForAManagedDatabaseAndAPlan(mdb, plan.m_recNo, ref ds));
            return ds.Tables[0];
        }

        [Fact]
        public void MonitoringPlan_ReportsTheDifferencesAndNoneOnceTheyAreRemoved()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server, "Copy1");
                SQLSchemaManager manager = server.Service();
                MaintenancePlan plan = SaveAndLoad(manager, NewPlan<MonitoringPlan>(server, "Watch copies", SQLPlanType.SM_MONITORING, SQLSourceType.SM_LIVE_DB, "Copy1"));

                // Copy1 lacks the Orders table and the GetOrders procedure, hence 2 differences
                // and one database out of compliance.
                Assert.Equal(1, plan.RunPlan(manager, false));
                Assert.Equal("2 differences found", History(manager, server, "Copy1", plan).Rows[0]["ExecutionResultText"]);
                int inCompliance = 0, outOfCompliance = 0;
                Assert.Equal(1, manager.GetComplianceDBCounts(ref inCompliance, ref outOfCompliance));
                Assert.Equal(1, outOfCompliance);

                // Adding the two missing objects makes Copy1 match Sales, so the next run reports
                // 0 and the counts flip to one in compliance.
                server.Execute("Copy1", "CREATE TABLE Orders (id int IDENTITY(1,1) PRIMARY KEY, CustomerId int NOT NULL)");
                server.Execute("Copy1", "CREATE PROCEDURE GetOrders AS SELECT * FROM Orders");
                Assert.Equal(1, plan.RunPlan(manager, false));
                Assert.Equal("0 differences found", History(manager, server, "Copy1", plan).Rows[0]["ExecutionResultText"]);
                Assert.Equal(1, manager.GetComplianceDBCounts(ref inCompliance, ref outOfCompliance));
                Assert.Equal(0, outOfCompliance);
                Assert.Equal(1, inCompliance);
            }
        }

        [Fact]
        public void SynchronizationPlan_MakesItsTargetsLikeTheSourceAndRunsItsScriptsInOneTransaction()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server, "Copy1", "Copy2");
                // The extra table on Copy2 must be dropped by the sync, which the table-name check
                // below confirms.
                server.Execute("Copy2", "CREATE TABLE Leftover (x int)");
                SQLSchemaManager manager = server.Service();
                MaintenancePlan plan = NewPlan<SynchronizationPlan>(server, "Sync copies", SQLPlanType.SM_SYNCHRONIZATION, SQLSourceType.SM_LIVE_DB, "Copy1", "Copy2");
                plan.m_preSyncScript = "DELETE FROM Customers";
                // The GO line splits the post-sync script into two batches; the Orders insert only
                // works once the sync has created Orders.
                plan.m_postSyncScript = "INSERT INTO Customers (Name) VALUES ('synchronized')\r\nGO\r\nINSERT INTO Orders (CustomerId) VALUES (1)";
                plan = SaveAndLoad(manager, plan);
                // This row is added after the plan is saved, so only the pre-sync DELETE can
                // remove it. A single "synchronized" row afterwards shows the scripts ran in
                // order, pre-sync before post-sync.
                server.Execute("Copy1", "INSERT INTO Customers (Name) VALUES ('old')");

                Assert.Equal(1, plan.RunPlan(manager, false));
                foreach (string copy in new[] { "Copy1", "Copy2" })
                {
                    Assert.Equal("Synchronization successful.", History(manager, server, copy, plan).Rows[0]["ExecutionResultText"]);
                    int map = 0;
                    // A fresh snapshot of each target is rebuilt from the repository, so the check
                    // reads the schema as it now stands rather than what the plan reported.
                    Assert.Equal(1, manager.SnapshotSchema(server.Server, copy, "after sync", false, ref map));
                    SSMDatabase db = null;
                    manager.BuildDatabaseSchemaFromRepository(map, ref db);
                    Assert.Equal(new[] { "Customers", "Orders" }, db.Tables.Select(t => t.Name));
                    Assert.Equal("GetOrders", db.StoredProcedures.Single().Name);
                }
                Assert.Equal("synchronized", Scalar(server, "Copy1", "SELECT Name FROM Customers"));
            }
        }

        [Fact]
        public void SynchronizationPlan_RollsBackWhenThePostSyncScriptFails()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server, "Copy1");
                server.Execute("Copy1", "INSERT INTO Customers (Name) VALUES ('kept')");
                SQLSchemaManager manager = server.Service();
                MaintenancePlan plan = NewPlan<SynchronizationPlan>(server, "Failing sync", SQLPlanType.SM_SYNCHRONIZATION, SQLSourceType.SM_LIVE_DB, "Copy1");
                plan.m_preSyncScript = "DELETE FROM Customers";
                plan.m_postSyncScript = "INSERT INTO NoSuchTable VALUES (1)";
                plan = SaveAndLoad(manager, plan);

                // The post-sync script names a table that does not exist, so the run fails at the
                // last step.
                Assert.Equal((int)ReturnValues.PLAN_EXECUTION_FAILED, plan.RunPlan(manager, false));
                Assert.Equal(SQLSchemaStatusCodes.SM_POSTSYNCSCRIPTEXECUTEFAILED, History(manager, server, "Copy1", plan).Rows[0]["ExecutionResult"]);
                DataSet plans = null;
                manager.EnumAllPlansWithScheduleDetails(ref plans);
                Assert.Equal("Failed", plans.Tables[0].Rows[0]["ExecutionResultText"]);
                // "kept" surviving means the pre-sync DELETE was undone. A missing Orders table
                // means the schema changes were undone too, so the whole run was rolled back.
                Assert.Equal("kept", Scalar(server, "Copy1", "SELECT Name FROM Customers"));
                Assert.Null(Scalar(server, "Copy1", "SELECT OBJECT_ID('Orders')"));
            }
        }

        [Fact]
        public void VersionControlPlan_StoresANewSnapshotOnlyAfterAChange()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server);
                SQLSchemaManager manager = server.Service();
                // SM_NONE source with Sales as the target, so the plan snapshots Sales itself
                // rather than comparing it with anything.
                MaintenancePlan plan = SaveAndLoad(manager, NewPlan<VersionControlPlan>(server, "Keep versions", SQLPlanType.SM_VERSION_CONTROL, SQLSourceType.SM_NONE, "Sales"));
                Assert.Equal(1, plan.RunPlan(manager, false));
                Assert.Equal(1, plan.RunPlan(manager, false));
                server.Execute("Sales", "CREATE VIEW CustomerNames AS SELECT Name FROM Customers");
                Assert.Equal(1, plan.RunPlan(manager, false));

                int mdb = 0;
                manager.AddSearchManagedDatabase(server.Server, "Sales", false, ref mdb);
                // One RawSchemaIndex per run. The two unchanged runs share an index and the run
                // after the view was added gets a new one. The asserts rely on the rows coming
                // back in run order.
                List<int> stored = manager.EnumSavedSchema(3, mdb).Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["RawSchemaIndex"]).ToList();
                Assert.Equal(3, stored.Count);
                Assert.Equal(stored[0], stored[1]);
                Assert.NotEqual(stored[1], stored[2]);
                Assert.Equal("Schema saved", History(manager, server, "Sales", plan).Rows[0]["ExecutionResultText"]);
            }
        }

        /// <summary>A few lines of SMTP: accepts every message and keeps its text.</summary>
        private sealed class SmtpListener : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS choose a free port, which Port reads back once the listener has
            /// started.
            /// </summary>
            private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Messages = new List<string>();
            public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

            public SmtpListener()
            {
                // Starting the listener before the thread means Port is valid as soon as the
                // constructor returns.
                m_listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Serves one client at a time. It greets with 220 and answers 250 to every command
            /// except DATA and QUIT. After DATA it gathers lines up to a lone "." and stores them
            /// as one message, headers included, which is why the test can search it for the
            /// subject line.
            /// </summary>
            private void Serve()
            {
                try
                {
                    // The loop only ends when Dispose stops the listener, which makes
                    // AcceptTcpClient throw; the catch below swallows that exception.
                    while (true)
                    {
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                        using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            writer.WriteLine("220 localhost");
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string verb = line.Split(' ')[0].ToUpperInvariant();
                                if (verb == "DATA")
                                {
                                    writer.WriteLine("354 go on");
                                    StringBuilder text = new StringBuilder();
                                    while ((line = reader.ReadLine()) != null && line != ".") text.AppendLine(line);
                                    // The lock is there because this thread adds messages while
                                    // the test thread reads the list.
                                    lock (Messages) Messages.Add(text.ToString());
                                    writer.WriteLine("250 queued");
                                }
                                else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                                else writer.WriteLine("250 ok");
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            public void Dispose() { m_listener.Stop(); }
        }

        [Fact]
        public void Alerts_GoByEmailAndEventLogOnTheConditionsThePlanNames()
        {
            using (StandIn server = new StandIn())
            using (SmtpListener smtp = new SmtpListener())
            {
                CreateDatabases(server, "Copy1");
                SQLSchemaManager manager = server.Service();
                // Points the service's mail at the local listener's chosen port, with empty
                // credentials.
                Assert.Equal(1, manager.SetAlertConfiguation(new AlertConfiguration { m_SMTPServer = "localhost", m_SMTPPort = smtp.Port,
                    m_userName = "", m_password = "", m_sendFromEmail = "scm@example.com", m_sendFromName = "Change manager" }));

                // Alerts on errors only: differences send nothing.
                MaintenancePlan plan = NewPlan<MonitoringPlan>(server, "Watch", SQLPlanType.SM_MONITORING, SQLSourceType.SM_LIVE_DB, "Copy1");
                plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_ON_ERROR;
                plan.m_emailSentToAddress = "dba@example.com";
                plan = SaveAndLoad(manager, plan);
                Assert.Equal(1, plan.RunPlan(manager, false));
                // The run finds differences but no error, and the plan alerts on errors only, so
                // no mail is sent.
                Assert.Empty(smtp.Messages);

                plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_ON_DIFFERENCE;
                plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_ON_DIFFERENCE;
                plan = SaveAndLoad(manager, plan);
                Assert.Equal(1, plan.RunPlan(manager, false));
                Assert.Single(smtp.Messages);
                string mail = smtp.Messages[0];
                Assert.Contains("Subject: SQL change manager Alert", mail);
                Assert.Contains("dba@example.com", mail);
                Assert.Contains("Maintenance Plan Name: Watch", mail);
                Assert.Contains("Objects Added", mail);

                DataSet log = null;
                Assert.Equal(1, manager.GetAlertLog(ref log));
                // A difference with both flags set writes one alert-log row per channel; sorting
                // makes the comparison independent of the order they were logged in.
                Assert.Equal(new[] { "E-mail to dba@example.com", "Event log" }, log.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["AlertType"]).OrderBy(t => t));

                // An error alert: the target no longer exists.
                plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_ON_ERROR;
                plan = SaveAndLoad(manager, plan);
                // Dropping the target makes the compare fail, producing the error alert counted as
                // the second message.
                server.Execute("master", "DROP DATABASE Copy1");
                Assert.Equal((int)ReturnValues.PLAN_EXECUTION_FAILED, plan.RunPlan(manager, false));
                Assert.Equal(2, smtp.Messages.Count);
                Assert.Contains("Error: Schema compare failed. Database schema not loaded", smtp.Messages[1]);
            }
        }

        /// <summary>
        /// Runs a query on its own connection and returns the first column of the first row. DBNull
        /// becomes null so that tests can use Assert.Null, as with OBJECT_ID on a missing table.
        /// </summary>
        internal static object Scalar(StandIn server, string database, string sql)
        {
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(
                "Data Source=" + server.Server + ";User ID=sa;Password=secret;Initial Catalog=" + database))
            {
                c.Open();
                object v = new System.Data.SqlClient.SqlCommand(sql, c).ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }
    }
}
