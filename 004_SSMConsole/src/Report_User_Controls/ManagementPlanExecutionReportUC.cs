/*
 * Shows the execution history of one management plan, picked from a drop-down, in an embedded
 * local report. RefreshView fills the drop-down from the schema manager's plan list and then
 * restores the saved choice. The Run Report button calls LoadReport, which fetches the history for
 * the selected plan's recno, binds its first table to the report and passes the plan's display
 * text as the PlanName parameter; the choice is then saved. Printing from the viewer toolbar is
 * cancelled and redone through a timer tick that opens the viewer's print dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using SSMConsole;

namespace SSMConsole.Report_User_Controls {
    public partial class ManagementPlanExecutionReportUC : UserControlWithRefresh {
        SSMContext m_context;
        SSMConsoleMainUI m_parentPage;
        /// <summary>
        /// True only while the constructor runs InitializeComponent; LoadReport checks it so no
        /// report is loaded during construction.
        /// </summary>
        bool m_bInConstructor;

        public ManagementPlanExecutionReportUC(SSMConsoleMainUI parentPage, SSMContext context) {
            m_bInConstructor = true;
            InitializeComponent();

            m_context = context;
            m_parentPage = parentPage;

            m_bInConstructor = false;
        }

        private DataTable TranslateRawTableIntoUsableDetails(DataTable ds) {
            DataTable t = new DataTable("translatedTable");

            t.Columns.Clear();
            t.Rows.Clear();

            t.Columns.Add("FullName", typeof(System.String));
            t.Columns.Add("CaptureTime", typeof(System.DateTime));
            t.Columns.Add("Label", typeof(System.String));
            t.Columns.Add("SchemaChanged", typeof(System.String));
            t.Columns.Add("ServerName", typeof(System.String));

            string priorAssetName = "";
            int priorrecno = 0;
            string assetName;
            DateTime captureTime;
            int recno;
            string label;
            string SchemaChanged;

            foreach (DataRow dr in ds.Rows) {
                assetName = ((string)dr["FullName"]).Trim();
                captureTime = (DateTime)dr["CaptureTime"];
                recno = (int)dr["recno"];
                label = (string)dr["Label"];
                SchemaChanged = "";

                if (assetName == priorAssetName) {
                    if (recno == priorrecno)
                        SchemaChanged = "Same";
                    else
                        SchemaChanged = "Changed";
                }
                else
                    SchemaChanged = "First capture";

                priorAssetName = assetName;
                priorrecno = recno;

                t.Rows.Add(assetName,
                            captureTime,
                            label,
                            SchemaChanged,
                            comboPlans.Text);
            }

            return t;
        }
        public void LoadReport() {
            if (m_bInConstructor)
                return;
            // Nothing is selected until RefreshView has bound the plan list, so the report cannot
            // run before then.
            if (comboPlans.SelectedValue == null)
                return;

            DataSet ds = new DataSet();

            // RefreshView sets the combo's ValueMember to recno, so SelectedValue is the plan's
            // record number and is cast to int here.
            this.m_context.m_schemaManager.ManagementPlanExecutionHistoryReport(
                (int)comboPlans.SelectedValue,
                ref ds);

            // An empty result returns early and leaves the viewer showing whatever it last
            // displayed.
            if (ds.Tables.Count == 0)
                return;

            Microsoft.Reporting.WinForms.ReportDataSource d1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            // This name matches the data source registered in InitializeComponent, and the
            // embedded report binds its data by that name.
            d1.Name = "SSMReports_SP_ManagementPlanExecutionHistoryReport";
            d1.Value = ds.Tables[0];

            String sPlanName = comboPlans.Text;
            Microsoft.Reporting.WinForms.ReportParameter[] prmPlanNameParameter = new Microsoft.Reporting.WinForms.ReportParameter[1];
            prmPlanNameParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("PlanName", sPlanName);

            // Clearing before adding keeps exactly one data source on the report across repeated
            // runs.
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(d1);
            reportViewer.LocalReport.SetParameters(prmPlanNameParameter);
            reportViewer.RefreshReport();
        }

        public override void LoadSettings() {
            SSMSupport.LoadSetting(m_context, this.Name, ref comboPlans);
        }
        public override void SaveSettings() {
            SSMSupport.SaveSetting(m_context, this.Name, comboPlans);
        }

        public override void RefreshView() {
            base.RefreshView();

            // Populate the ddl list
            DataSet ds = new DataSet();
            this.m_context.m_schemaManager.EnumPlans(ref ds);

            comboPlans.DisplayMember = "ShortName";
            comboPlans.ValueMember = "recno";
            comboPlans.DataSource = ds.Tables[0];

            // Called after the list is bound, so the saved selection is applied to a drop-down
            // that already holds the plans.
            LoadSettings();
        }

        private void comboServersWithSchemas_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void ManagementPlanExecutionReportUC_Load(object sender, EventArgs e) {
        }

        private void reportViewer_Print(object sender, CancelEventArgs e) {
            // Cancelling stops the viewer's own print. The timer fires after this handler has
            // returned, at its default interval, and opens the print dialog then.
            e.Cancel = true;
            timer1.Start();
        }
        private void timer1_Tick(object sender, EventArgs e) {
            // Stopped first so each print request opens the dialog only once.
            this.timer1.Stop();
            reportViewer.PrintDialog();
        }

        private void ubnRunReport_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            this.LoadReport();

            this.Cursor = Cursors.Arrow;
            // Saved only after a run, so the plan shown next time is the last one reported on.
            this.SaveSettings();
            this.ulbBeforeRunInstructions.Visible = false;
        }
    }
}
