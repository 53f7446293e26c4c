/*
 * A report control that asks the shared context's schema manager for the complete execution
 * history and binds the first returned table, unchanged, to the embedded local report. Run Report
 * loads the report and hides the instruction label. Printing from the viewer is cancelled and
 * reissued through the timer, as in the other report controls. TranslateRawTableIntoUsableDetails
 * derives a per-row schema-change status by comparing each capture with the row before it. This
 * control keeps no settings, because LoadSettings and SaveSettings are empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SSMConsole.Report_User_Controls
{
    public partial class CompleteExecutionHistoryReportUC : UserControlWithRefresh
    {
        SSMContext m_context;
        SSMConsoleMainUI m_parentPage;
        bool m_bInConstructor;

        public CompleteExecutionHistoryReportUC(SSMConsoleMainUI parentPage, SSMContext context)
            :base()
        {
            m_bInConstructor = true;
            InitializeComponent();

            m_context = context;

            m_parentPage = parentPage;

            m_bInConstructor = false;
        }

        /// <summary>
        /// Compares only with the immediately previous row, so captures of one database must be
        /// adjacent in the input for the status to make sense.
        /// </summary>
        private DataTable TranslateRawTableIntoUsableDetails(DataTable ds)
        {
            DataTable dtTemp;

            dtTemp = new DataTable("translatedTable");
            dtTemp.Columns.Clear();
            dtTemp.Rows.Clear();
            dtTemp.Columns.Add("FullName", typeof(string));
            dtTemp.Columns.Add("CaptureTime", typeof(DateTime));
            dtTemp.Columns.Add("Label", typeof(string));
            dtTemp.Columns.Add("SchemaChanged", typeof(string));
            string strPreviousDBName = "";
            int iPreviousRecno = 0;     
            foreach (DataRow Row in ds.Rows)
            {
                // Each column is cast directly, so a DBNull in FullName, CaptureTime, recno or
                // Label throws. The name is trimmed so that trailing spaces do not make one
                // database look like two.
                string strDBName = ((string)Row["FullName"]).Trim();
                DateTime dCaptureTime = (DateTime) Row["CaptureTime"];
                int iRecno = (int) Row["recno"];
                string strLabel = (string) Row["Label"];
                string strSchemaChanged = "";

                // Example: rows (DB1, recno 5), (DB1, 5), (DB1, 7), (DB2, 7) give "First capture",
                // "Same", "Changed", "First capture". A new name always restarts at "First
                // capture", whatever the recno.
                if (strDBName == strPreviousDBName)
                {
                    if (iRecno == iPreviousRecno)
                        strSchemaChanged = "Same";
                    else
                        strSchemaChanged = "Changed";                    
                }
                else
                    strSchemaChanged = "First capture";
                
                // Updated after every row, so the next row is compared with this one and not with
                // the first row of its run.
                strPreviousDBName = strDBName;
                iPreviousRecno = iRecno;
                
                dtTemp.Rows.Add(new object[] { strDBName, 
                                               dCaptureTime, 
                                               strLabel,  
                                               strSchemaChanged});
            }
            return dtTemp;
        }

        public void LoadReport()
        {
            if (m_bInConstructor)
                return;

            DataSet dtRaw = new DataSet();

            m_context.m_schemaManager.CompleteExecutionHistoryReport(ref dtRaw);

            // With no table returned, the viewer keeps its previous content.
            if (dtRaw.Tables.Count == 0)
                return;

            ReportDataSource rds = new ReportDataSource();
            rds.Name = "SSMReports_SP_CompleteExecutionHistoryReport";//This refers to the dataset name in the RDLC file
            rds.Value = dtRaw.Tables[0];

            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(rds);
            reportViewer.RefreshReport();


        }

        public override void LoadSettings()
        {
        }

        public override void SaveSettings()
        {
        }


        public override void RefreshView()
        {
            base.RefreshView();

            m_context.m_schemaManager.EnumServersWithSchemas(1);
        }

  
        private void comboServersWithSchemas_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CompleteExecutionHistoryReportUC_Load(object sender, EventArgs e)
        {

        }

        private void reportViewer_Print(object sender, CancelEventArgs e)
        {
            // Cancels the viewer's own print and defers it to timer1_Tick, which stops the timer
            // and then opens the print dialog.
            e.Cancel = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            reportViewer.PrintDialog();
        }

        private void ubnRunReport_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadReport();
            Cursor = Cursors.Arrow;
           
            // Hidden after the first run; this control never shows it again.
            ulbBeforeRunInstructions.Visible = false;
 
        }
    }

}
