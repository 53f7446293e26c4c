/*
 * Drives schema capture, storage, comparison and synchronization from end to end. Two databases
 * with known differences are created, snapshotted through SQLSchemaManager, rebuilt from the
 * repository as SSMDatabase objects, and compared by a SynchronizationPlan. The script the
 * comparison produces is run against the copy. A fresh snapshot of the copy must then compare
 * equal, and a monitoring plan on it must report no differences. CreateDatabases sets up the
 * fixture, and Relations flattens a comparison into a map from object name to relation.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using mibeDex.ObjectSchema;
using mibeDex.ObjectSchema.Extension;
using mibeDex.SchemaCompare;
using Xunit;

namespace SchemaManager.Tests
{
    /// <summary>Capture, snapshots, compare and synchronize, through SQLSchemaManager and the plan classes.</summary>
    public class SchemaEngineTests
    {
        /// <summary>
        /// Sales is the source and SalesCopy the target. Both hold tmp_Work, but the copy adds a
        /// column y to it, so only the exclude filter keeps that table out of the results. Sales
        /// alone has Orders, a user and a role, the copy alone has the CustomerNames view, and
        /// GetCustomer differs in its select list.
        /// </summary>
        private static void CreateDatabases(StandIn server)
        {
            server.Execute("master", "CREATE DATABASE Sales");
            server.Execute("master", "CREATE DATABASE SalesCopy");
            foreach (string db in new[] { "Sales", "SalesCopy" }) server.Execute(db, "CREATE TABLE tmp_Work (x int)");
            // the copy's Phone has another type and length and holds a row; its Region, with a default, is not in Sales; Email is only in Sales, between two columns
            server.Execute("Sales", "CREATE TABLE Customers (id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL DEFAULT (''), Email varchar(200) NULL, "
                + "Phone nvarchar(30) NULL, Created datetime DEFAULT (getdate()))");
            server.Execute("SalesCopy", "CREATE TABLE Customers (id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL DEFAULT (''), Phone varchar(20) NULL, "
                + "Created datetime DEFAULT (getdate()), Region varchar(10) NULL DEFAULT ('EU'))");
            // This row lets the test check afterwards that altering Phone keeps the copy's data.
            server.Execute("SalesCopy", "INSERT INTO Customers (Name, Phone) VALUES ('Ann', '555-1234')");
            server.Execute("Sales", "CREATE USER Reporter WITHOUT LOGIN");
            server.Execute("Sales", "CREATE ROLE Readers");
            server.Execute("Sales", "CREATE TABLE Orders (id int IDENTITY(1,1) PRIMARY KEY, CustomerId int NOT NULL)");
            server.Execute("Sales", "CREATE PROCEDURE GetCustomer @id int AS SELECT * FROM Customers WHERE id = @id");
            server.Execute("SalesCopy", "CREATE PROCEDURE GetCustomer @id int AS SELECT Name FROM Customers WHERE id = @id");
            server.Execute("SalesCopy", "CREATE VIEW CustomerNames AS SELECT Name FROM Customers");
            server.Execute("SalesCopy", "ALTER TABLE tmp_Work ADD y int");
        }

        /// <summary>
        /// Each pair is keyed by the name of whichever side exists. Pairs found only on the left
        /// (New) and only on the right (Missing) therefore both appear, and a name shared across
        /// kinds keeps the last relation written.
        /// </summary>
        private static Dictionary<string, ObjectRelation> Relations(SchemaCompare compare)
        {
            Dictionary<string, ObjectRelation> result = new Dictionary<string, ObjectRelation>();
            foreach (EntityPairBaseCollection pairs in new[] { compare.TablePairs, compare.ViewPairs, compare.ProcedurePairs, compare.UserPairs, compare.RolePairs })
                foreach (EntityPair p in pairs) result[(p.LeftEntity ?? p.RightEntity).Name] = p.ObjectRelation;
            return result;
        }

        [Fact]
        public void Snapshots_LoadBackEqualAndAnUnchangedDatabaseKeepsItsStoredSchema()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server);
                SQLSchemaManager manager = server.Service();
                int first = 0, second = 0;
                Assert.Equal(1, manager.SnapshotSchema(server.Server, "Sales", "Release 1", false, ref first));
                // The second snapshot of the unchanged database gets its own labelled row but
                // points at the same stored raw schema, as the equal RawSchemaIndex values show.
                Assert.Equal(1, manager.SnapshotSchema(server.Server, "Sales", "Release 2", false, ref second));
                DataSet saved = null;
                int mdb = 0;
                Assert.Equal(1, manager.AddSearchManagedDatabase(server.Server, "Sales", false, ref mdb));
                saved = manager.EnumSavedSchema(3, mdb);
                Assert.Equal(new[] { "Release 1", "Release 2" }, saved.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Label"]));
                Assert.Equal(saved.Tables[0].Rows[0]["RawSchemaIndex"], saved.Tables[0].Rows[1]["RawSchemaIndex"]);

                SSMDatabase loaded = null;
                Assert.Equal(1, manager.BuildDatabaseSchemaFromRepository(first, ref loaded));
                Assert.True(loaded.IsLoadedFromSnapshot);
                // the snapshot keeps the server it was taken on, which the sync script form names
                Assert.Equal(server.Server.ToUpper(), loaded.DBConnection.SQLServer.ToString().ToUpper());
                // Tables come back in name order, not creation order, because tmp_Work was created
                // first.
                Assert.Equal(new[] { "Customers", "Orders", "tmp_Work" }, loaded.Tables.Select(t => t.Name));
                Assert.Contains("[Email] varchar(200) NULL", loaded.Tables[0].ScriptObject(0));
                // The procedure text is restored exactly as it was written, with nothing
                // re-formatted.
                Assert.Equal("CREATE PROCEDURE GetCustomer @id int AS SELECT * FROM Customers WHERE id = @id", loaded.StoredProcedures[0].ScriptObject(0));

                // The snapshot helpers read what the engine wrote; equal schemas hash equal.
                string a = Path.GetTempFileName(), b = Path.GetTempFileName();
                loaded.SaveDatabaseToFile(a);
                loaded.SaveDatabaseToFile(b);
                SnapshotHelper helper = new SnapshotHelper(a);
                helper.ReadAttributes();
                Assert.True(helper.IsValid);
                Assert.Equal("3.0", helper.Version);
                Assert.True(SnapshotHelper.Equals(a, b));

                int byLabel = 0;
                Assert.Equal(1, manager.UpdateSchemaMapLabel(first, "Shipped"));
                // The label lookup ignores case, so shipped finds the map that was just renamed to
                // Shipped.
                Assert.Equal(1, manager.LookupSchemaMapIndex(server.Server, "Sales", "shipped", ref byLabel));
                Assert.Equal(first, byLabel);
                // A database never captured has no baseline.
                Assert.Equal(-12, manager.LookupLastSchemaMapIndex(server.Server, "SalesCopy", ref byLabel));
                Assert.Equal((int)ReturnValues.DATABASE_NOT_FOUND, manager.SnapshotSchema(server.Server, "NoSuchDb", "x", false, ref byLabel));
            }
        }

        [Fact]
        public void CompareAndSynchronize_MakesTheTargetLikeTheSourceAndLeavesExcludedObjectsAlone()
        {
            using (StandIn server = new StandIn())
            {
                CreateDatabases(server);
                SQLSchemaManager manager = server.Service();
                int source = 0, target = 0;
                Assert.Equal(1, manager.SnapshotSchema(server.Server, "Sales", "source", false, ref source));
                Assert.Equal(1, manager.SnapshotSchema(server.Server, "SalesCopy", "target", false, ref target));
                SSMDatabase left = null, right = null;
                // Both sides come from snapshots, so the comparison works on stored schemas rather
                // than live connections.
                manager.BuildDatabaseSchemaFromRepository(source, ref left);
                manager.BuildDatabaseSchemaFromRepository(target, ref right);

                SynchronizationPlan plan = new SynchronizationPlan();
                plan.m_compareSyncObjectTypes = 4502496833044476UL;
                plan.m_excludeLists = new ObjectExcludeLists();
                plan.m_excludeLists[(ulong)ObjectType.ObjectType_Table] = new List<SchemaFilterItem> { new SchemaFilterItem("tmp_", SchemaFilterType.SchemaFilterType_SubString, false) };
                SchemaCompare compare = null;
                Assert.Equal(1, plan.CompareDatabaseSchemas(left, right, ref compare));
                Dictionary<string, ObjectRelation> relations = Relations(compare);
                // Customers differs in Email, Phone and Region. Orders, Reporter and Readers exist
                // only on the left, and CustomerNames only on the right. tmp_Work is filtered out
                // entirely.
                Assert.Equal(ObjectRelation.ObjectRelation_Different, relations["Customers"]);
                Assert.Equal(ObjectRelation.ObjectRelation_New, relations["Orders"]);
                Assert.Equal(ObjectRelation.ObjectRelation_Different, relations["GetCustomer"]);
                Assert.Equal(ObjectRelation.ObjectRelation_Missing, relations["CustomerNames"]);
                Assert.Equal(ObjectRelation.ObjectRelation_New, relations["Reporter"]);
                Assert.Equal(ObjectRelation.ObjectRelation_New, relations["Readers"]);
                Assert.False(relations.ContainsKey("tmp_Work"));
                // the copy's column is altered in place after its default is dropped by name, which dropping Region needs too
                string script = compare.RightAsLeftSchemaScript.GetScript();
                Assert.Contains("ALTER TABLE [dbo].[Customers] ALTER COLUMN [Phone] nvarchar(30) NULL", script);
                Assert.Contains("DROP CONSTRAINT [' + @default", script);

                // The thread principal is set to the current Windows identity before the run is
                // recorded.
                Thread.CurrentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                int detail = 0;
                // The script runs against the target snapshot's database, and the index of the
                // run's detail row comes back through detail.
                Assert.Equal(1, manager.RunAdhocSyncScript(source, target, compare.RightAsLeftSchemaScript.GetScript(), 0,
                    plan.m_compareSyncObjectTypes, plan.m_excludeLists, ref detail));
                // the script form then saves the comparison under the run's detail row
                Assert.Equal(1, manager.SaveComparisonResults(detail, compare));
                DataSet results = null;
                Assert.Equal(1, manager.EnumComparisonDetails(detail, ref results));
                Assert.Contains(results.Tables[0].Rows.Cast<DataRow>(), r => (string)r["ObjectName"] == "Orders");

                int after = 0;
                // A new snapshot of the copy is compared with the unchanged left side. Every
                // relation is Equal, and the generated script is empty.
                Assert.Equal(1, manager.SnapshotSchema(server.Server, "SalesCopy", "after", false, ref after));
                manager.BuildDatabaseSchemaFromRepository(after, ref right);
                Assert.Equal(1, plan.CompareDatabaseSchemas(left, right, ref compare));
                Assert.All(Relations(compare).Values, r => Assert.Equal(ObjectRelation.ObjectRelation_Equal, r));
                Assert.Equal("", compare.RightAsLeftSchemaScript.GetScript());
                // tmp_Work keeps both of its columns, which shows that excluded tables are left
                // untouched by the script.
                Assert.Contains(right.Tables, t => t.Name == "tmp_Work" && ((Table)t).Columns.Count == 2);
                // The row inserted before the sync keeps its Phone value through the column
                // alteration.
                Assert.Equal("555-1234", PlanTests.Scalar(server, "SalesCopy", "SELECT Phone FROM Customers"));
                // a monitoring plan on the synchronized copy finds it like the source
                MaintenancePlan watch = PlanTests.NewPlan<MonitoringPlan>(server, "Watch", SQLPlanType.SM_MONITORING, SQLSourceType.SM_LIVE_DB, "SalesCopy");
                // The monitoring plan reuses the same exclude lists, so tmp_Work's extra column is
                // not counted as a difference.
                watch.m_excludeLists = plan.m_excludeLists;
                Assert.Equal(1, manager.SavePlan(ref watch));
                Assert.Equal(1, watch.RunPlan(manager, false));
                // The latest history row for SalesCopy under this plan reports zero differences.
                Assert.Equal("0 differences found", PlanTests.History(manager, server, "SalesCopy", watch).Rows[0]["ExecutionResultText"]);
            }
        }
    }
}
