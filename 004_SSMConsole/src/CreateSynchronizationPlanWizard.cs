/*
 * Runs a multi-page wizard dialog that gathers everything needed to build a SynchronizationPlan: a
 * plan name, a live or archived source, target databases, object types, comparison options with
 * exclusion filters, pre- and post-sync scripts, a schedule and alert settings. Nearly every
 * control event calls HandleGrayItems, which recomputes panel enabling and each page's Next button
 * from the current control values, so no separate validation state is kept. The constructor loads
 * existing plan short names and the server time, and Load restores saved source settings and
 * preset masks. On Finish, FigureOutSource and FigureOutScheduleDetails are reused to fill m_plan,
 * the source choices are saved, and the dialog closes with OK so the caller can read m_plan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Security.Principal;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SchemaManager;

namespace SSMConsole
{
    /// <summary>
    /// Modal form hosting the wizard; the page sequence and all event wiring are set up in
    /// InitializeComponent.
    /// </summary>
    public class CreateSynchronizationPlanWizard : Form
    {
        /// <summary>
        /// Shared application context used for the schema manager, the service connection,
        /// persisted settings and help.
        /// </summary>
        private readonly SSMContext m_context;
        /// <summary>
        /// Existing plan short names, trimmed and lower-cased once in the constructor, so
        /// duplicates are rejected case-insensitively: an existing "Nightly " is stored as
        /// "nightly", and typing "NIGHTLY" is refused.
        /// </summary>
        private readonly List<string> m_shortNames;
        /// <summary>
        /// Stays null until the Finish handler builds it; callers should read it only after the
        /// dialog returns DialogResult.OK.
        /// </summary>
        public SynchronizationPlan m_plan;

        private IContainer components;
        private DevComponents.DotNetBar.Wizard PlanWizard;
        private DevComponents.DotNetBar.WizardPage Welcome;
        private Label label1;
        private Label label5;
        private Label label3;
        private DevComponents.DotNetBar.WizardPage SelectObjects;
        private Label label14;
        private MibeDexObjectsCheckedListBox clbObjects;
        private Button bnSelectAll;
        private Button bnDefaults;
        private DevComponents.DotNetBar.WizardPage SelectOptions;
        private MibeDexOptionsCheckedListBox clbCompareOptions;
        private Button bnAllOptions;
        private Button bnDefaultOptions;
        private DevComponents.DotNetBar.WizardPage NamePlan;
        private Label label17;
        private TextBox tbComments;
        private TextBox tbPlanName;
        private Label label18;
        private Label label15;
        private Label label9;
        private DevComponents.DotNetBar.WizardPage SelectTargets;
        private ListBox lbTargetDatabases;
        private Label label10;
        private Label label12;
        private Button bnAddTarget;
        private DevComponents.DotNetBar.WizardPage Finish;
        private Button bnRemoveSelected;
        private DevComponents.DotNetBar.WizardPage DefineSchedule;
        private DateTimePicker dtStartTime;
        private Panel pnSchedule;
        private Panel pnMonthly;
        private Label label21;
        private Label label22;
        private ComboBox comboMonthlyWeekday;
        private ComboBox comboMonthlyWeekCount;
        private RadioButton rbMonthlyWeek;
        private Label label20;
        private Label label19;
        private RadioButton rbMonthlyDay;
        private RadioButton rbMonthly;
        private Panel pnWeekly;
        private CheckBox cbSunday;
        private CheckBox cbSaturday;
        private CheckBox cbFriday;
        private CheckBox cbTuesday;
        private CheckBox cbThurday;
        private CheckBox cbWednesday;
        private CheckBox cbMonday;
        private Label label16;
        private Label label23;
        private RadioButton rbWeekly;
        private RadioButton rbDaily;
        private Panel pnDaily;
        private Label lbDailyDays;
        private RadioButton rbDailyWeekday;
        private RadioButton rbDailyEvery;
        private Label label25;
        private DevComponents.DotNetBar.WizardPage SelectSource;
        private Panel pnLive;
        private Label label4;
        private ComboBox comboRunningDatabase;
        private Label label2;
        private Panel pnArchive;
        private Label label7;
        private SavedSchemaServersComboBox comboArchivedServer;
        private Label label6;
        private Label label8;
        private ComboBox comboArchivedDatabase;
        private RadioButton rbRunningServer;
        private RadioButton rbArchivedSchema;
        private Label lbWarning;
        private RegistredServersComboBox comboTargetServer;
        private RegistredServersComboBox comboRunningServer;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
        private CheckBox cbDisable;
        private GroupBox gbExclusionFilter;
        private Button bnAddExclusionFilter;
        private Button bnRemoveExclusionSelected;
        private ListBox lbExclusionFilters;
        private Button bnEditExclusionFilter;
        private Infragistics.Win.Misc.UltraButton ubnShowCurrentPlans;
        private TextBox tbShortName;
        private ListBox lbDatabases;
        private DevComponents.DotNetBar.WizardPage PresyncScript;
        private DevComponents.DotNetBar.WizardPage PostSyncScript;
        private QWhale.Editor.SyntaxEdit sePreSyncScript;
        private QWhale.Editor.SyntaxEdit sePostSyncScript;
        private QWhale.Syntax.Schemes.LanguageParser mssqlParser;
        private Label label33;
        private Label lbPlanName;
        private Label label32;
        private Label label13;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private Label label31;
        private Button bnClearAll;
        private Button bnUnSelectAllOptions;
        private Label label11;
        private Label lbPlanDescription;
        private Label lbSummaryTargetDatabase;
        private Label lbSummaryTargetServer;
        private Label label24;
        private Label label26;
        private Label lbSummarySourceLabel;
        private Label lbSummarySourceDatabase;
        private Label lbSummarySourceServer;
        private Label lbSummarySourceType;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private UltraCombo comboArchivedLabel;
        private DevComponents.DotNetBar.WizardPage DefineAlerts;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Label label35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
        private Label label34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;

        /// <summary>
        /// Builds the controls, links the server combos to their dependent lists, and then captures
        /// the data HandleGrayItems and the schedule page need.
        /// </summary>
        public CreateSynchronizationPlanWizard(SSMContext context)
        {
            m_context = context;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // SetUpControl ties each server combo to the lists it fills, so picking a server
            // populates the matching database (and, for archives, label) controls.
            comboRunningServer.SetUpControl(m_context, comboRunningDatabase);
            comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);
            comboArchivedServer.SetUpControl(m_context, comboArchivedDatabase, comboArchivedLabel);

            // Both monthly combos start at index 0, so FigureOutScheduleDetails never reads a
            // SelectedIndex of -1 from them.
            comboMonthlyWeekday.SelectedIndex = 0;
            comboMonthlyWeekCount.SelectedIndex = 0;

            // Gives the object list access to the exclusion list box so it can show and edit the
            // exclusions of the selected object type.
            clbObjects.SetUpControl(lbExclusionFilters);

            m_shortNames = new List<string>();
            var plannames = new List<string>();
            // EnumPlanShortNames fills the list passed by ref; the loop below normalises each name
            // to match how HandleGrayItems compares.
            m_context.m_schemaManager.EnumPlanShortNames(ref plannames);
            foreach (string shortName in plannames)
            {
                m_shortNames.Add(shortName.Trim().ToLower());
            }

            // While a reconnect dialog is already running, the connection test and the server-time
            // lookup are skipped, leaving dtStartTime at its designer value.
            if (m_context.m_bInReconnectDialog)
                return;

            // If the connection cannot be re-established, the whole application exits rather than
            // opening the wizard.
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }

            // The start time is seeded from the service's clock, so the schedule begins from the
            // server's notion of now.
            dtStartTime.Value = m_context.m_SSMService.GetServerTime();
        }

        /// <summary>
        /// Persists the source-page choices under this form's Name; it is called only from the
        /// Finish handler, so cancelling the wizard saves nothing. The ComboBox casts select the
        /// plain ComboBox overload for the derived server combos.
        /// </summary>
        void SaveSettings()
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
        /// Restores the same seven controls SaveSettings writes, in the same order, then lets the
        /// archived server combo deal with a restored value that is no longer usable.
        /// </summary>
        void LoadSettings()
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
        /// Recomputes all dependent enable states and every page's Next button from the current
        /// control values; it is idempotent and safe to call after any change.
        /// </summary>
        void HandleGrayItems()
        {
            pnDaily.Enabled = (rbDaily.Checked);
            pnWeekly.Enabled = (rbWeekly.Checked);
            pnMonthly.Enabled = (rbMonthly.Checked);
            pnLive.Enabled = (rbRunningServer.Checked);
            pnArchive.Enabled = (rbArchivedSchema.Checked);

            // Normalised the same way as m_shortNames, so the uniqueness test below is case- and
            // padding-insensitive.
            string newShortName = tbShortName.Text.Trim().ToLower();
            // If there are spaces in the name, show a warning.
            if( newShortName.IndexOf(" ") > 0 )
            {
                lbWarning.Text = "Spaces are not allowed in plan names.";
                lbWarning.Visible = true;
                NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
            //       If the shortname exists, show a warning.
            else if ( ( newShortName.Length > 0 ) && ( m_shortNames.IndexOf(newShortName) == -1 ) )
            {
                // The name is non-empty, has no spaces and is not among existing plans, so the
                // warning is hidden and the page may advance.
                lbWarning.Visible = false;
                NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                // Only two cases reach here, an empty name or a duplicate, and the warning text is
                // chosen between them.
                if ( newShortName.Length == 0 )
                    lbWarning.Text = "Blank Plan names are not allowed";
                else
                    lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
                lbWarning.Visible = true;
                NamePlan.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // The targets page can advance only once at least one target database has been added.
            if( lbTargetDatabases.Items.Count > 0 )
            {
                SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // Disabling scheduling grays out both the recurrence panel and the start time, which
            // FigureOutScheduleDetails then ignores.
            pnSchedule.Enabled = !cbDisable.Checked;
            dtStartTime.Enabled = !cbDisable.Checked;

            // The schedule is built from the controls exactly as Finish will build it, and
            // ValidSchedule decides whether the schedule page may advance.
            ScheduleDetails sd = FigureOutScheduleDetails();

            if ( sd.ValidSchedule() )
            {
                DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            gbExclusionFilter.Enabled = clbObjects.SelectedIndices.Count > 0;
            
            // Check if we're supposed to be able to edit this comparison type.
            bool exclusionsSupported = clbObjects.SelectedIndexSupportsExcludes( );
            // The final enabled state of the exclusion group comes from whether the selected
            // object type supports exclusions.
            gbExclusionFilter.Enabled = exclusionsSupported;
            if( exclusionsSupported )
            {
                // If we've got an object selected to edit, we can remove it
                if( clbObjects.SelectedIndices.Count > 0 )
                {
                    // Edit and Remove need a highlighted filter line, so they follow the exclusion
                    // list's own selection.
                    bnRemoveExclusionSelected.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
                    bnEditExclusionFilter.Enabled = lbExclusionFilters.SelectedIndices.Count > 0;
                }
            }

            // Remove needs a selected target; Add needs a selected database in the source list.
            bnRemoveSelected.Enabled = lbTargetDatabases.SelectedItems.Count > 0;
            bnAddTarget.Enabled = lbDatabases.SelectedItems.Count > 0;

            // Handle the alerts code
            utbSendToEmail.Enabled = ucbAlertOnError.Checked;
            // The destination checkboxes are usable only while alerting on error is turned on.
            ucbSendEMail.Enabled = ucbAlertOnError.Checked;
            ucbGenerateEventLog.Enabled = ucbAlertOnError.Checked;

            // If the E-Mail checkbox is checked but there's no text in the editbox, we cannot continue
            if ( ucbSendEMail.Checked && ucbAlertOnError.Checked)
            {
                // Next on the alerts page is blocked only when alerting and e-mail are both on but
                // the address is blank: "   " trims to length 0 and disables Next.
                utbSendToEmail.Enabled = true;
                if (utbSendToEmail.Text.Trim().Length == 0)
                {
                    DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                }
                else
                {
                    DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                }
            }
            else
            {
                // When neither of the checkboxes are checked, we may also continue
                DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }

            // This last assignment decides the address box state: it is editable only when e-mail
            // is checked and its checkbox is itself enabled, i.e. alerting on error is on.
            utbSendToEmail.Enabled = ucbSendEMail.Checked && ucbSendEMail.Enabled;


        }

        /// <summary>
        /// Order matters: saved settings are restored first, then the preset masks are applied, and
        /// only then HandleGrayItems runs so the initial page states match the restored controls.
        /// </summary>
        void CreatePlanWizard_Load(object sender, EventArgs e)
        {
            LoadSettings();
            // These preset masks replace the designer's zero masks and are the same values the
            // Default buttons assign.
            clbCompareOptions.m_checkedMask = 620958809971;
            clbObjects.m_checkedMask = 4502496833044476;
            HandleGrayItems();
        }

        /// <summary>
        /// Assigns the preset object-type mask also used on Load.
        /// </summary>
        void bnDefaults_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 4502496833044476;
        }

        /// <summary>
        /// Assigns the preset mask that this wizard uses for selecting all object types.
        /// </summary>
        void bnSelectAll_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 1152921504606846975;
        }

        /// <summary>
        /// Assigns the preset comparison-option mask also used on Load.
        /// </summary>
        void bnDefaultOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 620958809971; 
        }

        /// <summary>
        /// Assigns the preset mask that this wizard uses for selecting all comparison options.
        /// </summary>
        void bnAllOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 281474976710655; 
        }

        /// <summary>
        /// The radio, checkbox and text handlers below only re-run HandleGrayItems so page state
        /// tracks each edit.
        /// </summary>
        void rbDaily_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void rbWeekly_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void rbMonthly_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void rbDB1RunningServer_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void rbDB1ArchivedSchema_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void tbShortName_TextChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbDisable_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbMonday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbTuesday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbWednesday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbThurday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbFriday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbSaturday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        void cbSunday_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        
        void clbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        private void lbExclusionFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// The exclusion buttons delegate to the object list, which owns the exclusion data that
        /// Finish later reads through GetObjectExcludes.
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
        /// Encodes the schedule controls into ScheduleDetails. Daily: context1 1 means every
        /// context2 days, 2 means the weekday option. Weekly: context1 is the week interval and
        /// context2 the OR of day flags. Monthly: context1 1 means day context2 of every context3
        /// months, 2 means week ordinal context2, weekday index context3, every context4 months.
        /// </summary>
        ScheduleDetails FigureOutScheduleDetails()
        {
            var scheduleDetails = new ScheduleDetails();

            // A disabled schedule returns at once, without a start time or any context values.
            if ( cbDisable.Checked )
            {
                scheduleDetails.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                return scheduleDetails;
            }

            scheduleDetails.m_starttime = dtStartTime.Value;

            // The three type radios share a panel, so at most one of these blocks runs.
            if ( rbDaily.Checked )
            {
                scheduleDetails.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
                if ( rbDailyEvery.Checked )
                {
                    scheduleDetails.m_schedulecontext1 = 1;
                    scheduleDetails.m_schedulecontext2 = (int)(tbDailyDays.Value);
                }
                else
                {
                    scheduleDetails.m_schedulecontext1 = 2;
                }
            }

            if ( rbWeekly.Checked )
            {
                scheduleDetails.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
                scheduleDetails.m_schedulecontext1 = (int)(tbRecurWeeks.Value);
                scheduleDetails.m_schedulecontext2 = 0;
                // Day flags are OR-ed together: with Monday and Friday checked, days is DAY_MONDAY
                // | DAY_FRIDAY, stored as an int in context2.
                ScheduleDetails.DAYS days = 0;

                if ( cbMonday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_MONDAY;
                if ( cbTuesday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_TUESDAY;
                if ( cbWednesday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_WEDNESDAY;
                if ( cbThurday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_THURSDAY;
                if ( cbFriday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_FRIDAY;
                if ( cbSaturday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_SATURDAY;
                if ( cbSunday.Checked )
                    days |= ScheduleDetails.DAYS.DAY_SUNDAY;

                scheduleDetails.m_schedulecontext2 = (int)days;
            }

            if ( rbMonthly.Checked )
            {
                scheduleDetails.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;
                if ( rbMonthlyDay.Checked )
                {
                    scheduleDetails.m_schedulecontext1 = 1;
                    scheduleDetails.m_schedulecontext2 = (int)tbMonthlyDayDayCount.Value;
                    scheduleDetails.m_schedulecontext3 = (int)tbMonthlyDayMonthCount.Value;
                }
                else
                {
                    scheduleDetails.m_schedulecontext1 = 2;
                    // The ordinal is 1-based: "first" at index 0 becomes 1 and "last" at index 4
                    // becomes 5.
                    scheduleDetails.m_schedulecontext2 = comboMonthlyWeekCount.SelectedIndex + 1;
                    // The raw combo index is stored: "day" is 0, "weekday" 1, "weekend day" 2, and
                    // "Sunday" through "Saturday" are 3 to 9.
                    scheduleDetails.m_schedulecontext3 = comboMonthlyWeekday.SelectedIndex;
                    scheduleDetails.m_schedulecontext4 = (int)tbMonthlyWeekMonthCount.Value;
                }
            }

            return scheduleDetails;
        }

        /// <summary>
        /// Builds a DatabaseSource from whichever source radio is checked; it is called by the
        /// source page's Next check, by the schedule page's summary step and by Finish, so all
        /// three see the same interpretation.
        /// </summary>
        SchemaManager.DatabaseSource FigureOutSource()
        {
            var mysource = new DatabaseSource();

            if ( rbRunningServer.Checked )
            {
                // Live source: only the server and database names are needed, both trimmed of
                // spaces.
                mysource.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
                mysource.m_fullServerName = comboRunningServer.Text.Trim();
                mysource.m_databaseName = comboRunningDatabase.Text.Trim();
                return mysource;
            }

            mysource.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
            mysource.m_fullServerName = comboArchivedServer.Text.Trim();
            mysource.m_databaseName = comboArchivedDatabase.Text.Trim();
            mysource.m_savedSchemaLabel = comboArchivedLabel.Text.Trim();
            // The archive index comes from the hidden "recno" column of the chosen label row; with
            // no active row it keeps its default value.
            if (comboArchivedLabel.ActiveRow != null)
                mysource.m_archiveIndex = (int)comboArchivedLabel.ActiveRow.Cells["recno"].Value;
            return mysource;
        }

        /// <summary>
        /// Assembles m_plan from every page, saves the source settings and closes the dialog with
        /// OK.
        /// </summary>
        void PlanWizard_FinishButtonClick(object sender, CancelEventArgs e)
        {
            m_plan = new SynchronizationPlan();
            m_plan.m_bActive = true;
            m_plan.m_shortName = tbShortName.Text.Trim();
            m_plan.m_longName = tbPlanName.Text.Trim();
            m_plan.m_comments = tbComments.Text.Trim();
            m_plan.m_planType = SQLPlanType.SM_SYNCHRONIZATION;
            m_plan.m_compareSyncOptions = clbCompareOptions.m_checkedMask;
            m_plan.m_compareSyncObjectTypes = clbObjects.m_checkedMask;
            m_plan.m_excludeLists = clbObjects.GetObjectExcludes( );
            m_plan.m_source = FigureOutSource();

            if (m_plan.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA)
            {
                m_plan.m_source.m_archiveIndex = (int)comboArchivedLabel.ActiveRow.Cells["recno"].Value;
            }

            m_plan.m_targetDatabases = new List<DatabaseLocation>();
           
            // Each target string is turned into a DatabaseLocation in list order.
            foreach (string sig in lbTargetDatabases.Items)
            {
                m_plan.m_targetDatabases.Add( new DatabaseLocation(sig));
            }

            m_plan.m_schedule = FigureOutScheduleDetails();

            m_plan.m_preSyncScript = sePreSyncScript.Text;
            m_plan.m_postSyncScript = sePostSyncScript.Text;

            // Creator and last modifier are both the current Windows account, and both times are
            // the local clock at the moment Finish is clicked.
            m_plan.m_createdByUserName = WindowsIdentity.GetCurrent().Name;
            m_plan.m_creationTime = DateTime.Now;
            m_plan.m_lastModifiedByUserName = WindowsIdentity.GetCurrent().Name;
            m_plan.m_lastModifiedTime = DateTime.Now;
            // The address is stored even when e-mail alerts are off.
            m_plan.m_emailSentToAddress = utbSendToEmail.Text.Trim();
            m_plan.m_emailBody = "";
            m_plan.m_emailSubjectText = "";
            m_plan.m_eventDetails = "";

            // An unchecked destination gets ALERT_OFF; a checked one starts at ALERT_NONE and
            // gains ALERT_ON_ERROR only while alerting on error is checked, so e-mail checked with
            // alerting off yields ALERT_NONE.
            if (!ucbSendEMail.Checked)
            {
                m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnError.Checked)
                {
                    m_plan.m_EmailAlertFlags = m_plan.m_EmailAlertFlags | SQLAlertEvents.ALERT_ON_ERROR;
                }
            }
            // The event log flags follow the same rule as the e-mail flags.
            if (!ucbGenerateEventLog.Checked)
            {
                m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
            }
            else
            {
                m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnError.Checked)
                {
                    m_plan.m_EventLogAlertFlags = m_plan.m_EventLogAlertFlags | SQLAlertEvents.ALERT_ON_ERROR;
                }
            }

            // Source choices are persisted only once the plan has been fully built.
            SaveSettings();

            // Setting DialogResult before Close tells the caller the plan in m_plan is ready to
            // use.
            DialogResult = DialogResult.OK;
            Close( );
        }

        /// <summary>
        /// Swallows the space key with a beep, so spaces cannot be typed; text arriving another way
        /// is still caught by the space check in HandleGrayItems.
        /// </summary>
        private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( e.KeyChar == ' ' || tbShortName.Text.Length > 100 )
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

        /// <summary>
        /// Opens the list of existing plans modally so the user can see which names are taken.
        /// </summary>
        private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
        {
            var frm = new ShowCurrentPlansDlg(m_context);
            frm.ShowDialog( ) ;
        }

        /// <summary>
        /// A zero mask leaves no object type checked; the next handler does the same for options.
        /// </summary>
        private void bnClearAll_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 0;
        }

        private void bnUnSelectAllOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 0;
        }

        /// <summary>
        /// Adds each database picked in the server combo's list unless the targets list already
        /// holds an exact match, then scrolls so the new entry is visible.
        /// </summary>
        private void AddTarget()
        {
            List<string> dbNames = comboTargetServer.GetSelectedDatabaseNames( );

            int newItem;
            foreach( string str in dbNames )
            {
                if( lbTargetDatabases.FindStringExact( str ) == -1 )
                {
                    newItem = lbTargetDatabases.Items.Add( str );
                    lbTargetDatabases.TopIndex = newItem;
                }
            }

            HandleGrayItems();
        }

        private void RemoveSelected()
        {
            // Removes the current SelectedItem until none remain; each removal shrinks the
            // selection, so the loop ends after all selected rows are gone.
            while (lbTargetDatabases.SelectedItems.Count > 0)
            {
                lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
            }
            
            HandleGrayItems();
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
        /// Validates the source before leaving the page; cancelling the event keeps the wizard on
        /// the source page.
        /// </summary>
        private void SelectSource_NextButtonClick(object sender, CancelEventArgs e)
        {
            // make sure source is valid. if not, show a warning and cancel to prevent navigation
            SchemaManager.DatabaseSource check = FigureOutSource();

            if ( !check.IsValid() )
            {
                MessageBox.Show("Invalid source database. Please try again.", "Cannot proceed.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the summary labels shown on the Finish page when the user leaves the schedule
        /// page, using the same source logic as Finish.
        /// </summary>
        private void DefineSchedule_NextButtonClick(object sender, CancelEventArgs e)
        {
            DatabaseSource source = FigureOutSource();

            switch( source.m_sourceType )
            {
                case SQLSourceType.SM_SELF:
                    lbSummarySourceType.Text = "Self";
                    lbSummarySourceServer.Text = "N/A";
                    lbSummarySourceDatabase.Text = "N/A";
                    lbSummarySourceLabel.Text = "N/A";
                    break;

                case SQLSourceType.SM_ARCHIVED_SCHEMA:
                    lbSummarySourceServer.Text = source.m_fullServerName;
                    lbSummarySourceDatabase.Text = source.m_databaseName;
                    lbSummarySourceType.Text = "Archived schema";
                    lbSummarySourceLabel.Text = source.m_savedSchemaLabel;
                    break;

                case SQLSourceType.SM_LIVE_DB:
                    lbSummarySourceServer.Text = source.m_fullServerName;
                    lbSummarySourceDatabase.Text = source.m_databaseName;
                    lbSummarySourceType.Text = "Live";
                    lbSummarySourceLabel.Text = "N/A";
                    break;

            }

            // Figure out the target server(s) and database(s)
            if( lbTargetDatabases.Items.Count > 1 )
            {
                // With several targets, the server part of each is compared with the first one's:
                // targets on (srv1, db1), (srv1, db2), (srv2, db3) show "Multiple" and "3
                // different databases".
                bool sameServer = true;
                string longName = "";
                string shortName = "";
                SSMSupport.SplitSQLDBName( (string)lbTargetDatabases.Items[0], ref longName, ref shortName );
                string longNameChecking, shortNameChecking;
                foreach( string s in lbTargetDatabases.Items )
                {
                    longNameChecking = "";
                    shortNameChecking = "";
                    SSMSupport.SplitSQLDBName(s,  ref longNameChecking, ref shortNameChecking );
                    if( longNameChecking != longName )
                    {
                        sameServer = false;
                        break;
                    }
                }
                
                if( sameServer )
                    lbSummaryTargetServer.Text = longName;
                else
                    lbSummaryTargetServer.Text = "Multiple";

                lbSummaryTargetDatabase.Text = lbTargetDatabases.Items.Count.ToString() + " different databases";
            }
            else
            {
                // With one target, its server and database are shown directly; at least one target
                // exists, because the targets page cannot advance with an empty list.
                string dp = (string)lbTargetDatabases.Items[0];
                string s1 = "", s2 = "";
                SSMSupport.SplitSQLDBName(dp, ref s1, ref s2);
                lbSummaryTargetServer.Text = s1;
                lbSummaryTargetDatabase.Text = s2;
            }

            // The summary shows the short name and the description exactly as typed, without
            // trimming.
            lbPlanName.Text = tbShortName.Text;
            lbPlanDescription.Text = tbPlanName.Text;
        }

        /// <summary>
        /// Each page's Tag holds its help page name, so help always opens the topic for the page
        /// currently shown.
        /// </summary>
        private void LaunchHelp()
        {
            string page = (string)PlanWizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, page);
        }

        private void PlanWizard_HelpButtonClick(object sender, CancelEventArgs e)
        {
            LaunchHelp();
        }

        private void PlanWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            LaunchHelp();
        }

        // Handle the alerts events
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
        /// Puts the cursor in the name box whenever the plan information page is entered.
        /// </summary>
        private void PlanWizard_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            if (e.NewPage == this.NamePlan)
            {
                tbShortName.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container and the components registered in it, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the order of WizardPages defines page navigation, and the event
        /// hookups here are what route control changes into HandleGrayItems and the page handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateSynchronizationPlanWizard));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Label");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("CaptureTime", -1, null, 0, SortIndicator.Descending, false);
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("recno");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("SchemaStatus");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            PlanWizard = new DevComponents.DotNetBar.Wizard();
            Welcome = new DevComponents.DotNetBar.WizardPage();
            label5 = new Label();
            label1 = new Label();
            label3 = new Label();
            NamePlan = new DevComponents.DotNetBar.WizardPage();
            tbShortName = new TextBox();
            ubnShowCurrentPlans = new Infragistics.Win.Misc.UltraButton();
            lbWarning = new Label();
            label9 = new Label();
            label17 = new Label();
            tbComments = new TextBox();
            tbPlanName = new TextBox();
            label18 = new Label();
            SelectSource = new DevComponents.DotNetBar.WizardPage();
            pnLive = new Panel();
            comboRunningServer = new RegistredServersComboBox();
            label4 = new Label();
            comboRunningDatabase = new ComboBox();
            label2 = new Label();
            pnArchive = new Panel();
            comboArchivedLabel = new UltraCombo();
            label7 = new Label();
            comboArchivedServer = new SavedSchemaServersComboBox();
            label6 = new Label();
            label8 = new Label();
            comboArchivedDatabase = new ComboBox();
            rbRunningServer = new RadioButton();
            rbArchivedSchema = new RadioButton();
            SelectTargets = new DevComponents.DotNetBar.WizardPage();
            lbDatabases = new ListBox();
            bnRemoveSelected = new Button();
            bnAddTarget = new Button();
            label12 = new Label();
            label11 = new Label();
            label10 = new Label();
            comboTargetServer = new RegistredServersComboBox();
            lbTargetDatabases = new ListBox();
            SelectObjects = new DevComponents.DotNetBar.WizardPage();
            bnClearAll = new Button();
            gbExclusionFilter = new GroupBox();
            bnEditExclusionFilter = new Button();
            lbExclusionFilters = new ListBox();
            bnAddExclusionFilter = new Button();
            bnRemoveExclusionSelected = new Button();
            label14 = new Label();
            bnSelectAll = new Button();
            bnDefaults = new Button();
            clbObjects = new MibeDexObjectsCheckedListBox();
            SelectOptions = new DevComponents.DotNetBar.WizardPage();
            bnUnSelectAllOptions = new Button();
            label15 = new Label();
            bnAllOptions = new Button();
            bnDefaultOptions = new Button();
            clbCompareOptions = new MibeDexOptionsCheckedListBox();
            PresyncScript = new DevComponents.DotNetBar.WizardPage();
            sePreSyncScript = new QWhale.Editor.SyntaxEdit(components);
            mssqlParser = new QWhale.Syntax.Schemes.LanguageParser();
            PostSyncScript = new DevComponents.DotNetBar.WizardPage();
            sePostSyncScript = new QWhale.Editor.SyntaxEdit(components);
            DefineSchedule = new DevComponents.DotNetBar.WizardPage();
            cbDisable = new CheckBox();
            dtStartTime = new DateTimePicker();
            pnSchedule = new Panel();
            pnMonthly = new Panel();
            tbMonthlyWeekMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tbMonthlyDayMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tbMonthlyDayDayCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label21 = new Label();
            label22 = new Label();
            comboMonthlyWeekday = new ComboBox();
            comboMonthlyWeekCount = new ComboBox();
            rbMonthlyWeek = new RadioButton();
            label20 = new Label();
            label19 = new Label();
            rbMonthlyDay = new RadioButton();
            rbMonthly = new RadioButton();
            pnWeekly = new Panel();
            tbRecurWeeks = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cbSunday = new CheckBox();
            cbSaturday = new CheckBox();
            cbFriday = new CheckBox();
            cbTuesday = new CheckBox();
            cbThurday = new CheckBox();
            cbWednesday = new CheckBox();
            cbMonday = new CheckBox();
            label16 = new Label();
            label23 = new Label();
            rbWeekly = new RadioButton();
            rbDaily = new RadioButton();
            pnDaily = new Panel();
            tbDailyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            lbDailyDays = new Label();
            rbDailyWeekday = new RadioButton();
            rbDailyEvery = new RadioButton();
            label25 = new Label();
            DefineAlerts = new DevComponents.DotNetBar.WizardPage();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            label35 = new Label();
            ucbAlertOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            label34 = new Label();
            ucbGenerateEventLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ucbSendEMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            utbSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            Finish = new DevComponents.DotNetBar.WizardPage();
            lbPlanDescription = new Label();
            label33 = new Label();
            lbPlanName = new Label();
            label32 = new Label();
            label13 = new Label();
            groupBox4 = new GroupBox();
            lbSummaryTargetDatabase = new Label();
            lbSummaryTargetServer = new Label();
            label24 = new Label();
            label26 = new Label();
            groupBox3 = new GroupBox();
            lbSummarySourceLabel = new Label();
            lbSummarySourceDatabase = new Label();
            lbSummarySourceServer = new Label();
            lbSummarySourceType = new Label();
            label27 = new Label();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            PlanWizard.SuspendLayout();
            Welcome.SuspendLayout();
            NamePlan.SuspendLayout();
            SelectSource.SuspendLayout();
            pnLive.SuspendLayout();
            pnArchive.SuspendLayout();
            ((ISupportInitialize)comboArchivedLabel).BeginInit();
            SelectTargets.SuspendLayout();
            SelectObjects.SuspendLayout();
            gbExclusionFilter.SuspendLayout();
            SelectOptions.SuspendLayout();
            PresyncScript.SuspendLayout();
            PostSyncScript.SuspendLayout();
            DefineSchedule.SuspendLayout();
            pnSchedule.SuspendLayout();
            pnMonthly.SuspendLayout();
            ((ISupportInitialize)tbMonthlyWeekMonthCount).BeginInit();
            ((ISupportInitialize)tbMonthlyDayMonthCount).BeginInit();
            ((ISupportInitialize)tbMonthlyDayDayCount).BeginInit();
            pnWeekly.SuspendLayout();
            ((ISupportInitialize)tbRecurWeeks).BeginInit();
            pnDaily.SuspendLayout();
            ((ISupportInitialize)tbDailyDays).BeginInit();
            DefineAlerts.SuspendLayout();
            ((ISupportInitialize)utbSendToEmail).BeginInit();
            Finish.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            //
            // PlanWizard
            //
            PlanWizard.Cursor = Cursors.Default;
            PlanWizard.Dock = DockStyle.Fill;
            PlanWizard.FinishButtonTabIndex = 3;
            PlanWizard.FooterStyle.BackColor = SystemColors.Control;
            PlanWizard.FooterStyle.BackColorGradientAngle = 90;
            PlanWizard.FooterStyle.BorderBottomWidth = 1;
            PlanWizard.FooterStyle.BorderColor = SystemColors.Control;
            PlanWizard.FooterStyle.BorderLeftWidth = 1;
            PlanWizard.FooterStyle.BorderRightWidth = 1;
            PlanWizard.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            PlanWizard.FooterStyle.BorderTopColor = SystemColors.Control;
            PlanWizard.FooterStyle.BorderTopWidth = 1;
            PlanWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            PlanWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            PlanWizard.HeaderDescriptionIndent = 56;
            PlanWizard.HeaderImageSize = new Size(48, 48);
            PlanWizard.HeaderStyle.BackColor = Color.FromArgb(255, 255, 255);
            PlanWizard.HeaderStyle.BackColorGradientAngle = 90;
            PlanWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            PlanWizard.HeaderStyle.BorderBottomWidth = 1;
            PlanWizard.HeaderStyle.BorderColor = SystemColors.Control;
            PlanWizard.HeaderStyle.BorderLeftWidth = 1;
            PlanWizard.HeaderStyle.BorderRightWidth = 1;
            PlanWizard.HeaderStyle.BorderTopWidth = 1;
            PlanWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            PlanWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            PlanWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            PlanWizard.Location = new Point(0, 0);
            PlanWizard.Name = "PlanWizard";
            PlanWizard.Size = new Size(694, 362);
            PlanWizard.TabIndex = 0;
            PlanWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
                Welcome,
                NamePlan,
                SelectSource,
                SelectTargets,
                SelectObjects,
                SelectOptions,
                PresyncScript,
                PostSyncScript,
                DefineSchedule,
                DefineAlerts,
                Finish});
            PlanWizard.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(PlanWizard_WizardPageChanged);
            PlanWizard.FinishButtonClick += new CancelEventHandler(PlanWizard_FinishButtonClick);
            PlanWizard.HelpRequested += new HelpEventHandler(PlanWizard_HelpRequested);
            PlanWizard.HelpButtonClick += new CancelEventHandler(PlanWizard_HelpButtonClick);
            //
            // Welcome
            //
            Welcome.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Welcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            Welcome.Controls.Add(label5);
            Welcome.Controls.Add(label1);
            Welcome.Controls.Add(label3);
            Welcome.InteriorPage = false;
            Welcome.Location = new Point(0, 0);
            Welcome.Name = "Welcome";
            Welcome.Size = new Size(694, 316);
            Welcome.Style.BackColor = Color.White;
            Welcome.Style.BackgroundImage = Properties.Resources.WizardBitmap;
            Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            Welcome.TabIndex = 0;
            Welcome.Tag = "F1_using_the_synchronization_plan_wizard.html";
            //
            // label5
            //
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label5.BackColor = Color.Transparent;
            label5.Location = new Point(203, 98);
            label5.Name = "label5";
            label5.Size = new Size(477, 162);
            label5.TabIndex = 4;
            label5.Text = "This wizard will guide you through the process of creating a synchronization plan.";
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Tahoma", 16f);
            label1.Location = new Point(210, 18);
            label1.Name = "label1";
            label1.Size = new Size(470, 66);
            label1.TabIndex = 0;
            label1.Text = "Welcome to the Synchronization Plan Wizard";
            //
            // label3
            //
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(210, 293);
            label3.Name = "label3";
            label3.Size = new Size(120, 13);
            label3.TabIndex = 2;
            label3.Text = "To continue, click Next.";
            //
            // NamePlan
            //
            NamePlan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            NamePlan.AntiAlias = false;
            NamePlan.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            NamePlan.Controls.Add(tbShortName);
            NamePlan.Controls.Add(ubnShowCurrentPlans);
            NamePlan.Controls.Add(lbWarning);
            NamePlan.Controls.Add(label9);
            NamePlan.Controls.Add(label17);
            NamePlan.Controls.Add(tbComments);
            NamePlan.Controls.Add(tbPlanName);
            NamePlan.Controls.Add(label18);
            NamePlan.Location = new Point(7, 72);
            NamePlan.Name = "NamePlan";
            NamePlan.PageDescription = "Specify a plan name, a description of the plan, and any comments.";
            NamePlan.PageHeaderImage = (Image)resources.GetObject("NamePlan.PageHeaderImage");
            NamePlan.PageTitle = "Plan Information";
            NamePlan.Size = new Size(680, 232);
            NamePlan.Style.BackColor = Color.White;
            NamePlan.TabIndex = 1;
            NamePlan.Tag = "F1_synch_plan_plan_information_window.html";
            NamePlan.ThemeAware = true;
            //
            // tbShortName
            //
            tbShortName.Location = new Point(129, 13);
            tbShortName.MaxLength = 100;
            tbShortName.Name = "tbShortName";
            tbShortName.Size = new Size(232, 20);
            tbShortName.TabIndex = 1;
            tbShortName.KeyPress += new KeyPressEventHandler(tbShortName_KeyPress);
            tbShortName.TextChanged += new EventHandler(tbShortName_TextChanged);
            //
            // ubnShowCurrentPlans
            //
            ubnShowCurrentPlans.Location = new Point(367, 13);
            ubnShowCurrentPlans.Name = "ubnShowCurrentPlans";
            ubnShowCurrentPlans.Size = new Size(176, 22);
            ubnShowCurrentPlans.TabIndex = 24;
            ubnShowCurrentPlans.Text = "Previously Assigned Names";
            ubnShowCurrentPlans.Click += new EventHandler(ubnShowCurrentPlans_Click);
            //
            // lbWarning
            //
            lbWarning.AutoSize = true;
            lbWarning.BackColor = Color.Transparent;
            lbWarning.ForeColor = Color.Red;
            lbWarning.Location = new Point(129, 38);
            lbWarning.Name = "lbWarning";
            lbWarning.Size = new Size(275, 13);
            lbWarning.TabIndex = 23;
            lbWarning.Text = "Plan names must be unique and can not contain spaces.";
            lbWarning.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label9
            //
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Location = new Point(63, 17);
            label9.Name = "label9";
            label9.Size = new Size(60, 13);
            label9.TabIndex = 22;
            label9.Text = "Plan name:";
            //
            // label17
            //
            label17.AutoSize = true;
            label17.BackColor = Color.Transparent;
            label17.Location = new Point(62, 84);
            label17.Name = "label17";
            label17.Size = new Size(59, 13);
            label17.TabIndex = 19;
            label17.Text = "Comments:";
            //
            // tbComments
            //
            tbComments.AcceptsReturn = true;
            tbComments.Location = new Point(129, 84);
            tbComments.MaxLength = 200;
            tbComments.Multiline = true;
            tbComments.Name = "tbComments";
            tbComments.Size = new Size(414, 136);
            tbComments.TabIndex = 3;
            //
            // tbPlanName
            //
            tbPlanName.Location = new Point(129, 60);
            tbPlanName.MaxLength = 100;
            tbPlanName.Name = "tbPlanName";
            tbPlanName.Size = new Size(414, 20);
            tbPlanName.TabIndex = 2;
            //
            // label18
            //
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.Location = new Point(62, 64);
            label18.Name = "label18";
            label18.Size = new Size(63, 13);
            label18.TabIndex = 16;
            label18.Text = "Description:";
            //
            // SelectSource
            //
            SelectSource.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SelectSource.AntiAlias = false;
            SelectSource.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            SelectSource.Controls.Add(pnLive);
            SelectSource.Controls.Add(pnArchive);
            SelectSource.Controls.Add(rbRunningServer);
            SelectSource.Controls.Add(rbArchivedSchema);
            SelectSource.Location = new Point(7, 72);
            SelectSource.Name = "SelectSource";
            SelectSource.PageDescription = "Select the source of the synchronization.";
            SelectSource.PageHeaderImage = (Image)resources.GetObject("SelectSource.PageHeaderImage");
            SelectSource.PageTitle = "Select Source";
            SelectSource.Size = new Size(680, 232);
            SelectSource.TabIndex = 2;
            SelectSource.Tag = "F1_synch_plan_select_source_window.html";
            SelectSource.ThemeAware = true;
            SelectSource.NextButtonClick += new CancelEventHandler(SelectSource_NextButtonClick);
            //
            // pnLive
            //
            pnLive.BackColor = Color.Transparent;
            pnLive.Controls.Add(comboRunningServer);
            pnLive.Controls.Add(label4);
            pnLive.Controls.Add(comboRunningDatabase);
            pnLive.Controls.Add(label2);
            pnLive.Location = new Point(35, 32);
            pnLive.Name = "pnLive";
            pnLive.Size = new Size(612, 60);
            pnLive.TabIndex = 14;
            //
            // comboRunningServer
            //
            comboRunningServer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboRunningServer.FormattingEnabled = true;
            comboRunningServer.Location = new Point(61, 5);
            comboRunningServer.Name = "comboRunningServer";
            comboRunningServer.Size = new Size(528, 21);
            comboRunningServer.TabIndex = 8;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Location = new Point(16, 9);
            label4.Name = "label4";
            label4.Size = new Size(38, 13);
            label4.TabIndex = 0;
            label4.Text = "Server";
            label4.TextAlign = ContentAlignment.MiddleRight;
            //
            // comboRunningDatabase
            //
            comboRunningDatabase.FormattingEnabled = true;
            comboRunningDatabase.Location = new Point(61, 30);
            comboRunningDatabase.Name = "comboRunningDatabase";
            comboRunningDatabase.Size = new Size(528, 21);
            comboRunningDatabase.TabIndex = 4;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(1, 32);
            label2.Name = "label2";
            label2.Size = new Size(53, 13);
            label2.TabIndex = 3;
            label2.Text = "Database";
            label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // pnArchive
            //
            pnArchive.BackColor = Color.Transparent;
            pnArchive.Controls.Add(comboArchivedLabel);
            pnArchive.Controls.Add(label7);
            pnArchive.Controls.Add(comboArchivedServer);
            pnArchive.Controls.Add(label6);
            pnArchive.Controls.Add(label8);
            pnArchive.Controls.Add(comboArchivedDatabase);
            pnArchive.Location = new Point(35, 124);
            pnArchive.Name = "pnArchive";
            pnArchive.Size = new Size(612, 86);
            pnArchive.TabIndex = 13;
            //
            // comboArchivedLabel
            //
            comboArchivedLabel.AutoEdit = false;
            comboArchivedLabel.CharacterCasing = CharacterCasing.Normal;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            comboArchivedLabel.DisplayLayout.Appearance = appearance1;
            comboArchivedLabel.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 400;
            ultraGridColumn2.Format = "g";
            ultraGridColumn2.Header.Caption = "Capture Time";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 110;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.Header.Caption = "Status";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
                ultraGridColumn1,
                ultraGridColumn2,
                ultraGridColumn3,
                ultraGridColumn4});
            comboArchivedLabel.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            comboArchivedLabel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            comboArchivedLabel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            comboArchivedLabel.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            comboArchivedLabel.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            comboArchivedLabel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            comboArchivedLabel.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            comboArchivedLabel.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            comboArchivedLabel.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            comboArchivedLabel.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            comboArchivedLabel.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            comboArchivedLabel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            comboArchivedLabel.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            comboArchivedLabel.DisplayLayout.Override.CellAppearance = appearance8;
            comboArchivedLabel.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            comboArchivedLabel.DisplayLayout.Override.CellPadding = 0;
            comboArchivedLabel.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            comboArchivedLabel.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            comboArchivedLabel.DisplayLayout.Override.HeaderAppearance = appearance10;
            comboArchivedLabel.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            comboArchivedLabel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            comboArchivedLabel.DisplayLayout.Override.RowAppearance = appearance11;
            comboArchivedLabel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearance12.BackColor = SystemColors.ControlLight;
            comboArchivedLabel.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            comboArchivedLabel.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            comboArchivedLabel.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            comboArchivedLabel.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            comboArchivedLabel.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            comboArchivedLabel.DisplayMember = "Label";
            comboArchivedLabel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            comboArchivedLabel.DropDownStyle = UltraComboStyle.DropDownList;
            comboArchivedLabel.DropDownWidth = 600;
            comboArchivedLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboArchivedLabel.LimitToList = true;
            comboArchivedLabel.Location = new Point(61, 57);
            comboArchivedLabel.MaxDropDownItems = 20;
            comboArchivedLabel.Name = "comboArchivedLabel";
            comboArchivedLabel.Size = new Size(528, 22);
            comboArchivedLabel.TabIndex = 17;
            comboArchivedLabel.ValueMember = "recno";
            //
            // label7
            //
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Location = new Point(16, 9);
            label7.Name = "label7";
            label7.Size = new Size(38, 13);
            label7.TabIndex = 6;
            label7.Text = "Server";
            label7.TextAlign = ContentAlignment.MiddleRight;
            //
            // comboArchivedServer
            //
            comboArchivedServer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboArchivedServer.FormattingEnabled = true;
            comboArchivedServer.Location = new Point(61, 5);
            comboArchivedServer.Name = "comboArchivedServer";
            comboArchivedServer.Size = new Size(528, 21);
            comboArchivedServer.TabIndex = 7;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Location = new Point(1, 34);
            label6.Name = "label6";
            label6.Size = new Size(53, 13);
            label6.TabIndex = 8;
            label6.Text = "Database";
            label6.TextAlign = ContentAlignment.MiddleRight;
            //
            // label8
            //
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Location = new Point(21, 60);
            label8.Name = "label8";
            label8.Size = new Size(33, 13);
            label8.TabIndex = 10;
            label8.Text = "Label";
            label8.TextAlign = ContentAlignment.MiddleRight;
            //
            // comboArchivedDatabase
            //
            comboArchivedDatabase.FormattingEnabled = true;
            comboArchivedDatabase.Location = new Point(61, 30);
            comboArchivedDatabase.Name = "comboArchivedDatabase";
            comboArchivedDatabase.Size = new Size(528, 21);
            comboArchivedDatabase.TabIndex = 9;
            //
            // rbRunningServer
            //
            rbRunningServer.AutoSize = true;
            rbRunningServer.BackColor = Color.Transparent;
            rbRunningServer.Checked = true;
            rbRunningServer.Location = new Point(15, 9);
            rbRunningServer.Name = "rbRunningServer";
            rbRunningServer.Size = new Size(181, 17);
            rbRunningServer.TabIndex = 2;
            rbRunningServer.TabStop = true;
            rbRunningServer.Text = "Synchronize from a live database";
            rbRunningServer.UseVisualStyleBackColor = false;
            rbRunningServer.CheckedChanged += new EventHandler(rbDB1RunningServer_CheckedChanged);
            //
            // rbArchivedSchema
            //
            rbArchivedSchema.AutoSize = true;
            rbArchivedSchema.BackColor = Color.Transparent;
            rbArchivedSchema.Location = new Point(15, 105);
            rbArchivedSchema.Name = "rbArchivedSchema";
            rbArchivedSchema.Size = new Size(161, 17);
            rbArchivedSchema.TabIndex = 5;
            rbArchivedSchema.Text = "Synchronize from a snapshot";
            rbArchivedSchema.UseVisualStyleBackColor = false;
            rbArchivedSchema.CheckedChanged += new EventHandler(rbDB1ArchivedSchema_CheckedChanged);
            //
            // SelectTargets
            //
            SelectTargets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SelectTargets.AntiAlias = false;
            SelectTargets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            SelectTargets.Controls.Add(lbDatabases);
            SelectTargets.Controls.Add(bnRemoveSelected);
            SelectTargets.Controls.Add(bnAddTarget);
            SelectTargets.Controls.Add(label12);
            SelectTargets.Controls.Add(label11);
            SelectTargets.Controls.Add(label10);
            SelectTargets.Controls.Add(comboTargetServer);
            SelectTargets.Controls.Add(lbTargetDatabases);
            SelectTargets.Location = new Point(7, 72);
            SelectTargets.Name = "SelectTargets";
            SelectTargets.PageDescription = "Select the databases to synchronize.";
            SelectTargets.PageHeaderImage = (Image)resources.GetObject("SelectTargets.PageHeaderImage");
            SelectTargets.PageTitle = "Select Database to Synchronize";
            SelectTargets.Size = new Size(680, 232);
            SelectTargets.TabIndex = 3;
            SelectTargets.Tag = "F1_synch_plan_select_target_database_window.html";
            SelectTargets.ThemeAware = true;
            //
            // lbDatabases
            //
            lbDatabases.FormattingEnabled = true;
            lbDatabases.HorizontalScrollbar = true;
            lbDatabases.Location = new Point(15, 40);
            lbDatabases.Name = "lbDatabases";
            lbDatabases.Size = new Size(301, 160);
            lbDatabases.TabIndex = 2;
            lbDatabases.SelectedIndexChanged += new EventHandler(lbDatabases_SelectedIndexChanged);
            //
            // bnRemoveSelected
            //
            bnRemoveSelected.Location = new Point(413, 204);
            bnRemoveSelected.Name = "bnRemoveSelected";
            bnRemoveSelected.Size = new Size(161, 23);
            bnRemoveSelected.TabIndex = 5;
            bnRemoveSelected.Text = "Remove Selected";
            bnRemoveSelected.UseVisualStyleBackColor = true;
            bnRemoveSelected.Click += new EventHandler(bnRemoveSelected_Click);
            //
            // bnAddTarget
            //
            bnAddTarget.Location = new Point(85, 204);
            bnAddTarget.Name = "bnAddTarget";
            bnAddTarget.Size = new Size(161, 23);
            bnAddTarget.TabIndex = 3;
            bnAddTarget.Text = "Add Selected";
            bnAddTarget.UseVisualStyleBackColor = true;
            bnAddTarget.Click += new EventHandler(bnAddTarget_Click);
            //
            // label12
            //
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Location = new Point(15, 24);
            label12.Name = "label12";
            label12.Size = new Size(61, 13);
            label12.TabIndex = 8;
            label12.Text = "Databases:";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Location = new Point(15, 6);
            label11.Name = "label11";
            label11.Size = new Size(38, 13);
            label11.TabIndex = 7;
            label11.Text = "Server";
            //
            // label10
            //
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Location = new Point(319, 23);
            label10.Name = "label10";
            label10.Size = new Size(93, 13);
            label10.TabIndex = 1;
            label10.Text = "Target databases:";
            //
            // comboTargetServer
            //
            comboTargetServer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboTargetServer.FormattingEnabled = true;
            comboTargetServer.Location = new Point(59, 2);
            comboTargetServer.Name = "comboTargetServer";
            comboTargetServer.Size = new Size(254, 21);
            comboTargetServer.TabIndex = 1;
            //
            // lbTargetDatabases
            //
            lbTargetDatabases.FormattingEnabled = true;
            lbTargetDatabases.HorizontalScrollbar = true;
            lbTargetDatabases.Location = new Point(322, 40);
            lbTargetDatabases.Name = "lbTargetDatabases";
            lbTargetDatabases.SelectionMode = SelectionMode.MultiExtended;
            lbTargetDatabases.Size = new Size(343, 160);
            lbTargetDatabases.TabIndex = 4;
            lbTargetDatabases.SelectedIndexChanged += new EventHandler(lbTargetDatabases_SelectedIndexChanged);
            //
            // SelectObjects
            //
            SelectObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SelectObjects.AntiAlias = false;
            SelectObjects.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            SelectObjects.Controls.Add(bnClearAll);
            SelectObjects.Controls.Add(gbExclusionFilter);
            SelectObjects.Controls.Add(label14);
            SelectObjects.Controls.Add(bnSelectAll);
            SelectObjects.Controls.Add(bnDefaults);
            SelectObjects.Controls.Add(clbObjects);
            SelectObjects.Location = new Point(7, 72);
            SelectObjects.Name = "SelectObjects";
            SelectObjects.PageDescription = "Please select the schema objects that you would like to synchronize.";
            SelectObjects.PageHeaderImage = (Image)resources.GetObject("SelectObjects.PageHeaderImage");
            SelectObjects.PageTitle = "Choose Objects";
            SelectObjects.Size = new Size(680, 232);
            SelectObjects.TabIndex = 4;
            SelectObjects.Tag = "F1_synch_plan_select_objects_windows.html";
            SelectObjects.ThemeAware = true;
            //
            // bnClearAll
            //
            bnClearAll.Location = new Point(5, 126);
            bnClearAll.Name = "bnClearAll";
            bnClearAll.Size = new Size(59, 48);
            bnClearAll.TabIndex = 42;
            bnClearAll.Text = "Unselect All Objects";
            bnClearAll.UseVisualStyleBackColor = true;
            bnClearAll.Click += new EventHandler(bnClearAll_Click);
            //
            // gbExclusionFilter
            //
            gbExclusionFilter.BackColor = Color.Transparent;
            gbExclusionFilter.Controls.Add(bnEditExclusionFilter);
            gbExclusionFilter.Controls.Add(lbExclusionFilters);
            gbExclusionFilter.Controls.Add(bnAddExclusionFilter);
            gbExclusionFilter.Controls.Add(bnRemoveExclusionSelected);
            gbExclusionFilter.Location = new Point(341, 3);
            gbExclusionFilter.Name = "gbExclusionFilter";
            gbExclusionFilter.Size = new Size(327, 225);
            gbExclusionFilter.TabIndex = 35;
            gbExclusionFilter.TabStop = false;
            gbExclusionFilter.Text = "Object Exclusion Filters";
            //
            // bnEditExclusionFilter
            //
            bnEditExclusionFilter.Location = new Point(256, 76);
            bnEditExclusionFilter.Name = "bnEditExclusionFilter";
            bnEditExclusionFilter.Size = new Size(65, 54);
            bnEditExclusionFilter.TabIndex = 36;
            bnEditExclusionFilter.Text = "Edit Exclusion Filter";
            bnEditExclusionFilter.UseVisualStyleBackColor = true;
            bnEditExclusionFilter.Click += new EventHandler(bnEditExclusionFilter_Click);
            //
            // lbExclusionFilters
            //
            lbExclusionFilters.FormattingEnabled = true;
            lbExclusionFilters.Location = new Point(7, 18);
            lbExclusionFilters.Name = "lbExclusionFilters";
            lbExclusionFilters.SelectionMode = SelectionMode.MultiExtended;
            lbExclusionFilters.Size = new Size(243, 199);
            lbExclusionFilters.TabIndex = 35;
            lbExclusionFilters.SelectedIndexChanged += new EventHandler(lbExclusionFilters_SelectedIndexChanged);
            //
            // bnAddExclusionFilter
            //
            bnAddExclusionFilter.Location = new Point(256, 18);
            bnAddExclusionFilter.Name = "bnAddExclusionFilter";
            bnAddExclusionFilter.Size = new Size(65, 54);
            bnAddExclusionFilter.TabIndex = 33;
            bnAddExclusionFilter.Text = "Add Exclusion Filter";
            bnAddExclusionFilter.UseVisualStyleBackColor = true;
            bnAddExclusionFilter.Click += new EventHandler(bnAddExclusionFilter_Click);
            //
            // bnRemoveExclusionSelected
            //
            bnRemoveExclusionSelected.Location = new Point(256, 169);
            bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
            bnRemoveExclusionSelected.Size = new Size(65, 48);
            bnRemoveExclusionSelected.TabIndex = 34;
            bnRemoveExclusionSelected.Text = "Remove Selected Filter";
            bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
            bnRemoveExclusionSelected.Click += new EventHandler(bnRemoveExclusionSelected_Click);
            //
            // label14
            //
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.Location = new Point(70, 0);
            label14.Name = "label14";
            label14.Size = new Size(155, 13);
            label14.TabIndex = 32;
            label14.Text = "Object to compare/synchronize";
            //
            // bnSelectAll
            //
            bnSelectAll.Location = new Point(5, 72);
            bnSelectAll.Name = "bnSelectAll";
            bnSelectAll.Size = new Size(59, 48);
            bnSelectAll.TabIndex = 30;
            bnSelectAll.Text = "Select All Objects";
            bnSelectAll.UseVisualStyleBackColor = true;
            bnSelectAll.Click += new EventHandler(bnSelectAll_Click);
            //
            // bnDefaults
            //
            bnDefaults.Location = new Point(5, 14);
            bnDefaults.Name = "bnDefaults";
            bnDefaults.Size = new Size(59, 52);
            bnDefaults.TabIndex = 29;
            bnDefaults.Text = "Select Default Objects";
            bnDefaults.UseVisualStyleBackColor = true;
            bnDefaults.Click += new EventHandler(bnDefaults_Click);
            //
            // clbObjects
            //
            clbObjects.CheckOnClick = true;
            clbObjects.FormattingEnabled = true;
            clbObjects.Items.AddRange(new object[] {
                "Table",
                "View",
                "Stored procedure",
                "User-defined data type",
                "User-defined function",
                "Database user",
                "Database role",
                "Primary key constraint",
                "Unique key constraint",
                "Index",
                "Foreign key constraint",
                "Default constraint",
                "Check constraint",
                "Trigger",
                "Default",
                "Rule",
                "Permission",
                "Extended property",
                "Full-text catalog",
                "2005 Schema",
                "2005 certificate",
                "2005 asymmetric key",
                "2005 symmetric key",
                "2005 partition function",
                "2005 partition scheme",
                "2005 synonym",
                "2005 assembly",
                "2005 user-defined aggregate",
                "2005 user-defined type",
                "2005 xml schema collection",
                "2005 message type for Service Broker",
                "2005 contract for Service Broker",
                "2005 queue for Service Broker",
                "2005 Service Broker route",
                "2005 Service Broker service",
                "2005 database DDL trigger",
                "Table",
                "View",
                "Stored procedure",
                "User-defined data type",
                "User-defined function",
                "Database user",
                "Database role",
                "Primary key constraint",
                "Unique key constraint",
                "Index",
                "Foreign key constraint",
                "Default constraint",
                "Check constraint",
                "Trigger",
                "Default",
                "Rule",
                "Permission",
                "Extended property",
                "Full-text catalog",
                "2005 Schema",
                "2005 certificate",
                "2005 asymmetric key",
                "2005 symmetric key",
                "2005 partition function",
                "2005 partition scheme",
                "2005 synonym",
                "2005 assembly",
                "2005 user-defined aggregate",
                "2005 user-defined type",
                "2005 xml schema collection",
                "2005 message type for Service Broker",
                "2005 contract for Service Broker",
                "2005 queue for Service Broker",
                "2005 Service Broker route",
                "2005 Service Broker service",
                "2005 database DDL trigger",
                "Table",
                "View",
                "Stored procedure",
                "User-defined data type",
                "User-defined function",
                "Database user",
                "Database role",
                "Primary key constraint",
                "Unique key constraint",
                "Index",
                "Foreign key constraint",
                "Default constraint",
                "Check constraint",
                "Trigger",
                "Default",
                "Rule",
                "Permission",
                "Extended property",
                "Full-text catalog",
                "2005 Schema",
                "2005 certificate",
                "2005 asymmetric key",
                "2005 symmetric key",
                "2005 partition function",
                "2005 partition scheme",
                "2005 synonym",
                "2005 assembly",
                "2005 user-defined aggregate",
                "2005 user-defined type",
                "2005 xml schema collection",
                "2005 message type for Service Broker",
                "2005 contract for Service Broker",
                "2005 queue for Service Broker",
                "2005 Service Broker route",
                "2005 Service Broker service",
                "2005 database DDL trigger",
                "Table",
                "View",
                "Stored procedure",
                "User-defined data type",
                "User-defined function",
                "Database user",
                "Database role",
                "Primary key constraint",
                "Unique key constraint",
                "Index",
                "Foreign key constraint",
                "Default constraint",
                "Check constraint",
                "Trigger",
                "Default",
                "Rule",
                "Permission",
                "Extended property",
                "Full-text catalog",
                "2005 Schema",
                "2005 certificate",
                "2005 asymmetric key",
                "2005 symmetric key",
                "2005 partition function",
                "2005 partition scheme",
                "2005 synonym",
                "2005 assembly",
                "2005 user-defined aggregate",
                "2005 user-defined type",
                "2005 xml schema collection",
                "2005 message type for Service Broker",
                "2005 contract for Service Broker",
                "2005 queue for Service Broker",
                "2005 Service Broker route",
                "2005 Service Broker service",
                "2005 database DDL trigger"});
            clbObjects.Location = new Point(70, 14);
            clbObjects.m_checkedMask = 0;
            clbObjects.Name = "clbObjects";
            clbObjects.Size = new Size(265, 214);
            clbObjects.TabIndex = 31;
            clbObjects.SelectedIndexChanged += new EventHandler(clbObjects_SelectedIndexChanged);
            //
            // SelectOptions
            //
            SelectOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SelectOptions.AntiAlias = false;
            SelectOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            SelectOptions.Controls.Add(bnUnSelectAllOptions);
            SelectOptions.Controls.Add(label15);
            SelectOptions.Controls.Add(bnAllOptions);
            SelectOptions.Controls.Add(bnDefaultOptions);
            SelectOptions.Controls.Add(clbCompareOptions);
            SelectOptions.Location = new Point(7, 72);
            SelectOptions.Name = "SelectOptions";
            SelectOptions.PageDescription = "Please select any options to fine-tune how those objects are synchronized.";
            SelectOptions.PageHeaderImage = (Image)resources.GetObject("SelectOptions.PageHeaderImage");
            SelectOptions.PageTitle = "Choose Comparison Options";
            SelectOptions.Size = new Size(680, 232);
            SelectOptions.TabIndex = 5;
            SelectOptions.Tag = "F1_synch_plan_select_comparison_options_window.html";
            SelectOptions.ThemeAware = true;
            //
            // bnUnSelectAllOptions
            //
            bnUnSelectAllOptions.Location = new Point(5, 130);
            bnUnSelectAllOptions.Name = "bnUnSelectAllOptions";
            bnUnSelectAllOptions.Size = new Size(59, 48);
            bnUnSelectAllOptions.TabIndex = 40;
            bnUnSelectAllOptions.Text = "Unselect All Options";
            bnUnSelectAllOptions.UseVisualStyleBackColor = true;
            bnUnSelectAllOptions.Click += new EventHandler(bnUnSelectAllOptions_Click);
            //
            // label15
            //
            label15.AutoSize = true;
            label15.BackColor = Color.Transparent;
            label15.Location = new Point(83, 2);
            label15.Name = "label15";
            label15.Size = new Size(99, 13);
            label15.TabIndex = 34;
            label15.Text = "Comparison options";
            //
            // bnAllOptions
            //
            bnAllOptions.Location = new Point(5, 76);
            bnAllOptions.Name = "bnAllOptions";
            bnAllOptions.Size = new Size(59, 48);
            bnAllOptions.TabIndex = 32;
            bnAllOptions.Text = "Select All Options";
            bnAllOptions.UseVisualStyleBackColor = true;
            bnAllOptions.Click += new EventHandler(bnAllOptions_Click);
            //
            // bnDefaultOptions
            //
            bnDefaultOptions.Location = new Point(5, 18);
            bnDefaultOptions.Name = "bnDefaultOptions";
            bnDefaultOptions.Size = new Size(59, 52);
            bnDefaultOptions.TabIndex = 31;
            bnDefaultOptions.Text = "Select Default Options";
            bnDefaultOptions.UseVisualStyleBackColor = true;
            bnDefaultOptions.Click += new EventHandler(bnDefaultOptions_Click);
            //
            // clbCompareOptions
            //
            clbCompareOptions.CheckOnClick = true;
            clbCompareOptions.FormattingEnabled = true;
            clbCompareOptions.HorizontalScrollbar = true;
            clbCompareOptions.Items.AddRange(new object[] {
                "Ignore spaces, tabs, and line breaks when evaluating object statements.",
                "Ignore character case when evaluating object statements.",
                "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
                "Compare PAD_INDEX property of indexes..",
                "Compare STATISTICS_NORECOMPUTE property of indexes.",
                "Generate commands to bind rules to columns.",
                "Generate commands to bind rules to user-defined data types.",
                "Bind rule to columns or user-defined data types with futureonly option.",
                "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.",
                "Generate commands to bind defaults to columns.",
                "Generate commands to bind defaults to user-defined data types.",
                "Bind defaults to columns and user-defined data types with futureonly option.",
                "Ignore SQL Server comments on views.",
                "Ignore SQL Server comments on stored procedures.",
                "Ignore SQL Server comments on user-defined functions.",
                "Ignore SQL Server comments on triggers.",
                "Wrap the synchronization script with a SQL Server transaction.",
                "Compare and synchronize objects with invalid dependencies.",
                "Compare and synchronize encrypted objects.",
                "Ignore ANSI_NULL settings when evaluating views, stored procedures, functions and triggers.",
                "Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, functions and triggers.",
                "Compare both name and the default constraint text.",
                "Compare and synchronize column ordinal which is the order a column appears in a table.",
                "Ignore spaces, tabs, and line breaks when evaluating object statements.",
                "Ignore character case when evaluating object statements.",
                "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
                "Compare PAD_INDEX property of indexes..",
                "Compare STATISTICS_NORECOMPUTE property of indexes.",
                "Generate commands to bind rules to columns.",
                "Generate commands to bind rules to user-defined data types.",
                "Bind rule to columns or user-defined data types with futureonly option.",
                "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.",
                "Generate commands to bind defaults to columns.",
                "Generate commands to bind defaults to user-defined data types.",
                "Bind defaults to columns and user-defined data types with futureonly option.",
                "Ignore SQL Server comments on views.",
                "Ignore SQL Server comments on stored procedures.",
                "Ignore SQL Server comments on user-defined functions.",
                "Ignore SQL Server comments on triggers.",
                "Wrap the synchronization script with a SQL Server transaction.",
                "Compare and synchronize objects with invalid dependencies.",
                "Compare and synchronize encrypted objects.",
                "Ignore ANSI_NULL settings when evaluating views, stored procedures, functions and triggers.",
                "Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, functions and triggers.",
                "Compare both name and the default constraint text.",
                "Compare and synchronize column ordinal which is the order a column appears in a table.",
                "Do not consider spaces, TAB characters, line breaks when comparing objects statements.",
                "Do not consider character case when comparing objects statements.",
                "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
                "Compare PAD_INDEX property of indexes..",
                "Compare STATISTICS_NORECOMPUTE property of indexes.",
                "Generate commands to bind rules to columns.",
                "Generate commands to bind rules to user-defined data types.",
                "Bind rule to columns or user-defined data types with futureonly option.",
                "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.",
                "Generate commands to bind defaults to columns.",
                "Generate commands to bind defaults to user-defined data types.",
                "Bind defaults to columns and user-defined data types with futureonly option.",
                "Do not compare SQL Server comments on the views.",
                "Do not compare SQL Server comments on the stored procedures.",
                "Do not compare SQL Server comments on the user-defined functions.",
                "Do not compare SQL Server comments on the triggers.",
                "Wrap the synchronization script with a SQL Server transaction.",
                "Compare and synchronize objects with invalid dependencies.",
                "Compare and synchronize encrypted objects.",
                "Do not consider ANSI_NULLS setting when comparing views, stored procedure, functions and triggers.",
                "Do not consider QUOTED_IDENTIFIER setting when comparing views, stored procedure, functions and triggers.",
                "Compare both name and the default constraint text.",
                "Compare and synchronize column ordinal which is the order a column appears in a table.",
                "Do not consider spaces, TAB characters, line breaks when comparing objects statements.",
                "Do not consider character case when comparing objects statements.",
                "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
                "Compare PAD_INDEX property of indexes..",
                "Compare STATISTICS_NORECOMPUTE property of indexes.",
                "Generate commands to bind rules to columns.",
                "Generate commands to bind rules to user-defined data types.",
                "Bind rule to columns or user-defined data types with futureonly option.",
                "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.",
                "Generate commands to bind defaults to columns.",
                "Generate commands to bind defaults to user-defined data types.",
                "Bind defaults to columns and user-defined data types with futureonly option.",
                "Do not compare SQL Server comments on the views.",
                "Do not compare SQL Server comments on the stored procedures.",
                "Do not compare SQL Server comments on the user-defined functions.",
                "Do not compare SQL Server comments on the triggers.",
                "Wrap the synchronization script with a SQL Server transaction.",
                "Compare and synchronize objects with invalid dependencies.",
                "Compare and synchronize encrypted objects.",
                "Do not consider ANSI_NULLS setting when comparing views, stored procedure, functions and triggers.",
                "Do not consider QUOTED_IDENTIFIER setting when comparing views, stored procedure, functions and triggers.",
                "Compare both name and the default constraint text.",
                "Compare and synchronize column ordinal which is the order a column appears in a table."});
            clbCompareOptions.Location = new Point(70, 18);
            clbCompareOptions.m_checkedMask = 0;
            clbCompareOptions.Name = "clbCompareOptions";
            clbCompareOptions.Size = new Size(605, 199);
            clbCompareOptions.TabIndex = 33;
            //
            // PresyncScript
            //
            PresyncScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PresyncScript.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            PresyncScript.Controls.Add(sePreSyncScript);
            PresyncScript.Location = new Point(7, 72);
            PresyncScript.Name = "PresyncScript";
            PresyncScript.PageDescription = "Pre-Synchronization scripts will be executed before the synchronization takes place.";
            PresyncScript.PageHeaderImage = (Image)resources.GetObject("PresyncScript.PageHeaderImage");
            PresyncScript.PageTitle = "Pre-Synchronization Scripts";
            PresyncScript.Size = new Size(680, 232);
            PresyncScript.TabIndex = 6;
            PresyncScript.Tag = "F1_synch_plan_pre_synchronization_scripts_window.html";
            PresyncScript.Text = "Pre-synchronization Script";
            PresyncScript.ThemeAware = true;
            //
            // sePreSyncScript
            //
            sePreSyncScript.BackColor = SystemColors.Window;
            sePreSyncScript.Cursor = Cursors.IBeam;
            sePreSyncScript.Dock = DockStyle.Fill;
            sePreSyncScript.Font = new Font("Courier New", 10f);
            sePreSyncScript.Lexer = mssqlParser;
            sePreSyncScript.Location = new Point(0, 0);
            sePreSyncScript.Name = "sePreSyncScript";
            sePreSyncScript.Size = new Size(680, 232);
            sePreSyncScript.TabIndex = 0;
            sePreSyncScript.Text = "";
            //
            // mssqlParser
            //
            mssqlParser.DefaultState = 0;
            mssqlParser.Language = QWhale.Syntax.Schemes.Languages.Microsoft_T_SQL;
            mssqlParser.XmlScheme = resources.GetString("mssqlParser.XmlScheme");
            //
            // PostSyncScript
            //
            PostSyncScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PostSyncScript.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            PostSyncScript.Controls.Add(sePostSyncScript);
            PostSyncScript.Location = new Point(7, 72);
            PostSyncScript.Name = "PostSyncScript";
            PostSyncScript.PageDescription = "Post-Synchronization scripts will be executed after a synchronization has taken place.";
            PostSyncScript.PageHeaderImage = (Image)resources.GetObject("PostSyncScript.PageHeaderImage");
            PostSyncScript.PageTitle = "Post-Synchronization Scripts";
            PostSyncScript.Size = new Size(680, 232);
            PostSyncScript.TabIndex = 7;
            PostSyncScript.Tag = "F1_synch_plan_post_synchronization_scripts_window.html";
            PostSyncScript.Text = "Post-synchronization Script";
            //
            // sePostSyncScript
            //
            sePostSyncScript.BackColor = SystemColors.Window;
            sePostSyncScript.Cursor = Cursors.IBeam;
            sePostSyncScript.Dock = DockStyle.Fill;
            sePostSyncScript.Font = new Font("Courier New", 10f);
            sePostSyncScript.Lexer = mssqlParser;
            sePostSyncScript.Location = new Point(0, 0);
            sePostSyncScript.Name = "sePostSyncScript";
            sePostSyncScript.Size = new Size(680, 232);
            sePostSyncScript.TabIndex = 1;
            sePostSyncScript.Text = "";
            //
            // DefineSchedule
            //
            DefineSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DefineSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            DefineSchedule.Controls.Add(cbDisable);
            DefineSchedule.Controls.Add(dtStartTime);
            DefineSchedule.Controls.Add(pnSchedule);
            DefineSchedule.Controls.Add(label25);
            DefineSchedule.Location = new Point(7, 72);
            DefineSchedule.Name = "DefineSchedule";
            DefineSchedule.PageDescription = "When and how often would you like to automatically run this plan?";
            DefineSchedule.PageHeaderImage = (Image)resources.GetObject("DefineSchedule.PageHeaderImage");
            DefineSchedule.PageTitle = "Define Schedule";
            DefineSchedule.Size = new Size(680, 232);
            DefineSchedule.TabIndex = 8;
            DefineSchedule.Tag = "F1_synch_plan_define_schedule_window.html";
            DefineSchedule.Text = "Schedule";
            DefineSchedule.ThemeAware = true;
            DefineSchedule.NextButtonClick += new CancelEventHandler(DefineSchedule_NextButtonClick);
            //
            // cbDisable
            //
            cbDisable.AutoSize = true;
            cbDisable.BackColor = Color.Transparent;
            cbDisable.Location = new Point(458, 5);
            cbDisable.Name = "cbDisable";
            cbDisable.Size = new Size(115, 17);
            cbDisable.TabIndex = 7;
            cbDisable.Text = "Disable scheduling";
            cbDisable.UseVisualStyleBackColor = false;
            cbDisable.CheckedChanged += new EventHandler(cbDisable_CheckedChanged);
            //
            // dtStartTime
            //
            dtStartTime.Format = DateTimePickerFormat.Time;
            dtStartTime.Location = new Point(129, 3);
            dtStartTime.Name = "dtStartTime";
            dtStartTime.ShowUpDown = true;
            dtStartTime.Size = new Size(88, 20);
            dtStartTime.TabIndex = 6;
            //
            // pnSchedule
            //
            pnSchedule.BackColor = Color.Transparent;
            pnSchedule.BorderStyle = BorderStyle.FixedSingle;
            pnSchedule.Controls.Add(pnMonthly);
            pnSchedule.Controls.Add(rbMonthly);
            pnSchedule.Controls.Add(pnWeekly);
            pnSchedule.Controls.Add(rbWeekly);
            pnSchedule.Controls.Add(rbDaily);
            pnSchedule.Controls.Add(pnDaily);
            pnSchedule.Location = new Point(69, 25);
            pnSchedule.Name = "pnSchedule";
            pnSchedule.Size = new Size(506, 193);
            pnSchedule.TabIndex = 5;
            //
            // pnMonthly
            //
            pnMonthly.BackColor = Color.Transparent;
            pnMonthly.BorderStyle = BorderStyle.FixedSingle;
            pnMonthly.Controls.Add(tbMonthlyWeekMonthCount);
            pnMonthly.Controls.Add(tbMonthlyDayMonthCount);
            pnMonthly.Controls.Add(tbMonthlyDayDayCount);
            pnMonthly.Controls.Add(label21);
            pnMonthly.Controls.Add(label22);
            pnMonthly.Controls.Add(comboMonthlyWeekday);
            pnMonthly.Controls.Add(comboMonthlyWeekCount);
            pnMonthly.Controls.Add(rbMonthlyWeek);
            pnMonthly.Controls.Add(label20);
            pnMonthly.Controls.Add(label19);
            pnMonthly.Controls.Add(rbMonthlyDay);
            pnMonthly.Location = new Point(73, 124);
            pnMonthly.Name = "pnMonthly";
            pnMonthly.Size = new Size(426, 61);
            pnMonthly.TabIndex = 2;
            //
            // tbMonthlyWeekMonthCount
            //
            tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyWeekMonthCount.Location = new Point(307, 32);
            tbMonthlyWeekMonthCount.MaskInput = "nnn";
            tbMonthlyWeekMonthCount.MaxValue = 999;
            tbMonthlyWeekMonthCount.MinValue = 1;
            tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
            tbMonthlyWeekMonthCount.PromptChar = '0';
            tbMonthlyWeekMonthCount.Size = new Size(48, 21);
            tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tbMonthlyWeekMonthCount.TabIndex = 19;
            tbMonthlyWeekMonthCount.Value = 1;
            //
            // tbMonthlyDayMonthCount
            //
            tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyDayMonthCount.Location = new Point(147, 4);
            tbMonthlyDayMonthCount.MaskInput = "nnn";
            tbMonthlyDayMonthCount.MaxValue = 999;
            tbMonthlyDayMonthCount.MinValue = 1;
            tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
            tbMonthlyDayMonthCount.PromptChar = '0';
            tbMonthlyDayMonthCount.Size = new Size(48, 21);
            tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tbMonthlyDayMonthCount.TabIndex = 18;
            tbMonthlyDayMonthCount.Value = 1;
            //
            // tbMonthlyDayDayCount
            //
            tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyDayDayCount.Location = new Point(56, 4);
            tbMonthlyDayDayCount.MaskInput = "nn";
            tbMonthlyDayDayCount.MaxValue = 31;
            tbMonthlyDayDayCount.MinValue = 1;
            tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
            tbMonthlyDayDayCount.PromptChar = '0';
            tbMonthlyDayDayCount.Size = new Size(44, 21);
            tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tbMonthlyDayDayCount.TabIndex = 17;
            tbMonthlyDayDayCount.Value = 1;
            //
            // label21
            //
            label21.AutoSize = true;
            label21.Location = new Point(358, 36);
            label21.Name = "label21";
            label21.Size = new Size(47, 13);
            label21.TabIndex = 16;
            label21.Text = "month(s)";
            //
            // label22
            //
            label22.AutoSize = true;
            label22.Location = new Point(258, 36);
            label22.Name = "label22";
            label22.Size = new Size(45, 13);
            label22.TabIndex = 14;
            label22.Text = "of every";
            //
            // comboMonthlyWeekday
            //
            comboMonthlyWeekday.DropDownStyle = ComboBoxStyle.DropDownList;
            comboMonthlyWeekday.FormattingEnabled = true;
            comboMonthlyWeekday.Items.AddRange(new object[] {
                "day",
                "weekday",
                "weekend day",
                "Sunday",
                "Monday",
                "Tuesday",
                "Wednesday",
                "Thursday",
                "Friday",
                "Saturday"});
            comboMonthlyWeekday.Location = new Point(134, 32);
            comboMonthlyWeekday.Name = "comboMonthlyWeekday";
            comboMonthlyWeekday.Size = new Size(121, 21);
            comboMonthlyWeekday.TabIndex = 13;
            //
            // comboMonthlyWeekCount
            //
            comboMonthlyWeekCount.DropDownStyle = ComboBoxStyle.DropDownList;
            comboMonthlyWeekCount.FormattingEnabled = true;
            comboMonthlyWeekCount.Items.AddRange(new object[] {
                "first",
                "second",
                "third",
                "fourth",
                "last"});
            comboMonthlyWeekCount.Location = new Point(55, 32);
            comboMonthlyWeekCount.Name = "comboMonthlyWeekCount";
            comboMonthlyWeekCount.Size = new Size(69, 21);
            comboMonthlyWeekCount.TabIndex = 12;
            //
            // rbMonthlyWeek
            //
            rbMonthlyWeek.AutoSize = true;
            rbMonthlyWeek.Location = new Point(8, 34);
            rbMonthlyWeek.Name = "rbMonthlyWeek";
            rbMonthlyWeek.Size = new Size(44, 17);
            rbMonthlyWeek.TabIndex = 11;
            rbMonthlyWeek.TabStop = true;
            rbMonthlyWeek.Text = "The";
            rbMonthlyWeek.UseVisualStyleBackColor = true;
            //
            // label20
            //
            label20.AutoSize = true;
            label20.Location = new Point(196, 8);
            label20.Name = "label20";
            label20.Size = new Size(47, 13);
            label20.TabIndex = 10;
            label20.Text = "month(s)";
            //
            // label19
            //
            label19.AutoSize = true;
            label19.Location = new Point(103, 8);
            label19.Name = "label19";
            label19.Size = new Size(45, 13);
            label19.TabIndex = 8;
            label19.Text = "of every";
            //
            // rbMonthlyDay
            //
            rbMonthlyDay.AutoSize = true;
            rbMonthlyDay.Checked = true;
            rbMonthlyDay.Location = new Point(8, 6);
            rbMonthlyDay.Name = "rbMonthlyDay";
            rbMonthlyDay.Size = new Size(44, 17);
            rbMonthlyDay.TabIndex = 6;
            rbMonthlyDay.TabStop = true;
            rbMonthlyDay.Text = "Day";
            rbMonthlyDay.UseVisualStyleBackColor = true;
            //
            // rbMonthly
            //
            rbMonthly.AutoSize = true;
            rbMonthly.Location = new Point(7, 128);
            rbMonthly.Name = "rbMonthly";
            rbMonthly.Size = new Size(62, 17);
            rbMonthly.TabIndex = 3;
            rbMonthly.Text = "Monthly";
            rbMonthly.UseVisualStyleBackColor = true;
            rbMonthly.CheckedChanged += new EventHandler(rbMonthly_CheckedChanged);
            //
            // pnWeekly
            //
            pnWeekly.BackColor = Color.Transparent;
            pnWeekly.BorderStyle = BorderStyle.FixedSingle;
            pnWeekly.Controls.Add(tbRecurWeeks);
            pnWeekly.Controls.Add(cbSunday);
            pnWeekly.Controls.Add(cbSaturday);
            pnWeekly.Controls.Add(cbFriday);
            pnWeekly.Controls.Add(cbTuesday);
            pnWeekly.Controls.Add(cbThurday);
            pnWeekly.Controls.Add(cbWednesday);
            pnWeekly.Controls.Add(cbMonday);
            pnWeekly.Controls.Add(label16);
            pnWeekly.Controls.Add(label23);
            pnWeekly.Location = new Point(73, 55);
            pnWeekly.Name = "pnWeekly";
            pnWeekly.Size = new Size(426, 65);
            pnWeekly.TabIndex = 1;
            //
            // tbRecurWeeks
            //
            tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbRecurWeeks.Location = new Point(72, 3);
            tbRecurWeeks.MaskInput = "nnn";
            tbRecurWeeks.MaxValue = 999;
            tbRecurWeeks.MinValue = 1;
            tbRecurWeeks.Name = "tbRecurWeeks";
            tbRecurWeeks.PromptChar = '0';
            tbRecurWeeks.Size = new Size(48, 21);
            tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tbRecurWeeks.TabIndex = 7;
            tbRecurWeeks.Value = 1;
            //
            // cbSunday
            //
            cbSunday.AutoSize = true;
            cbSunday.Location = new Point(101, 43);
            cbSunday.Name = "cbSunday";
            cbSunday.Size = new Size(62, 17);
            cbSunday.TabIndex = 15;
            cbSunday.Text = "Sunday";
            cbSunday.UseVisualStyleBackColor = true;
            cbSunday.CheckedChanged += new EventHandler(cbSunday_CheckedChanged);
            //
            // cbSaturday
            //
            cbSaturday.AutoSize = true;
            cbSaturday.Location = new Point(25, 43);
            cbSaturday.Name = "cbSaturday";
            cbSaturday.Size = new Size(68, 17);
            cbSaturday.TabIndex = 14;
            cbSaturday.Text = "Saturday";
            cbSaturday.UseVisualStyleBackColor = true;
            cbSaturday.CheckedChanged += new EventHandler(cbSaturday_CheckedChanged);
            //
            // cbFriday
            //
            cbFriday.AutoSize = true;
            cbFriday.Location = new Point(357, 26);
            cbFriday.Name = "cbFriday";
            cbFriday.Size = new Size(54, 17);
            cbFriday.TabIndex = 13;
            cbFriday.Text = "Friday";
            cbFriday.UseVisualStyleBackColor = true;
            cbFriday.CheckedChanged += new EventHandler(cbFriday_CheckedChanged);
            //
            // cbTuesday
            //
            cbTuesday.AutoSize = true;
            cbTuesday.Location = new Point(101, 26);
            cbTuesday.Name = "cbTuesday";
            cbTuesday.Size = new Size(67, 17);
            cbTuesday.TabIndex = 12;
            cbTuesday.Text = "Tuesday";
            cbTuesday.UseVisualStyleBackColor = true;
            cbTuesday.CheckedChanged += new EventHandler(cbTuesday_CheckedChanged);
            //
            // cbThurday
            //
            cbThurday.AutoSize = true;
            cbThurday.Location = new Point(275, 26);
            cbThurday.Name = "cbThurday";
            cbThurday.Size = new Size(70, 17);
            cbThurday.TabIndex = 11;
            cbThurday.Text = "Thursday";
            cbThurday.UseVisualStyleBackColor = true;
            cbThurday.CheckedChanged += new EventHandler(cbThurday_CheckedChanged);
            //
            // cbWednesday
            //
            cbWednesday.AutoSize = true;
            cbWednesday.Location = new Point(180, 26);
            cbWednesday.Name = "cbWednesday";
            cbWednesday.Size = new Size(83, 17);
            cbWednesday.TabIndex = 10;
            cbWednesday.Text = "Wednesday";
            cbWednesday.UseVisualStyleBackColor = true;
            cbWednesday.CheckedChanged += new EventHandler(cbWednesday_CheckedChanged);
            //
            // cbMonday
            //
            cbMonday.AutoSize = true;
            cbMonday.Location = new Point(25, 26);
            cbMonday.Name = "cbMonday";
            cbMonday.Size = new Size(64, 17);
            cbMonday.TabIndex = 9;
            cbMonday.Text = "Monday";
            cbMonday.UseVisualStyleBackColor = true;
            cbMonday.CheckedChanged += new EventHandler(cbMonday_CheckedChanged);
            //
            // label16
            //
            label16.AutoSize = true;
            label16.Location = new Point(123, 7);
            label16.Name = "label16";
            label16.Size = new Size(62, 13);
            label16.TabIndex = 8;
            label16.Text = "week(s) on:";
            //
            // label23
            //
            label23.AutoSize = true;
            label23.Location = new Point(8, 7);
            label23.Name = "label23";
            label23.Size = new Size(65, 13);
            label23.TabIndex = 6;
            label23.Text = "Recur every";
            //
            // rbWeekly
            //
            rbWeekly.AutoSize = true;
            rbWeekly.Location = new Point(8, 59);
            rbWeekly.Name = "rbWeekly";
            rbWeekly.Size = new Size(61, 17);
            rbWeekly.TabIndex = 2;
            rbWeekly.Text = "Weekly";
            rbWeekly.UseVisualStyleBackColor = true;
            rbWeekly.CheckedChanged += new EventHandler(rbWeekly_CheckedChanged);
            //
            // rbDaily
            //
            rbDaily.AutoSize = true;
            rbDaily.Checked = true;
            rbDaily.Location = new Point(8, 7);
            rbDaily.Name = "rbDaily";
            rbDaily.Size = new Size(48, 17);
            rbDaily.TabIndex = 1;
            rbDaily.TabStop = true;
            rbDaily.Text = "Daily";
            rbDaily.UseVisualStyleBackColor = true;
            rbDaily.CheckedChanged += new EventHandler(rbDaily_CheckedChanged);
            //
            // pnDaily
            //
            pnDaily.BackColor = Color.Transparent;
            pnDaily.BorderStyle = BorderStyle.FixedSingle;
            pnDaily.Controls.Add(tbDailyDays);
            pnDaily.Controls.Add(lbDailyDays);
            pnDaily.Controls.Add(rbDailyWeekday);
            pnDaily.Controls.Add(rbDailyEvery);
            pnDaily.Location = new Point(73, 4);
            pnDaily.Name = "pnDaily";
            pnDaily.Size = new Size(426, 47);
            pnDaily.TabIndex = 0;
            //
            // tbDailyDays
            //
            tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbDailyDays.Location = new Point(59, 1);
            tbDailyDays.MaskInput = "nnn";
            tbDailyDays.MaxValue = 999;
            tbDailyDays.MinValue = 1;
            tbDailyDays.Name = "tbDailyDays";
            tbDailyDays.PromptChar = '0';
            tbDailyDays.Size = new Size(48, 21);
            tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tbDailyDays.TabIndex = 6;
            tbDailyDays.Value = 1;
            //
            // lbDailyDays
            //
            lbDailyDays.AutoSize = true;
            lbDailyDays.Location = new Point(108, 5);
            lbDailyDays.Name = "lbDailyDays";
            lbDailyDays.Size = new Size(35, 13);
            lbDailyDays.TabIndex = 5;
            lbDailyDays.Text = "day(s)";
            //
            // rbDailyWeekday
            //
            rbDailyWeekday.AutoSize = true;
            rbDailyWeekday.Location = new Point(8, 25);
            rbDailyWeekday.Name = "rbDailyWeekday";
            rbDailyWeekday.Size = new Size(98, 17);
            rbDailyWeekday.TabIndex = 3;
            rbDailyWeekday.TabStop = true;
            rbDailyWeekday.Text = "Every weekday";
            rbDailyWeekday.UseVisualStyleBackColor = true;
            //
            // rbDailyEvery
            //
            rbDailyEvery.AutoSize = true;
            rbDailyEvery.Checked = true;
            rbDailyEvery.Location = new Point(8, 3);
            rbDailyEvery.Name = "rbDailyEvery";
            rbDailyEvery.Size = new Size(52, 17);
            rbDailyEvery.TabIndex = 2;
            rbDailyEvery.TabStop = true;
            rbDailyEvery.Text = "Every";
            rbDailyEvery.UseVisualStyleBackColor = true;
            //
            // label25
            //
            label25.AutoSize = true;
            label25.BackColor = Color.Transparent;
            label25.Location = new Point(69, 7);
            label25.Name = "label25";
            label25.Size = new Size(58, 13);
            label25.TabIndex = 4;
            label25.Text = "Start Time:";
            //
            // DefineAlerts
            //
            DefineAlerts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DefineAlerts.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            DefineAlerts.Controls.Add(ultraLabel1);
            DefineAlerts.Controls.Add(label35);
            DefineAlerts.Controls.Add(ucbAlertOnError);
            DefineAlerts.Controls.Add(label34);
            DefineAlerts.Controls.Add(ucbGenerateEventLog);
            DefineAlerts.Controls.Add(ucbSendEMail);
            DefineAlerts.Controls.Add(ultraLabel3);
            DefineAlerts.Controls.Add(utbSendToEmail);
            DefineAlerts.Location = new Point(7, 72);
            DefineAlerts.Name = "DefineAlerts";
            DefineAlerts.PageDescription = "Specify any alerts you want generated when the plan fails.";
            DefineAlerts.PageHeaderImage = Properties.Resources.header;
            DefineAlerts.PageTitle = "Define Alerts";
            DefineAlerts.Size = new Size(680, 232);
            DefineAlerts.TabIndex = 10;
            DefineAlerts.Tag = "F1_synch_plan_define_alerts_window.html";
            DefineAlerts.Text = "DefineAlerts";
            DefineAlerts.ThemeAware = true;
            //
            // ultraLabel1
            //
            appearance13.BackColor = Color.Transparent;
            ultraLabel1.Appearance = appearance13;
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new Point(128, 181);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(268, 14);
            ultraLabel1.TabIndex = 17;
            ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
            //
            // label35
            //
            label35.AutoSize = true;
            label35.BackColor = Color.Transparent;
            label35.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label35.Location = new Point(48, 99);
            label35.Name = "label35";
            label35.Size = new Size(206, 13);
            label35.TabIndex = 16;
            label35.Text = "Where do you want the alert send?";
            //
            // ucbAlertOnError
            //
            ucbAlertOnError.BackColor = Color.Transparent;
            ucbAlertOnError.BackColorInternal = Color.Transparent;
            ucbAlertOnError.Location = new Point(65, 52);
            ucbAlertOnError.Name = "ucbAlertOnError";
            ucbAlertOnError.Size = new Size(222, 20);
            ucbAlertOnError.TabIndex = 15;
            ucbAlertOnError.Text = "When a failure or error has occured.";
            ucbAlertOnError.CheckedChanged += new EventHandler(ucbAlertOnError_CheckedChanged);
            //
            // label34
            //
            label34.AutoSize = true;
            label34.BackColor = Color.Transparent;
            label34.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label34.Location = new Point(48, 37);
            label34.Name = "label34";
            label34.Size = new Size(228, 13);
            label34.TabIndex = 14;
            label34.Text = "When do you want an alert to be sent?";
            //
            // ucbGenerateEventLog
            //
            ucbGenerateEventLog.BackColor = Color.Transparent;
            ucbGenerateEventLog.BackColorInternal = Color.Transparent;
            ucbGenerateEventLog.Location = new Point(65, 115);
            ucbGenerateEventLog.Name = "ucbGenerateEventLog";
            ucbGenerateEventLog.Size = new Size(189, 20);
            ucbGenerateEventLog.TabIndex = 12;
            ucbGenerateEventLog.Text = "Event Log";
            ucbGenerateEventLog.CheckedChanged += new EventHandler(ucbGenerateEventLog_CheckedChanged);
            //
            // ucbSendEMail
            //
            ucbSendEMail.BackColor = Color.Transparent;
            ucbSendEMail.BackColorInternal = Color.Transparent;
            ucbSendEMail.Location = new Point(65, 135);
            ucbSendEMail.Name = "ucbSendEMail";
            ucbSendEMail.Size = new Size(145, 20);
            ucbSendEMail.TabIndex = 10;
            ucbSendEMail.Text = "E-Mail";
            ucbSendEMail.CheckedChanged += new EventHandler(ucbSendEMail_CheckedChanged);
            //
            // ultraLabel3
            //
            appearance14.BackColor = Color.Transparent;
            ultraLabel3.Appearance = appearance14;
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new Point(79, 159);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new Size(46, 14);
            ultraLabel3.TabIndex = 11;
            ultraLabel3.Text = "Send to:";
            //
            // utbSendToEmail
            //
            utbSendToEmail.Location = new Point(128, 156);
            utbSendToEmail.MaxLength = 500;
            utbSendToEmail.Name = "utbSendToEmail";
            utbSendToEmail.Size = new Size(505, 21);
            utbSendToEmail.TabIndex = 13;
            utbSendToEmail.ValueChanged += new EventHandler(utbSendToEmail_ValueChanged);
            //
            // Finish
            //
            Finish.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Finish.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            Finish.Controls.Add(lbPlanDescription);
            Finish.Controls.Add(label33);
            Finish.Controls.Add(lbPlanName);
            Finish.Controls.Add(label32);
            Finish.Controls.Add(label13);
            Finish.Controls.Add(groupBox4);
            Finish.Controls.Add(groupBox3);
            Finish.Controls.Add(label31);
            Finish.InteriorPage = false;
            Finish.Location = new Point(0, 0);
            Finish.Name = "Finish";
            Finish.PageTitle = "All Done!";
            Finish.Size = new Size(694, 316);
            Finish.TabIndex = 9;
            Finish.Tag = "F1_synch_plan_summary.html";
            Finish.Text = "Finished";
            Finish.ThemeAware = true;
            //
            // lbPlanDescription
            //
            lbPlanDescription.AutoSize = true;
            lbPlanDescription.BackColor = Color.Transparent;
            lbPlanDescription.Location = new Point(91, 59);
            lbPlanDescription.Name = "lbPlanDescription";
            lbPlanDescription.Size = new Size(57, 13);
            lbPlanDescription.TabIndex = 51;
            lbPlanDescription.Text = "Plan name";
            //
            // label33
            //
            label33.AutoSize = true;
            label33.BackColor = Color.Transparent;
            label33.Location = new Point(27, 59);
            label33.Name = "label33";
            label33.Size = new Size(63, 13);
            label33.TabIndex = 50;
            label33.Text = "Description:";
            label33.TextAlign = ContentAlignment.TopRight;
            //
            // lbPlanName
            //
            lbPlanName.AutoSize = true;
            lbPlanName.BackColor = Color.Transparent;
            lbPlanName.Location = new Point(91, 42);
            lbPlanName.Name = "lbPlanName";
            lbPlanName.Size = new Size(57, 13);
            lbPlanName.TabIndex = 49;
            lbPlanName.Text = "Plan name";
            //
            // label32
            //
            label32.AutoSize = true;
            label32.BackColor = Color.Transparent;
            label32.Location = new Point(30, 42);
            label32.Name = "label32";
            label32.Size = new Size(60, 13);
            label32.TabIndex = 48;
            label32.Text = "Plan name:";
            //
            // label13
            //
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Location = new Point(33, 277);
            label13.Name = "label13";
            label13.Size = new Size(142, 13);
            label13.TabIndex = 47;
            label13.Text = "Click Finish to save the plan.";
            //
            // groupBox4
            //
            groupBox4.BackColor = Color.Transparent;
            groupBox4.Controls.Add(lbSummaryTargetDatabase);
            groupBox4.Controls.Add(lbSummaryTargetServer);
            groupBox4.Controls.Add(label24);
            groupBox4.Controls.Add(label26);
            groupBox4.Location = new Point(33, 195);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(627, 66);
            groupBox4.TabIndex = 46;
            groupBox4.TabStop = false;
            groupBox4.Text = "Synchronization target(s):";
            //
            // lbSummaryTargetDatabase
            //
            lbSummaryTargetDatabase.AutoSize = true;
            lbSummaryTargetDatabase.BackColor = Color.Transparent;
            lbSummaryTargetDatabase.Location = new Point(64, 37);
            lbSummaryTargetDatabase.Name = "lbSummaryTargetDatabase";
            lbSummaryTargetDatabase.Size = new Size(56, 13);
            lbSummaryTargetDatabase.TabIndex = 31;
            lbSummaryTargetDatabase.Text = "Database:";
            //
            // lbSummaryTargetServer
            //
            lbSummaryTargetServer.AutoSize = true;
            lbSummaryTargetServer.BackColor = Color.Transparent;
            lbSummaryTargetServer.Location = new Point(64, 18);
            lbSummaryTargetServer.Name = "lbSummaryTargetServer";
            lbSummaryTargetServer.Size = new Size(41, 13);
            lbSummaryTargetServer.TabIndex = 30;
            lbSummaryTargetServer.Text = "Server:";
            //
            // label24
            //
            label24.AutoSize = true;
            label24.BackColor = Color.Transparent;
            label24.Location = new Point(2, 37);
            label24.Name = "label24";
            label24.Size = new Size(56, 13);
            label24.TabIndex = 27;
            label24.Text = "Database:";
            //
            // label26
            //
            label26.AutoSize = true;
            label26.BackColor = Color.Transparent;
            label26.Location = new Point(17, 18);
            label26.Name = "label26";
            label26.Size = new Size(41, 13);
            label26.TabIndex = 26;
            label26.Text = "Server:";
            //
            // groupBox3
            //
            groupBox3.BackColor = Color.Transparent;
            groupBox3.Controls.Add(lbSummarySourceLabel);
            groupBox3.Controls.Add(lbSummarySourceDatabase);
            groupBox3.Controls.Add(lbSummarySourceServer);
            groupBox3.Controls.Add(lbSummarySourceType);
            groupBox3.Controls.Add(label27);
            groupBox3.Controls.Add(label28);
            groupBox3.Controls.Add(label29);
            groupBox3.Controls.Add(label30);
            groupBox3.Location = new Point(33, 85);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(627, 103);
            groupBox3.TabIndex = 45;
            groupBox3.TabStop = false;
            groupBox3.Text = "Synchronization Source";
            //
            // lbSummarySourceLabel
            //
            lbSummarySourceLabel.AutoSize = true;
            lbSummarySourceLabel.BackColor = Color.Transparent;
            lbSummarySourceLabel.Location = new Point(64, 73);
            lbSummarySourceLabel.Name = "lbSummarySourceLabel";
            lbSummarySourceLabel.Size = new Size(36, 13);
            lbSummarySourceLabel.TabIndex = 32;
            lbSummarySourceLabel.Text = "Label:";
            //
            // lbSummarySourceDatabase
            //
            lbSummarySourceDatabase.AutoSize = true;
            lbSummarySourceDatabase.BackColor = Color.Transparent;
            lbSummarySourceDatabase.Location = new Point(64, 53);
            lbSummarySourceDatabase.Name = "lbSummarySourceDatabase";
            lbSummarySourceDatabase.Size = new Size(56, 13);
            lbSummarySourceDatabase.TabIndex = 31;
            lbSummarySourceDatabase.Text = "Database:";
            //
            // lbSummarySourceServer
            //
            lbSummarySourceServer.AutoSize = true;
            lbSummarySourceServer.BackColor = Color.Transparent;
            lbSummarySourceServer.Location = new Point(64, 34);
            lbSummarySourceServer.Name = "lbSummarySourceServer";
            lbSummarySourceServer.Size = new Size(41, 13);
            lbSummarySourceServer.TabIndex = 30;
            lbSummarySourceServer.Text = "Server:";
            //
            // lbSummarySourceType
            //
            lbSummarySourceType.AutoSize = true;
            lbSummarySourceType.BackColor = Color.Transparent;
            lbSummarySourceType.Location = new Point(64, 16);
            lbSummarySourceType.Name = "lbSummarySourceType";
            lbSummarySourceType.Size = new Size(34, 13);
            lbSummarySourceType.TabIndex = 29;
            lbSummarySourceType.Text = "Type:";
            //
            // label27
            //
            label27.AutoSize = true;
            label27.BackColor = Color.Transparent;
            label27.Location = new Point(22, 73);
            label27.Name = "label27";
            label27.Size = new Size(36, 13);
            label27.TabIndex = 28;
            label27.Text = "Label:";
            //
            // label28
            //
            label28.AutoSize = true;
            label28.BackColor = Color.Transparent;
            label28.Location = new Point(2, 53);
            label28.Name = "label28";
            label28.Size = new Size(56, 13);
            label28.TabIndex = 27;
            label28.Text = "Database:";
            //
            // label29
            //
            label29.AutoSize = true;
            label29.BackColor = Color.Transparent;
            label29.Location = new Point(17, 34);
            label29.Name = "label29";
            label29.Size = new Size(41, 13);
            label29.TabIndex = 26;
            label29.Text = "Server:";
            //
            // label30
            //
            label30.AutoSize = true;
            label30.BackColor = Color.Transparent;
            label30.Location = new Point(24, 16);
            label30.Name = "label30";
            label30.Size = new Size(34, 13);
            label30.TabIndex = 25;
            label30.Text = "Type:";
            //
            // label31
            //
            label31.AutoSize = true;
            label31.BackColor = Color.Transparent;
            label31.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label31.Location = new Point(7, 9);
            label31.Name = "label31";
            label31.Size = new Size(301, 24);
            label31.TabIndex = 44;
            label31.Text = "Synchronization plan summary:";
            //
            // CreateSynchronizationPlanWizard
            //
            ClientSize = new Size(694, 362);
            Controls.Add(PlanWizard);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreateSynchronizationPlanWizard";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Create Synchronization Plan";
            Load += new EventHandler(CreatePlanWizard_Load);
            PlanWizard.ResumeLayout(false);
            Welcome.ResumeLayout(false);
            NamePlan.ResumeLayout(false);
            NamePlan.PerformLayout();
            SelectSource.ResumeLayout(false);
            SelectSource.PerformLayout();
            pnLive.ResumeLayout(false);
            pnLive.PerformLayout();
            pnArchive.ResumeLayout(false);
            pnArchive.PerformLayout();
            ((ISupportInitialize)comboArchivedLabel).EndInit();
            SelectTargets.ResumeLayout(false);
            SelectTargets.PerformLayout();
            SelectObjects.ResumeLayout(false);
            SelectObjects.PerformLayout();
            gbExclusionFilter.ResumeLayout(false);
            SelectOptions.ResumeLayout(false);
            SelectOptions.PerformLayout();
            PresyncScript.ResumeLayout(false);
            PostSyncScript.ResumeLayout(false);
            DefineSchedule.ResumeLayout(false);
            DefineSchedule.PerformLayout();
            pnSchedule.ResumeLayout(false);
            pnSchedule.PerformLayout();
            pnMonthly.ResumeLayout(false);
            pnMonthly.PerformLayout();
            ((ISupportInitialize)tbMonthlyWeekMonthCount).EndInit();
            ((ISupportInitialize)tbMonthlyDayMonthCount).EndInit();
            ((ISupportInitialize)tbMonthlyDayDayCount).EndInit();
            pnWeekly.ResumeLayout(false);
            pnWeekly.PerformLayout();
            ((ISupportInitialize)tbRecurWeeks).EndInit();
            pnDaily.ResumeLayout(false);
            pnDaily.PerformLayout();
            ((ISupportInitialize)tbDailyDays).EndInit();
            DefineAlerts.ResumeLayout(false);
            DefineAlerts.PerformLayout();
            ((ISupportInitialize)utbSendToEmail).EndInit();
            Finish.ResumeLayout(false);
            Finish.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
