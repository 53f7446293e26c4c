/*
 * Shows one managed database: plan counts by type and state, a compliance indicator, a grid of the
 * plans on that database and, below it, the execution history of whichever plan row is active. A
 * caller first stores server, database index and name through SetServerNameDatabaseIndexAndName,
 * then RefreshView binds the plans grid from DatabaseDataViews for the stored index. Activating a
 * plan row rebinds the history grid for that database and plan and reruns HandleGrayItems, which
 * reloads the counts and header texts. Double-clicking a history row opens a result viewer chosen
 * by the active plan's type. The wizard buttons and links run a wizard through SSMSupport and then
 * rebind the plans grid; each grid toolbar toggles its group-by box, exports to Excel or opens a
 * landscape print preview.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Utility;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid;
using SSMConsole;
using SchemaManager;
using System.Xml.Serialization;

namespace SSMConsole.User_Controls
{
    public partial class DatabaseUC : UserControlWithRefresh
    {
        /// <summary>
        /// Shared context handed to DatabaseDataViews and SSMSupport; its m_schemaManager also
        /// supplies the plan counts.
        /// </summary>
        private SSMContext m_context;
        private DatabaseDataViews m_dataViews;
        /// <summary>
        /// A value of 0 or less is treated as no database selected, so HandleGrayItems skips the
        /// query and every count stays zero.
        /// </summary>
        private int m_currentDBIndex;
        private string m_serverName;
        private string m_databaseName;
        /// <summary>
        /// Used only as the owner passed to SSMSupport.LaunchHelp.
        /// </summary>
        private SSMConsoleMainUI m_parentPage;

        /// <summary>
        /// Controls are built before the data views so handlers have a grid to bind; nothing is
        /// bound until SetServerNameDatabaseIndexAndName and RefreshView are called.
        /// </summary>
        public DatabaseUC(SSMConsoleMainUI parentPage,SSMContext context)
        {
            InitializeComponent();

            m_context = context;
            m_parentPage = parentPage;
            m_dataViews = new DatabaseDataViews(m_context);

        }

        #region event handlers   
        private void DatabaseUC_Load(object sender, EventArgs e)
        {
            // Shrinking by one pixel and growing back leaves the size unchanged (761x691 to
            // 760x690 to 761x691) but makes WinForms run a resize and layout pass over the docked
            // panels.
            this.Size = new System.Drawing.Size(this.Size.Width - 1, this.Size.Height - 1);
            this.Size = new System.Drawing.Size(this.Size.Width + 1, this.Size.Height + 1);
        }
        #endregion

        #region public interface
        /// <summary>
        /// Updates the stored selection and the summary labels at once; it does not rebind either
        /// grid, so RefreshView must follow for the plans list to match the new index.
        /// </summary>
        public void SetServerNameDatabaseIndexAndName(string serverName, int dbIndex, string dbName)
        {
            m_serverName = serverName;
            m_currentDBIndex = dbIndex;
            m_databaseName = dbName;
            HandleGrayItems();
        }

        /// <summary>
        /// Rebuilds every summary label from the stored fields and the schema manager. All counters
        /// start at zero and the flag at false, so with no database selected or an empty result the
        /// labels show 0, the status labels get YesOrNo(false) and the compliance area shows the
        /// check image.
        /// </summary>
        private void HandleGrayItems()
        {

            // start by displaying the name in the header
            lblPlansSummary.Text = "Plans for " + m_databaseName;
            this.pnDatabaseHeader.Text = "Database Details - " + m_databaseName;
            // The history caption changes only when a plan row is active; otherwise it keeps
            // whatever text it had before.
            if (this.ugPlansOnDB.ActiveRow != null &&
                this.ugPlansOnDB.ActiveRow.Cells != null &&
                this.ugPlansOnDB.ActiveRow.Cells["PlanName"] != null)
            {
                this.lblExecutionHistoryDetails.Text = "Operation Details for " + this.ugPlansOnDB.ActiveRow.Cells["PlanName"].Value;
            }

            int totalMonitoringPlans = 0;
            int totalVCPlans = 0;
            int totalSyncPlans = 0;
            int inactiveMonitoringPlans = 0;
            int inactiveVCPlans = 0;
            int inactiveSyncPlans = 0;
            int activeMonitoringPlans = 0;
            int activeVCPlans = 0;
            int activeSyncPlans = 0;
            bool databaseIsOutOfCompliance = false;
            
            if (m_currentDBIndex > 0) // if a database is selected (not just a server)
            {
                DataSet dsPlanCountInformationForSelectedDB = null;
                // Fills the dataset through the ref parameter; only the first row of the first
                // table is read below.
                m_context.m_schemaManager.GetDatabaseViewDetails(m_currentDBIndex, ref dsPlanCountInformationForSelectedDB);
                if (dsPlanCountInformationForSelectedDB.Tables == null ||
                    dsPlanCountInformationForSelectedDB.Tables.Count == 0 ||
                    dsPlanCountInformationForSelectedDB.Tables[0].Rows == null ||
                    dsPlanCountInformationForSelectedDB.Tables[0].Rows.Count == 0)
                {
                    // An empty result is logged and the method carries on with zero counts instead
                    // of throwing.
                    SCMLog.Log.Error("GetDatabaseViewDetails returned no rows for DBIndex:" + m_currentDBIndex);
                }
                else
                {
                    DataRow dr = dsPlanCountInformationForSelectedDB.Tables[0].Rows[0];

                    // These direct casts need each column to hold a boxed Int32; DBNull or another
                    // numeric type would throw InvalidCastException.
                    totalMonitoringPlans = (int)dr["TotalMonitoringPlans"];
                    totalVCPlans = (int)dr["TotalVCPlans"];
                    totalSyncPlans = (int)dr["TotalSyncPlans"];

                    inactiveMonitoringPlans = (int)dr["InactiveMonitoringPlans"];
                    inactiveVCPlans = (int)dr["InactiveVCPlans"];
                    inactiveSyncPlans = (int)dr["InactiveSyncPlans"];

                    activeMonitoringPlans = (int)dr["ActiveMonitoringPlans"];
                    activeVCPlans = (int)dr["ActiveVCPlans"];
                    activeSyncPlans = (int)dr["ActiveSyncPlans"];

                    // Any positive count marks the database out of compliance, e.g. 0 keeps the
                    // check image and 3 switches to the cross.
                    databaseIsOutOfCompliance = ((int)dr["OutOfCompliance"]) > 0;
                }
            }

            // now handle labels and buttons for database state
            this.lbManagedStatus.Text = SSMSupport.YesOrNo((totalMonitoringPlans + totalVCPlans + totalSyncPlans > 0));
            // Monitored depends only on the monitoring total; the Managed label above is Yes when
            // the three totals sum above zero, e.g. 0 + 0 + 1.
            this.lbMonitoredStatus.Text = SSMSupport.YesOrNo((totalMonitoringPlans > 0));
            // This label follows whether any synchronization plan exists; the picture and text
            // further down follow the OutOfCompliance value instead.
            this.lbCompliantStatus.Text = SSMSupport.YesOrNo((totalSyncPlans > 0));
                        
            this.lbMonitoringPlansActive.Text = activeMonitoringPlans.ToString(); ;
            this.lbSyncPlansActive.Text = activeSyncPlans.ToString();
            this.lbVCPlansActive.Text = activeVCPlans.ToString();

            this.lbMonitoringPlansInactive.Text = inactiveMonitoringPlans.ToString();
            this.lbSyncPlansInactive.Text = inactiveSyncPlans.ToString();
            this.lbVCPlansInactive.Text = inactiveVCPlans.ToString();

            this.lbMonitoringPlansTotal.Text = totalMonitoringPlans.ToString();
            this.lbSyncPlansTotal.Text = totalSyncPlans.ToString();
            this.lbVCPlansTotal.Text = totalVCPlans.ToString();

            // Image and text are set from the same flag so they always agree with each other.
            if (databaseIsOutOfCompliance)
            {
                this.pbCompliance.Image = Properties.Resources.cross; 
                this.lblComplianceText.Text = "Database is not in compliance.";
            }
            else
            {
                this.pbCompliance.Image = Properties.Resources.check;
                this.lblComplianceText.Text = "Database is in compliance.";
            }



        }

        /// <summary>
        /// load the UG column layouts from a registry setting if it exists
        /// </summary>
        public override void LoadSettings()
        {
            // Only the plans grid layout is restored; the history grid keeps its designer layout.
            // Labels are recomputed afterwards so they reflect the stored selection.
            SSMSupport.LoadDisplayLayout(m_context, ugPlansOnDB);
            SSMSupport.LoadSetting(m_context, this.Name, "epContextPaneExpanded", this.epContextPane.Expanded);
            HandleGrayItems();
        }

        /// <summary>
        /// save the UG column layouts in a registry setting and save it to the config file
        /// </summary>
        public override void SaveSettings()
        {
            SSMSupport.SaveDisplayLayout(m_context, ugPlansOnDB);  // must save here as the grouping changes the grid state
            // The pane state is keyed by this control's Name plus a fixed setting name, matching
            // the key LoadSettings reads.
            SSMSupport.SaveSetting(m_context, this.Name, "epContextPaneExpanded", this.epContextPane.Expanded);

        }

        /// <summary>
        /// refreshes the data on the grid
        /// </summary>
        public override void RefreshView()
        {
            // Only the plans grid is rebound; the history grid changes when a plan row is
            // activated, and the count labels are not recomputed here.
            base.RefreshView();
            this.ugPlansOnDB.SetDataBinding(m_dataViews.EnumPlanLastExecutionByManagedDatabase(m_currentDBIndex), null, true);
        }

        #endregion 

        private void ugPlansOnDB_AfterRowActivate(object sender, EventArgs e)
        {
            // Activation can fire while the grid is rebinding or empty, so a missing row or cell
            // collection ends the handler without touching the history grid.
            if (ugPlansOnDB.ActiveRow == null || ugPlansOnDB.ActiveRow.Cells == null)
            {
                return;
            }
            // The cell value is unboxed to int, so the bound data must supply planIndex as an
            // Int32.
            int PlanIndex = (int)ugPlansOnDB.ActiveRow.Cells["planIndex"].Value;
            // Rebind history first, then HandleGrayItems, so the caption picks up the newly active
            // plan's name.
            this.ugExecutionHistory.SetDataBinding(m_dataViews.EnumExecutionHistoryForAManagedDatabaseAndAPlan(m_currentDBIndex,PlanIndex), null, true);
            HandleGrayItems();
        }

        private void ugExecutionHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            UltraGridRow row;
            UltraGridColumn col;
            RowUIElement rowUIElement;
            // The hit test runs against whichever grid raised the event, which the designer wires
            // to ugExecutionHistory only.
            UltraGrid grid = (UltraGrid)sender;

            // get the UIElement that was clicked
            Infragistics.Win.UIElement elemUI =
                grid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

            // If there was a UIElement
            if (elemUI != null)
            {
                // use GetAncestor to see if the UIElement was 
                // a RowElement, and get a reference to the RowElement
                rowUIElement =
                    (RowUIElement)elemUI.GetAncestor(typeof(RowUIElement));

                // if we didn't click on a RowElement, then return
                if (rowUIElement == null)
                    return;
            }

            // The history row identifies the execution, but the plan type comes from the active
            // row of the plans grid.
            if (ugExecutionHistory.ActiveRow != null)
            {
                // A DBNull plan type falls back to synchronization, so such rows open the sync
                // results dialog.
                SQLPlanType planType = SQLPlanType.SM_SYNCHRONIZATION;
                if (ugPlansOnDB.ActiveRow.Cells["PlanTypeIndex"].Value.GetType() != typeof(DBNull))
                {
                    // Unboxing straight to the enum needs the boxed value to have the enum's
                    // underlying type.
                    planType = (SQLPlanType)ugPlansOnDB.ActiveRow.Cells["PlanTypeIndex"].Value;
                }
                switch (planType)
                {
                    case SQLPlanType.SM_MONITORING:
                        // The wait cursor covers only the dialog's construction and is reset
                        // before the modal ShowDialog call.
                        this.Cursor = Cursors.WaitCursor;
                        int iRECNO = (int)this.ugExecutionHistory.ActiveRow.Cells["recno"].Value;
                        MonitoringResultsDlg monDlg = new MonitoringResultsDlg(m_context, iRECNO);
                        this.Cursor = Cursors.Default;
                        monDlg.ShowDialog();
                        break;
                    case SQLPlanType.SM_SYNCHRONIZATION:
                        this.Cursor = Cursors.WaitCursor;
                        int iRECNO2 = (int)this.ugExecutionHistory.ActiveRow.Cells["recno"].Value;
                        SyncResultsDlg syncDlg = new SyncResultsDlg(m_context, iRECNO2);
                        this.Cursor = Cursors.Default;
                        syncDlg.ShowDialog();
                        break;
                    // Ad hoc runs reuse the synchronization results dialog, keyed by the same
                    // recno column.
                    case SQLPlanType.SM_ADHOC:
                        this.Cursor = Cursors.WaitCursor;
                        int iRECNO4 = (int)this.ugExecutionHistory.ActiveRow.Cells["recno"].Value;
                        SyncResultsDlg adhocSyncDlg = new SyncResultsDlg(m_context, iRECNO4);
                        this.Cursor = Cursors.Default;
                        adhocSyncDlg.ShowDialog();
                        break;
                    case SQLPlanType.SM_VERSION_CONTROL:
                        this.Cursor = Cursors.WaitCursor;
                        // Version control rows are keyed by TargetSchemaMapIndex rather than recno
                        // and open the saved schema browser instead of a dialog.
                        int targetSchemaMapIndex = (int)this.ugExecutionHistory.ActiveRow.Cells["TargetSchemaMapIndex"].Value;
                        SSMSupport.BrowseSavedSchema(m_context, targetSchemaMapIndex);
                        this.Cursor = Cursors.Default;
                        break;

                    // Any other plan type ignores the double-click.
                    default:
                        break;
                }
            }
        }

        private void llManagedServers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed help page through SSMSupport, using the parent page as owner.
            string sHelpPath = "what_is_schema_management.html";
            SSMSupport.LaunchHelp(m_parentPage, sHelpPath);         
        }

        private void llManagedDatabases_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sHelpPath = "what_is_schema_management.html";
            SSMSupport.LaunchHelp(m_parentPage, sHelpPath);         
        }

        private void llManagedPlans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sHelpPath = "what_is_schema_management.html";
            SSMSupport.LaunchHelp(m_parentPage, sHelpPath);         
        }

        private void ubnGroupBy_Click(object sender, EventArgs e)
        {
            // Flips the group-by box's visibility; the same effect as assigning the negation of
            // Hidden.
            if (this.ugPlansOnDB.DisplayLayout.GroupByBox.Hidden)
            {
                this.ugPlansOnDB.DisplayLayout.GroupByBox.Hidden = false;
            }
            else
            {
                this.ugPlansOnDB.DisplayLayout.GroupByBox.Hidden = true;
            }
        }

        private void ubnExpotToExcel_Click(object sender, EventArgs e)
        {
            // The suggested name is the database name plus " Plans", e.g. "Sales Plans".
            SSMSupport.SaveToExcelFile(this.ugPlansOnDB,this.m_databaseName + " Plans");
        }

        private void ubnPrintGrid_Click(object sender, EventArgs e)
        {
            // The document and dialog join the components container, so the control's Dispose
            // releases them; each click adds a new pair.
            Infragistics.Win.UltraWinGrid.UltraGridPrintDocument document1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(components);

            // Bind the document to this grid control 
            document1.Grid = this.ugPlansOnDB;
            // Landscape gives the seven plan columns more width on the printed page.
            document1.DefaultPageSettings.Landscape = true;

            // Setup a print preview dialog 
            Infragistics.Win.Printing.UltraPrintPreviewDialog PrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(components);
            PrintPreviewDialog1.Document = document1;
            PrintPreviewDialog1.Name = "PrintPreviewDialog";
            
            PrintPreviewDialog1.PreviewSettings.Zoom = 1;

            // Set the document name so it appears as the form caption when displayed 
            PrintPreviewDialog1.Document.DocumentName = m_databaseName + " Plans";
            PrintPreviewDialog1.Text = "text";

            PrintPreviewDialog1.ShowDialog(this);
        }

        /// <summary>
        /// Same toggle as the plans grid, applied to the history grid.
        /// </summary>
        private void bnExecHistoryGroupBy_Click(object sender, EventArgs e)
        {
            if (this.ugExecutionHistory.DisplayLayout.GroupByBox.Hidden)
            {
                this.ugExecutionHistory.DisplayLayout.GroupByBox.Hidden = false;
            }
            else
            {
                this.ugExecutionHistory.DisplayLayout.GroupByBox.Hidden = true;
            }
        }

        private void bnExecHistoryExportToExcel_Click(object sender, EventArgs e)
        {
            // The suggested name is the database name plus " execution history".
            SSMSupport.SaveToExcelFile(this.ugExecutionHistory, this.m_databaseName + " execution history");
        }

        private void bnExecHistoryPrintPreview_Click(object sender, EventArgs e)
        {
            // Mirrors the plans print preview, bound to the history grid instead.
            Infragistics.Win.UltraWinGrid.UltraGridPrintDocument document1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(components);

            // Bind the document to this grid control 
            document1.Grid = this.ugExecutionHistory;
            document1.DefaultPageSettings.Landscape = true;

            // Setup a print preview dialog 
            Infragistics.Win.Printing.UltraPrintPreviewDialog PrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(components);
            PrintPreviewDialog1.Document = document1;
            PrintPreviewDialog1.Name = "PrintPreviewDialog";

            PrintPreviewDialog1.PreviewSettings.Zoom = 1;

            // Set the document name so it appears as the form caption when displayed 
            PrintPreviewDialog1.Document.DocumentName = m_databaseName + " execution history";
            PrintPreviewDialog1.Text = "text";


            PrintPreviewDialog1.ShowDialog(this);
        }

        private void bnMonitorCompliance_Click(object sender, EventArgs e)
        {
            // After the wizard call returns, RefreshView rebinds the plans grid for the same index
            // so the list reflects any plan it created.
            SSMSupport.RunMonitorComplianceWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }

        private void lbMonitorCompliance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Link counterpart of the monitor compliance button; same wizard and refresh.
            SSMSupport.RunMonitorComplianceWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }

        private void bnCaptureSchema_Click(object sender, EventArgs e)
        {
            // Runs the capture wizard for the stored server and database, then rebinds the plans
            // grid.
            SSMSupport.RunCaptureSchemaWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }

        private void llCaptureSchema_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Link counterpart of the capture schema button.
            SSMSupport.RunCaptureSchemaWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }

        private void bnCompareSync_Click(object sender, EventArgs e)
        {
            // Starts the ad hoc compare wizard for the stored server and database, then rebinds
            // the plans grid.
            SSMSupport.RunAdhocCompareWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }

        private void lbCompareSync_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Link counterpart of the compare and synchronize button.
            SSMSupport.RunAdhocCompareWizard(m_context, this.m_serverName, this.m_databaseName);
            RefreshView();
        }
    }
}
