/*
 * Lets the user pick a saved server and database, then fills an embedded local report with that
 * database's comparison execution history. Run Report calls LoadReport, which queries the schema
 * manager and rebinds the viewer, then saves the selections. Printing is deferred through a
 * one-shot timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace SSMConsole.Report_User_Controls
{
    public partial class DatabaseCompareExecutionHistoryReportUC : UserControlWithRefresh
    {
        SSMContext m_context;
        SSMConsoleMainUI m_parentPage;
        /// <summary>
        /// True only while the constructor runs, so LoadReport cannot act before the context and
        /// combos are set up.
        /// </summary>
        bool m_bInConstructor;

        // ---------------------------------------------------------------------------------
        // Name:        DatabaseCompareExecutionHistoryReportUC
        // Description: Constructor
        // Arguments:   parentPage - SSMConsoleMainUI where results are to be displayed
        // Returns:     N/A
        // ---------------------------------------------------------------------------------
        public DatabaseCompareExecutionHistoryReportUC(SSMConsoleMainUI parentPage, SSMContext context)
        {
            m_bInConstructor = true;

            InitializeComponent();
            m_context = context;
            m_parentPage = parentPage;
            // Needs m_context assigned above; ties the database combo to the server combo.
            comboDB1ArchivedServer.SetUpControl(m_context, comboDB1ArchivedDatabase);

            m_bInConstructor = false;
        }

        // ---------------------------------------------------------------------------------
        // Name:        LoadReport
        // Description: Loads the report - called when Run Report is selected
        // Arguments:   N/A
        // Returns:     N/A
        // ---------------------------------------------------------------------------------
        public void LoadReport()
        {
            if (m_bInConstructor) return;

            if (comboDB1ArchivedDatabase.SelectedValue == null) return;

            DataSet MyDataSet = new DataSet();
            // Cast straight to int, so the database combo's values must be integer IDs.
            int nDatabaseID = (int)comboDB1ArchivedDatabase.SelectedValue;
            m_context.m_schemaManager.DatabaseCompareExecutionHistoryReport(nDatabaseID, ref MyDataSet);
            // Filled through the ref argument; with no table returned the viewer keeps its
            // previous content.
            if (MyDataSet.Tables.Count == 0)
                return;

            // Create one data source
            Microsoft.Reporting.WinForms.ReportDataSource MyDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            // Must match the data source name registered for the embedded report in
            // InitializeComponent.
            MyDS.Name = "SSMReports_SP_DatabaseCompareExecutionHistoryReport";
            MyDS.Value = MyDataSet.Tables[0]; // only one table in this data set

            // Server SQL01 and database Sales give the parameter value SQL01.Sales.
            string sDatabaseName = comboDB1ArchivedServer.Text + "." + comboDB1ArchivedDatabase.Text;
            Microsoft.Reporting.WinForms.ReportParameter[] param = 
            { 
                new Microsoft.Reporting.WinForms.ReportParameter("DatabaseName", sDatabaseName) 
            };
            this.reportViewer.LocalReport.SetParameters(param);

            // Add data source
            this.reportViewer.LocalReport.DataSources.Clear();
            // Clearing first drops the placeholder source from InitializeComponent or the previous
            // run's table, so only this source is bound.
            this.reportViewer.LocalReport.DataSources.Add(MyDS);
            reportViewer.RefreshReport();
        }

        public override void LoadSettings()
        {
            SSMSupport.LoadSetting(m_context, this.Name, ref comboDB1ArchivedServer);
            SSMSupport.LoadSetting(m_context, this.Name, ref comboDB1ArchivedDatabase);
        }

        public override void SaveSettings()
        {
            SSMSupport.SaveSetting(m_context, this.Name, comboDB1ArchivedServer);
            SSMSupport.SaveSetting(m_context, this.Name, comboDB1ArchivedDatabase);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // Repopulates the server list before the saved selections are reapplied.
            comboDB1ArchivedServer.RefreshData();
            LoadSettings();
        }

        private void comboDB1ArchivedDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void DatabaseCompareExecutionHistoryReportUC_Load(object sender, EventArgs e)
        {
        }

        private void reportViewer_Print(object sender, CancelEventArgs e)
        {
            // Cancels the viewer's own printing; the timer, left at its default 100 ms interval,
            // opens the dialog after this handler returns.
            e.Cancel = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each print request open the dialog once.
            timer1.Stop();
            this.reportViewer.PrintDialog();
        }

        private void ubnRunReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.LoadReport();
            this.Cursor = Cursors.Arrow;
            // Runs even when LoadReport returned early, so the selection is saved and the
            // instructions hidden regardless.
            SaveSettings();
            ulbBeforeRunInstructions.Visible = false;
        }
    }
}
