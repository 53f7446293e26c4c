/*
 * Runs the database version history report. The server combo is set up with the database combo,
 * and Run Report passes the selected database id to the schema manager. The first result table is
 * turned into per-capture status rows and shown in a local report viewer with a server.database
 * title parameter. Combo selections are saved after each run and restored by RefreshView through
 * LoadSettings. Printing goes through a timer, so the viewer's print dialog opens after the Print
 * event returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SSMConsole.Report_User_Controls
{
    public partial class DatabaseVersionHistoryReportUC : SSMConsole.UserControlWithRefresh
    {
        private SSMContext m_context;
        private SSMConsoleMainUI m_parentPage;
        /// <summary>
        /// True only while the constructor runs; LoadReport returns at once while it is set.
        /// </summary>
        private bool m_bInConstructor;

        public DatabaseVersionHistoryReportUC(SSMConsoleMainUI parentPage, SSMContext context)
        {
            m_bInConstructor = true;
            InitializeComponent();
            m_context = context;
            m_parentPage = parentPage;

            // Hands the database combo and the context to the server combo for setup.
            comboDB1ArchivedServer.SetUpControl(m_context, comboDB1ArchivedDatabase);
            m_bInConstructor = false;

        }

        /// <summary>
        /// Builds a new table with a status column by comparing each row to the one before it: the
        /// same FullName and recno gives Same, the same FullName with a different recno gives
        /// Changed, and a new FullName gives First capture. Rows for one object must therefore be
        /// adjacent. Example: (A,1),(A,1),(A,2),(B,2) gives First capture, Same, Changed, First
        /// capture.
        /// </summary>
        private System.Data.DataTable TranslateRawTableIntoUsableDetails(DataTable ds)
        {
            DataTable ndt = new DataTable("translatedTable");

            ndt.Columns.Clear();
            ndt.Rows.Clear();
            ndt.Columns.Add("FullName", typeof(string));
            ndt.Columns.Add("CaptureTime", typeof(System.DateTime));
            ndt.Columns.Add("Label", typeof(string));
            ndt.Columns.Add("SchemaChanged", typeof(string));

            string last_objid = "";
            int last_version = 0;
            foreach (DataRow dr in ds.Rows)
            {
                // FullName is trimmed before it is compared, so trailing spaces do not start a new
                // object.
                string obj_name = ((string)dr["FullName"]).Trim();
                DateTime captTime = (System.DateTime) dr["CaptureTime"];
                int obj_vers = (int) dr["recno"];
                string Label = (string) dr["Label"];
                string Status = "";
                if (obj_name == last_objid)
                {
                    if (obj_vers == last_version)
                    {
                        Status =  "Same";
                    }
                    else
                    {
                        Status = "Changed" ;
                    }
                }
                else
                {
                    Status = "First capture";
                }
                last_objid  = obj_name;
                last_version = obj_vers;

                ndt.Rows.Add(new object[] { obj_name, captTime, Label,  Status});

            }
            return ndt;
        }
        
        /// <summary>
        /// Does nothing until a database is selected, and SelectedValue must hold an int database
        /// id.
        /// </summary>
        public void LoadReport()
        {
            if (this.m_bInConstructor) return;

            if (this.comboDB1ArchivedDatabase.SelectedValue == null)
                return;

            DataSet ds = new System.Data.DataSet();
            int database_id = (int) this.comboDB1ArchivedDatabase.SelectedValue;

            m_context.m_schemaManager.SingleDatabaseVersionHistoryReport(database_id, ref ds);
            // With no result table the viewer keeps whatever it showed before.
            if (ds.Tables.Count == 0) return;

            Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource();
            rds.Name = "SSMReports_SP_DatabaseVersionHistoryReport";
            rds.Value = TranslateRawTableIntoUsableDetails(ds.Tables[0]);

            this.reportViewer.ProcessingMode =  Microsoft.Reporting.WinForms.ProcessingMode.Local;

            Microsoft.Reporting.WinForms.ReportParameter[] db_name;
            db_name = new Microsoft.Reporting.WinForms.ReportParameter[1];

            // Report title parameter: server SRV1 and database Sales give SRV1.Sales.
            db_name[0] =
                new Microsoft.Reporting.WinForms.ReportParameter("DatabaseName",
                    comboDB1ArchivedServer.Text  + "." + comboDB1ArchivedDatabase.Text); 

            this.reportViewer.LocalReport.SetParameters(db_name);

            // Clearing first leaves a single data source, named to match the report's dataset.
            this.reportViewer.LocalReport.DataSources.Clear();
            this.reportViewer.LocalReport.DataSources.Add(rds);
            this.reportViewer.RefreshReport();
        }

        public override void LoadSettings()
        {
            SSMSupport.LoadSetting(m_context, this.Name, ref this.comboDB1ArchivedServer);
            SSMSupport.LoadSetting(m_context, this.Name, ref this.comboDB1ArchivedDatabase);
        }

        public override void SaveSettings()
        {
            SSMSupport.SaveSetting(m_context, this.Name, this.comboDB1ArchivedServer);
            SSMSupport.SaveSetting(m_context, this.Name, this.comboDB1ArchivedDatabase);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            
            
            comboDB1ArchivedServer.RefreshData();
            
            LoadSettings();
            
        }

        private void comboDB1ArchivedDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void DatabaseVersionHistoryReportUC_Load(object sender, EventArgs e)
        {
        }

        private void reportViewer_Print(object sender, CancelEventArgs e)
        {
            // Cancels the viewer's own printing and lets the timer open the print dialog on its
            // next tick, after this handler has returned.
            e.Cancel = true;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the dialog opens once for each Print request.
            this.timer1.Stop();
            this.reportViewer.PrintDialog();
        }

        private void ubnRunReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            LoadReport();
            this.Cursor = Cursors.Arrow;
            // Selections are saved only after a run, so RefreshView restores the server and
            // database of the last run.
            SaveSettings();
            this.ulbBeforeRunInstructions.Visible = false;
        }

    }
}
