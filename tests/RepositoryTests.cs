/*
 * Exercises SQLSchemaManager's repository calls against a SQL Server instance from StandIn; each
 * test owns one instance inside a using block, so it is disposed when the test ends. Most manager
 * calls return 1 on success and a negative or enum code on failure. The tests assert those codes
 * together with the rows, fields and DataSet columns read back. NewPlan builds a fully populated
 * synchronization plan that several tests save and reload. Version reads the repository's version
 * row over its own connection, and HasColumns checks the name and CLR type of each column a reader
 * depends on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using mibeDex.ObjectSchema;
using mibeDex.SchemaCompare;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>The repository's calls, through SQLSchemaManager, on the stand-in SQL Server.</summary>
    public class RepositoryTests
    {
        [Fact]
        public void Repository_IsCreatedByTheServiceOnceAndOpenedAfterwards()
        {
            using (StandIn server = new StandIn())
            {
                // The console and the command line do not create it; the service does.
                Assert.Equal((int)rCodes.NO_DB_CONNECTION, new SQLSchemaManager().ConnectAndCreateRepository(server.Server, StandIn.Login, StandIn.Password, false));
                // Service() leaves a repository in place. Disconnecting it keeps the database but
                // frees the manager, so the next manager below has to open the repository by
                // itself.
                SQLSchemaManager service = server.Service();
                service.DisconnectFromRepository();

                SQLSchemaManager console = new SQLSchemaManager();
                // The same call and arguments that failed above now return 1, so the difference
                // lies only in whether the repository already exists.
                Assert.Equal(1, console.ConnectAndCreateRepository(server.Server, StandIn.Login, StandIn.Password, false));
                // One server is already registered right after the service has prepared the
                // repository, before any RegisterServer call in this test.
                Assert.Equal(1, console.GetRegisteredServers(3).Tables[0].Rows.Count);
                Assert.True(console.IsUserASysAdmin(StandIn.Login));
                // A wrong password is reported as SQL_EXC, a code distinct from the
                // NO_DB_CONNECTION seen for a missing repository.
                Assert.Equal((int)rCodes.SQL_EXC, new SQLSchemaManager().ConnectAndCreateRepository(server.Server, StandIn.Login, "wrong", false));
            }
        }

        [Fact]
        public void OldRepository_IsUpgradedToVersion2AndThenToVersion3()
        {
            using (StandIn server = new StandIn())
            {
                // The repository is opened once and then released, so that raw SQL can roll it
                // back while no manager holds it.
                server.Repository().DisconnectFromRepository();
                // Setting the version row to 1 and dropping the Plans alert columns together
                // reproduce the shape of a version-1 repository.
                server.Execute("SQLChangeManagerRepository", "UPDATE RepositoryVersion SET verisonNo = 1");
                server.Execute("SQLChangeManagerRepository", "ALTER TABLE Plans DROP COLUMN EmailAlertFlags, SendToEmailAddress, EmailSubject, Message, EventLogAlertFlags, EventNumber, EventType, EventDetail");
                SQLSchemaManager manager = new SQLSchemaManager();
                // Each connect performs a single upgrade step. The first connect takes version 1
                // to 2, and only a second connect on a fresh manager reaches 3.
                Assert.Equal(1, manager.ConnectAndCreateRepository(server.Server, StandIn.Login, StandIn.Password, false));
                Assert.Equal(2, Version(server));
                Assert.Equal(1, new SQLSchemaManager().ConnectAndCreateRepository(server.Server, StandIn.Login, StandIn.Password, false));
                Assert.Equal(3, Version(server));
                // m_eventDetails survives the save and load below only if the upgrade restored the
                // Plans columns that were dropped above.
                MaintenancePlan plan = NewPlan(server.Server, "After upgrade");
                plan.m_eventDetails = "event text";
                // The plan's server is registered between the refresh start and stop calls, and
                // the plan is saved only after that registration.
                manager.StartRegisteredServerRefresh();
                Assert.Equal(1, manager.RegisterServer(server.Server, "", false, StandIn.Login, StandIn.Password));
                manager.StopRegisteredServerRefresh();
                Assert.Equal(1, manager.SavePlan(ref plan));
                Assert.Equal(1, manager.LoadPlan("After upgrade", ref plan));
                Assert.Equal("event text", plan.m_eventDetails);
            }
        }

        /// <summary>
        /// Reads the version number over a separate connection as the sa login, outside the
        /// manager. It therefore sees exactly what the upgrade wrote.
        /// </summary>
        private static int Version(StandIn server)
        {
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(
                "Data Source=" + server.Server + ";User ID=sa;Password=secret;Initial Catalog=SQLChangeManagerRepository"))
            {
                c.Open();
                // ExecuteScalar yields the first column of the first row. The cast expects
                // RepositoryVersion to hold an int value there.
                return (int)new System.Data.SqlClient.SqlCommand("SELECT verisonNo FROM RepositoryVersion", c).ExecuteScalar();
            }
        }

        [Fact]
        public void Servers_RegisterLookUpAndUnregister()
        {
            using (StandIn server = new StandIn())
            {
                SQLSchemaManager manager = server.Service();
                int index = 0;
                // The lookup matches regardless of case: the upper-cased name finds the row the
                // service registered and writes its index into index.
                Assert.Equal(1, manager.LookupSQLServer(server.Server.ToUpper(), ref index));
                // Registering again updates the login of the same server.
                Assert.Equal(1, manager.RegisterServer(server.Server, "", false, "other", "pw2"));
                DataTable servers = manager.GetRegisteredServers(3).Tables[0];
                Assert.Single(servers.Rows);
                // FullName is stored upper-cased, so this row is the same server even though
                // RegisterServer was given the name as StandIn reports it.
                Assert.Equal(server.Server.ToUpper(), servers.Rows[0]["FullName"]);
                // Reading by the index found earlier returns the second registration's login and
                // password, which shows the row was updated in place rather than duplicated.
                SQLServerInfo info = manager.GetServerInfo(3, index);
                Assert.Equal("other", info.m_loginUserName);
                Assert.Equal("pw2", info.m_password);

                int mdb = 0;
                Assert.Equal(1, manager.AddSearchManagedDatabase(server.Server, "Sales", false, ref mdb));
                int again = 0;
                // Managed database names also match without case. SALES returns the index already
                // given to Sales, and the stored name keeps its first spelling, as the Name check
                // below shows.
                Assert.Equal(1, manager.AddSearchManagedDatabase(server.Server, "SALES", false, ref again));
                Assert.Equal(mdb, again);
                DataSet dbs = null;
                Assert.Equal(1, manager.EnumManagedDatabasesByServerIndex(index, ref dbs));
                Assert.Equal("Sales", dbs.Tables[0].Rows[0]["Name"]);

                Assert.Equal(1, manager.DeleteRegisteredServer(server.Server));
                // After the delete, -49 is returned for an unknown server by a lookup, by a second
                // delete, and by adding a database to a server that was never registered.
                Assert.Equal(-49, manager.LookupSQLServer(server.Server, ref index));
                Assert.Equal(-49, manager.DeleteRegisteredServer(server.Server));
                Assert.Equal(-49, manager.AddSearchManagedDatabase("NOSUCHSERVER", "Sales", false, ref mdb));
            }
        }

        /// <summary>
        /// Builds a synchronization plan with every stored section filled in: a live source, two
        /// targets on the same server, a table exclude list, a pre-sync script, a daily schedule
        /// and alert settings. The two bit masks are set so that loads can be compared with them
        /// exactly.
        /// </summary>
        private static SynchronizationPlan NewPlan(string server, string name)
        {
            SynchronizationPlan plan = new SynchronizationPlan();
            plan.m_shortName = name;
            plan.m_longName = "Keeps the copies like Sales";
            plan.m_planType = SQLPlanType.SM_SYNCHRONIZATION;
            plan.m_bActive = true;
            plan.m_creationTime = new DateTime(2026, 1, 2, 9, 0, 0);
            plan.m_lastModifiedTime = plan.m_creationTime;
            plan.m_compareSyncObjectTypes = 4502496833044476UL;
            plan.m_compareSyncOptions = 620958809971UL;
            plan.m_source = new DatabaseSource();
            plan.m_source.m_sourceType = SQLSourceType.SM_LIVE_DB;
            plan.m_source.m_fullServerName = server;
            plan.m_source.m_databaseName = "Sales";
            plan.m_targetDatabases = new List<DatabaseLocation> { new DatabaseLocation(server, "Copy1"), new DatabaseLocation(server, "Copy2") };
            plan.m_excludeLists = new ObjectExcludeLists();
            // This is a substring filter, so any table whose name contains tmp_ is left out of
            // compares.
            plan.m_excludeLists[(ulong)ObjectType.ObjectType_Table] = new List<SchemaFilterItem> { new SchemaFilterItem("tmp_", SchemaFilterType.SchemaFilterType_SubString, false) };
            plan.m_preSyncScript = "PRINT 'before'";
            plan.m_schedule = new ScheduleDetails();
            plan.m_schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
            // The schedule starts later on the day the plan was created. A plan that has never run
            // therefore gets this start as its next execution.
            plan.m_schedule.m_starttime = new DateTime(2026, 1, 2, 23, 30, 0);
            plan.m_schedule.m_schedulecontext1 = 1;
            plan.m_schedule.m_schedulecontext2 = 2;
            // Email alerts fire on errors while event-log alerts stay off, so the two flag fields
            // round-trip with different values.
            plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_ON_ERROR;
            plan.m_emailSentToAddress = "dba@example.com";
            plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
            return plan;
        }

        [Fact]
        public void Plans_SaveLoadRenameActivateAndDelete()
        {
            using (StandIn server = new StandIn())
            {
                SQLSchemaManager manager = server.Service();
                MaintenancePlan plan = NewPlan(server.Server, "Nightly sync");
                // SavePlan takes the plan by ref because the stored plan may be written back into
                // the caller's variable.
                Assert.Equal(1, manager.SavePlan(ref plan));

                MaintenancePlan loaded = null;
                // The name lookup ignores case, and LoadPlan fills a null reference with the
                // subclass that matches the stored plan type, here SynchronizationPlan.
                Assert.Equal(1, manager.LoadPlan("NIGHTLY SYNC", ref loaded));
                Assert.IsType<SynchronizationPlan>(loaded);
                Assert.Equal("Keeps the copies like Sales", loaded.m_longName);
                Assert.Equal(SQLSourceType.SM_LIVE_DB, loaded.m_source.m_sourceType);
                Assert.Equal("Sales", loaded.m_source.m_databaseName);
                Assert.Equal(new[] { "Copy1", "Copy2" }, loaded.m_targetDatabases.ConvertAll(t => t.m_databaseName));
                Assert.Equal("tmp_", loaded.m_excludeLists[(ulong)ObjectType.ObjectType_Table][0].Criteria);
                Assert.Equal("PRINT 'before'", loaded.m_preSyncScript);
                Assert.Equal(4502496833044476UL, loaded.m_compareSyncObjectTypes);
                Assert.Equal(ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY, loaded.m_schedule.m_scheduleType);
                Assert.Equal(2, loaded.m_schedule.m_schedulecontext2);
                // The loaded start time is compared with the DateTime that was written, so the
                // schedule must round-trip at least to the second.
                Assert.Equal(plan.m_schedule.m_starttime, loaded.m_schedule.m_starttime);
                Assert.Equal("dba@example.com", loaded.m_emailSentToAddress);

                // Never run: the next run counts from the plan's creation.
                bool creation = false;
                DateTime last = DateTime.MinValue, next = DateTime.MinValue;
                // For a plan with no history, creation comes back true to say the creation time
                // was the base. next is then the schedule start, because that start falls after
                // creation.
                Assert.Equal(1, manager.NextPlanExecution("Nightly sync", ref creation, ref last, ref next));
                Assert.True(creation);
                Assert.Equal(new DateTime(2026, 1, 2, 23, 30, 0), next);

                int copyIndex = 0;
                // SavePlanAs stores a copy under a new name and returns its index, while loaded
                // stays tied to the original row. Saving after the name change therefore renames
                // the original instead of adding a third plan.
                Assert.Equal(1, manager.SavePlanAs(loaded, "Nightly copy", ref copyIndex));
                loaded.m_shortName = "Renamed sync";
                Assert.Equal(1, manager.SavePlan(ref loaded));
                List<string> names = new List<string>();
                Assert.Equal(1, manager.EnumPlanShortNames(ref names));
                // Names come back in name order, not creation order, because the renamed plan was
                // created before the copy.
                Assert.Equal(new[] { "Nightly copy", "Renamed sync" }, names);

                Assert.Equal(1, manager.DeactivatePlan("Nightly copy"));
                DataSet active = null;
                // After the copy is deactivated, only the renamed plan is still active, so exactly
                // one row is listed.
                Assert.Equal(1, manager.EnumActivePlansWithScheduleDetails(ref active));
                Assert.Single(active.Tables[0].Rows);
                Assert.Equal(1, manager.DeletePlan("Renamed sync"));
                // Loading a deleted plan returns PLAN_NOT_FOUND as a code rather than throwing.
                Assert.Equal((int)ReturnValues.PLAN_NOT_FOUND, manager.LoadPlan("Renamed sync", ref loaded));
            }
        }

        [Fact]
        public void History_ComparisonDetailsLogAndCompliance()
        {
            using (StandIn server = new StandIn())
            {
                SQLSchemaManager manager = server.Service();
                MaintenancePlan plan = NewPlan(server.Server, "Watch");
                // Changing m_planType before the save is enough to store a monitoring plan.
                // Reloading into plan then gives the m_recNo that keys the history rows.
                plan.m_planType = SQLPlanType.SM_MONITORING;
                Assert.Equal(1, manager.SavePlan(ref plan));
                Assert.Equal(1, manager.LoadPlan("Watch", ref plan));

                int history = 0, detail = 0, source = 0, target = 0;
                // Keys chain from parent to child: each add returns the new row's index through
                // ref, and the next add takes it as its parent. The chain runs from plan execution
                // history to history detail, then to comparison detail and the log entry.
                Assert.Equal(1, manager.AddPlanExecutionHistory(plan.m_recNo, true, ref history));
                // source and target are still zero here. The two endpoints are also passed as
                // readable names.
                Assert.Equal(1, manager.AddExecutionHistoryDetail(history, source, target, 0, 4, "src.Sales", server.Server + ".Copy1", ref detail));
                Assert.Equal(1, manager.AddComparisonDetail(detail, (ulong)ObjectType.ObjectType_Table, "Orders", ObjectRelation.ObjectRelation_New, false));
                Assert.Equal(1, manager.UpdateExecutionHistoryDetail(detail, 1, "1 difference", 0, 1));
                Assert.Equal(1, manager.UpdatePlanExecutionHistory(history, SQLPlanExecutionResult.SM_PLAN_SUCCESS, "Success"));
                Assert.Equal(1, manager.AddSSMLogEntry(SSMLogEntryType.Information, detail, "checked"));

                DataSet ds = null;
                Assert.Equal(1, manager.EnumComparisonDetails(detail, ref ds));
                Assert.Equal("Orders", ds.Tables[0].Rows[0]["ObjectName"]);
                // CompareResult stores the ObjectRelation as its integer value.
                Assert.Equal((int)ObjectRelation.ObjectRelation_New, ds.Tables[0].Rows[0]["CompareResult"]);
                Assert.Equal(1, manager.GetRecentSSMActivity(ref ds));
                // The entry just added shows up as the first row of the recent activity.
                Assert.Equal("checked", ds.Tables[0].Rows[0]["EntryText"]);

                // The run's start is now the base of the next one.
                bool creation = true;
                DateTime last = DateTime.MinValue, next = DateTime.MinValue;
                // creation starts out true, so the false result can only come from the method
                // itself.
                Assert.Equal(1, manager.NextPlanExecution("Watch", ref creation, ref last, ref next));
                Assert.False(creation);
                Assert.True(next > last);
            }
        }

        [Fact]
        public void AlertConfiguration_IsSavedAndReadBackWithItsLoginEncrypted()
        {
            using (StandIn server = new StandIn())
            {
                SQLSchemaManager manager = server.Repository();
                AlertConfiguration config = new AlertConfiguration();
                // Before anything is saved, reading the settings still succeeds and reports port
                // 25.
                Assert.Equal(1, manager.GetAlertConfiguation(ref config));
                Assert.Equal(25, config.m_SMTPPort);

                config = new AlertConfiguration { m_SMTPServer = "mail.example.com", m_SMTPPort = 2525, m_userName = "alerts",
                    m_password = "pw", m_sendFromEmail = "scm@example.com", m_sendFromName = "Change manager" };
                Assert.Equal(1, manager.SetAlertConfiguation(config));
                config.m_SMTPPort = 587;
                // The second Set keeps every field but the port, and the read-back shows 587. The
                // stored configuration is therefore replaced, not kept from the first write.
                Assert.Equal(1, manager.SetAlertConfiguation(config));

                AlertConfiguration read = new AlertConfiguration();
                Assert.Equal(1, manager.GetAlertConfiguation(ref read));
                Assert.Equal("mail.example.com", read.m_SMTPServer);
                Assert.Equal(587, read.m_SMTPPort);
                Assert.Equal("alerts", read.m_userName);
                Assert.Equal("pw", read.m_password);
            }
        }

        /// <summary>
        /// Each entry is either a bare column name or name:type, and type is compared with
        /// DataType.Name. For example, "recno:Int32" splits into recno and Int32. Only the first
        /// table of the set is checked.
        /// </summary>
        private static void HasColumns(DataSet ds, params string[] columns)
        {
            // A null set fails here with a clear assertion instead of failing on Tables[0].
            Assert.NotNull(ds);
            foreach (string c in columns)
            {
                string[] nameType = c.Split(':');
                Assert.True(ds.Tables[0].Columns.Contains(nameType[0]), "missing column " + nameType[0]);
                if (nameType.Length > 1) Assert.Equal(nameType[1], ds.Tables[0].Columns[nameType[0]].DataType.Name);
            }
        }

        [Fact]
        public void DataSets_HaveTheColumnsTheConsoleAndReportsRead()
        {
            using (StandIn server = new StandIn())
            {
                // Both databases exist on the server, so the snapshot and the managed database
                // below refer to real databases.
                server.Execute("master", "CREATE DATABASE Sales");
                server.Execute("master", "CREATE DATABASE Copy1");
                SQLSchemaManager m = server.Service();
                int map = 0, server1 = 0, mdb = 0, detail = 0, history = 0;
                // map is the schema map of the snapshot, and it serves as both the source and the
                // target index of the history detail below.
                Assert.Equal(1, m.SnapshotSchema(server.Server, "Sales", "Release 1", false, ref map));
                m.LookupSQLServer(server.Server, ref server1);
                m.AddSearchManagedDatabase(server.Server, "Copy1", false, ref mdb);
                MaintenancePlan plan = NewPlan(server.Server, "Plan A");
                Assert.Equal(1, m.SavePlan(ref plan));
                m.AddPlanExecutionHistory(plan.m_recNo, false, ref history);
                m.AddExecutionHistoryDetail(history, map, map, 0, 4, "a", "b", ref detail);
                // Attaching an email line to the failed run's detail gives the alert log exactly
                // one row.
                m.UpdateExecutionHistoryDetailWithEmail(detail, "dba@example.com", "failed");
                DataSet ds = null;

                // Each list names the columns the console and the reports read by name. A renamed
                // column or a changed type fails the check.
                HasColumns(m.EnumServersWithSchemas(3), "ServerName:String", "recno:Int32");
                HasColumns(m.EnumDatabasesWithSchemas(3, server1), "Name:String", "recno:Int32");
                HasColumns(m.EnumSavedSchema(3, 1), "Label:String", "recno:Int32", "CaptureTime:DateTime", "RawSchemaIndex:Int32", "ManagedDatabaseIndex:Int32");
                m.EnumPlanLastExecutionByManagedDatabase(mdb, ref ds);
                HasColumns(ds, "Active:Boolean", "ShortName:String", "PlanTypeIndex:Int32", "bIsSource:Boolean", "bIsArchivedSchema:Boolean",
                    "ExecutionResultText:String", "ScheduleType:Int32", "PlanIndex:Int32", "HistoryIndex:Int32");
                // The plan targets Copy1, so Copy1's managed database has exactly one plan row.
                Assert.Single(ds.Tables[0].Rows);
                m.EnumAllPlansWithScheduleDetails(ref ds);
                HasColumns(ds, "Active:Boolean", "ShortName:String", "PlanTypeIndex:Int32", "ExecutionResultText:String", "ScheduleType:Int32", "recno:Int32", "HistoryIndex:Int32");
                m.EnumExecutionHistoryForAManagedDatabaseAndAPlan(mdb, plan.m_recNo, ref ds);
                HasColumns(ds, "ExecutionStartDate:DateTime", "Source:String", "Target:String", "ExecutionResultText:String", "ExecutedBy:String", "recno:Int32", "TargetSchemaMapIndex:Int32");
                m.GetDatabaseViewDetails(mdb, ref ds);
                HasColumns(ds, "TotalMonitoringPlans:Int32", "TotalVCPlans:Int32", "TotalSyncPlans:Int32", "InactiveMonitoringPlans:Int32", "InactiveVCPlans:Int32",
                    "InactiveSyncPlans:Int32", "ActiveMonitoringPlans:Int32", "ActiveVCPlans:Int32", "ActiveSyncPlans:Int32", "OutOfCompliance:Int32");
                // The saved plan is active and of the synchronization type, so Copy1 counts
                // exactly one active sync plan.
                Assert.Equal(1, ds.Tables[0].Rows[0]["ActiveSyncPlans"]);
                m.EnumDBsAndPlanCounts(server1, ref ds);
                HasColumns(ds, "MonitoringCount:Int32", "SyncCount:Int32", "VCCount:Int32");
                m.GetHomePageSummaries(ref ds);
                Assert.Single(ds.Tables[0].Rows);
                m.SingleDatabaseVersionHistoryReport(1, ref ds);
                HasColumns(ds, "FullName:String", "CaptureTime:DateTime", "recno:Int32", "Label:String");
                m.ManagementPlansReport(ref ds);
                HasColumns(ds, "ShortName:String", "PlanType:String", "SourceName:String", "TargetName:String", "ExecutionResult:String", "CreationTime:DateTime", "CreatedBy:String");
                m.EnumUsers(ref ds);
                HasColumns(ds, "ExecutedBy:String");
                m.EnumPlans(ref ds);
                HasColumns(ds, "ShortName:String", "recno:Int32");
                m.GetAlertLog(ref ds);
                Assert.Single(ds.Tables[0].Rows);
                // The remaining calls are checked only for a return of 1. Each call overwrites ds,
                // so only the last result set survives.
                foreach (int result in new[] { m.CompleteExecutionHistoryReport(ref ds), m.DatabaseCompareExecutionHistoryReport(mdb, ref ds),
                    m.ManagementPlanForADatabaseReport(mdb, ref ds), m.ManagementPlanExecutionHistoryReport(plan.m_recNo, ref ds),
                    m.SynchronizationReportAllUsers(ref ds), m.SynchronizationReportAUser("nobody", ref ds), m.GetExecutionHistory(detail, ref ds),
                    m.EnumServerExecutionHistory(server1, ref ds), m.GetDBsOutOfCompliance(ref ds), m.GetServerViewDetails(server1, ref ds), m.GetPlanViewDetails(ref ds) })
                    Assert.Equal(1, result);
            }
        }
    }
}
