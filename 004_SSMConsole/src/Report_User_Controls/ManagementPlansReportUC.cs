/*
 * Lists every management plan in an embedded local report, with its type, source, target,
 * schedule, creation details and its last and next execution. The Run Report button calls
 * LoadReport, which fetches the plan list from the schema manager and reshapes its first table row
 * by row through TranslateRawTableIntoUsableDetails. The result is then bound under the report's
 * data source name. Building each row makes two more schema manager calls per plan, one for its
 * execution times and one for its schedule text. Printing from the viewer is cancelled and
 * reopened through a timer tick, and the control keeps no saved settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using SSMConsole;

using log4net;
using log4net.Config;
using log4net.Appender;

namespace SSMConsole.Report_User_Controls {
    public partial class ManagementPlansReportUC : UserControlWithRefresh {
        SSMContext m_context;
        SSMConsoleMainUI m_parentPage;
        bool m_bInConstructor;

        public ManagementPlansReportUC(SSMConsoleMainUI parentPage, SSMContext context) {
            m_bInConstructor = true;
            InitializeComponent();

            m_context = context;
            m_parentPage = parentPage;

            m_bInConstructor = false;
        }

        /// <summary>
        /// Builds a ten-column table whose column order matches the argument order of the Rows.Add
        /// call below. Each source row yields one output row, and an empty source gives an empty
        /// table.
        /// </summary>
        private DataTable TranslateRawTableIntoUsableDetails(DataTable ds) {
            DataTable t = new DataTable("translatedTable");

            t.Columns.Clear();
            t.Rows.Clear();

            t.Columns.Add("ShortName", typeof(System.String));
            t.Columns.Add("PlanType", typeof(System.String));
            t.Columns.Add("SourceName", typeof(System.String));
            t.Columns.Add("TargetName", typeof(System.String));
            t.Columns.Add("Schedule", typeof(System.String));
            t.Columns.Add("LastExecutionTime", typeof(System.DateTime));
            t.Columns.Add("ExecutionResult", typeof(System.String));
            t.Columns.Add("NextScheduledExecution", typeof(System.DateTime));
            t.Columns.Add("CreationTime", typeof(System.DateTime));
            t.Columns.Add("CreatedBy", typeof(System.String));

            string assetName, PlanType, SourceName, TargetName;
            DateTime LastExecutionTime;
            string ExecutionResult;
            DateTime NextScheduledExecution;
            bool Enabled;
            string schedule;
            DateTime CreationTime;
            string CreatedBy;

            foreach (DataRow dr in ds.Rows) {
                assetName = ((string)dr["ShortName"]).Trim();
                PlanType = ((string)dr["PlanType"]).Trim();
                SourceName = ((string)dr["SourceName"]).Trim();
                TargetName = ((string)dr["TargetName"]).Trim();
                // These defaults stay if NextPlanExecution leaves the ref values unchanged: with
                // the loop running at 09:30, last execution shows 09:30 today and next execution
                // shows 09:30 tomorrow.
                LastExecutionTime = DateTime.Now;

                ExecutionResult = "";
                // ExecutionResult is the only column checked for DBNull; the string and date casts
                // on the other columns expect a value to be present.
                if (dr["ExecutionResult"].GetType() != typeof(System.DBNull))
                    ExecutionResult = ((string)dr["ExecutionResult"]).Trim();

                NextScheduledExecution = DateTime.Now;
                NextScheduledExecution = NextScheduledExecution.AddDays(1);
                Enabled = false;
                // Both lookups are keyed by the trimmed ShortName, so each plan costs two extra
                // schema manager calls.
                this.m_context.m_schemaManager.NextPlanExecution(assetName, ref Enabled, ref LastExecutionTime, ref NextScheduledExecution);
                schedule = "";
                this.m_context.m_schemaManager.PlanScheduleAsString(assetName, ref schedule);

                CreationTime = (DateTime)dr["CreationTime"];
                CreatedBy = ((string)dr["CreatedBy"]).Trim();

                t.Rows.Add(assetName,
                            PlanType,
                            SourceName,
                            TargetName,
                            schedule,
                            LastExecutionTime,
                            ExecutionResult,
                            NextScheduledExecution,
                            CreationTime,
                            CreatedBy);
            }

            return t;
        }
        public void LoadReport() {
            if (m_bInConstructor)
                return;

            DataSet ds = new DataSet();

            // The plan list must come back with at least one table, since Tables[0] is read
            // without a count check.
            this.m_context.m_schemaManager.ManagementPlansReport(ref ds);

            Microsoft.Reporting.WinForms.ReportDataSource d1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            // The report binds to this name. It is set only here, because InitializeComponent
            // registers no data source for this viewer.
            d1.Name = "SSMReports_SP_ManagementPlansReport";
            d1.Value = TranslateRawTableIntoUsableDetails(ds.Tables[0]);

            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(d1);
            reportViewer.RefreshReport();
        }
        /// <summary>
        /// This control has no selections, so there is nothing to load or save.
        /// </summary>
        public override void LoadSettings() {
        }
        public override void SaveSettings() {
        }
        public override void RefreshView() {
            base.RefreshView();
        }
        private void ManagementPlansReportUC_Load(object sender, EventArgs e) {
        }

        private void reportViewer_Print(object sender, CancelEventArgs e) {
            // The viewer's own print is cancelled. The timer's tick comes after this handler
            // returns, opens the print dialog once and stops the timer.
            e.Cancel = true;
            timer1.Start();
        }
        private void timer1_Tick(object sender, EventArgs e) {
            this.timer1.Stop();
            reportViewer.PrintDialog();
        }

        private void ubnRunReport_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            this.LoadReport();

            this.Cursor = Cursors.Arrow;
            // The hint label stays hidden after the first run.
            this.ulbBeforeRunInstructions.Visible = false;
        }
    }
}
