/*
 * Builds the DataTables that the console's views show for managed databases, the home page, plans
 * and server groups. Each class keeps the SSMContext it was given, asks m_context.m_schemaManager
 * for a DataSet through a ref argument, and then either returns that set's first table as is or
 * rebuilds it into display text. The two plan translators also call TestAndReconnect and then
 * m_SSMService.NextPlanExecution for each source row, to get the last and next execution times by
 * plan name. Some methods treat a return code other than 1 as failure and throw, while the server
 * group counts write the failure to the console and leave that server out.
 */
namespace SSMConsole
{
    /// <summary>
    /// Views for a single managed database: its plans with their last and next execution, and its
    /// execution history for one plan.
    /// </summary>
    public class DatabaseDataViews
    {
        /// <summary>
        /// Shared by every method of the class and set only by the constructor; nothing here checks
        /// it for null.
        /// </summary>
        private SSMContext m_context = null;

        public DatabaseDataViews(SSMContext context)
        {
            m_context = context;
        }

        /// <summary>
        /// Builds a new table of eleven columns, one row per source row plus a leading fixed row.
        /// It reads Active, ShortName, PlanTypeIndex, bIsSource, bIsArchivedSchema,
        /// ExecutionResultText, ScheduleType, PlanIndex, HistoryIndex and planTypeIndex from each
        /// row, and the casts throw if a non-null column holds DBNull. If the reconnect fails
        /// partway through, it returns null instead of a table.
        /// </summary>
        private System.Data.DataTable TranslateRawTableIntoUsableDetails(System.Data.DataTable ds)
        {
            System.Data.DataTable dv = new System.Data.DataTable("PlanViewDetails");
            dv.Columns.Clear();
            dv.Rows.Clear();

            dv.Columns.Add("Active", typeof(string));
            dv.Columns.Add("PlanName", typeof(string));
            dv.Columns.Add("PlanType", typeof(string));
            dv.Columns.Add("PlanRole", typeof(string));
            dv.Columns.Add("LastExecution", typeof(string));
            dv.Columns.Add("LastResult", typeof(string));
            dv.Columns.Add("NextExecution", typeof(string));
            // From here on the columns hold raw values rather than display text: the plan index,
            // the active flag as a bool, the history index and the plan type index.
            dv.Columns.Add("planIndex", typeof(int));
            dv.Columns.Add("planActive", typeof(bool));
            dv.Columns.Add("HistoryIndex", typeof(int));
            dv.Columns.Add("planTypeIndex", typeof(int));

            System.Data.DataRowCollection rows = dv.Rows;
            // Always the first row, ahead of every source row, so row positions in the result sit
            // one higher than in the source table. It supplies ten values for eleven columns, so
            // planTypeIndex is left at its default.
            rows.Add(new object[] { "N/A", "Ad-Hoc", "Synchronization", "", "", "", "", 0, 0, 0 });
            
            foreach (System.Data.DataRow row in ds.Rows)
            {
                //Active
                string sActive;
                // Unboxing cast: a DBNull in Active throws rather than reading as false.
                bool bPlanActive = (bool)row["Active"];
                if (bPlanActive)
                {
                    sActive = "Yes";
                }
                else
                {
                    sActive = "No";
                }
                //Plan Name
                string sPlanName = ((string)row["ShortName"]).Trim();

                //Plan type index
                int nPlanTypeIndex = (int)row["PlanTypeIndex"];
                //Plan Type
                string sPlanType = "";
                // Any plan type index other than the three known values gets the default marker
                // text instead of failing.
                switch (nPlanTypeIndex)
                {
                    case (int)SchemaManager.SQLPlanType.SM_MONITORING:
                        sPlanType = "Compliance Monitoring";
                        break;
                    case (int)SchemaManager.SQLPlanType.SM_VERSION_CONTROL:
                        sPlanType = "Version Control";
                        break;
                    case (int)SchemaManager.SQLPlanType.SM_SYNCHRONIZATION:
                        sPlanType = "Synchronization";
                        break;
                    default:
                        sPlanType = "BUG**** WIERDNESS";
                        break;
                }
                //Plan Role
                bool bIsSource = (bool)row["bIsSource"];
                bool bIsArchivedSchema = (bool)row["bIsArchivedSchema"];
                string sPlanRole ="";
                // A source plan is labelled archived only when both flags are set; any non-source
                // row is "Target" whatever bIsArchivedSchema holds.
                if(bIsSource)
                {
                    if(bIsArchivedSchema)
                    {
                        sPlanRole = "Archived source schema";
                    }
                    else
                    {
                        sPlanRole = "Source";
                    }
                }
                else
                {
                    sPlanRole = "Target";
                }

                //Last Execution & Last Result
                System.DateTime lastExecution = default(System.DateTime);
                System.DateTime nextExecution = default(System.DateTime);
                bool bNeverExecuted = false;

                // Checked once per row, just before each service call. On failure it asks Windows
                // Forms to exit; since that call returns, null is handed back so the caller never
                // gets a half-filled table.
                if (!m_context.TestAndReconnect())
                {
                    System.Windows.Forms.Application.Exit();
                    return null;
                }

                // Looked up by the trimmed short name, not by index; the three values come back
                // through ref. When the plan never ran, lastExecution keeps its default and is not
                // shown.
                m_context.m_SSMService.NextPlanExecution(sPlanName, ref bNeverExecuted, ref lastExecution, ref nextExecution);

                //Last Execution
                string sLastExecution = "";
                if (bNeverExecuted)
                {
                    sLastExecution = "Never";            
                }
                else
                {
                    // Short date and short time joined by one space, both in the current culture's
                    // format.
                    sLastExecution = lastExecution.ToShortDateString() + " " + lastExecution.ToShortTimeString();
                }

                //Last Result
                string sLastResult = "";
                if (bNeverExecuted)
                {
                    sLastResult = "n/a";
                }
                else
                {
                    // Only consulted when the plan has run; a null result text then shows as
                    // "Unknown" rather than failing the cast.
                    if (row["ExecutionResultText"].GetType() == typeof(System.DBNull))
                    {
                        sLastResult = "Unknown";
                    }
                    else
                    {
                        sLastResult = (string)row["ExecutionResultText"];
                    }
                }

                //Next Execution
                string strNextExecution="";
                // Only active plans show a time. For example, an active plan whose ScheduleType
                // equals SM_SCHEDULE_NONE shows "No schedule.", while any other schedule type
                // formats nextExecution, even when the plan never ran.
                if (bPlanActive)
                {
                    int schedType = (int)row["ScheduleType"];
                    if (schedType == (int)SchemaManager.ScheduleType.SM_SCHEDULE_NONE)
                    {
                        strNextExecution = "No schedule.";
                    }
                    else
                    {
                        strNextExecution = nextExecution.ToShortDateString() + " " + nextExecution.ToShortTimeString();
                    }
                }
                else
                {
                    strNextExecution = "Plan not active.";
                }

                //planIndex
                int nPlanIndex = (int)row["PlanIndex"];

                //History Index
                int nHistoryIndex = 0;
                // A null HistoryIndex becomes 0, the same value the leading ad-hoc row carries.
                if (row["HistoryIndex"].GetType() != typeof(System.DBNull))
                {
                    nHistoryIndex = (int)row["HistoryIndex"];
                }

                //planTypeIndex
                int nplanTypeIndex = (int)row["planTypeIndex"];
                // Values must stay in the same order as the columns declared above; adding a
                // column means adding a value here at the matching position.
                dv.Rows.Add(new object[] {sActive,sPlanName,sPlanType,sPlanRole,sLastExecution,sLastResult,strNextExecution,nPlanIndex,bPlanActive,nHistoryIndex,nplanTypeIndex});
            }

            return dv;
        }

        /// <summary>
        /// Fetches without checking a return code and assumes the DataSet holds at least one table;
        /// the result can be null when the reconnect fails.
        /// </summary>
        public System.Data.DataTable EnumPlanLastExecutionByManagedDatabase(int managedDatabaseIndex)
        {
            System.Data.DataSet returnedDs = null;
            m_context.m_schemaManager.EnumPlanLastExecutionByManagedDatabase(managedDatabaseIndex, ref returnedDs);

            return TranslateRawTableIntoUsableDetails(returnedDs.Tables[0]);
        }

        /// <summary>
        /// Unlike the plan list, the history table is returned untranslated, with the column names
        /// the schema manager produced.
        /// </summary>
        public System.Data.DataTable EnumExecutionHistoryForAManagedDatabaseAndAPlan(int managedDatabaseIndex,int planIndex)
        {
            System.Data.DataSet returnedDs = null;
            m_context.m_schemaManager.EnumExecutionHistoryForAManagedDatabaseAndAPlan(managedDatabaseIndex, planIndex,ref returnedDs);

            return returnedDs.Tables[0];
        }
    }

    /// <summary>
    /// Data for the home page: recent activity as a table and the summary figures as one row.
    /// </summary>
    public class HomePageDataViews
    {
        private SSMContext m_context = null;

        public HomePageDataViews(SSMContext context)
        {
            m_context = context;
        }

        public System.Data.DataTable RecentSSMActivity()
        {
            System.Data.DataSet returnedDs = null;
            m_context.m_schemaManager.GetRecentSSMActivity(ref returnedDs);

            return returnedDs.Tables[0];
        }

        /// <summary>
        /// Only the first row of the first table is used; an empty result throws when Rows[0] is
        /// indexed.
        /// </summary>
        public System.Data.DataRow GetHomePageSummaries()
        {
            System.Data.DataSet returnedDs = null;
            m_context.m_schemaManager.GetHomePageSummaries(ref returnedDs);

            return returnedDs.Tables[0].Rows[0];
        }
}

    /// <summary>
    /// Plan lists across all plans or for one plan type, plus the history of a single plan.
    /// </summary>
    public class PlanDataViews
    {
        private SSMContext m_context = null;

        public PlanDataViews(SSMContext context)
        {
            m_context = context;
        }

        /// <summary>
        /// Works like the database translator with four differences: column names contain spaces,
        /// there is no PlanRole column, no leading ad-hoc row is added, and the plan index comes
        /// from the "recno" column. It still returns null when the reconnect fails.
        /// </summary>
        private System.Data.DataTable TranslateRawTableIntoPlansDetails(System.Data.DataTable ds)
        {
            System.Data.DataTable dv = new System.Data.DataTable("PlanViewDetails");
            dv.Columns.Clear();
            dv.Rows.Clear();

            // These header names differ from the other translator's ("Plan Name" against
            // "PlanName"), so code that reads columns by name must match the table it was given.
            dv.Columns.Add("Active", typeof(string));
            dv.Columns.Add("Plan Name", typeof(string));
            dv.Columns.Add("Plan Type", typeof(string));
            dv.Columns.Add("Last Execution", typeof(string));
            dv.Columns.Add("Last Result", typeof(string));
            dv.Columns.Add("Next Execution", typeof(string));
            dv.Columns.Add("planIndex", typeof(int));
            dv.Columns.Add("planActive", typeof(bool));
            dv.Columns.Add("HistoryIndex", typeof(int));
            dv.Columns.Add("planTypeIndex", typeof(int));

            foreach (System.Data.DataRow row in ds.Rows)
            {
                //Active
                string sActive;
                bool bPlanActive = (bool)row["Active"];
                if (bPlanActive)
                {
                    sActive = "Yes";
                }
                else
                {
                    sActive = "No";
                }
                //Plan Name
                string sPlanName = ((string)row["ShortName"]).Trim();

                //Plan type index
                int nPlanTypeIndex = (int)row["PlanTypeIndex"];
                //Plan Type
                string sPlanType="";
                switch (nPlanTypeIndex)
                {
                    case (int)SchemaManager.SQLPlanType.SM_MONITORING:
                        sPlanType = "Compliance Monitoring";
                        break;
                    case (int)SchemaManager.SQLPlanType.SM_VERSION_CONTROL:
                        sPlanType = "Version Control";
                        break;
                    case (int)SchemaManager.SQLPlanType.SM_SYNCHRONIZATION:
                        sPlanType = "Synchronization";
                        break;
                    default:
                        sPlanType = "BUG**** WIERDNESS";
                        break;
                }

                //Last Execution & Last Result
                System.DateTime lastExecution = default(System.DateTime);
                System.DateTime nextExecution = default(System.DateTime);
                bool bNeverExecuted = false;

                if (!m_context.TestAndReconnect())
                {
                    System.Windows.Forms.Application.Exit();
                    return null;
                }

                m_context.m_SSMService.NextPlanExecution(sPlanName,ref bNeverExecuted, ref lastExecution, ref nextExecution);

                //Last Execution
                string sLastExecution = "";
                if (bNeverExecuted)
                {
                    sLastExecution = "Never";
                }
                else
                {
                    sLastExecution = lastExecution.ToShortDateString() + " " + lastExecution.ToShortTimeString();
                }

                //Last Result
                string sLastResult = "";
                if (bNeverExecuted)
                {
                    sLastResult = "n/a";
                }
                else
                {
                    if (row["ExecutionResultText"].GetType() == typeof(System.DBNull))
                    {
                        sLastResult = "Unknown";
                    }
                    else
                    {
                        sLastResult = (string)row["ExecutionResultText"];
                    }
                }

                //Next Execution
                string strNextExecution = "";
                if (bPlanActive)
                {
                    int schedType = (int)row["ScheduleType"];
                    if (schedType == (int)SchemaManager.ScheduleType.SM_SCHEDULE_NONE)
                    {
                        strNextExecution = "No schedule.";
                    }
                    else
                    {
                        strNextExecution = nextExecution.ToShortDateString() + " " + nextExecution.ToShortTimeString();
                    }
                }
                else
                {
                    strNextExecution = "Plan not active.";
                }

                //planIndex
                int nPlanIndex = (int)row["recno"];

                //History Index
                int nHistoryIndex = 0;
                if (row["HistoryIndex"].GetType() != typeof(System.DBNull))
                {
                    nHistoryIndex = (int)row["HistoryIndex"];
                }

                //planTypeIndex
                int nplanTypeIndex = (int)row["planTypeIndex"];
                // Ten values for the ten columns above, in declaration order.
                dv.Rows.Add(new object[] { sActive, sPlanName, sPlanType, sLastExecution, sLastResult, strNextExecution, nPlanIndex, bPlanActive, nHistoryIndex, nplanTypeIndex });
            }

            return dv;
        }

        /// <summary>
        /// Every plan, translated; the result is null if the connection cannot be restored.
        /// </summary>
        public System.Data.DataTable AllPlansWithSchedule()
        {
            System.Data.DataSet returnedDs = null;
            m_context.m_schemaManager.EnumAllPlansWithScheduleDetails(ref returnedDs);

            return TranslateRawTableIntoPlansDetails(returnedDs.Tables[0]);
        }

        public System.Data.DataTable PlansByTypeWithSchedule(SchemaManager.SQLPlanType planType)
        {
            System.Data.DataSet returnedDs = null;
            // The ref DataSet comes before the plan type in this call, unlike most other schema
            // manager calls here.
            m_context.m_schemaManager.EnumPlansOfTypeWithScheduleDetails(ref returnedDs,planType);

            return TranslateRawTableIntoPlansDetails(returnedDs.Tables[0]);
        }

        public System.Data.DataTable PlanHistoryDetails(int planIndex)
        {
            System.Data.DataSet returnedDs = null;
            // Return code 1 means success; any other value throws with the code in the message,
            // e.g. 0 gives "PlanHistoryDetails failed. Error Code:0".
            int nSPOutcome = m_context.m_schemaManager.GetPlanExecutionHistoryDetails(ref returnedDs,planIndex);
            if(nSPOutcome!=1)
            {
                throw new System.Exception("PlanHistoryDetails failed. Error Code:"+nSPOutcome.ToString());
            }
            return returnedDs.Tables[0];
        }
    }

    /// <summary>
    /// Per-server summaries beneath a server group node, and execution history for one server.
    /// </summary>
    public class ServerGroupDataViews
    {
        private SSMContext m_context = null;

        public ServerGroupDataViews(SSMContext context)
        {
            m_context = context;
        }

        /// <summary>
        /// Makes one row per direct child of groupNode that is not itself a server group; nested
        /// groups are skipped and not searched. A server's row appears only if its count query
        /// succeeds, so the table can have fewer rows than the node has children.
        /// </summary>
        public System.Data.DataTable EnumServerGroupPlanCounts(System.Windows.Forms.TreeNode groupNode)
        {
            System.Data.DataTable dv = new System.Data.DataTable("ServerGroupPlanCounts");
            dv.Columns.Clear();
            dv.Rows.Clear();

            dv.Columns.Add("ServerIndex", typeof(int));
            dv.Columns.Add("ServerName", typeof(string));
            dv.Columns.Add("MDBCount", typeof(int));
            dv.Columns.Add("MCount", typeof(int));
            dv.Columns.Add("SCount", typeof(int));
            dv.Columns.Add("VCount", typeof(int));

            foreach (System.Windows.Forms.TreeNode serverNode in groupNode.Nodes)
            {
                // The node's Tag is compared with the ServerGroup value to skip group nodes; for
                // any other child the same Tag is read as the server index.
                if (((ServerTreeViewNodes)serverNode.Tag) != ServerTreeViewNodes.ServerGroup)
                {
                    int mdbCount = 0;       
                    int mCount = 0;          
                    int sCount = 0;
                    int vCount = 0;

                    System.Data.DataSet ds = null;
                    int serverIndex = (int)serverNode.Tag;
                    int nSPResult = m_context.m_schemaManager.EnumDBsAndPlanCounts(serverIndex, ref ds);
                    // Unlike the other queries here, a failure does not throw: it is written to
                    // the console and the server is left out of the table.
                    if (nSPResult != 1)
                    {
                        System.Console.WriteLine("EnumDBsAndPlanCounts failed. Error Code: {0}", nSPResult);
                    }
                    else
                    {
                        // Each row is one managed database. For example, two rows with
                        // MonitoringCount 1 and 3, SyncCount 0 and 2 and VCCount 0 and 0 give
                        // MDBCount 2, MCount 4, SCount 2 and VCount 0.
                        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                        {
                            mdbCount++;
                            mCount += (int)row["MonitoringCount"];
                            sCount += (int)row["SyncCount"];
                            vCount += (int)row["VCCount"];
                        }
                        // Then Add the final rows
                        System.Data.DataRowCollection rows = dv.Rows;
                        // Rows come out in tree order, each keyed by the server index and labelled
                        // with the node's display text.
                        rows.Add(new object[] { serverIndex, serverNode.Text, mdbCount, mCount, sCount, vCount});
                    }    
                }
            }

            return dv;
        }

        /// <summary>
        /// Throws on any return code other than 1; on success it returns the first table
        /// untranslated.
        /// </summary>
        public System.Data.DataTable EnumServerExecutionHistory(int serverIndex)
        {
            System.Data.DataSet returnedDs = null;
            int nSPOutcome = m_context.m_schemaManager.EnumServerExecutionHistory(serverIndex, ref returnedDs);
            if (nSPOutcome != 1)
            {
                throw new System.Exception("EnumServerExecutionHistory failed. Error Code:" + nSPOutcome.ToString());
            }
            return returnedDs.Tables[0];
        }
    }
}
