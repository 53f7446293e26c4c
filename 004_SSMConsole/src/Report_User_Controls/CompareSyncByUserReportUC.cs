/*
 * A report control that asks the shared context's schema manager for synchronization report rows,
 * either for all users or for the one user picked in the combo, and binds the first returned table
 * to the embedded local report. RefreshView fills the combo with users (shown by the ExecutedBy
 * column) and then restores the saved selection. Run Report builds the report, saves the combo
 * setting and hides the instruction label. A print request from the viewer is cancelled and
 * reissued through the timer, so the print dialog opens only after the viewer's Print event has
 * returned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SSMConsole.Report_User_Controls
{
    public partial class CompareSyncByUserReportUC : UserControlWithRefresh
    {
        SSMContext m_context;
        SSMConsoleMainUI m_parentPage;
        /// <summary>
        /// True only while the constructor runs; LoadReport returns at once while it is set.
        /// </summary>
        bool m_bInConstructor;

        public CompareSyncByUserReportUC(SSMConsoleMainUI parentPage, SSMContext context)
            :base()
        {
            m_bInConstructor = true;
            InitializeComponent();

            m_context = context;

            m_parentPage = parentPage;

            // rbAllUsers starts checked in the designer, so this call leaves the combo disabled at
            // first.
            HandleGrayItems();

            m_bInConstructor = false;
        }

        private void HandleGrayItems()
        {
            // The combo is usable only when "Selected User" is chosen. Checking either radio
            // unchecks the other, so the rbAllUsers CheckedChanged handler alone keeps this in
            // step.
            comboUsers.Enabled = !rbAllUsers.Checked;
        }

        public void LoadReport()
        {
            if (m_bInConstructor)
                return;

            DataSet dtRet = new DataSet();

            // The selected user is passed as the combo's display text, not as its bound value.
            if (rbAllUsers.Checked)
                 m_context.m_schemaManager.SynchronizationReportAllUsers(ref dtRet);
            else
                m_context.m_schemaManager.SynchronizationReportAUser(comboUsers.Text, ref dtRet);

            // With no table returned, the viewer keeps whatever data it showed before.
            if (dtRet.Tables.Count == 0)
                return;

            ReportDataSource rds = new ReportDataSource();
            rds.Name = "SSMReports_SP_SynchronizationReport";//This refers to the dataset name in the RDLC file
            rds.Value = dtRet.Tables[0];

            // Fills the report's UserRange parameter with either "All users" or the chosen user
            // name.
            string strUserRange = "";
            if (rbAllUsers.Checked)
                strUserRange = "All users";
            else
                strUserRange = comboUsers.Text;

            ReportParameter[] reportParameters = new ReportParameter[1];
            reportParameters[0] = new ReportParameter("UserRange", strUserRange);

            // Clearing first leaves exactly one data source under the name that the RDLC dataset
            // expects.
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(rds);
            reportViewer.LocalReport.SetParameters(reportParameters);
            reportViewer.RefreshReport();


        }

        public override void LoadSettings()
        {
            SSMSupport.LoadSetting(m_context, this.Name, ref comboUsers);
        }

        public override void SaveSettings()
        {
            SSMSupport.SaveSetting(m_context, this.Name, comboUsers);
        }


        public override void RefreshView()
        {
            base.RefreshView();

            DataSet dtRet = new DataSet();
            m_context.m_schemaManager.EnumUsers(ref dtRet);

            // Binding replaces the combo's items. LoadSettings runs afterwards so that the
            // restored selection applies to the new list.
            comboUsers.DataSource = dtRet.Tables[0];
            comboUsers.DisplayMember = "ExecutedBy";

            LoadSettings();
        }

        private void rbAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void comboUsers_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CompareSyncByUserReportUC_Load(object sender, EventArgs e)
        {

        }

        private void reportViewer_Print(object sender, CancelEventArgs e)
        {
            // The tick handler stops the timer before it opens the dialog, so each print request
            // opens the dialog only once.
            e.Cancel = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            reportViewer.PrintDialog();
        }

        private void rbSelectedUser_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void ubnRunReport_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadReport();
            Cursor = Cursors.Arrow;
            // The setting is saved after each run, so the combo choice used for the report is the
            // one kept.
            SaveSettings();
            ulbBeforeRunInstructions.Visible = false;
        }
    }
}
