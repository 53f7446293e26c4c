/*
 * Serves as the reports landing page: designer-built pairs of an icon button and a link label each
 * stand for one report. Both controls of a pair call the same private SwitchTo method, which asks
 * the parent main window to open the Reports page for that report's title string. The control
 * shows only fixed links, so its settings and refresh overrides add no behaviour of their own.
 */
using System;
using System.Windows.Forms;

namespace SSMConsole.Report_User_Controls
{
    public partial class ReportsHomePageUC : UserControlWithRefresh
    {
        private SSMContext m_context;
        /// <summary>
        /// Main window that performs every navigation from this page; each SwitchTo method calls
        /// through it, so a null parent makes the first click throw a NullReferenceException.
        /// </summary>
        private SSMConsoleMainUI m_parentPage;

        public ReportsHomePageUC(SSMConsoleMainUI parentPage, SSMContext context)
            : base()
        {
            // Must run before anything else: it creates the buttons and labels and attaches their
            // Click and LinkClicked events to the handlers below.
            InitializeComponent();
            m_context = context;
            m_parentPage = parentPage;
        }
        /// <summary>
        /// Left empty, and so is SaveSettings, so nothing about this page is loaded or saved
        /// between sessions.
        /// </summary>
        public override void LoadSettings()
        {
        }

        public override void SaveSettings()
        {
            
        }

        public override void RefreshView()
        {
            // Only the base refresh runs, because the links and descriptions never change at run
            // time.
            base.RefreshView();
        }       
        
        #region navigate
        private void SwitchToCompareSyncReport()
        {
            // The second argument is the report title sent to the main window; each title here
            // matches the text of the matching link label in the designer file.
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Compare/Synchronization by User");
        }

        private void SwitchToCompleteExecutionHistoryReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Complete Execution History");
        }

        private void SwitchToDatabaseCompareExecutionHistoryReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Database Compare Execution History");
        }

        private void SwitchToDatabaseVersionHistoryReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Database Version History");
        }

        private void SwitchToPlanExecutionHistoryReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Management Plan Execution History");
        }

        private void SwitchToPlansForDatabaseReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Management Plans for a Database");
        }

        private void SwitchToPlansReport()
        {
            m_parentPage.NavigateFromUserControl(UCPageType.Reports, "Management Plans");
        }
        #endregion navigate

        #region event handlers
        #region click events
        /// <summary>
        /// Each report's link label and icon button call one shared SwitchTo method, so both ways
        /// in always open the same report and a title change is made in one place.
        /// </summary>
        private void lbCompareSyncReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToCompareSyncReport();
        }

        private void bnCompareSyncReport_Click(object sender, EventArgs e)
        {
            SwitchToCompareSyncReport();
        }

        private void lbCompleteExecutionHistoryReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToCompleteExecutionHistoryReport();
        }

        private void bnCompleteExecutionHistoryReport_Click(object sender, EventArgs e)
        {
            SwitchToCompleteExecutionHistoryReport();
        }

        private void lbDatabaseCompareExecutionHistoryReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToDatabaseCompareExecutionHistoryReport();
        }

        private void bnDatabaseCompareExecutionHistoryReport_Click(object sender, EventArgs e)
        {
            SwitchToDatabaseCompareExecutionHistoryReport();
        }

        private void lbDatabaseVersionHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToDatabaseVersionHistoryReport();
        }

        private void bnDatabaseVersionHistory_Click(object sender, EventArgs e)
        {
            SwitchToDatabaseVersionHistoryReport();
        }

        private void lbPlanExecutionHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToPlanExecutionHistoryReport();
        }

        private void bnPlanExecutionHistory_Click(object sender, EventArgs e)
        {
            SwitchToPlanExecutionHistoryReport();
        }

        private void lbPlansForDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToPlansForDatabaseReport();
        }

        private void bnPlansForDatabase_Click(object sender, EventArgs e)
        {
            SwitchToPlansForDatabaseReport();
        }

        #endregion click events

        #region link clicks
        /// <summary>
        /// These two handlers sit in this region, but they follow the same link-and-button pattern
        /// as the handlers above.
        /// </summary>
        private void lbPlans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchToPlansReport();
        }

        private void bnPlans_Click(object sender, EventArgs e)
        {
            SwitchToPlansReport();
        }
        #endregion link clicks

        #endregion event handlers

    }
}
