/*
 * Runs a three-page dialog: a welcome page, a page where the user builds a list of SQL Server
 * instances with credentials, and a page that chooses follow-up actions. The add and remove
 * buttons edit the list box, which holds ServerLogin objects, and HandleGrayItems recomputes the
 * button states after each change. On the last page's Finish, the listed instances are registered
 * through the service, and the names that succeed are kept in m_serversRegistered. If the user
 * chose it, a monitoring plan covering every database on those instances is then saved. The public
 * m_bRunAdHoc field records the comparison choice for code outside the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SchemaManager;
using SSMConsole.Wizard_Dialogs;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using SSMConsole.Console_Dialogs;

namespace SSMConsole.Wizard_Pages
{
    /// <summary>
    /// Quick Start Wizard
    /// </summary>
    public partial class QuickStartWizard : System.Windows.Forms.Form
    {
        SSMContext m_context;
        public string m_serverName;
        public string m_userName;
        public string m_password;
        public bool m_bWindowsAuthenication;
        public string m_defaultServer;
        public bool m_bRunAdHoc;
        /// <summary>
        /// Filled by RegisterServers and read by CreateMonitoringPlan, so registration must run
        /// before the plan is built; it is null until then.
        /// </summary>
        List<string> m_serversRegistered;

        #region Constructors

        /// <summary>
        /// Default constructor, used when there is no default server.
        /// </summary>
        /// <param name="context">Application Context</param>
        public QuickStartWizard(SSMContext context)
        {
            InitializeComponent();
            m_context = context;
            m_defaultServer = "";
            m_bRunAdHoc = false;
        }

        /// <summary>
        /// Alternate constructor, used when specifying a default server.
        /// </summary>
        /// <param name="context">Application Context</param>
        /// <param name="defaultServer">Default Server Name</param>
        public QuickStartWizard(SSMContext context, string defaultServer)
        {
            InitializeComponent();
            m_context = context;
            m_defaultServer = defaultServer;
            m_bRunAdHoc = false;
        }

        #endregion

        #region Wizard Code

        /// <summary>
        /// Event triggered when user clicked finish button.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments for the event</param>
        private void QuickStartWizard_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to whoever opened the
            // wizard.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Event triggered when the wizard is loaded, this is used to 
        /// set the initial value in the controls.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments for the event</param>
        private void QuickStartWizard_Load(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// Next on the server page is enabled only when the list has at least one entry, and Remove
        /// only when something is selected; every handler that changes the list or its selection
        /// calls this.
        /// </summary>
        private void HandleGrayItems()
        {
            if (lbServers.Items.Count == 0)
            {
                PickServer.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
            else
            {
                PickServer.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }

            bnRemoveServers.Enabled = (lbServers.SelectedItems.Count > 0);
        }

        private void wizardPage2_NextButtonClick(object sender, CancelEventArgs e)
        {
        }

        #endregion

        private void Welcome_NextButtonClick(object sender, CancelEventArgs e)
        {
            // Refreshing the states here, before the server page shows, makes its Next button
            // start disabled while the list is empty.
            bnAddServer.Focus();
            HandleGrayItems();
        }

        private void wizard_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            // Puts keyboard focus on the main control of whichever page has just become current.
            if (e.NewPage == PickServer)
            {
                bnAddServer.Focus();
            }
            if (e.NewPage == WhatToDo)
            {
                cbLaunchAdhocCompare.Focus();
            }
        }

        private void wizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each page's Tag holds the name of its help HTML file, set in the designer, so F1 and
            // the Help button both open the page-specific topic.
            string htmlFile = (string)wizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, htmlFile);
        }

        private void wizard_HelpButtonClick(object sender, CancelEventArgs e)
        {
            string htmlFile = (string)wizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, htmlFile);
        }

        /// <summary>
        /// One list-box entry. ToString returns the instance name, which is what the list box
        /// displays. Every entry added in one batch shares that batch's user name and password, and
        /// an empty user name later selects Windows authentication.
        /// </summary>
        public class ServerLogin
        {
            public ServerLogin(string instanceName, string userName, string password)
            {
                m_instanceName = instanceName;
                m_userName = userName;
                m_pasword = password;
            }

            public override string ToString()
            {
                return m_instanceName;
            }

            public String m_instanceName;
            public String m_userName;
            public String m_pasword;
        }

        private void bnAddServer_Click(object sender, EventArgs e)
        {
            BulkServerListDlg dlg = new BulkServerListDlg(m_context);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Appending ";" guarantees the last name is terminated. For example, "
                // srv1;;(local) ; Srv2.." becomes "SRV1;(LOCAL);SRV2.;" after upper-casing,
                // collapsing and removing spaces, and then (LOCAL) is replaced with the machine
                // name.
                string serverStrs = dlg.m_serverStrs.Trim() + ";";
                serverStrs = serverStrs.Trim();
                serverStrs = serverStrs.ToUpper();
                // Replace works on non-overlapping pairs, so ";;;" only shrinks to ";;" in one
                // pass; the loop repeats until no pair is left. The same applies to the dot loop
                // below.
                while (serverStrs.IndexOf(";;") > 0)
                {
                    serverStrs = serverStrs.Replace(";;", ";");
                }
                while (serverStrs.IndexOf("..") > 0)
                {
                    serverStrs = serverStrs.Replace("..", ".");
                }
                while (serverStrs.IndexOf(" ") > 0)
                {
                    serverStrs = serverStrs.Replace(" ", "");
                }
                // Because the string was already upper-cased, "(local)" in any letter case matches
                // here.
                serverStrs = serverStrs.Replace("(LOCAL)", System.Environment.MachineName);

                string[] items = serverStrs.Trim().Split(new Char[] { ';' });
                foreach (string item in items)
                {
                    // The split leaves an empty piece after the trailing ";" and after any leading
                    // ";", and those pieces are skipped.
                    if (item.Trim().Length > 0)
                    {
                        bool bSkip = false;
                        // Names are compared case-insensitively, first against entries already in
                        // the list and then against servers already registered, so neither kind is
                        // added twice.
                        foreach (ServerLogin sl in lbServers.Items)
                        {
                            if (sl.m_instanceName.ToLower().Trim() == item.ToLower().Trim())
                            {
                                bSkip = true;
                                break;
                            }
                        }

                        if (!bSkip)
                        {
                            List<string> serverList = SSMSupport.GetRegisteredServersList(m_context);
                            foreach (string serv in serverList)
                            {
                                if (serv.ToLower().Trim() == item.ToLower().Trim())
                                {
                                    bSkip = true;
                                    break;
                                }
                            }
                        }


                        if (!bSkip)
                        {
                            this.lbServers.Items.Add(new ServerLogin(item, dlg.m_userName, dlg.m_password));
                        }
                    }
                }
            }

            // Runs whether or not the dialog was confirmed, so the button states always match the
            // list.
            HandleGrayItems();
        }

        private void bnRemoveServers_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing items from the list box changes
            // SelectedItems while it would be iterated.
            List<ServerLogin> logins = new List<ServerLogin>();
            for (int i = 0; i < this.lbServers.SelectedItems.Count; i++)
            {
                logins.Add((ServerLogin)lbServers.SelectedItems[i]);
            }

            foreach (ServerLogin login in logins)
            {
                lbServers.Items.Remove(login);
            }

            HandleGrayItems();
        }

        private void lbServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }


        private void bnActivate_Click(object sender, EventArgs e)
        {
            EnterLicenseDlg dlg = new EnterLicenseDlg(m_context);
            dlg.ShowDialog();
        }

        private void RegisterServers()
        {
            m_serversRegistered = new List<string>();

            foreach (ServerLogin login in this.lbServers.Items)
            {
                string serverName = "";
                string instanceName = "";

                // Splits the displayed name into the server and instance parts that RegisterServer
                // takes separately.
                SSMSupport.SplitSQLName(login.m_instanceName, ref serverName, ref instanceName);

                // A blank or whitespace-only user name registers with Windows authentication, and
                // the stored password is then still passed through.
                bool bWindowsAuth = (login.m_userName.Trim().Length == 0);

                int ret = m_context.m_SSMService.RegisterServer(serverName, instanceName, bWindowsAuth, login.m_userName, login.m_pasword);

                // Only a return value of 1 counts as success. Failed instances are logged and left
                // out of m_serversRegistered, so the plan never targets them.
                if (ret == 1)
                {
                    m_serversRegistered.Add(login.m_instanceName);
                }
                else
                {
                    Utility.SCMLog.Log.Error("RegisterServer failed: Instance name: " + login.m_instanceName);
                }
            }

            Thread.Sleep(2000);
        }


        /// <summary>
        /// Builds an active, visible monitoring plan whose source is the database itself and whose
        /// schedule is disabled. The two compare option masks are assigned as given.
        /// </summary>
        private void CreateMonitoringPlan()
        {
            MonitoringPlan plan = new MonitoringPlan();
            plan.m_bActive = true;
            plan.m_bVisible = true;
            plan.m_shortName = "QuickStartMonitoringPlan";
            plan.m_longName = "";
            plan.m_comments = "";

            plan.m_emailBody = "";
            plan.m_emailSentToAddress = "";
            plan.m_emailSubjectText = "";
            plan.m_eventDetails = "";
            plan.m_planType = SQLPlanType.SM_MONITORING;

            plan.m_compareSyncOptions = 620958809971ul;
            plan.m_compareSyncObjectTypes = 4502496833044476ul;


            plan.m_source = new DatabaseSource();
            plan.m_source.m_sourceType = SQLSourceType.SM_SELF;

            plan.m_schedule = new ScheduleDetails();
            plan.m_schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;

            plan.m_targetDatabases = new List<DatabaseLocation>();
            List<string> badServers = new List<string>();
            foreach (string serverName in this.m_serversRegistered)
            {
                int InstanceId = 0;
                int ret = m_context.m_schemaManager.LookupSQLServer(serverName, ref InstanceId);

                // Lookup failures are logged and skipped but are not added to badServers, so they
                // do not count toward the all-failed check below.
                if (ret != 1)
                {
                    Utility.SCMLog.Log.Error("LookupSQLServer failed: Instance name: " + serverName);
                    continue;
                }

                bool bSkipOffline = true;
                bool bSuccess = false;
                List<DBWithUpdateAbility> databases = m_context.m_SSMService.EnumAllDatabases(InstanceId, ref bSkipOffline, ref bSuccess);
                // An instance whose databases cannot be enumerated is recorded in badServers so it
                // can be reported to the user.
                if (!bSuccess)
                {
                    badServers.Add(serverName);
                    continue;
                }

                foreach (DBWithUpdateAbility db in databases)
                {
                    plan.m_targetDatabases.Add(new DatabaseLocation(serverName, db.m_DatabaseName));
                }
            }

            // This also triggers when no instance registered at all, since both counts are then
            // zero, so no plan is saved in that case either.
            if (badServers.Count == this.m_serversRegistered.Count)
            {
                MessageBox.Show("No instances are available,  The compliance plan will not be created.", "Error", MessageBoxButtons.OK);
                return;
            }

            // On partial failure the unreachable instances are listed for the user, and the plan
            // is still saved with the databases that were found.
            if (badServers.Count > 0)
            {
                SSMConsole.Wizard_Dialogs.DisplayListDlg dlg = new SSMConsole.Wizard_Dialogs.DisplayListDlg();
                dlg.m_listItems = badServers;
                dlg.ShowDialog();
            }

            plan.m_preSyncScript = "";
            plan.m_postSyncScript = "";
            plan.m_createdByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            plan.m_creationTime = System.DateTime.Now;
            plan.m_lastModifiedByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            plan.m_lastModifiedTime = System.DateTime.Now;

            plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_NONE;
            plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_NONE;

            // A ref argument must be a variable of exactly the parameter's type, so the plan is
            // assigned to a MaintenancePlan variable before it is passed.
            MaintenancePlan maintenancePlan = plan;
            m_context.m_schemaManager.SavePlan(ref maintenancePlan);
        }

        private void WhatToDo_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // The wait cursor covers the blocking registration and plan work, which runs on the UI
            // thread.
            this.Cursor = Cursors.WaitCursor;
            RegisterServers();
            // The plan is created only after RegisterServers has filled m_serversRegistered.
            if (cbCreateMonitoringPlan.Checked)
            {
                CreateMonitoringPlan();
            }
            this.Cursor = Cursors.Arrow;

            m_bRunAdHoc = cbLaunchAdhocCompare.Checked;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://www.product-vendor.example/Products/SQLchange/default.aspx";
            // Process.Start hands the link to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start(url);
        }

    }
}
