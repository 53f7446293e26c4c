/*
 * Lays out each console view as a title above a one-column table of captioned, read-only grids,
 * and fills those grids from the repository's data views when the main window calls RefreshView.
 * ServerUC needs SetServerIndexAndName before its refresh. PlansUC needs LoadPlanView to choose
 * which plans it lists. In PlansUC a change of row selection reloads the history grid. Its
 * buttons, double-click and the main window all act through OnButton on the selected row, and
 * every action except a failed plan load ends with a full refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SchemaManager;

namespace SSMConsole.User_Controls
{
    /// <summary>The layout the console's views share: a title, then grids under captions.</summary>
    public class GridView : UserControlWithRefresh
    {
        protected readonly SSMConsoleMainUI m_parentPage;
        protected readonly SSMContext m_context;
        protected readonly Label m_title = new Label { Dock = DockStyle.Top, Height = 34, Font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold) };
        protected readonly TableLayoutPanel m_body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1 };

        public GridView(SSMConsoleMainUI parentPage, SSMContext context, string helpPage)
        {
            m_parentPage = parentPage;
            m_context = context;
            Tag = helpPage;
            // The body is added before the title. In WinForms docking, later-added controls dock
            // first, so the title takes the top edge and the body fills what is left.
            Controls.Add(m_body);
            Controls.Add(m_title);
        }

        protected DataGridView AddGrid(string caption, int percent)
        {
            // Each grid takes two rows: an auto-sized caption row and a grid row given its
            // percentage of the height, e.g. 20 and 80 on the home page.
            m_body.RowCount += 2;
            m_body.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_body.RowStyles.Add(new RowStyle(SizeType.Percent, percent));
            m_body.Controls.Add(new Label { Text = caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Padding = new Padding(0, 8, 0, 2) });
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            m_body.Controls.Add(grid);
            return grid;
        }

    }

    /// <summary>The home page: the repository's figures and its latest activity.</summary>
    public class HomePageUC : GridView
    {
        private readonly DataGridView m_summary, m_activity;

        public HomePageUC(SSMConsoleMainUI parentPage, SSMContext context) : base(parentPage, context, "F1_Home_Page.html")
        {
            m_title.Text = Properties.Resources.ProductName;
            m_summary = AddGrid("Summary", 20);
            m_activity = AddGrid("Recent activity", 80);
        }

        public override void RefreshView()
        {
            HomePageDataViews views = new HomePageDataViews(m_context);
            DataRow summary = views.GetHomePageSummaries();
            DataTable figures = new DataTable();
            figures.Columns.Add("Item");
            figures.Columns.Add("Value");
            // Turns the single summary row into Item/Value rows, one for each column; a row with
            // columns Servers = 3 and Plans = 5 becomes ("Servers", "3") and ("Plans", "5").
            foreach (DataColumn c in summary.Table.Columns) figures.Rows.Add(c.ColumnName, Convert.ToString(summary[c]));
            m_summary.DataSource = figures;
            m_activity.DataSource = views.RecentSSMActivity();
            SSMSupport.HideColumns(m_activity, "recno", "ReferringObjectIndex");
        }
    }

    /// <summary>A registered server: its managed databases with their plan counts, and its execution history.</summary>
    public class ServerUC : GridView
    {
        private readonly DataGridView m_databases, m_history;
        private int m_serverIndex;

        public ServerUC(SSMConsoleMainUI parentPage, SSMContext context) : base(parentPage, context, "F1_Server_View.html")
        {
            m_databases = AddGrid("Managed databases", 40);
            m_history = AddGrid("Execution history", 60);
        }

        /// <summary>
        /// Must be called before RefreshView, since the index picks the server whose databases and
        /// history are read; it stays 0 until then.
        /// </summary>
        public void SetServerIndexAndName(int serverIndex, string serverName)
        {
            m_serverIndex = serverIndex;
            m_title.Text = serverName;
        }

        public override void RefreshView()
        {
            DataSet ds = null;
            // A result of 1 is taken as success. On any other result the databases grid keeps
            // whatever it showed before, while the history grid below is still reloaded.
            if (m_context.m_schemaManager.EnumDBsAndPlanCounts(m_serverIndex, ref ds) == 1)
            {
                m_databases.DataSource = ds.Tables[0];
                SSMSupport.HideColumns(m_databases, "recno");
            }
            m_history.DataSource = new ServerGroupDataViews(m_context).EnumServerExecutionHistory(m_serverIndex);
            SSMSupport.HideColumns(m_history, "recno", "SourceSchemaMapIndex", "TargetSchemaMapIndex");
        }
    }

    /// <summary>
    /// The management plans of one kind (or all): schedule, next run and last result, with the
    /// runs of the selected plan. A plan opens in its details dialog, and is run or deleted here.
    /// </summary>
    public class PlansUC : GridView
    {
        private readonly DataGridView m_plans, m_history;
        private PlanTreeViewNodes m_node = PlanTreeViewNodes.AllPlans;

        public PlansUC(SSMConsoleMainUI parentPage, SSMContext context) : base(parentPage, context, "F1_Management_Plans_View.html")
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            foreach (string text in new[] { "Details", "Run now", "Delete" })
            {
                Button b = new Button { Text = text, AutoSize = true };
                // Each button's handler passes that button's own text, and OnButton dispatches on
                // it, so these labels must match the strings tested there.
                b.Click += (s, e) => OnButton(text);
                buttons.Controls.Add(b);
            }
            Controls.Add(buttons);
            // The order is body first, then buttons, then title, so docking stacks the title, the
            // button bar under it, and the body in the rest.
            buttons.BringToFront();
            m_body.BringToFront();
            m_plans = AddGrid("Plans", 55);
            m_history = AddGrid("Runs of the selected plan", 45);
            // Double-clicking a cell does the same as the Details button.
            m_plans.CellDoubleClick += (s, e) => OnButton("Details");
            m_plans.SelectionChanged += (s, e) => LoadHistory();
        }

        public void LoadPlanView(int planTreeViewNode)
        {
            // Any value other than Monitoring, Synchronization or VersionControl gets the
            // all-plans title and, in RefreshView, the all-plans list.
            m_node = (PlanTreeViewNodes)planTreeViewNode;
            m_title.Text = m_node == PlanTreeViewNodes.Monitoring ? "Compliance monitoring plans" : m_node == PlanTreeViewNodes.Synchronization
                ? "Synchronization plans" : m_node == PlanTreeViewNodes.VersionControl ? "Version control plans" : "All management plans";
            RefreshView();
        }

        public override void RefreshView()
        {
            PlanDataViews views = new PlanDataViews(m_context);
            switch (m_node)
            {
                case PlanTreeViewNodes.Monitoring: m_plans.DataSource = views.PlansByTypeWithSchedule(SQLPlanType.SM_MONITORING); break;
                case PlanTreeViewNodes.Synchronization: m_plans.DataSource = views.PlansByTypeWithSchedule(SQLPlanType.SM_SYNCHRONIZATION); break;
                case PlanTreeViewNodes.VersionControl: m_plans.DataSource = views.PlansByTypeWithSchedule(SQLPlanType.SM_VERSION_CONTROL); break;
                default: m_plans.DataSource = views.AllPlansWithSchedule(); break;
            }
            SSMSupport.HideColumns(m_plans, "planIndex", "planActive", "HistoryIndex", "planTypeIndex");
            // Rebinding the plans grid may not raise SelectionChanged, so the history is reloaded
            // here for the current row as well.
            LoadHistory();
        }

        private DataRowView Selected()
        {
            // Null when the grid has no current row, e.g. when it is empty, which makes
            // LoadHistory clear the runs grid and OnButton do nothing.
            return m_plans.CurrentRow == null ? null : m_plans.CurrentRow.DataBoundItem as DataRowView;
        }

        private void LoadHistory()
        {
            DataRowView plan = Selected();
            if (plan == null)
            {
                m_history.DataSource = null;
                return;
            }
            // The hidden planIndex column of the selected plan row picks whose runs are listed.
            m_history.DataSource = new PlanDataViews(m_context).PlanHistoryDetails((int)plan["planIndex"]);
            SSMSupport.HideColumns(m_history, "recno", "HistoryIndex");
        }

        /// <summary>Details, Run now or Delete for the selected plan; the main window's Delete Plan comes here too.</summary>
        internal void OnButton(string text)
        {
            DataRowView selected = Selected();
            if (selected == null)
                return;
            // Plans are run, deleted and loaded by this name column, not by their index.
            string name = (string)selected["Plan Name"];
            if (text == "Run now")
            {
                // The service connection is checked, and re-established if it can be, before the
                // run; on failure nothing is run or refreshed.
                if (!m_context.TestAndReconnect()) return;
                int result = m_context.m_SSMService.RunPlan(name);
                MessageBox.Show(this, result == 1 ? "The plan " + name + " ran." : "The plan " + name + " did not run. " + m_context.m_SSMService.ErrorCodeToString(result),
                    Properties.Resources.ProductName);
                RefreshView();
                return;
            }
            if (text == "Delete")
            {
                // Only an explicit Yes deletes; the list is refreshed whether or not the delete
                // succeeded.
                if (MessageBox.Show(this, "Delete the plan " + name + "?", Properties.Resources.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                int result = m_context.m_schemaManager.DeletePlan(name);
                if (result != 1) MessageBox.Show(this, "Unable to delete the plan. " + m_context.m_schemaManager.ErrorCodeToString(result), Properties.Resources.ProductName);
                RefreshView();
                return;
            }
            MaintenancePlan plan = null;
            int loaded = m_context.m_schemaManager.LoadPlan(name, ref plan);
            if (loaded != 1)
            {
                MessageBox.Show(this, "Unable to load the plan. " + m_context.m_schemaManager.ErrorCodeToString(loaded), Properties.Resources.ProductName);
                return;
            }
            // The runtime type of the loaded plan picks the dialog: monitoring and synchronization
            // plans get their own, and any other plan gets the version control dialog.
            Form details = plan is MonitoringPlan ? (Form)new MonitoringPlanDetailsDlg(m_context, plan)
                : plan is SynchronizationPlan ? (Form)new SyncPlanDetailsDlg(m_context, plan) : new VersionControlPlanDetailsDlg(m_context, plan);
            // The dialog writes its edits into the plan it was given; saving them is the caller's part.
            using (details)
                if (details.ShowDialog() == DialogResult.OK)
                {
                    // The plan goes back by reference after the dialog edited it; a result other
                    // than 1 is reported with the manager's error text.
                    int saved = m_context.m_schemaManager.SavePlan(ref plan);
                    if (saved != 1)
                        MessageBox.Show(this, "Unable to save the plan. " + m_context.m_schemaManager.ErrorCodeToString(saved), Properties.Resources.ProductName);
                }
            // a copy saved with Save As is listed even when the dialog is then cancelled
            RefreshView();
        }
    }
}
