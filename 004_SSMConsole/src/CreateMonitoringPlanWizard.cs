/*
 * Drives a nine-page wizard that builds a schema monitoring plan: which databases to watch, the
 * standard they are compared to, object types and exclusion filters, comparison options, a run
 * schedule and alert channels. Nearly every control event funnels into HandleGrayItems, which
 * recomputes panel enablement and each page's Next button from the current control state, so a
 * page can only be left once its inputs pass. FigureOutSource and FigureOutScheduleDetails turn
 * the controls into SchemaManager objects; they are used for validation, for the summary shown on
 * the Finish page and for the final plan. On Finish, the dialog fills the public m_plan, stores
 * the source choices as settings and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using DevComponents.DotNetBar;

namespace SSMConsole
{
    public partial class CreateMonitoringPlanWizard : Form
    {
        private SSMContext m_context;
        /// <summary>
        /// Existing plan short names, trimmed and lower-cased so HandleGrayItems can check
        /// uniqueness case-insensitively.
        /// </summary>
        private List<string> m_shortNames;
        private WizardPreselects m_preselects;
        /// <summary>
        /// Empty until Finish is clicked; the caller reads it after the dialog returns OK.
        /// </summary>
        public SchemaManager.MonitoringPlan m_plan;

        public CreateMonitoringPlanWizard(SSMContext context, WizardPreselects preselects)
        {
            m_context = context;
            m_preselects = preselects;
            // InitializeComponent must run first, because the calls below bind controls that it
            // creates.
            InitializeComponent();
            // Each custom server combo is tied to the controls it feeds, such as the database
            // combo, the available and monitored lists, or the archived database and label
            // pickers.
            comboRunningServer.SetUpControl(m_context, comboRunningDatabase);
            comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);
            comboArchivedServer.SetUpControl(m_context, comboArchivedDatabase, comboArchivedLabel);
            // Defaults the monthly "The ... of every" choice to the first entries, "first" and
            // "day", so SelectedIndex is never -1 when FigureOutScheduleDetails reads it.
            comboMonthlyWeekday.SelectedIndex = 0;
            comboMonthlyWeekCount.SelectedIndex = 0;
            clbObjects.SetUpControl(lbExclusionFilters);

            m_shortNames = new List<string>();
            List<string> l_sNames = new List<string>();
            m_context.m_schemaManager.EnumPlanShortNames(ref l_sNames);
            foreach (string l_name in l_sNames)
            {
                m_shortNames.Add(l_name.Trim().ToLower());
            }

            // Inside the reconnect dialog the connection test is skipped, and dtStartTime keeps
            // its designer value instead of the server time.
            if (m_context.m_bInReconnectDialog)
            {
                return;
            }

            // If the connection cannot be restored, the whole application is asked to exit, not
            // just this dialog.
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }

            // The start time defaults to the server's clock, not the local one.
            dtStartTime.Value = m_context.m_SSMService.GetServerTime();

        }

        /// <summary>
        /// Only the comparison-standard choices are kept between sessions. The casts select the
        /// ComboBox overload of SaveSetting for the two custom server combos.
        /// </summary>
        private void SaveSettings()
        {
            SSMSupport.SaveSetting(m_context, Name, rbRunningServer);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboRunningServer);
            SSMSupport.SaveSetting(m_context, Name, comboRunningDatabase);
            SSMSupport.SaveSetting(m_context, Name, rbArchivedSchema);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboArchivedServer);
            SSMSupport.SaveSetting(m_context, Name, comboArchivedDatabase);
            SSMSupport.SaveSetting(m_context, Name, comboArchivedLabel);
        }

        /// <summary>
        /// Restores what SaveSettings stored under this form's Name. HandleBadValues runs last so
        /// the archived server combo can correct a restored value that no longer applies.
        /// </summary>
        private void LoadSettings()
        {
            SSMSupport.LoadSetting(m_context, Name, ref rbRunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboRunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboRunningDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref rbArchivedSchema);
            SSMSupport.LoadSetting(m_context, Name, ref comboArchivedServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboArchivedDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref comboArchivedLabel);
            comboArchivedServer.HandleBadValues();
        }

        /// <summary>
        /// Central state refresh, called from nearly every event handler and once on load. It reads
        /// only control state and writes only Enabled, warning text and per-page NextButtonEnabled,
        /// so calling it repeatedly is harmless.
        /// </summary>
        void HandleGrayItems()
        {
            pnDaily.Enabled = rbDaily.Checked;
            pnWeekly.Enabled = rbWeekly.Checked;
            pnMonthly.Enabled = rbMonthly.Checked;

            pnMonitorLive.Enabled = rbRunningServer.Checked;
            pnMonitorArchive.Enabled = rbArchivedSchema.Checked;
            rbMonitorSelf.Enabled = true;

            // The name is checked trimmed and lower-cased, in the same form as m_shortNames.
            string l_ShortName = tbShortName.Text.Trim().ToLower();

            // After Trim, any space left must sit inside the name, so its index is always greater
            // than 0. For example, " a b " becomes "a b" with a space at index 1.
            if (l_ShortName.IndexOf(" ") > 0)
            {
                lbWarning.Text = "Spaces are not allowed in plan names.";
                lbWarning.Visible = true;
                NamePlan.NextButtonEnabled = eWizardButtonState.False;
            }
            else
            {
                // Next is allowed only for a non-empty name not already in m_shortNames; blank and
                // duplicate names each get their own warning text.
                if ((l_ShortName.Length > 0) && (m_shortNames.IndexOf(l_ShortName) == -1))
                {
                    lbWarning.Visible = false;
                    NamePlan.NextButtonEnabled = eWizardButtonState.Auto;
                }
                else
                {
                    if (l_ShortName.Length == 0)
                    {
                        lbWarning.Text = "Blank plan names are not allowed";
                    }
                    else
                    {
                        lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
                    }
                    lbWarning.Visible = true;
                    NamePlan.NextButtonEnabled = eWizardButtonState.False;
                }
            }

            // Leaving the targets page needs at least one monitored database, which
            // DefineSchedule_NextButtonClick relies on when it reads Items[0].
            if (lbTargetDatabases.Items.Count > 0)
            {
                SelectTargets.NextButtonEnabled = eWizardButtonState.Auto;
            }
            else
            {
                SelectTargets.NextButtonEnabled = eWizardButtonState.False;
            }

            pnSchedule.Enabled = !cbDisable.Checked;
            dtStartTime.Enabled = !cbDisable.Checked;
            // The schedule is rebuilt from the controls on every refresh, and
            // ScheduleDetails.ValidSchedule decides whether the schedule page can be left.
            SchemaManager.ScheduleDetails l_sched = FigureOutScheduleDetails();
            if (l_sched.ValidSchedule())
            {
                DefineSchedule.NextButtonEnabled = eWizardButtonState.Auto;
            }
            else
            {
                DefineSchedule.NextButtonEnabled = eWizardButtonState.False;
            }

            // The value assigned on the following lines is the one that remains.
            gbExclusionFilter.Enabled = clbObjects.SelectedIndices.Count > 0;

            bool l_bSelectedHasExcludes = clbObjects.SelectedIndexSupportsExcludes();

            gbExclusionFilter.Enabled = l_bSelectedHasExcludes;
            if (l_bSelectedHasExcludes && (clbObjects.SelectedIndices.Count > 0))
            {
                // The remove and edit filter buttons follow the filter list selection only while
                // the selected object type supports exclusions; otherwise they keep their previous
                // state inside a disabled group.
                bnRemoveExclusionSelected.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
                bnEditExclusionFilter.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
            }

            bnRemoveSelected.Enabled = lbTargetDatabases.SelectedItems.Count > 0;
            bnAddTarget.Enabled = lbDatabases.SelectedItems.Count > 0;

            // The alert channels, Event Log and E-Mail, are usable only once at least one trigger,
            // error or schema difference, is checked.
            bool enable_email = ucbAlertOnError.Checked || ucbAlertOnSchemaDifference.Checked;

            utbSendToEmail.Enabled = enable_email;
            ucbSendEMail.Enabled = enable_email;
            ucbGenerateEventLog.Enabled = enable_email;

            // When e-mail is chosen, the alerts page cannot be left with a blank address box.
            if (ucbSendEMail.Checked && enable_email)
            {
                utbSendToEmail.Enabled = true;

                if (utbSendToEmail.Text.Trim().Length == 0)
                {
                    DefineAlerts.NextButtonEnabled = eWizardButtonState.False;
                }
                else
                {
                    DefineAlerts.NextButtonEnabled = eWizardButtonState.Auto;
                }
            }
            else
            {
                DefineAlerts.NextButtonEnabled = eWizardButtonState.Auto;
            }

            // The address box ends up enabled only when E-Mail is checked, whatever the lines
            // above set.
            utbSendToEmail.Enabled = (!ucbSendEMail.Checked) ? false : utbSendToEmail.Enabled;
        }

        /// <summary>
        /// Prefills the monitored list from the preselects passed to the constructor. It returns
        /// without change when there are no preselects or the server name is blank.
        /// </summary>
        private void HandlePreSelects()
        {
            if (m_preselects == null)
                return;

            if (m_preselects.m_serverName.Trim().Length == 0)
                return;

            comboTargetServer.Text = m_preselects.m_serverName;

            // With no database named, every database reported for the server is added. This pass
            // repeats once per entry in lbDatabases, and FindStringExact makes the repeats add
            // nothing; when lbDatabases is empty, nothing is added.
            if (m_preselects.m_databaseName.Trim().Length == 0)
            {
                foreach (string l_DesiredDataBaseName in lbDatabases.Items )
                {
                    List<string> l_DatabasesFromServer = comboTargetServer.GetAllDatabaseNames();
                    foreach (string l_DBName in l_DatabasesFromServer)
                    {
                        if( lbTargetDatabases.FindStringExact( l_DBName ) == -1 )
                        {
                            int l_InsertedIndex = lbTargetDatabases.Items.Add( l_DBName );
                            lbTargetDatabases.TopIndex = l_InsertedIndex;
                        }
                    }
                }
            }
            else if (lbTargetDatabases.FindStringExact(m_preselects.m_databaseName.Trim()) == -1)
            {
                // A named database is added in the combined server and database form built by
                // FormatServerDatabase.
                lbTargetDatabases.Items.Add(SSMSupport.FormatServerDatabase(comboTargetServer.Text, m_preselects.m_databaseName.Trim()));
            }
        }

        /// <summary>
        /// Settings are restored before the preselects so that the preselects apply last.
        /// HandleGrayItems runs at the end so that the Next buttons match the loaded state.
        /// </summary>
        private void CreateMonitoringPlanWizard_Load(object sender, EventArgs e)
        {
            LoadSettings();
            HandlePreSelects();

            // The default compare-option and object-type masks; bnDefaultOptions_Click and
            // bnDefaults_Click assign the same literals.
            clbCompareOptions.m_checkedMask = 620958809971ul;
            clbObjects.m_checkedMask = 4502496833044476ul;
            HandleGrayItems();
        }

        private void bnDefaults_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 4502496833044476ul;
        }

        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            // Mask used for "Select All Objects"; bnClearAll_Click assigns 0 instead.
            clbObjects.m_checkedMask = 1152921504606846975ul;
        }

        private void bnDefaultOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 620958809971ul;
        }

        private void bnAllOptions_Click(object sender, EventArgs e)
        {
            // Mask used for "Select All Options".
            clbCompareOptions.m_checkedMask = 281474976710655ul;
        }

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

        /// <summary>
        /// Adding, editing and removing exclusion filters is delegated to clbObjects, which was
        /// bound to lbExclusionFilters in the constructor.
        /// </summary>
        private void bnAddExclusionFilter_Click(object sender, EventArgs e)
        {
            clbObjects.AddStringClicked();
        }

        private void bnEditExclusionFilter_Click(object sender, EventArgs e)
        {
            clbObjects.EditStringClicked();
        }

        private void bnRemoveExclusionSelected_Click(object sender, EventArgs e)
        {
            clbObjects.RemoveSelectedClicked();
        }

        /// <summary>
        /// Encodes the schedule controls into ScheduleDetails context fields. When disabled, only
        /// the type is set and the start time is left unset. Daily sets context1 = 1 with context2
        /// = N days, or context1 = 2 for every weekday. Weekly sets context1 = the week interval
        /// and context2 = the OR of the checked day flags. Monthly sets context1 = 1 with day of
        /// month and month interval, or context1 = 2 with the ordinal, the weekday index and the
        /// month interval.
        /// </summary>
        private SchemaManager.ScheduleDetails FigureOutScheduleDetails()
        {
            SchemaManager.ScheduleDetails l_details = new SchemaManager.ScheduleDetails();

            if (cbDisable.Checked)
            {
                l_details.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                return l_details;
            }

            l_details.m_starttime = dtStartTime.Value;

            // rbDaily, rbWeekly and rbMonthly share pnSchedule, so at most one of these three
            // blocks applies.
            if (rbDaily.Checked)
            {
                l_details.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
                if (rbDailyEvery.Checked)
                {
                    l_details.m_schedulecontext1 = 1;
                    l_details.m_schedulecontext2 = (int)tbDailyDays.Value;
                }
                else
                {
                    l_details.m_schedulecontext1 = 2;
                }
            }

            if (rbWeekly.Checked)
            {
                l_details.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
                l_details.m_schedulecontext1 = (int)tbRecurWeeks.Value;
                l_details.m_schedulecontext2 = 0;

                SchemaManager.ScheduleDetails.DAYS l_days = SchemaManager.ScheduleDetails.DAYS.NO_DAY;

                if (cbMonday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_MONDAY;
                }
                if (cbTuesday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_TUESDAY;
                }
                if (cbWednesday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_WEDNESDAY;
                }
                if (cbThurday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_THURSDAY;
                }
                if (cbFriday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_FRIDAY;
                }
                if (cbSaturday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_SATURDAY;
                }
                if (cbSunday.Checked)
                {
                    l_days |= SchemaManager.ScheduleDetails.DAYS.DAY_SUNDAY;
                }
                // For example, Monday and Friday checked stores (int)(DAY_MONDAY | DAY_FRIDAY);
                // with no days checked, NO_DAY is stored.
                l_details.m_schedulecontext2 = (int)l_days;
            }

            if (rbMonthly.Checked)
            {
                l_details.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;
                if (rbMonthlyDay.Checked)
                {
                    l_details.m_schedulecontext1 = 1;
                    l_details.m_schedulecontext2 = (int)tbMonthlyDayDayCount.Value;
                    l_details.m_schedulecontext3 = (int)tbMonthlyDayMonthCount.Value;
                }
                else
                {
                    l_details.m_schedulecontext1 = 2;
                    // Ordinal from comboMonthlyWeekCount: "first" gives 1 and "last" gives 5.
                    l_details.m_schedulecontext2 = comboMonthlyWeekCount.SelectedIndex + 1;
                    // Raw combo index: 0 is "day", 1 is "weekday", 2 is "weekend day", and 3 to 9
                    // are Sunday to Saturday. For example, "second Tuesday of every 3 months"
                    // gives context2 = 2, context3 = 5, context4 = 3.
                    l_details.m_schedulecontext3 = comboMonthlyWeekday.SelectedIndex;
                    l_details.m_schedulecontext4 = (int)tbMonthlyWeekMonthCount.Value;
                }
            }

            return l_details;
        }

        /// <summary>
        /// Builds the comparison standard from the radio choice. "Monitor against itself" carries
        /// only the type; live and archived sources also take server and database text, trimmed.
        /// </summary>
        private SchemaManager.DatabaseSource FigureOutSource()
        {
            SchemaManager.DatabaseSource l_dbSource = new SchemaManager.DatabaseSource();

            if (rbMonitorSelf.Checked)
            {
                l_dbSource.m_sourceType = SchemaManager.SQLSourceType.SM_SELF;
                return l_dbSource;
            }

            if (rbRunningServer.Checked)
            {
                l_dbSource.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
                l_dbSource.m_fullServerName = comboRunningServer.Text.Trim();
                l_dbSource.m_databaseName = comboRunningDatabase.Text.Trim();
            }
            else
            {
                l_dbSource.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
                l_dbSource.m_fullServerName = comboArchivedServer.Text.Trim();
                l_dbSource.m_databaseName = comboArchivedDatabase.Text.Trim();
                l_dbSource.m_savedSchemaLabel = comboArchivedLabel.Text.Trim();
                // The snapshot's record number comes from the hidden "recno" column of the chosen
                // row. With no active row, m_archiveIndex keeps whatever the constructor of
                // DatabaseSource gave it.
                if (comboArchivedLabel.ActiveRow != null)
                {
                    l_dbSource.m_archiveIndex = (int)comboArchivedLabel.ActiveRow.Cells["recno"].Value;
                }
            }

            return l_dbSource;
        }

        /// <summary>
        /// Assembles the finished plan from every page. The pages' Next checks have already gated
        /// name, targets, source, schedule and alert address.
        /// </summary>
        private void PlanWizard_FinishButtonClick(object sender, CancelEventArgs e)
        {
            m_plan = new SchemaManager.MonitoringPlan();

            m_plan.m_bActive = true;
            m_plan.m_shortName = tbShortName.Text.Trim();
            m_plan.m_longName = tbPlanName.Text.Trim();
            m_plan.m_comments = tbComments.Text.Trim();

            m_plan.m_planType = SchemaManager.SQLPlanType.SM_MONITORING;

            m_plan.m_compareSyncOptions = clbCompareOptions.m_checkedMask;
            m_plan.m_compareSyncObjectTypes = clbObjects.m_checkedMask;
            m_plan.m_excludeLists = clbObjects.GetObjectExcludes();
            m_plan.m_source = FigureOutSource();
            if (m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
            {
                m_plan.m_source.m_archiveIndex = (int)comboArchivedLabel.ActiveRow.Cells["recno"].Value;
            }
            m_plan.m_targetDatabases = new List<SchemaManager.DatabaseLocation>();

            // Each monitored list entry is in combined server and database form, and
            // DatabaseLocation is built from that string.
            foreach (string l_targetDatabase in lbTargetDatabases.Items)
            {
                m_plan.m_targetDatabases.Add(new SchemaManager.DatabaseLocation(l_targetDatabase));
            }

            m_plan.m_schedule = FigureOutScheduleDetails();
            m_plan.m_preSyncScript = "";
            m_plan.m_postSyncScript = "";
            m_plan.m_createdByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            m_plan.m_creationTime = System.DateTime.Now;
            m_plan.m_lastModifiedByUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            m_plan.m_lastModifiedTime = System.DateTime.Now;

            m_plan.m_emailSentToAddress = utbSendToEmail.Text.Trim();
            m_plan.m_emailBody = "";
            m_plan.m_emailSubjectText = "";
            m_plan.m_eventDetails = "";

            // Each channel is ALERT_OFF when unchecked; otherwise it starts at ALERT_NONE and ORs
            // in the checked triggers. For example, e-mail checked with only "failure or error"
            // gives ALERT_NONE | ALERT_ON_ERROR.
            if (ucbSendEMail.Checked == false)
            {
                m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnSchemaDifference.Checked == true)
                {
                    m_plan.m_EmailAlertFlags = (m_plan.m_EmailAlertFlags | SchemaManager.SQLAlertEvents.ALERT_ON_DIFFERENCE);
                }
                if (ucbAlertOnError.Checked == true)
                {
                    m_plan.m_EmailAlertFlags = (m_plan.m_EmailAlertFlags | SchemaManager.SQLAlertEvents.ALERT_ON_ERROR);
                }
            }

            // Event log flags use the same trigger checkboxes as e-mail, so both channels fire on
            // the same events.
            if (ucbGenerateEventLog.Checked == false)
            {
                m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnSchemaDifference.Checked == true)
                {
                    m_plan.m_EventLogAlertFlags = (m_plan.m_EventLogAlertFlags | SchemaManager.SQLAlertEvents.ALERT_ON_DIFFERENCE);
                }
                if (ucbAlertOnError.Checked == true)
                {
                    m_plan.m_EventLogAlertFlags = (m_plan.m_EventLogAlertFlags | SchemaManager.SQLAlertEvents.ALERT_ON_ERROR);
                }
            }

            // Settings are saved only on Finish, so a cancelled wizard leaves the stored source
            // choices unchanged.
            SaveSettings();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Swallows the keystroke and beeps for a space, or for any key once the text is already
        /// longer than 100 characters.
        /// </summary>
        private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == ' ') || (tbShortName.Text.Length > 100))
            {
                e.Handled = true;
                SystemSounds.Beep.Play();
            }
        }

        private void lbDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void lbTargetDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
        {
            ShowCurrentPlansDlg l_dlg = new ShowCurrentPlansDlg(m_context);
            l_dlg.ShowDialog();
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 0ul;
        }

        private void bnUnSelectAllOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 0ul;
        }

        /// <summary>
        /// Adds the databases chosen through the target server combo, skipping exact duplicates and
        /// scrolling each new entry into view.
        /// </summary>
        private void AddTarget()
        {
            List<string> l_DesiredDBName = comboTargetServer.GetSelectedDatabaseNames();
            foreach (string l_DBName in l_DesiredDBName)
            {
                if( lbTargetDatabases.FindStringExact( l_DBName ) == -1 )
                {
                    int l_InsertedIndex = lbTargetDatabases.Items.Add( l_DBName );
                    lbTargetDatabases.TopIndex = l_InsertedIndex;
                }
            }
            HandleGrayItems();
        }

        private void bnAddTarget_Click(object sender, EventArgs e)
        {
            AddTarget();
        }

        private void RemoveSelected()
        {
            // Each removal also drops the item from the selection, so the loop ends once every
            // selected item is gone.
            while (lbTargetDatabases.SelectedItems.Count > 0)
            {
                lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
            }

            HandleGrayItems();
        }

        private void bnRemoveSelected_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        /// <summary>
        /// Cancelling the event keeps the wizard on the source page until DatabaseSource.IsValid
        /// accepts the choice.
        /// </summary>
        private void SelectSource_NextButtonClick(object sender, CancelEventArgs e)
        {
            SchemaManager.DatabaseSource l_dbSource = FigureOutSource();
            if (l_dbSource.IsValid() == false)
            {
                MessageBox.Show("Invalid source database. Please try again.", "Cannot proceed.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the Finish page's summary labels while the user is leaving the schedule page,
        /// before the alerts and Finish pages are shown.
        /// </summary>
        private void DefineSchedule_NextButtonClick(object sender, CancelEventArgs e)
        {
            SchemaManager.DatabaseSource l_dbSource = FigureOutSource();

            switch (l_dbSource.m_sourceType)
            {
                case SchemaManager.SQLSourceType.SM_SELF:
                    lbSummarySourceType.Text = "Self";
                    lbSummarySourceServer.Text = "N/A";
                    lbSummarySourceDatabase.Text = "N/A";
                    lbSummarySourceLabel.Text = "N/A";
                    break;
                case SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA:
                    lbSummarySourceServer.Text = l_dbSource.m_fullServerName;
                    lbSummarySourceDatabase.Text = l_dbSource.m_databaseName;
                    lbSummarySourceType.Text = "Archived schema";
                    lbSummarySourceLabel.Text = l_dbSource.m_savedSchemaLabel;
                    break;
                case SchemaManager.SQLSourceType.SM_LIVE_DB:
                    lbSummarySourceServer.Text = l_dbSource.m_fullServerName;
                    lbSummarySourceDatabase.Text = l_dbSource.m_databaseName;
                    lbSummarySourceType.Text = "Live";
                    lbSummarySourceLabel.Text = "N/A";
                    break;
                default:
                    break;
            }

            // With several targets, the server label shows the first entry's server only when
            // every entry splits to that same server, and "Multiple" otherwise. The database label
            // shows a count, for example "3 different databases".
            if (lbTargetDatabases.Items.Count > 1)
            {
                bool mixed = true;
                string server = "";
                string database = "";

                SSMSupport.SplitSQLDBName((string)lbTargetDatabases.Items[0], ref server, ref database);

                foreach (string s in lbTargetDatabases.Items)
                {
                    string check_server = "";
                    string check_database = "";

                    SSMSupport.SplitSQLDBName(s, ref check_server, ref check_database);

                    if (check_server != server)
                    {
                        mixed = false;
                        break;
                    }
                }

                lbSummaryTargetServer.Text = (mixed) ? server : "Multiple";

                lbSummaryTargetDatabase.Text = (lbTargetDatabases.Items.Count).ToString() + " different databases";
            }
            else
            {
                // Relies on the targets page's Next being disabled for an empty list, so at least
                // one entry exists here.
                string target = (string)lbTargetDatabases.Items[0];
                string server = "";
                string database = "";

                SSMSupport.SplitSQLDBName(target, ref server, ref database);

                lbSummaryTargetServer.Text = server;
                lbSummaryTargetDatabase.Text = database;
            }

            lbPlanName.Text = tbShortName.Text;
            lbPlanDescription.Text = tbPlanName.Text;
        }

        /// <summary>
        /// Each page's Tag holds the name of its help file, so help follows whichever page is
        /// showing.
        /// </summary>
        private void LaunchHelp()
        {
            string htmlFile = (string)PlanWizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, htmlFile);
        }

        private void PlanWizard_HelpButtonClick(object sender, CancelEventArgs e)
        {
            LaunchHelp();
        }

        private void PlanWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            LaunchHelp();
        }

        private void ucbAlertOnSchemaDifference_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void ucbAlertOnError_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void utbSendToEmail_TextChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void ucbSendEMail_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// Puts the cursor in the name box whenever the name page is shown.
        /// </summary>
        private void PlanWizard_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            if (e.NewPage == NamePlan)
            {
                tbShortName.Focus();
            }
        }
    }
}
