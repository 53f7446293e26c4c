/*
 * Shows one report control at a time inside this control. The constructor builds a fixed, ordered
 * list of named report instances, each wrapping a report control built with the shared parent page
 * and context, plus a separate home-page instance. Callers read the list through GetReportsList
 * and pass a chosen instance to ReportChanged, which swaps the shown control through SwitchReport.
 * The size handler keeps the shown report filling this control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SSMConsole.Report_User_Controls;
using Infragistics.Win.UltraWinEditors;

namespace SSMConsole.User_Controls
{
    public partial class ReportsUC : UserControlWithRefresh
    {
        private SSMContext m_context;
        private SSMConsoleMainUI m_parentPage;
        /// <summary>
        /// The order of the adds in the constructor is the order GetReportsList returns.
        /// </summary>
        private List<ReportInstance> m_reports;
        /// <summary>
        /// Kept outside m_reports, so GetReportsList leaves it out; being public, it can still be
        /// passed to ReportChanged.
        /// </summary>
        public ReportInstance m_ReportsHomePage;
        /// <summary>
        /// Null until the first switch.
        /// </summary>
        private UserControlWithRefresh m_currentReport;

        public ReportsUC(SSMConsoleMainUI parentPage, SSMContext context)
        {
            //
            // Required for Windows form designer support
            //
            InitializeComponent();

            m_context = context;
            m_parentPage = parentPage;

            m_reports = new List<ReportInstance>();
    
            m_reports.Add(new ReportInstance("Compare/Synchronization by User",new CompareSyncByUserReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Complete Execution History", new CompleteExecutionHistoryReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Database Compare Execution History", new DatabaseCompareExecutionHistoryReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Database Version History",new DatabaseVersionHistoryReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Management Plan Execution History", new ManagementPlanExecutionReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Management Plans for a Database", new ManagementPlansForADatabaseReportUC(m_parentPage, m_context)));
            m_reports.Add(new ReportInstance("Management Plans", new ManagementPlansReportUC(m_parentPage, m_context)));
            m_ReportsHomePage = (new ReportInstance("Reports home page", new ReportsHomePageUC(m_parentPage, m_context)));
            return;
        }

        private void SwitchReport(UserControlWithRefresh newReport)
        {
            // Choosing the report already shown only refreshes it: its settings are not saved or
            // reloaded and it is not re-added.
            if (m_currentReport == newReport)
            {
                m_currentReport.RefreshView();
                return;
            }

            // A previous report with no child controls is neither saved nor removed from Controls.
            if (m_currentReport != null && m_currentReport.Controls.Count > 0)
            {
                m_currentReport.SaveSettings();
                this.Controls.Remove(m_currentReport);
            }

            this.Controls.Add(newReport);
            m_currentReport = newReport;
            // Matches the current size once; later changes are handled by ReportsUC_SizeChanged.
            m_currentReport.Size = new Size(this.Size.Width, this.Size.Height);

            // The view is refreshed before the report's saved settings are loaded.
            m_currentReport.RefreshView();
            m_currentReport.LoadSettings();
        }

        #region Saving & Loading Settings

        /// <summary>
        /// Empty; the hosted reports' settings are saved and loaded inside SwitchReport instead.
        /// </summary>
        public override void LoadSettings()
        {
        }

        public override void SaveSettings()
        {
        }

        #endregion

        public override void RefreshView()
        {
            base.RefreshView();
        }
        
        /// <summary>
        /// Does nothing before any report is shown; a resize exception is written to the console
        /// and not rethrown.
        /// </summary>
        private void ReportsUC_SizeChanged(object sender, EventArgs e)
        {
            if (m_currentReport == null)
                return;
            try
            {
                m_currentReport.Size = new Size(this.Size.Width, this.Size.Height);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by a caller affect this control.
        /// </summary>
        public List<ReportInstance> GetReportsList()
        {
            return m_reports;
        }

        public void ReportChanged(ReportInstance newReport)
        {
            // A null newReport throws a NullReferenceException here.
            SwitchReport(newReport.m_reportInstanceUC);
        }
    }
    
    public class ReportInstance
    {
        public string m_reportName;
        public UserControlWithRefresh m_reportInstanceUC;

        public ReportInstance(string reportName, UserControlWithRefresh reportInstanceUC)
        {
            m_reportName = reportName;
            m_reportInstanceUC = reportInstanceUC;
        }

        /// <summary>
        /// Lists and combo boxes that hold these objects display this name as the item text.
        /// </summary>
        public override string ToString() // important for winform design view
        {
            return m_reportName;
        }
    }
}
