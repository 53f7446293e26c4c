/*
 * Collects a version control plan across wizard pages (name, target databases, schedule, alerts)
 * and builds a VersionControlPlan when Finish is clicked. Almost every control event calls
 * HandleGrayItems, which recomputes from the current control state which panels are enabled and
 * whether each page's Next button may be used. FigureOutScheduleDetails turns the schedule
 * controls into a ScheduleDetails both for that check and for the saved plan.
 * DefineSchedule_NextButtonClick fills the summary labels on the last page. The caller reads
 * m_plan once the dialog closes with DialogResult.OK.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SchemaManager;

#endregion

namespace SSMConsole
{
    public partial class CreateVersionControlPlanWizard : Form
    {
        /// <summary>
        /// Shared context: it is handed to the server combo and supplies existing plan names, the
        /// reconnection check and the server time.
        /// </summary>
        SSMContext m_context;
        /// <summary>
        /// Existing plan short names, trimmed and lower-cased so HandleGrayItems can compare them
        /// with the entered name after the same normalization; for example, " Nightly" and
        /// "nightly" count as the same name.
        /// </summary>
        List<string> m_shortNames;
        /// <summary>
        /// Stays null until PlanWizard_FinishButtonClick builds it, so callers should read it only
        /// after an OK result.
        /// </summary>
        public VersionControlPlan m_plan;

        public CreateVersionControlPlanWizard(SSMContext context)
        {
            m_context = context;
            InitializeComponent();

            // Must follow InitializeComponent, because the combo is given both list boxes and
            // those controls only exist once that call has run.
            comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);

            // Selecting index 0 up front keeps both monthly combos off -1, so
            // FigureOutScheduleDetails never stores 0 for the week ordinal or -1 for the weekday.
            comboMonthlyWeekday.SelectedIndex = 0;
            comboMonthlyWeekCount.SelectedIndex = 0;

            // get the existing shortnames of all plans
            m_shortNames = new List<string>();
            List<string> shortNames = new List<string>();
            // The list is filled through the ref argument; the copy loop below then normalizes
            // each name.
            m_context.m_schemaManager.EnumPlanShortNames(ref shortNames);

            foreach (string shortname in shortNames)
            {
                m_shortNames.Add(shortname.Trim().ToLower());
            }
            // Inside the reconnect dialog the connection test and the server time lookup are
            // skipped, so the start time keeps the picker's default value.
            if (m_context.m_bInReconnectDialog)
                return;

            // If the connection cannot be restored, the whole application is told to exit rather
            // than only closing this wizard.
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }

            // The start time is seeded from the service's clock rather than the local clock, so a
            // default schedule starts at the current server time.
            dtStartTime.Value = m_context.m_SSMService.GetServerTime();
        }

        #region Wizard Event Handlers

        /// <summary>
        /// Idempotent: it reads only control state and m_shortNames, so it is safe to call after
        /// any change. The alerts section must stay last, because it ends in early returns.
        /// </summary>
        private void HandleGrayItems()
        {
            // Handle enabling/disabling of all the schedule target ui components.
            pnDaily.Enabled = rbDaily.Checked;
            pnWeekly.Enabled = rbWeekly.Checked;
            pnMonthly.Enabled = rbMonthly.Checked;

            // ensure plan name length is valid, then short name
            string shortName = tbShortName.Text.Trim().ToLower();
            // After Trim no space can sit at index 0, so "> 0" catches any space left inside the
            // name; for example, "my plan" has its space at index 2. KeyPress blocks typed spaces,
            // but pasted text still arrives here.
            if (shortName.IndexOf(" ") > 0)
            {
                lbWarning.Text = "Spaces are not allowed in plan names.";
                lbWarning.Visible = true;
                this.NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
            else if (shortName.Length > 0 && m_shortNames.IndexOf(shortName) == -1)
            {
                // Reached only for a non-blank name that is not already in m_shortNames.
                lbWarning.Visible = false;
                this.NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                // Reached for either a blank name or one that matches an existing plan name; the
                // message tells the two cases apart.
                if (shortName.Length == 0)
                    lbWarning.Text = "Blank Plan names are not allowed";
                else
                    lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
                lbWarning.Visible = true;
                this.NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // The target page can only be left once at least one database is in the target list;
            // DefineSchedule_NextButtonClick relies on this when it reads Items[0].
            if (this.lbTargetDatabases.Items.Count > 0)
            {
                this.SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                this.SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }


            // handle gray status on schedule values - If enabled is unchecked
            // then gray these items out; if not, then they're enabled unless
            // the schedule isn't valid. In that case, don't gray these items,
            // but they should prevent going further.
            pnSchedule.Enabled = !cbDisable.Checked;
            // Disabling scheduling greys the controls but still runs the validity check below;
            // FigureOutScheduleDetails then returns a disabled schedule.
            dtStartTime.Enabled = !cbDisable.Checked;

            ScheduleDetails details = FigureOutScheduleDetails();
            if (details.ValidSchedule())
            {
                this.DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                this.DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // Add, remove and 'next' buttons
            bnRemoveSelected.Enabled = (this.lbTargetDatabases.SelectedItems.Count > 0);
            // Add and Remove are enabled only while their source list has a selection, so
            // AddTarget and RemoveSelected always have something to act on.
            bnAddTarget.Enabled = (this.lbDatabases.SelectedItems.Count > 0);

            // Auto logic 
            this.utbSendToEmail.Enabled = this.ucbAlertOnError.Checked;
            this.ucbSendEMail.Enabled = this.ucbAlertOnError.Checked;
            this.ucbGenerateEventLog.Enabled = this.ucbAlertOnError.Checked;

            // Next button step

            if (ucbSendEMail.Checked && ucbAlertOnError.Checked)
            {
                utbSendToEmail.Enabled = true;

                // With e-mail alerts on, a blank or whitespace-only address keeps the alerts page
                // from advancing.
                if (utbSendToEmail.Text.Trim().Length == 0)
                {
                    DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                    return;
                }
                {
                    DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
                }
                return;
            }
            // Reached whenever e-mail alerting is not both chosen and enabled, so no address is
            // required.
            DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;

        }

        /// <summary>
        /// Running the check once at load puts the initial state in place before the user moves on,
        /// for example a blank name disabling Next on the name page.
        /// </summary>
        private void CreateMonitoringPlanWizard_Load(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// This handler and the ones below only route their event to HandleGrayItems, so all
        /// enabling rules stay in one method.
        /// </summary>
        private void rbDaily_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbWeekly_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbMonthly_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbDB1RunningServer_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbDB1ArchivedSchema_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbMonitorSelf_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void tbShortName_TextChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbDisable_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbMonday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbTuesday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbWednesday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbThurday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbFriday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbSaturday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void cbSunday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void clbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void lbExclusionFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        #endregion

        /// <summary>
        /// The Daily, Weekly and Monthly radio buttons share pnSchedule, so at most one of the
        /// three blocks below runs. The meaning of each context field depends on the schedule type.
        /// </summary>
        private ScheduleDetails FigureOutScheduleDetails()
        {
            ScheduleDetails details = new ScheduleDetails();
            // A disabled schedule returns at once, with no start time and no context values.
            if (this.cbDisable.Checked)
            {
                details.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                return details;
            }

            details.m_starttime = this.dtStartTime.Value;
            if (rbDaily.Checked)
            {
                details.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
                if (rbDailyEvery.Checked)
                {
                    // Example: "Every 3 day(s)" gives context1 = 1 and context2 = 3.
                    details.m_schedulecontext1 = 1; // day of every X
                    details.m_schedulecontext2 = (int)tbDailyDays.Value;
                }
                else
                {
                    // For every weekday only context1 is set; context2 keeps its default.
                    details.m_schedulecontext1 = 2; // every weekday
                }
            }
            if (rbWeekly.Checked)
            {
                details.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
                details.m_schedulecontext1 = (int)tbRecurWeeks.Value;
                details.m_schedulecontext2 = 0;

                // The checked days are OR'ed into one flag value; for example, Monday plus Friday
                // gives DAY_MONDAY | DAY_FRIDAY, and no checked day leaves NO_DAY.
                ScheduleDetails.DAYS days = ScheduleDetails.DAYS.NO_DAY;
                if (this.cbMonday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_MONDAY;
                if (this.cbTuesday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_TUESDAY;
                if (this.cbWednesday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_WEDNESDAY;
                if (this.cbThurday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_THURSDAY;
                if (this.cbFriday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_FRIDAY;
                if (this.cbSaturday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_SATURDAY;
                if (this.cbSunday.Checked)
                    days |= ScheduleDetails.DAYS.DAY_SUNDAY;

                details.m_schedulecontext2 = (int)days;
            }
            if (rbMonthly.Checked)
            {
                details.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;
                if (rbMonthlyDay.Checked)
                {
                    // Example: "Day 15 of every 2 month(s)" gives context1 = 1, context2 = 15 and
                    // context3 = 2.
                    details.m_schedulecontext1 = 1;     // day of every X months
                    details.m_schedulecontext2 = (int)tbMonthlyDayDayCount.Value;
                    details.m_schedulecontext3 = (int)tbMonthlyDayMonthCount.Value;
                }
                else
                {
                    details.m_schedulecontext1 = 2;     // which weekday of every X months
                    // The week ordinal is one-based: "first" (index 0) gives 1 and "last" (index
                    // 4) gives 5.
                    details.m_schedulecontext2 = this.comboMonthlyWeekCount.SelectedIndex + 1;
                    // Index order follows the designer list: day = 0, weekday = 1, weekend day =
                    // 2, then Sunday = 3 through Saturday = 9.
                    details.m_schedulecontext3 = this.comboMonthlyWeekday.SelectedIndex;    // handcrafted list has the numbers coincide
                    details.m_schedulecontext4 = (int)tbMonthlyWeekMonthCount.Value;
                }
            }
            return details;
        }

        private void PlanWizard_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Create the plan from the wizard settings 
            m_plan = new VersionControlPlan();

            m_plan.m_bActive = true;

            // The short name is stored trimmed but in its original case; only the uniqueness check
            // lower-cases it.
            m_plan.m_shortName = tbShortName.Text.Trim();
            m_plan.m_longName = tbPlanName.Text.Trim();
            m_plan.m_comments = tbComments.Text.Trim();

            m_plan.m_planType = SQLPlanType.SM_VERSION_CONTROL;

            m_plan.m_compareSyncObjectTypes = 1152921504606846975;

            // No source database is set; the plan holds only the target list built below.
            m_plan.m_source = null;

            // Build the database list from the target database list
            m_plan.m_targetDatabases = new List<DatabaseLocation>();

            foreach (string targetDB in lbTargetDatabases.Items)
            {
                // Each list entry is passed as it is shown to DatabaseLocation, in list order.
                m_plan.m_targetDatabases.Add(new DatabaseLocation(targetDB));
            }

            m_plan.m_schedule = FigureOutScheduleDetails();

            m_plan.m_preSyncScript = "";
            m_plan.m_postSyncScript = "";

            // The current Windows account is recorded as both creator and last modifier; the two
            // DateTime.Now calls are separate and can differ slightly.
            m_plan.m_createdByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            m_plan.m_creationTime = System.DateTime.Now;
            m_plan.m_lastModifiedByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            m_plan.m_lastModifiedTime = System.DateTime.Now;

            // email alerts
            m_plan.m_emailSentToAddress = utbSendToEmail.Text.Trim();
            m_plan.m_emailBody = "";
            m_plan.m_emailSubjectText = "";
            m_plan.m_eventDetails = "";

            // The address is saved even when e-mail is off. With e-mail on, the flags start at
            // ALERT_NONE and only gain ALERT_ON_ERROR when that box is checked.
            if (ucbSendEMail.Checked == false)
            {
                // No email being sent
                m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                // config email

                m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_NONE;

                if (ucbAlertOnError.Checked == true)
                {
                    m_plan.m_EmailAlertFlags |= SQLAlertEvents.ALERT_ON_ERROR;
                }
            }

            // Event log flags follow the same pattern: off when unchecked, otherwise ALERT_NONE
            // plus ALERT_ON_ERROR when alerting on errors.
            if (ucbGenerateEventLog.Checked == false)
            {
                m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_NONE;

                if (ucbAlertOnError.Checked == true)
                {
                    m_plan.m_EventLogAlertFlags |= SQLAlertEvents.ALERT_ON_ERROR;
                }
            }

            // Setting OK before Close is what signals the caller that m_plan has been filled.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects the space key (character 32) and, once the text is over 100 characters,
            // every key, with a beep in both cases.
            if (e.KeyChar == 32 || tbShortName.Text.Length > 100)
            {
                e.Handled = true;
                System.Media.SystemSounds.Beep.Play();
            }
        }

        private void lbDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HandleGrayItems();
        }

        private void lbTargetDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HandleGrayItems();
        }

        private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
        {
            // Shown modally so the user can see names already taken; nothing is read back from the
            // dialog.
            ShowCurrentPlansDlg dlg = new ShowCurrentPlansDlg(m_context);
            dlg.ShowDialog();
        }


        private void AddTarget()
        {
            List<string> selectedDB = this.comboTargetServer.GetSelectedDatabaseNames();

            int boxIndex;
            foreach (string name in selectedDB)
            {
                // FindStringExact matches whole entries without regard to case, so a database
                // already listed is not added again.
                if (lbTargetDatabases.FindStringExact(name) == -1)
                {
                    // Not already in list, so can add
                    boxIndex = lbTargetDatabases.Items.Add(name);
                    // Scrolls the list so the most recently added entry is visible.
                    lbTargetDatabases.TopIndex = boxIndex;
                }
            }

            this.HandleGrayItems();
        }

        private void RemoveSelected()
        {
            // Each Remove drops the current SelectedItem, which shrinks SelectedItems, so the loop
            // ends once every selected entry is gone.
            while (lbTargetDatabases.SelectedItems.Count > 0)
            {
                this.lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
            }

            this.HandleGrayItems();
        }

        private void bnAddTarget_Click(object sender, EventArgs e)
        {
            AddTarget();
        }

        private void bnRemoveSelected_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        /// <summary>
        /// Fills the summary page before it is shown. It relies on the target list being non-empty,
        /// which the SelectTargets page guarantees.
        /// </summary>
        private void DefineSchedule_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool theseDatabasesAreOnTheSameServer;

            if (lbTargetDatabases.Items.Count > 1)
            {
                theseDatabasesAreOnTheSameServer = true;

                string firstServerName, firstDatabaseName;

                firstDatabaseName = "";
                firstServerName = "";

                // SplitSQLDBName fills the server and database parts through its ref arguments;
                // only the first entry's server is kept for comparison.
                SSMSupport.SplitSQLDBName(((string)lbTargetDatabases.Items[0]), ref firstServerName, ref firstDatabaseName);

                // Now see if any other server names match
                foreach (string targetDBEntry in lbTargetDatabases.Items)
                {
                    string serverName, databaseame;

                    serverName = "";
                    databaseame = "";

                    SSMSupport.SplitSQLDBName(targetDBEntry, ref serverName, ref databaseame);

                    // Example: entries on two different servers make the summary read "Multiple"
                    // and "2 different databases".
                    if (serverName != firstServerName)
                    {
                        theseDatabasesAreOnTheSameServer = false;
                        break;
                    }
                }

                if (theseDatabasesAreOnTheSameServer == true)
                {
                    lbSummaryTargetServer.Text = firstServerName;
                }
                else
                {
                    lbSummaryTargetServer.Text = "Multiple";
                }

                this.lbSummaryTargetDatabase.Text = lbTargetDatabases.Items.Count.ToString() + " different databases";
            }
            else
            {
                string serverName, database, targetDBEntry;

                serverName = "";
                database = "";

                // With exactly one target, the summary shows its own server and database names.
                targetDBEntry = (string)lbTargetDatabases.Items[0];

                SSMSupport.SplitSQLDBName(targetDBEntry, ref serverName, ref database);

                lbSummaryTargetServer.Text = serverName;
                lbSummaryTargetDatabase.Text = database;

            }

            // second and third pages
            this.lbPlanName.Text = tbShortName.Text;
            this.lbPlanDescription.Text = tbPlanName.Text;
        }

        #region Help
        private void LaunchHelp()
        {
            // Each page's Tag holds its help topic, so the topic follows whichever page is
            // currently selected.
            string helpUrl = (string)this.PlanWizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, helpUrl);
        }

        private void PlanWizard_HelpButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LaunchHelp();
        }

        private void PlanWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            LaunchHelp();
        }
        #endregion

        /// <summary>
        /// The three alert checkboxes and the address box re-run HandleGrayItems so the alerts
        /// page's Next state stays current.
        /// </summary>
        private void ucbAlertOnError_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();

        }

        private void ucbGenerateEventLog_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();

        }

        private void ucbSendEMail_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();

        }

        private void utbSendToEmail_ValueChanged(object sender, EventArgs e)
        {
            HandleGrayItems();

        }

        /// <summary>
        /// Used to set the initial focus on a specified wizard page.
        /// </summary>
        private void PlanWizard_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            if (e.NewPage == this.NamePlan)
            {
                this.tbShortName.Focus();
            }
        }

    }

}
