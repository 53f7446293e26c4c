/*
 * Edits a synchronization plan in a tabbed modal dialog. The constructor binds the helper combo
 * and list controls to the shared context. Load copies the plan's fields into the controls, and
 * UpdatePlanFromDialog copies them back when Ok or Save As is pressed. Nearly every change event
 * goes to HandleGrayItems, which recomputes which panels and buttons are enabled and whether Ok
 * may be pressed. Schedules travel as a ScheduleDetails type plus up to four integer context
 * slots; FigureOutScheduleDetails writes them and Load reads them back with the same encoding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace SSMConsole
{
    /// <summary>
    /// Summary description for SyncPlanDetailsDlg.
    /// </summary>
    public class SyncPlanDetailsDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button bnRemoveSelected;
        private System.Windows.Forms.Button bnAddTarget;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.MaskedTextBox tbShortName;
        private System.Windows.Forms.TextBox tbPlanName;
        private System.Windows.Forms.GroupBox gbExclusionFilter;
        /// <summary>
        /// Container created by InitializeComponent that owns the tab items and syntax editors
        /// built with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabItem tabItem7;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private DevComponents.DotNetBar.TabItem tabItem8;
        /// <summary>
        /// Shared application context; its schema manager supplies plan names and performs Save As,
        /// and it is handed to the server combo boxes and to child dialogs.
        /// </summary>
        private SSMContext m_context;
        /// <summary>
        /// Short names of all existing plans, trimmed and lower-cased by LoadShortNames, so
        /// HandleGrayItems can compare the typed name case-insensitively.
        /// </summary>
        private List<string> m_shortNames;
        /// <summary>
        /// The caller's plan object itself, not a copy: the cast keeps the same reference, so the
        /// edits made by UpdatePlanFromDialog are visible to whoever passed it in.
        /// </summary>
        private SchemaManager.SynchronizationPlan m_plan;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem bnLicenseServer;
        private DevComponents.DotNetBar.TabItem tabTarget;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblModifiedDate;
        private System.Windows.Forms.Label lblModifiedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblCreateDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label14;
        private DevComponents.DotNetBar.TabItem tabSummary;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem bnDefaults;
        private DevComponents.DotNetBar.ButtonItem bnSelectAll;
        private DevComponents.DotNetBar.TabItem tabObjectFilters;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private MibeDexOptionsCheckedListBox clbCompareOptions;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem bnDefaultOptions;
        private DevComponents.DotNetBar.ButtonItem bnAllOptions;
        private DevComponents.DotNetBar.TabItem tabCompareOptions;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.TabItem tabScripts;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private DevComponents.DotNetBar.TabItem tabSchedule;
        private DevComponents.DotNetBar.ButtonX bnSaveAs;
        private DevComponents.DotNetBar.ButtonX bnOk;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabSource;
        private System.Windows.Forms.Panel pnLive;
        private RegistredServersComboBox comboRunningServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboRunningDatabase;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbRunningServer;
        private System.Windows.Forms.RadioButton rbArchivedSchema;
        private System.Windows.Forms.ListBox lbDatabases;
        private RegistredServersComboBox comboTargetServer;
        private System.Windows.Forms.ListBox lbTargetDatabases;
        private System.Windows.Forms.Button bnEditExclusionFilter;
        private System.Windows.Forms.ListBox lbExclusionFilters;
        private System.Windows.Forms.Button bnAddExclusionFilter;
        private System.Windows.Forms.Button bnRemoveExclusionSelected;
        private System.Windows.Forms.Label label28;
        private MibeDexObjectsCheckedListBox clbObjects;
        private System.Windows.Forms.CheckBox cbDisable;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.Panel pnSchedule;
        private System.Windows.Forms.Panel pnMonthly;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboMonthlyWeekday;
        private System.Windows.Forms.ComboBox comboMonthlyWeekCount;
        private System.Windows.Forms.RadioButton rbMonthlyWeek;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rbMonthlyDay;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.Panel pnWeekly;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
        private System.Windows.Forms.CheckBox cbSunday;
        private System.Windows.Forms.CheckBox cbSaturday;
        private System.Windows.Forms.CheckBox cbFriday;
        private System.Windows.Forms.CheckBox cbTuesday;
        private System.Windows.Forms.CheckBox cbThurday;
        private System.Windows.Forms.CheckBox cbWednesday;
        private System.Windows.Forms.CheckBox cbMonday;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbDaily;
        private System.Windows.Forms.Panel pnDaily;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
        private System.Windows.Forms.Label lbDailyDays;
        private System.Windows.Forms.RadioButton rbDailyWeekday;
        private System.Windows.Forms.RadioButton rbDailyEvery;
        private System.Windows.Forms.Label label12;
        private QWhale.Editor.SyntaxEdit sePreSyncScript;
        private QWhale.Syntax.Schemes.LanguageParser MsSQLParser;
        private QWhale.Editor.SyntaxEdit sePostSyncScript;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
        private System.Windows.Forms.Label label34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;
        private System.Windows.Forms.Panel pnArchive;
        private Infragistics.Win.UltraWinGrid.UltraCombo comboArchivedLabel;
        private System.Windows.Forms.Label label5;
        private SavedSchemaServersComboBox comboArchivedServer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboArchivedDatabase;

        /// <summary>
        /// Throws InvalidCastException if the given plan is not a SynchronizationPlan, because of
        /// the explicit cast below.
        /// </summary>
        public SyncPlanDetailsDlg(SSMContext context, SchemaManager.MaintenancePlan plan)
        {
            m_context = context;
            m_plan = (SchemaManager.SynchronizationPlan) plan;

            InitializeComponent();
            // The SetUpControl calls must follow InitializeComponent, since the combos and list
            // boxes they link together are only created there.
            comboRunningServer.SetUpControl(m_context, comboRunningDatabase);
            comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);
            comboArchivedServer.SetUpControl(m_context, comboArchivedDatabase, comboArchivedLabel);
            clbObjects.SetUpControl(lbExclusionFilters);
            // Loaded here rather than in Load, because setting control values in Load fires
            // TextChanged and CheckedChanged. Those handlers reach HandleGrayItems, which reads
            // m_shortNames.
            LoadShortNames();

            // Gives both month combos a valid index so FigureOutScheduleDetails never reads -1
            // from them; Load overwrites these for monthly-by-weekday plans.
            comboMonthlyWeekday.SelectedIndex = 0;
            comboMonthlyWeekCount.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the list each time it is called, so it is also used after Save As to pick up
        /// the new name.
        /// </summary>
        private void LoadShortNames()
        {
            m_shortNames = new List<string>();
            List<string> shortNames = new List<string>();
            m_context.m_schemaManager.EnumPlanShortNames(ref shortNames);
            foreach (string s in shortNames)
            {
                // Normalizes each name, for example " Nightly " becomes "nightly", matching how
                // HandleGrayItems normalizes the typed name.
                m_shortNames.Add(s.Trim().ToLower());
            }
        }
        /// <summary>
        /// Fills every tab from m_plan and finishes with HandleGrayItems. Each assignment can fire
        /// a change handler mid-way, so the final HandleGrayItems call is what settles the enabled
        /// state once all values are in place.
        /// </summary>
        private void SyncPlanDetailsDlg_Load(object sender, EventArgs e)
        {
            tbShortName.Text = m_plan.m_shortName.Trim();
            tbPlanName.Text = m_plan.m_longName.Trim();
            tbComments.Text = m_plan.m_comments.Trim();

            // The checked list boxes take the stored bit masks directly; the object exclusion
            // lists go in separately through SetObjectExcludes.
            clbCompareOptions.m_checkedMask = m_plan.m_compareSyncOptions;
            clbObjects.m_checkedMask = m_plan.m_compareSyncObjectTypes;
            clbObjects.SetObjectExcludes(m_plan.m_excludeLists);

            sePreSyncScript.Text = m_plan.m_preSyncScript;
            sePostSyncScript.Text = m_plan.m_postSyncScript;

            // populate source tab
            if (m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_LIVE_DB)
            {
                rbRunningServer.Checked = true;
                comboRunningServer.Text = m_plan.m_source.m_fullServerName.Trim();
                comboRunningDatabase.Text = m_plan.m_source.m_databaseName.Trim();
            }
            else
            {
                // use archived schema
                rbArchivedSchema.Checked = true;

                // Server and database must be set before LoadSchemaControls so it loads the labels
                // for that pair; only then can the saved label text be selected.
                comboArchivedServer.Text = m_plan.m_source.m_fullServerName.Trim();
                comboArchivedDatabase.Text = m_plan.m_source.m_databaseName.Trim();
                comboArchivedServer.LoadSchemaControls();
                comboArchivedLabel.Text = m_plan.m_source.m_savedSchemaLabel.Trim();
            }

            // Each target location is shown as one string built by
            // SSMSupport.FormatServerDatabase; UpdatePlanFromDialog later rebuilds
            // DatabaseLocation objects from these same strings.
            foreach (SchemaManager.DatabaseLocation loc in m_plan.m_targetDatabases)
                lbTargetDatabases.Items.Add(SSMSupport.FormatServerDatabase(loc.m_fullServerName, loc.m_databaseName));

            switch (m_plan.m_schedule.m_scheduleType)
            {
                case SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED:
                    cbDisable.Checked = true;
                    break;
                case SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY:
                    rbDaily.Checked = true;
                    // Daily encoding: context1 of 1 means every N days, with N in context2. Any
                    // other value is treated as every weekday, matching the 2 written by
                    // FigureOutScheduleDetails.
                    if (m_plan.m_schedule.m_schedulecontext1 == 1)
                    {
                        rbDailyEvery.Checked = true;
                        tbDailyDays.Value = m_plan.m_schedule.m_schedulecontext2;

                    }
                    else  // weekday
                    {
                        rbDailyWeekday.Checked = true;
                    }
                    break;
                case SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
                    rbWeekly.Checked = true;
                    // Weekly encoding: context1 is the recurrence in weeks and context2 is a bit
                    // set of DAYS flags, tested one flag per check box.
                    tbRecurWeeks.Value = m_plan.m_schedule.m_schedulecontext1;
                    cbMonday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_MONDAY) > 0);
                    cbTuesday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_TUESDAY) > 0);
                    cbWednesday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_WEDNESDAY) > 0);
                    cbThurday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_THURSDAY) > 0);
                    cbFriday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_FRIDAY) > 0);
                    cbSaturday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_SATURDAY) > 0);
                    cbSunday.Checked = ((m_plan.m_schedule.m_schedulecontext2 & (int) SchemaManager.ScheduleDetails.DAYS.DAY_SUNDAY) > 0);
                    break;
                case SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
                    rbMonthly.Checked = true;
                    // Monthly encoding: context1 of 1 means day context2 of every context3 months.
                    // Otherwise context2 is the 1-based week ordinal, context3 the weekday combo
                    // index and context4 the month interval.
                    if (m_plan.m_schedule.m_schedulecontext1 == 1)
                    {
                        rbMonthlyDay.Checked = true;
                        tbMonthlyDayDayCount.Value = m_plan.m_schedule.m_schedulecontext2;
                        tbMonthlyDayMonthCount.Value = m_plan.m_schedule.m_schedulecontext3;

                    }
                    else  // specific day of weeks
                    {
                        rbMonthlyWeek.Checked = true;
                        // The stored ordinal is 1-based, so 3 ("third") selects index 2;
                        // FigureOutScheduleDetails adds the 1 back.
                        comboMonthlyWeekCount.SelectedIndex = m_plan.m_schedule.m_schedulecontext2 - 1;
                        comboMonthlyWeekday.SelectedIndex = m_plan.m_schedule.m_schedulecontext3;
                        tbMonthlyWeekMonthCount.Value = m_plan.m_schedule.m_schedulecontext4;
                    }
                    break;
                default:
                    // An unknown schedule type aborts the Load handler with this exception instead
                    // of showing a partly filled dialog.
                    throw new Exception("Schedule weirdness error!");
            }

            // A disabled schedule carries no meaningful start time, so the picker keeps its
            // default value.
            if (m_plan.m_schedule.m_scheduleType != SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED)
                dtStartTime.Value = m_plan.m_schedule.m_starttime;

            // create/modifed details
            lblCreatedBy.Text = m_plan.m_createdByUserName;
            // Date and time use the current culture's short formats, joined by a space.
            lblCreateDate.Text = m_plan.m_creationTime.ToShortDateString() + " " + m_plan.m_creationTime.ToShortTimeString();
            lblModifiedBy.Text = m_plan.m_lastModifiedByUserName;
            lblModifiedDate.Text = m_plan.m_lastModifiedTime.ToShortDateString() + " " + m_plan.m_lastModifiedTime.ToShortTimeString();

            // alerts
            ucbSendEMail.Checked = ((m_plan.m_EmailAlertFlags & SchemaManager.SQLAlertEvents.ALERT_OFF) != SchemaManager.SQLAlertEvents.ALERT_OFF);
            // A channel counts as on when its flags do not contain the ALERT_OFF bits;
            // UpdatePlanFromDialog writes exactly ALERT_OFF for an unchecked channel.
            ucbGenerateEventLog.Checked = ((m_plan.m_EventLogAlertFlags & SchemaManager.SQLAlertEvents.ALERT_OFF) != SchemaManager.SQLAlertEvents.ALERT_OFF);
            // Alert on error is checked if either channel carries ALERT_ON_ERROR, because the
            // dialog has one shared check box for both channels.
            ucbAlertOnError.Checked =   
                ((((m_plan.m_EmailAlertFlags & SchemaManager.SQLAlertEvents.ALERT_ON_ERROR) == SchemaManager.SQLAlertEvents.ALERT_ON_ERROR) ||
                ((m_plan.m_EventLogAlertFlags & SchemaManager.SQLAlertEvents.ALERT_ON_ERROR) == SchemaManager.SQLAlertEvents.ALERT_ON_ERROR)));

            utbSendToEmail.Text = m_plan.m_emailSentToAddress;

            HandleGrayItems();
        }
        /// <summary>
        /// Recomputes all enable states from scratch and decides whether Ok is enabled. Because it
        /// reads only the current control values, it can be called from any handler in any order.
        /// </summary>
        private void HandleGrayItems()
        {
            pnDaily.Enabled = rbDaily.Checked;
            pnWeekly.Enabled = rbWeekly.Checked;
            pnMonthly.Enabled = rbMonthly.Checked;
            pnLive.Enabled = rbRunningServer.Checked;
            pnArchive.Enabled = rbArchivedSchema.Checked;

            bool saveEnabled = true;
            // The name is trimmed and lower-cased the same way as the m_shortNames entries, so
            // "Nightly" and "nightly" collide.
            string name = tbShortName.Text.Trim().ToLower();

            // verify short name
            if (name.Length == 0)
                saveEnabled = false;
            // The plan's own current name is exempt, so reopening an existing plan is not blocked
            // by its own entry in the list.
            if ((name.Length > 0) && (name != m_plan.m_shortName.Trim().ToLower()))
                if (m_shortNames.IndexOf(name) > -1)
                    saveEnabled = false;

            // no spaces
            if (name.IndexOf(" ") > 0)
                saveEnabled = false;

            // A plan needs at least one target database before it can be saved.
            if (lbTargetDatabases.Items.Count == 0)
                saveEnabled = false;

            // Disabling scheduling greys out both the recurrence panel and the start time picker.
            pnSchedule.Enabled = !cbDisable.Checked;
            dtStartTime.Enabled = !cbDisable.Checked;

            // A schedule is built from the current controls only so its ValidSchedule result can
            // gate Ok; nothing is saved here.
            SchemaManager.ScheduleDetails deets = FigureOutScheduleDetails();

            // specialized days
            if (!deets.ValidSchedule())
                saveEnabled = false;

            gbExclusionFilter.Enabled = clbObjects.SelectedIndices.Count > 0;
            bool supportsExcludes = clbObjects.SelectedIndexSupportsExcludes();
            // This assignment replaces the one just above, so the group's final state depends only
            // on whether the selected object type supports exclusions.
            gbExclusionFilter.Enabled = supportsExcludes;

            if (supportsExcludes)
            {
                // The exclusion Edit and Remove buttons are touched only while an object type is
                // selected; otherwise they keep their last state inside the group.
                if (clbObjects.SelectedIndices.Count > 0)
                {
                    bnRemoveExclusionSelected.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
                    bnEditExclusionFilter.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
                }
            }
            // Removing needs a selected target; adding needs a selected database in the server's
            // database list.
            bnRemoveSelected.Enabled = (lbTargetDatabases.SelectedItems.Count > 0);
            bnAddTarget.Enabled = (lbDatabases.SelectedItems.Count > 0);

            // send email enabled
            if (ucbSendEMail.Checked)
            {
                utbSendToEmail.Enabled = true;
                // An e-mail alert with an empty address blocks saving.
                if (utbSendToEmail.Text.Trim().Length == 0)
                    saveEnabled = false;
            }

            // alert targets only enabled when alert on error is checked
            utbSendToEmail.Enabled = ucbAlertOnError.Checked;
            ucbSendEMail.Enabled   = ucbAlertOnError.Checked;   
            ucbGenerateEventLog.Enabled = ucbAlertOnError.Checked;   

            utbSendToEmail.Enabled = ucbSendEMail.Checked && ucbSendEMail.Enabled;

            bnOk.Enabled = saveEnabled;
        }
        private void bnDefaults_Click(object sender, EventArgs e)
        {
            // Each preset button replaces the whole mask with a fixed value, discarding whatever
            // was checked before; HandleGrayItems is not called afterwards.
            clbObjects.m_checkedMask = 4502496833044476ul;
        }
        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            clbObjects.m_checkedMask = 1152921504606846975ul;
        }
        private void bnDefaultOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 620958809971ul;
        }
        private void bnAllOptions_Click(object sender, EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 281474976710655ul;
        }

        /// <summary>
        /// The schedule and source radio handlers only re-run HandleGrayItems so the matching panel
        /// is enabled and the others are greyed.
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
        private void rbDB1ArchivedSchema_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        /// <summary>
        /// Re-checks the short name on every edit so Ok follows name emptiness and collisions while
        /// typing.
        /// </summary>
        private void tbShortName_TextChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// Adds each database chosen on the target server unless an identical entry is already
        /// listed; ListBox.FindStringExact ignores case.
        /// </summary>
        private void bnAddTarget_Click(object sender, EventArgs e)
        {
            List<string> databaseNames = comboTargetServer.GetSelectedDatabaseNames();
            foreach (string name in databaseNames)
            {
                // only add item to list if server and database aren't already listed
                if (lbTargetDatabases.FindStringExact(name) == ListBox.NoMatches)
                {
                    // Add returns the new item's index; setting TopIndex to it scrolls the list so
                    // the item just added is visible.
                    int topindex = lbTargetDatabases.Items.Add(name);
                    lbTargetDatabases.TopIndex = topindex;
                }
            }
            HandleGrayItems();
        }

        private void bnRemoveSelected_Click(object sender, EventArgs e)
        {
            // The list allows multiple selection, so each removal is repeated until nothing is
            // selected.
            while (lbTargetDatabases.SelectedItems.Count > 0)
                lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);

            HandleGrayItems();
        }
        private void cbDisable_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        /// <summary>
        /// Each day check box re-runs HandleGrayItems so ValidSchedule sees the changed weekly day
        /// set.
        /// </summary>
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
        /// <summary>
        /// A new object type selection changes whether the exclusion filter group applies, so the
        /// enable states are recomputed.
        /// </summary>
        private void clbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        private void lbExclusionFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        /// <summary>
        /// The exclusion buttons delegate to clbObjects, which was linked to lbExclusionFilters in
        /// the constructor and keeps the per-type exclusion lists.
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
        /// Converts the schedule controls into the context-slot encoding that Load reads back. The
        /// three frequency radios share pnSchedule, so exactly one of the three blocks below
        /// applies.
        /// </summary>
        private SchemaManager.ScheduleDetails FigureOutScheduleDetails()
        {
            SchemaManager.ScheduleDetails deets = new SchemaManager.ScheduleDetails();

            // Returns early for a disabled schedule, leaving the start time and all context slots
            // at their defaults.
            if (cbDisable.Checked)
            {
                deets.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                return deets;
            }

            deets.m_starttime = dtStartTime.Value;
            if (rbDaily.Checked)
            {
                deets.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
                if (rbDailyEvery.Checked)
                {
                    deets.m_schedulecontext1 = 1;
                    deets.m_schedulecontext2 = (int)tbDailyDays.Value;
                }
                else
                    deets.m_schedulecontext1 = 2;
            }
            if (rbWeekly.Checked)
            {
                deets.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
                deets.m_schedulecontext1 = (int)tbRecurWeeks.Value;
                deets.m_schedulecontext2 = 0;
                // Flags are ORed one by one; for example Monday and Friday checked gives
                // DAY_MONDAY | DAY_FRIDAY, stored as an int in context2.
                SchemaManager.ScheduleDetails.DAYS days = 0;
                if (cbMonday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_MONDAY;
                if (cbTuesday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_TUESDAY;
                if (cbWednesday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_WEDNESDAY;
                if (cbThurday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_THURSDAY;
                if (cbFriday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_FRIDAY;
                if (cbSaturday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_SATURDAY;
                if (cbSunday.Checked) days |= SchemaManager.ScheduleDetails.DAYS.DAY_SUNDAY;
                deets.m_schedulecontext2 = (int)days;
            }
            if (rbMonthly.Checked)
            {
                deets.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;
                if (rbMonthlyDay.Checked)
                {
                    deets.m_schedulecontext1 = 1;
                    deets.m_schedulecontext2 = (int)tbMonthlyDayDayCount.Value;
                    deets.m_schedulecontext3 = (int)tbMonthlyDayMonthCount.Value;
                }
                else
                {
                    deets.m_schedulecontext1 = 2;
                    // Combo index 0 ("first") is stored as 1 and index 4 ("last") as 5; the
                    // weekday index is stored unchanged, so "Sunday" is 3.
                    deets.m_schedulecontext2 = comboMonthlyWeekCount.SelectedIndex + 1;
                    deets.m_schedulecontext3 = comboMonthlyWeekday.SelectedIndex;
                    deets.m_schedulecontext4 = (int)tbMonthlyWeekMonthCount.Value;
                }
            }

            return deets;
        }
        /// <summary>
        /// Builds the source description from whichever radio is checked. The archive record number
        /// is not set here; UpdatePlanFromDialog adds it afterwards.
        /// </summary>
        private SchemaManager.DatabaseSource FigureOutSource()
        {
            SchemaManager.DatabaseSource source = new SchemaManager.DatabaseSource();

            if (rbRunningServer.Checked)
            {
                source.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
                source.m_fullServerName = comboRunningServer.Text.Trim();
                source.m_databaseName = comboRunningDatabase.Text.Trim();
            }
            else
            {
                // Archived Schemas
                source.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
                source.m_fullServerName = comboArchivedServer.Text.Trim();
                source.m_databaseName = comboArchivedDatabase.Text.Trim();
                source.m_savedSchemaLabel = comboArchivedLabel.Text.Trim();
            }

            return source;
        }
        private void tbShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 32 || tbShortName.Text.Length > 100)
            {
                e.Handled = true;
                System.Media.SystemSounds.Beep.Play();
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
        /// Opens the list of current plans modally with the shared context; nothing is read back
        /// from it.
        /// </summary>
        private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
        {
            ShowCurrentPlansDlg dlg = new ShowCurrentPlansDlg(m_context);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Updates internal plan with values entered by user in dialog
        /// </summary>
        private void UpdatePlanFromDialog()
        {
            // Overwrites every editable field of m_plan, so callers must run ArchivedLabelMissing
            // first when the source is archived.
            m_plan.m_shortName = tbShortName.Text.Trim();
            m_plan.m_longName = tbPlanName.Text.Trim();
            m_plan.m_comments = tbComments.Text.Trim();
            m_plan.m_planType = SchemaManager.SQLPlanType.SM_SYNCHRONIZATION;

            m_plan.m_compareSyncOptions = clbCompareOptions.m_checkedMask;
            m_plan.m_compareSyncObjectTypes = clbObjects.m_checkedMask;
            m_plan.m_excludeLists = clbObjects.GetObjectExcludes();

            m_plan.m_source = FigureOutSource();
            if (m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
            {
                // Safe to dereference only because both callers have already checked ActiveRow
                // through ArchivedLabelMissing; "recno" is the hidden value column of the label
                // combo.
                m_plan.m_source.m_archiveIndex = (int)comboArchivedLabel.ActiveRow.Cells["recno"].Value;
            }

            // The target list is replaced, not merged, so removed entries disappear from the plan.
            m_plan.m_targetDatabases = new List<SchemaManager.DatabaseLocation>();
            foreach (string s in lbTargetDatabases.Items)
            {
                // Each DatabaseLocation is built straight from the list text, whether it came from
                // Load's formatted string or from the target server combo.
                m_plan.m_targetDatabases.Add(new SchemaManager.DatabaseLocation(s));
            }

            m_plan.m_schedule = FigureOutScheduleDetails();

            m_plan.m_preSyncScript = sePreSyncScript.Text;
            m_plan.m_postSyncScript = sePostSyncScript.Text;

            // email
            m_plan.m_emailSentToAddress  = utbSendToEmail.Text.Trim();
            // The e-mail body, subject and event details are reset to empty on every save.
            m_plan.m_emailBody           = "";
            m_plan.m_emailSubjectText    = "";
            m_plan.m_eventDetails        = "";

            if (!ucbSendEMail.Checked)
                m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;    
            else
            {
                // always alert on success
                m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnError.Checked)
                    m_plan.m_EmailAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
            }

            if (!ucbGenerateEventLog.Checked)
                m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;   
            else
            {
                // always alert on success
                m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
                if (ucbAlertOnError.Checked)
                    m_plan.m_EventLogAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
            }
        }
        /// <summary>
        /// Warns and returns true when the archived source is selected with no label row chosen;
        /// the live source never fails this check.
        /// </summary>
        private bool ArchivedLabelMissing()
        {
            if (!rbRunningServer.Checked && comboArchivedLabel.ActiveRow == null)
            {
                MessageBox.Show(this, "Select a label for the archived schema.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }
        private void bnOk_Click(object sender, EventArgs e)
        {
            // bnOk has DialogResult OK, so the form would close on click; resetting it to None
            // keeps the dialog open for the user to pick a label.
            if (ArchivedLabelMissing())
            {
                DialogResult = DialogResult.None;
                return;
            }
            UpdatePlanFromDialog();

            DialogResult = DialogResult.OK;
            Close();
        }
        private void bnSaveAs_Click(object sender, EventArgs e)
        {
            if (ArchivedLabelMissing())
                return;
            // m_plan is updated before the name prompt, so it holds the edited values even if the
            // user then cancels Save As.
            UpdatePlanFromDialog();

            SaveAsPlansDlg dlg = new SaveAsPlansDlg(m_context);
            // The suggested name is the current short name with "1" appended, for example
            // "nightly" becomes "nightly1".
            dlg.m_planName = m_plan.m_shortName + "1";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                int planId=0;
                // planId is passed by reference for SavePlanAs to fill; only a result of 1 is
                // treated as success.
                int result = m_context.m_schemaManager.SavePlanAs(m_plan, dlg.m_planName.Trim(), ref planId);
                if (result != 1)
                {
                    // Any result other than 1 is written to the console and shown to the user, and
                    // the short names are still reloaded.
                    Console.WriteLine("Unable to save plan during a Save As operation. Result code: {0}", result);
                    MessageBox.Show(this, "Unable to save the plan. Result code: " + result, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloading the names makes the newly saved name count as taken for later
                // short-name checks.
                LoadShortNames();
            }
        }
        private void rbRunningServer_CheckedChanged(object sender, EventArgs e)
        {
            HandleGrayItems();
        }
        private void bnLicenseServer_Click(object sender, EventArgs e)
        {
            // After a successful server registration both registered-server combos are refreshed;
            // the archived-schema server combo is left alone.
            DialogResult res = SSMSupport.RunRegisterServerWizard(m_context);
            if (res == DialogResult.OK)
            {
                comboRunningServer.RefreshServerList();
                comboTargetServer.RefreshServerList();
            }
        }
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
        /// Disposes the designer container, and with it the components created on it, before the
        /// base form tears down its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control and lays out the eight tab pages: summary, source, object filters,
        /// targets, comparison options, scripts, schedule and alerts. It also subscribes the event
        /// handlers above, which is why the constructor calls it before any SetUpControl.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptureTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncPlanDetailsDlg));
            tabItem4 = new DevComponents.DotNetBar.TabItem(components);
            tabItem6 = new DevComponents.DotNetBar.TabItem(components);
            tabItem3 = new DevComponents.DotNetBar.TabItem(components);
            tabItem7 = new DevComponents.DotNetBar.TabItem(components);
            tabItem9 = new DevComponents.DotNetBar.TabItem(components);
            tabItem8 = new DevComponents.DotNetBar.TabItem(components);
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            bnSaveAs = new DevComponents.DotNetBar.ButtonX();
            bnOk = new DevComponents.DotNetBar.ButtonX();
            bnCancel = new DevComponents.DotNetBar.ButtonX();
            tabControl2 = new DevComponents.DotNetBar.TabControl();
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            pnArchive = new System.Windows.Forms.Panel();
            comboArchivedLabel = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label5 = new System.Windows.Forms.Label();
            comboArchivedServer = new SavedSchemaServersComboBox();
            label6 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            comboArchivedDatabase = new System.Windows.Forms.ComboBox();
            pnLive = new System.Windows.Forms.Panel();
            comboRunningServer = new RegistredServersComboBox();
            label1 = new System.Windows.Forms.Label();
            comboRunningDatabase = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            rbRunningServer = new System.Windows.Forms.RadioButton();
            rbArchivedSchema = new System.Windows.Forms.RadioButton();
            tabSource = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            lblModifiedDate = new System.Windows.Forms.Label();
            lblModifiedBy = new System.Windows.Forms.Label();
            lblCreatedBy = new System.Windows.Forms.Label();
            lblCreateDate = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tbComments = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            tbShortName = new System.Windows.Forms.MaskedTextBox();
            tbPlanName = new System.Windows.Forms.TextBox();
            tabSummary = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            label35 = new System.Windows.Forms.Label();
            ucbAlertOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            label34 = new System.Windows.Forms.Label();
            ucbGenerateEventLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ucbSendEMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            utbSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tabItem1 = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            cbDisable = new System.Windows.Forms.CheckBox();
            dtStartTime = new System.Windows.Forms.DateTimePicker();
            pnSchedule = new System.Windows.Forms.Panel();
            pnMonthly = new System.Windows.Forms.Panel();
            tbMonthlyWeekMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tbMonthlyDayMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tbMonthlyDayDayCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            comboMonthlyWeekday = new System.Windows.Forms.ComboBox();
            comboMonthlyWeekCount = new System.Windows.Forms.ComboBox();
            rbMonthlyWeek = new System.Windows.Forms.RadioButton();
            label20 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            rbMonthlyDay = new System.Windows.Forms.RadioButton();
            rbMonthly = new System.Windows.Forms.RadioButton();
            pnWeekly = new System.Windows.Forms.Panel();
            tbRecurWeeks = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cbSunday = new System.Windows.Forms.CheckBox();
            cbSaturday = new System.Windows.Forms.CheckBox();
            cbFriday = new System.Windows.Forms.CheckBox();
            cbTuesday = new System.Windows.Forms.CheckBox();
            cbThurday = new System.Windows.Forms.CheckBox();
            cbWednesday = new System.Windows.Forms.CheckBox();
            cbMonday = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            rbWeekly = new System.Windows.Forms.RadioButton();
            rbDaily = new System.Windows.Forms.RadioButton();
            pnDaily = new System.Windows.Forms.Panel();
            tbDailyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            lbDailyDays = new System.Windows.Forms.Label();
            rbDailyWeekday = new System.Windows.Forms.RadioButton();
            rbDailyEvery = new System.Windows.Forms.RadioButton();
            label12 = new System.Windows.Forms.Label();
            tabSchedule = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            tabControl3 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            sePreSyncScript = new QWhale.Editor.SyntaxEdit(components);
            MsSQLParser = new QWhale.Syntax.Schemes.LanguageParser();
            tabPage2 = new System.Windows.Forms.TabPage();
            sePostSyncScript = new QWhale.Editor.SyntaxEdit(components);
            tabScripts = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            clbCompareOptions = new MibeDexOptionsCheckedListBox();
            ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            bnDefaultOptions = new DevComponents.DotNetBar.ButtonItem();
            bnAllOptions = new DevComponents.DotNetBar.ButtonItem();
            tabCompareOptions = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            lbDatabases = new System.Windows.Forms.ListBox();
            bnRemoveSelected = new System.Windows.Forms.Button();
            bnAddTarget = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            comboTargetServer = new RegistredServersComboBox();
            lbTargetDatabases = new System.Windows.Forms.ListBox();
            ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            bnLicenseServer = new DevComponents.DotNetBar.ButtonItem();
            tabTarget = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            gbExclusionFilter = new System.Windows.Forms.GroupBox();
            bnEditExclusionFilter = new System.Windows.Forms.Button();
            lbExclusionFilters = new System.Windows.Forms.ListBox();
            bnAddExclusionFilter = new System.Windows.Forms.Button();
            bnRemoveExclusionSelected = new System.Windows.Forms.Button();
            label28 = new System.Windows.Forms.Label();
            clbObjects = new MibeDexObjectsCheckedListBox();
            ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            bnDefaults = new DevComponents.DotNetBar.ButtonItem();
            bnSelectAll = new DevComponents.DotNetBar.ButtonItem();
            tabObjectFilters = new DevComponents.DotNetBar.TabItem(components);
            panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabControl2)).BeginInit();
            tabControl2.SuspendLayout();
            tabControlPanel1.SuspendLayout();
            pnArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboArchivedLabel)).BeginInit();
            pnLive.SuspendLayout();
            tabControlPanel4.SuspendLayout();
            tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(utbSendToEmail)).BeginInit();
            tabControlPanel7.SuspendLayout();
            pnSchedule.SuspendLayout();
            pnMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyWeekMonthCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyDayMonthCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyDayDayCount)).BeginInit();
            pnWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRecurWeeks)).BeginInit();
            pnDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbDailyDays)).BeginInit();
            tabControlPanel8.SuspendLayout();
            tabControl3.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabControlPanel6.SuspendLayout();
            tabControlPanel5.SuspendLayout();
            tabControlPanel3.SuspendLayout();
            gbExclusionFilter.SuspendLayout();
            SuspendLayout();
            // 
            // tabItem4
            // 
            tabItem4.Name = "tabItem4";
            tabItem4.Text = "Summary";
            // 
            // tabItem6
            // 
            tabItem6.Name = "tabItem6";
            tabItem6.Text = "Target";
            // 
            // tabItem3
            // 
            tabItem3.Name = "tabItem3";
            tabItem3.Text = "Objects filter";
            // 
            // tabItem7
            // 
            tabItem7.Name = "tabItem7";
            tabItem7.Text = "Comparison options";
            // 
            // tabItem9
            // 
            tabItem9.Name = "tabItem9";
            tabItem9.Text = "Pre/Post";
            // 
            // tabItem8
            // 
            tabItem8.Name = "tabItem8";
            tabItem8.Text = "Schedule";
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.Controls.Add(bnSaveAs);
            panelEx1.Controls.Add(bnOk);
            panelEx1.Controls.Add(bnCancel);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelEx1.Location = new System.Drawing.Point(0, 312);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(642, 37);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            panelEx1.ThemeAware = true;
            // 
            // bnSaveAs
            // 
            bnSaveAs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            bnSaveAs.ColorScheme.DockSiteBackColorGradientAngle = 0;
            bnSaveAs.Location = new System.Drawing.Point(22, 6);
            bnSaveAs.Name = "bnSaveAs";
            bnSaveAs.Size = new System.Drawing.Size(75, 23);
            bnSaveAs.TabIndex = 2;
            bnSaveAs.Text = "Save As";
            bnSaveAs.ThemeAware = true;
            bnSaveAs.Click += new System.EventHandler(bnSaveAs_Click);
            // 
            // bnOk
            // 
            bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            bnOk.ColorScheme.DockSiteBackColorGradientAngle = 0;
            bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            bnOk.Location = new System.Drawing.Point(474, 6);
            bnOk.Name = "bnOk";
            bnOk.Size = new System.Drawing.Size(75, 23);
            bnOk.TabIndex = 1;
            bnOk.Text = "Ok";
            bnOk.ThemeAware = true;
            bnOk.Click += new System.EventHandler(bnOk_Click);
            // 
            // bnCancel
            // 
            bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            bnCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            bnCancel.Location = new System.Drawing.Point(555, 6);
            bnCancel.Name = "bnCancel";
            bnCancel.Size = new System.Drawing.Size(75, 23);
            bnCancel.TabIndex = 0;
            bnCancel.Text = "Cancel";
            bnCancel.ThemeAware = true;
            // 
            // tabControl2
            // 
            tabControl2.CanReorderTabs = true;
            tabControl2.Controls.Add(tabControlPanel4);
            tabControl2.Controls.Add(tabControlPanel5);
            tabControl2.Controls.Add(tabControlPanel3);
            tabControl2.Controls.Add(tabControlPanel1);
            tabControl2.Controls.Add(tabControlPanel2);
            tabControl2.Controls.Add(tabControlPanel7);
            tabControl2.Controls.Add(tabControlPanel8);
            tabControl2.Controls.Add(tabControlPanel6);
            tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl2.Location = new System.Drawing.Point(0, 0);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            tabControl2.SelectedTabIndex = 0;
            tabControl2.Size = new System.Drawing.Size(642, 312);
            tabControl2.TabIndex = 33;
            tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            tabControl2.Tabs.Add(tabSummary);
            tabControl2.Tabs.Add(tabSource);
            tabControl2.Tabs.Add(tabObjectFilters);
            tabControl2.Tabs.Add(tabTarget);
            tabControl2.Tabs.Add(tabCompareOptions);
            tabControl2.Tabs.Add(tabScripts);
            tabControl2.Tabs.Add(tabSchedule);
            tabControl2.Tabs.Add(tabItem1);
            tabControl2.Text = "Alerts";
            tabControl2.ThemeAware = true;
            // 
            // tabControlPanel1
            // 
            tabControlPanel1.Controls.Add(pnArchive);
            tabControlPanel1.Controls.Add(pnLive);
            tabControlPanel1.Controls.Add(rbRunningServer);
            tabControlPanel1.Controls.Add(rbArchivedSchema);
            tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel1.Size = new System.Drawing.Size(642, 286);
            tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 7;
            tabControlPanel1.TabItem = tabSource;
            // 
            // pnArchive
            // 
            pnArchive.BackColor = System.Drawing.Color.Transparent;
            pnArchive.Controls.Add(comboArchivedLabel);
            pnArchive.Controls.Add(label5);
            pnArchive.Controls.Add(comboArchivedServer);
            pnArchive.Controls.Add(label6);
            pnArchive.Controls.Add(label9);
            pnArchive.Controls.Add(comboArchivedDatabase);
            pnArchive.Location = new System.Drawing.Point(40, 155);
            pnArchive.Name = "pnArchive";
            pnArchive.Size = new System.Drawing.Size(590, 86);
            pnArchive.TabIndex = 21;
            // 
            // comboArchivedLabel
            // 
            comboArchivedLabel.AutoEdit = false;
            comboArchivedLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            comboArchivedLabel.DisplayLayout.Appearance = appearance1;
            comboArchivedLabel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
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
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            comboArchivedLabel.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            comboArchivedLabel.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            comboArchivedLabel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            comboArchivedLabel.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            comboArchivedLabel.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            comboArchivedLabel.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            comboArchivedLabel.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            comboArchivedLabel.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            comboArchivedLabel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            comboArchivedLabel.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            comboArchivedLabel.DisplayLayout.Override.CellAppearance = appearance8;
            comboArchivedLabel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            comboArchivedLabel.DisplayLayout.Override.CellPadding = 0;
            comboArchivedLabel.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            comboArchivedLabel.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            comboArchivedLabel.DisplayLayout.Override.HeaderAppearance = appearance10;
            comboArchivedLabel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            comboArchivedLabel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            comboArchivedLabel.DisplayLayout.Override.RowAppearance = appearance11;
            comboArchivedLabel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            comboArchivedLabel.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            comboArchivedLabel.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            comboArchivedLabel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            comboArchivedLabel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            comboArchivedLabel.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            comboArchivedLabel.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            comboArchivedLabel.DisplayMember = "Label";
            comboArchivedLabel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            comboArchivedLabel.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            comboArchivedLabel.DropDownWidth = 600;
            comboArchivedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboArchivedLabel.LimitToList = true;
            comboArchivedLabel.Location = new System.Drawing.Point(61, 57);
            comboArchivedLabel.MaxDropDownItems = 20;
            comboArchivedLabel.Name = "comboArchivedLabel";
            comboArchivedLabel.Size = new System.Drawing.Size(512, 22);
            comboArchivedLabel.TabIndex = 16;
            comboArchivedLabel.ValueMember = "recno";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Location = new System.Drawing.Point(18, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(38, 13);
            label5.TabIndex = 6;
            label5.Text = "Server";
            // 
            // comboArchivedServer
            // 
            comboArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboArchivedServer.FormattingEnabled = true;
            comboArchivedServer.Location = new System.Drawing.Point(61, 5);
            comboArchivedServer.Name = "comboArchivedServer";
            comboArchivedServer.Size = new System.Drawing.Size(512, 21);
            comboArchivedServer.TabIndex = 7;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Location = new System.Drawing.Point(3, 34);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 13);
            label6.TabIndex = 8;
            label6.Text = "Database";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Location = new System.Drawing.Point(23, 62);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(33, 13);
            label9.TabIndex = 10;
            label9.Text = "Label";
            // 
            // comboArchivedDatabase
            // 
            comboArchivedDatabase.FormattingEnabled = true;
            comboArchivedDatabase.Location = new System.Drawing.Point(61, 30);
            comboArchivedDatabase.Name = "comboArchivedDatabase";
            comboArchivedDatabase.Size = new System.Drawing.Size(512, 21);
            comboArchivedDatabase.TabIndex = 9;
            // 
            // pnLive
            // 
            pnLive.BackColor = System.Drawing.Color.Transparent;
            pnLive.Controls.Add(comboRunningServer);
            pnLive.Controls.Add(label1);
            pnLive.Controls.Add(comboRunningDatabase);
            pnLive.Controls.Add(label15);
            pnLive.Location = new System.Drawing.Point(40, 37);
            pnLive.Name = "pnLive";
            pnLive.Size = new System.Drawing.Size(590, 60);
            pnLive.TabIndex = 18;
            // 
            // comboRunningServer
            // 
            comboRunningServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboRunningServer.FormattingEnabled = true;
            comboRunningServer.Location = new System.Drawing.Point(61, 5);
            comboRunningServer.Name = "comboRunningServer";
            comboRunningServer.Size = new System.Drawing.Size(512, 21);
            comboRunningServer.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(16, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 0;
            label1.Text = "Server";
            // 
            // comboRunningDatabase
            // 
            comboRunningDatabase.FormattingEnabled = true;
            comboRunningDatabase.Location = new System.Drawing.Point(61, 30);
            comboRunningDatabase.Name = "comboRunningDatabase";
            comboRunningDatabase.Size = new System.Drawing.Size(512, 21);
            comboRunningDatabase.TabIndex = 4;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Location = new System.Drawing.Point(1, 32);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(53, 13);
            label15.TabIndex = 3;
            label15.Text = "Database";
            // 
            // rbRunningServer
            // 
            rbRunningServer.AutoSize = true;
            rbRunningServer.BackColor = System.Drawing.Color.Transparent;
            rbRunningServer.Checked = true;
            rbRunningServer.Location = new System.Drawing.Point(27, 18);
            rbRunningServer.Name = "rbRunningServer";
            rbRunningServer.Size = new System.Drawing.Size(181, 17);
            rbRunningServer.TabIndex = 15;
            rbRunningServer.TabStop = true;
            rbRunningServer.Text = "Synchronize from a live database";
            rbRunningServer.UseVisualStyleBackColor = false;
            rbRunningServer.CheckedChanged += new System.EventHandler(rbRunningServer_CheckedChanged);
            // 
            // rbArchivedSchema
            // 
            rbArchivedSchema.AutoSize = true;
            rbArchivedSchema.BackColor = System.Drawing.Color.Transparent;
            rbArchivedSchema.Location = new System.Drawing.Point(27, 132);
            rbArchivedSchema.Name = "rbArchivedSchema";
            rbArchivedSchema.Size = new System.Drawing.Size(199, 17);
            rbArchivedSchema.TabIndex = 16;
            rbArchivedSchema.Text = "Synchronize from a archived schema";
            rbArchivedSchema.UseVisualStyleBackColor = false;
            rbArchivedSchema.CheckedChanged += new System.EventHandler(rbDB1ArchivedSchema_CheckedChanged);
            // 
            // tabSource
            // 
            tabSource.AttachedControl = tabControlPanel1;
            tabSource.Name = "tabSource";
            tabSource.Text = "Source";
            // 
            // tabControlPanel4
            // 
            tabControlPanel4.Controls.Add(label7);
            tabControlPanel4.Controls.Add(label8);
            tabControlPanel4.Controls.Add(lblModifiedDate);
            tabControlPanel4.Controls.Add(lblModifiedBy);
            tabControlPanel4.Controls.Add(lblCreatedBy);
            tabControlPanel4.Controls.Add(lblCreateDate);
            tabControlPanel4.Controls.Add(label4);
            tabControlPanel4.Controls.Add(label3);
            tabControlPanel4.Controls.Add(tbComments);
            tabControlPanel4.Controls.Add(label14);
            tabControlPanel4.Controls.Add(label17);
            tabControlPanel4.Controls.Add(label18);
            tabControlPanel4.Controls.Add(tbShortName);
            tabControlPanel4.Controls.Add(tbPlanName);
            tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            tabControlPanel4.Name = "tabControlPanel4";
            tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel4.Size = new System.Drawing.Size(642, 286);
            tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel4.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel4.Style.GradientAngle = 90;
            tabControlPanel4.TabIndex = 1;
            tabControlPanel4.TabItem = tabSummary;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Location = new System.Drawing.Point(370, 251);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(93, 13);
            label7.TabIndex = 34;
            label7.Text = "Modification Date:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Location = new System.Drawing.Point(377, 238);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(86, 13);
            label8.TabIndex = 35;
            label8.Text = "Last modified by:";
            // 
            // lblModifiedDate
            // 
            lblModifiedDate.AutoSize = true;
            lblModifiedDate.BackColor = System.Drawing.Color.Transparent;
            lblModifiedDate.Location = new System.Drawing.Point(464, 251);
            lblModifiedDate.Name = "lblModifiedDate";
            lblModifiedDate.Size = new System.Drawing.Size(111, 13);
            lblModifiedDate.TabIndex = 36;
            lblModifiedDate.Text = "3/13/ 2006 10:15 AM";
            // 
            // lblModifiedBy
            // 
            lblModifiedBy.AutoSize = true;
            lblModifiedBy.BackColor = System.Drawing.Color.Transparent;
            lblModifiedBy.Location = new System.Drawing.Point(464, 238);
            lblModifiedBy.Name = "lblModifiedBy";
            lblModifiedBy.Size = new System.Drawing.Size(125, 13);
            lblModifiedBy.TabIndex = 37;
            lblModifiedBy.Text = "ByExampleCorp\\jdoe";
            // 
            // lblCreatedBy
            // 
            lblCreatedBy.AutoSize = true;
            lblCreatedBy.BackColor = System.Drawing.Color.Transparent;
            lblCreatedBy.Location = new System.Drawing.Point(171, 237);
            lblCreatedBy.Name = "lblCreatedBy";
            lblCreatedBy.Size = new System.Drawing.Size(125, 13);
            lblCreatedBy.TabIndex = 33;
            lblCreatedBy.Text = "ByExampleCorp\\jdoe";
            // 
            // lblCreateDate
            // 
            lblCreateDate.AutoSize = true;
            lblCreateDate.BackColor = System.Drawing.Color.Transparent;
            lblCreateDate.Location = new System.Drawing.Point(171, 250);
            lblCreateDate.Name = "lblCreateDate";
            lblCreateDate.Size = new System.Drawing.Size(102, 13);
            lblCreateDate.TabIndex = 32;
            lblCreateDate.Text = "3/12/2006 4:20 PM";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(109, 237);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(61, 13);
            label4.TabIndex = 31;
            label4.Text = "Created by:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(95, 250);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(75, 13);
            label3.TabIndex = 30;
            label3.Text = "Creation Date:";
            // 
            // tbComments
            // 
            tbComments.Location = new System.Drawing.Point(97, 60);
            tbComments.MaxLength = 200;
            tbComments.Multiline = true;
            tbComments.Name = "tbComments";
            tbComments.Size = new System.Drawing.Size(533, 174);
            tbComments.TabIndex = 29;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Location = new System.Drawing.Point(34, 60);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(59, 13);
            label14.TabIndex = 28;
            label14.Text = "Comments:";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Location = new System.Drawing.Point(30, 38);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(63, 13);
            label17.TabIndex = 20;
            label17.Text = "Description:";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.Color.Transparent;
            label18.Location = new System.Drawing.Point(31, 11);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(62, 13);
            label18.TabIndex = 21;
            label18.Text = "Plan Name:";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbShortName
            // 
            tbShortName.Location = new System.Drawing.Point(97, 7);
            tbShortName.Name = "tbShortName";
            tbShortName.Size = new System.Drawing.Size(138, 20);
            tbShortName.TabIndex = 22;
            tbShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbShortName_KeyPress);
            tbShortName.TextChanged += new System.EventHandler(tbShortName_TextChanged);
            // 
            // tbPlanName
            // 
            tbPlanName.Location = new System.Drawing.Point(97, 34);
            tbPlanName.MaxLength = 100;
            tbPlanName.Name = "tbPlanName";
            tbPlanName.Size = new System.Drawing.Size(533, 20);
            tbPlanName.TabIndex = 23;
            // 
            // tabSummary
            // 
            tabSummary.AttachedControl = tabControlPanel4;
            tabSummary.Name = "tabSummary";
            tabSummary.Text = "Summary";
            // 
            // tabControlPanel2
            // 
            tabControlPanel2.Controls.Add(ultraLabel1);
            tabControlPanel2.Controls.Add(label35);
            tabControlPanel2.Controls.Add(ucbAlertOnError);
            tabControlPanel2.Controls.Add(label34);
            tabControlPanel2.Controls.Add(ucbGenerateEventLog);
            tabControlPanel2.Controls.Add(ucbSendEMail);
            tabControlPanel2.Controls.Add(ultraLabel3);
            tabControlPanel2.Controls.Add(utbSendToEmail);
            tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            tabControlPanel2.Name = "tabControlPanel2";
            tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel2.Size = new System.Drawing.Size(642, 286);
            tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel2.Style.GradientAngle = 90;
            tabControlPanel2.TabIndex = 8;
            tabControlPanel2.TabItem = tabItem1;
            // 
            // ultraLabel1
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            ultraLabel1.Appearance = appearance13;
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(107, 161);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(268, 14);
            ultraLabel1.TabIndex = 35;
            ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = System.Drawing.Color.Transparent;
            label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label35.Location = new System.Drawing.Point(41, 79);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(206, 13);
            label35.TabIndex = 34;
            label35.Text = "Where do you want the alert send?";
            // 
            // ucbAlertOnError
            // 
            ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
            ucbAlertOnError.BackColorInternal = System.Drawing.Color.Transparent;
            ucbAlertOnError.Location = new System.Drawing.Point(57, 43);
            ucbAlertOnError.Name = "ucbAlertOnError";
            ucbAlertOnError.Size = new System.Drawing.Size(222, 20);
            ucbAlertOnError.TabIndex = 33;
            ucbAlertOnError.Text = "When a failure or error has occured.";
            ucbAlertOnError.CheckedChanged += new System.EventHandler(ucbAlertOnError_CheckedChanged);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = System.Drawing.Color.Transparent;
            label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label34.Location = new System.Drawing.Point(41, 27);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(228, 13);
            label34.TabIndex = 32;
            label34.Text = "When do you want an alert to be sent?";
            // 
            // ucbGenerateEventLog
            // 
            ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
            ucbGenerateEventLog.BackColorInternal = System.Drawing.Color.Transparent;
            ucbGenerateEventLog.Location = new System.Drawing.Point(57, 95);
            ucbGenerateEventLog.Name = "ucbGenerateEventLog";
            ucbGenerateEventLog.Size = new System.Drawing.Size(189, 20);
            ucbGenerateEventLog.TabIndex = 30;
            ucbGenerateEventLog.Text = "Event Log";
            ucbGenerateEventLog.CheckedChanged += new System.EventHandler(ucbGenerateEventLog_CheckedChanged);
            // 
            // ucbSendEMail
            // 
            ucbSendEMail.BackColor = System.Drawing.Color.Transparent;
            ucbSendEMail.BackColorInternal = System.Drawing.Color.Transparent;
            ucbSendEMail.Location = new System.Drawing.Point(57, 115);
            ucbSendEMail.Name = "ucbSendEMail";
            ucbSendEMail.Size = new System.Drawing.Size(145, 20);
            ucbSendEMail.TabIndex = 28;
            ucbSendEMail.Text = "E-Mail";
            ucbSendEMail.CheckedChanged += new System.EventHandler(ucbSendEMail_CheckedChanged);
            // 
            // ultraLabel3
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            ultraLabel3.Appearance = appearance14;
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new System.Drawing.Point(58, 139);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(46, 14);
            ultraLabel3.TabIndex = 29;
            ultraLabel3.Text = "Send to:";
            // 
            // utbSendToEmail
            // 
            utbSendToEmail.Location = new System.Drawing.Point(107, 136);
            utbSendToEmail.Name = "utbSendToEmail";
            utbSendToEmail.Size = new System.Drawing.Size(411, 21);
            utbSendToEmail.TabIndex = 31;
            utbSendToEmail.ValueChanged += new System.EventHandler(utbSendToEmail_ValueChanged);
            // 
            // tabItem1
            // 
            tabItem1.AttachedControl = tabControlPanel2;
            tabItem1.Name = "tabItem1";
            tabItem1.Text = "Alerts";
            // 
            // tabControlPanel7
            // 
            tabControlPanel7.Controls.Add(cbDisable);
            tabControlPanel7.Controls.Add(dtStartTime);
            tabControlPanel7.Controls.Add(pnSchedule);
            tabControlPanel7.Controls.Add(label12);
            tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel7.Location = new System.Drawing.Point(0, 26);
            tabControlPanel7.Name = "tabControlPanel7";
            tabControlPanel7.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel7.Size = new System.Drawing.Size(642, 286);
            tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel7.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel7.Style.GradientAngle = 90;
            tabControlPanel7.TabIndex = 5;
            tabControlPanel7.TabItem = tabSchedule;
            // 
            // cbDisable
            // 
            cbDisable.AutoSize = true;
            cbDisable.BackColor = System.Drawing.Color.Transparent;
            cbDisable.Location = new System.Drawing.Point(429, 15);
            cbDisable.Name = "cbDisable";
            cbDisable.Size = new System.Drawing.Size(115, 17);
            cbDisable.TabIndex = 11;
            cbDisable.Text = "Disable scheduling";
            cbDisable.UseVisualStyleBackColor = false;
            cbDisable.CheckedChanged += new System.EventHandler(cbDisable_CheckedChanged);
            // 
            // dtStartTime
            // 
            dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtStartTime.Location = new System.Drawing.Point(100, 12);
            dtStartTime.Name = "dtStartTime";
            dtStartTime.ShowUpDown = true;
            dtStartTime.Size = new System.Drawing.Size(88, 20);
            dtStartTime.TabIndex = 10;
            // 
            // pnSchedule
            // 
            pnSchedule.BackColor = System.Drawing.Color.Transparent;
            pnSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnSchedule.Controls.Add(pnMonthly);
            pnSchedule.Controls.Add(rbMonthly);
            pnSchedule.Controls.Add(pnWeekly);
            pnSchedule.Controls.Add(rbWeekly);
            pnSchedule.Controls.Add(rbDaily);
            pnSchedule.Controls.Add(pnDaily);
            pnSchedule.Location = new System.Drawing.Point(40, 39);
            pnSchedule.Name = "pnSchedule";
            pnSchedule.Size = new System.Drawing.Size(530, 232);
            pnSchedule.TabIndex = 9;
            // 
            // pnMonthly
            // 
            pnMonthly.BackColor = System.Drawing.Color.Transparent;
            pnMonthly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            pnMonthly.Location = new System.Drawing.Point(71, 165);
            pnMonthly.Name = "pnMonthly";
            pnMonthly.Size = new System.Drawing.Size(443, 61);
            pnMonthly.TabIndex = 2;
            // 
            // tbMonthlyWeekMonthCount
            // 
            tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyWeekMonthCount.Location = new System.Drawing.Point(307, 32);
            tbMonthlyWeekMonthCount.MaskInput = "nnn";
            tbMonthlyWeekMonthCount.MaxValue = 999;
            tbMonthlyWeekMonthCount.MinValue = 1;
            tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
            tbMonthlyWeekMonthCount.PromptChar = '0';
            tbMonthlyWeekMonthCount.Size = new System.Drawing.Size(48, 21);
            tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tbMonthlyWeekMonthCount.TabIndex = 19;
            tbMonthlyWeekMonthCount.Value = 1;
            // 
            // tbMonthlyDayMonthCount
            // 
            tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyDayMonthCount.Location = new System.Drawing.Point(147, 4);
            tbMonthlyDayMonthCount.MaskInput = "nnn";
            tbMonthlyDayMonthCount.MaxValue = 999;
            tbMonthlyDayMonthCount.MinValue = 1;
            tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
            tbMonthlyDayMonthCount.PromptChar = '0';
            tbMonthlyDayMonthCount.Size = new System.Drawing.Size(48, 21);
            tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tbMonthlyDayMonthCount.TabIndex = 18;
            tbMonthlyDayMonthCount.Value = 1;
            // 
            // tbMonthlyDayDayCount
            // 
            tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbMonthlyDayDayCount.Location = new System.Drawing.Point(56, 4);
            tbMonthlyDayDayCount.MaskInput = "nn";
            tbMonthlyDayDayCount.MaxValue = 31;
            tbMonthlyDayDayCount.MinValue = 1;
            tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
            tbMonthlyDayDayCount.PromptChar = '0';
            tbMonthlyDayDayCount.Size = new System.Drawing.Size(44, 21);
            tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tbMonthlyDayDayCount.TabIndex = 17;
            tbMonthlyDayDayCount.Value = 1;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(358, 36);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(47, 13);
            label21.TabIndex = 16;
            label21.Text = "month(s)";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(258, 36);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(45, 13);
            label22.TabIndex = 14;
            label22.Text = "of every";
            // 
            // comboMonthlyWeekday
            // 
            comboMonthlyWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            comboMonthlyWeekday.Location = new System.Drawing.Point(134, 32);
            comboMonthlyWeekday.Name = "comboMonthlyWeekday";
            comboMonthlyWeekday.Size = new System.Drawing.Size(121, 21);
            comboMonthlyWeekday.TabIndex = 13;
            // 
            // comboMonthlyWeekCount
            // 
            comboMonthlyWeekCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboMonthlyWeekCount.FormattingEnabled = true;
            comboMonthlyWeekCount.Items.AddRange(new object[] {
            "first",
            "second",
            "third",
            "fourth",
            "last"});
            comboMonthlyWeekCount.Location = new System.Drawing.Point(55, 32);
            comboMonthlyWeekCount.Name = "comboMonthlyWeekCount";
            comboMonthlyWeekCount.Size = new System.Drawing.Size(69, 21);
            comboMonthlyWeekCount.TabIndex = 12;
            // 
            // rbMonthlyWeek
            // 
            rbMonthlyWeek.AutoSize = true;
            rbMonthlyWeek.Location = new System.Drawing.Point(8, 34);
            rbMonthlyWeek.Name = "rbMonthlyWeek";
            rbMonthlyWeek.Size = new System.Drawing.Size(44, 17);
            rbMonthlyWeek.TabIndex = 11;
            rbMonthlyWeek.TabStop = true;
            rbMonthlyWeek.Text = "The";
            rbMonthlyWeek.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(196, 8);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(47, 13);
            label20.TabIndex = 10;
            label20.Text = "month(s)";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(103, 8);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(45, 13);
            label19.TabIndex = 8;
            label19.Text = "of every";
            // 
            // rbMonthlyDay
            // 
            rbMonthlyDay.AutoSize = true;
            rbMonthlyDay.Checked = true;
            rbMonthlyDay.Location = new System.Drawing.Point(8, 6);
            rbMonthlyDay.Name = "rbMonthlyDay";
            rbMonthlyDay.Size = new System.Drawing.Size(44, 17);
            rbMonthlyDay.TabIndex = 6;
            rbMonthlyDay.TabStop = true;
            rbMonthlyDay.Text = "Day";
            rbMonthlyDay.UseVisualStyleBackColor = true;
            // 
            // rbMonthly
            // 
            rbMonthly.AutoSize = true;
            rbMonthly.Location = new System.Drawing.Point(11, 169);
            rbMonthly.Name = "rbMonthly";
            rbMonthly.Size = new System.Drawing.Size(62, 17);
            rbMonthly.TabIndex = 3;
            rbMonthly.Text = "Monthly";
            rbMonthly.UseVisualStyleBackColor = true;
            rbMonthly.CheckedChanged += new System.EventHandler(rbMonthly_CheckedChanged);
            // 
            // pnWeekly
            // 
            pnWeekly.BackColor = System.Drawing.Color.Transparent;
            pnWeekly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnWeekly.Controls.Add(tbRecurWeeks);
            pnWeekly.Controls.Add(cbSunday);
            pnWeekly.Controls.Add(cbSaturday);
            pnWeekly.Controls.Add(cbFriday);
            pnWeekly.Controls.Add(cbTuesday);
            pnWeekly.Controls.Add(cbThurday);
            pnWeekly.Controls.Add(cbWednesday);
            pnWeekly.Controls.Add(cbMonday);
            pnWeekly.Controls.Add(label2);
            pnWeekly.Controls.Add(label11);
            pnWeekly.Location = new System.Drawing.Point(71, 76);
            pnWeekly.Name = "pnWeekly";
            pnWeekly.Size = new System.Drawing.Size(443, 65);
            pnWeekly.TabIndex = 1;
            // 
            // tbRecurWeeks
            // 
            tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbRecurWeeks.Location = new System.Drawing.Point(72, 3);
            tbRecurWeeks.MaskInput = "nnn";
            tbRecurWeeks.MaxValue = 999;
            tbRecurWeeks.MinValue = 1;
            tbRecurWeeks.Name = "tbRecurWeeks";
            tbRecurWeeks.PromptChar = '0';
            tbRecurWeeks.Size = new System.Drawing.Size(48, 21);
            tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tbRecurWeeks.TabIndex = 7;
            tbRecurWeeks.Value = 1;
            // 
            // cbSunday
            // 
            cbSunday.AutoSize = true;
            cbSunday.Location = new System.Drawing.Point(101, 43);
            cbSunday.Name = "cbSunday";
            cbSunday.Size = new System.Drawing.Size(62, 17);
            cbSunday.TabIndex = 15;
            cbSunday.Text = "Sunday";
            cbSunday.UseVisualStyleBackColor = true;
            cbSunday.CheckedChanged += new System.EventHandler(cbSunday_CheckedChanged);
            // 
            // cbSaturday
            // 
            cbSaturday.AutoSize = true;
            cbSaturday.Location = new System.Drawing.Point(25, 43);
            cbSaturday.Name = "cbSaturday";
            cbSaturday.Size = new System.Drawing.Size(68, 17);
            cbSaturday.TabIndex = 14;
            cbSaturday.Text = "Saturday";
            cbSaturday.UseVisualStyleBackColor = true;
            cbSaturday.CheckedChanged += new System.EventHandler(cbSaturday_CheckedChanged);
            // 
            // cbFriday
            // 
            cbFriday.AutoSize = true;
            cbFriday.Location = new System.Drawing.Point(357, 26);
            cbFriday.Name = "cbFriday";
            cbFriday.Size = new System.Drawing.Size(54, 17);
            cbFriday.TabIndex = 13;
            cbFriday.Text = "Friday";
            cbFriday.UseVisualStyleBackColor = true;
            cbFriday.CheckedChanged += new System.EventHandler(cbFriday_CheckedChanged);
            // 
            // cbTuesday
            // 
            cbTuesday.AutoSize = true;
            cbTuesday.Location = new System.Drawing.Point(101, 26);
            cbTuesday.Name = "cbTuesday";
            cbTuesday.Size = new System.Drawing.Size(67, 17);
            cbTuesday.TabIndex = 12;
            cbTuesday.Text = "Tuesday";
            cbTuesday.UseVisualStyleBackColor = true;
            cbTuesday.CheckedChanged += new System.EventHandler(cbTuesday_CheckedChanged);
            // 
            // cbThurday
            // 
            cbThurday.AutoSize = true;
            cbThurday.Location = new System.Drawing.Point(275, 26);
            cbThurday.Name = "cbThurday";
            cbThurday.Size = new System.Drawing.Size(70, 17);
            cbThurday.TabIndex = 11;
            cbThurday.Text = "Thursday";
            cbThurday.UseVisualStyleBackColor = true;
            cbThurday.CheckedChanged += new System.EventHandler(cbThurday_CheckedChanged);
            // 
            // cbWednesday
            // 
            cbWednesday.AutoSize = true;
            cbWednesday.Location = new System.Drawing.Point(180, 26);
            cbWednesday.Name = "cbWednesday";
            cbWednesday.Size = new System.Drawing.Size(83, 17);
            cbWednesday.TabIndex = 10;
            cbWednesday.Text = "Wednesday";
            cbWednesday.UseVisualStyleBackColor = true;
            cbWednesday.CheckedChanged += new System.EventHandler(cbWednesday_CheckedChanged);
            // 
            // cbMonday
            // 
            cbMonday.AutoSize = true;
            cbMonday.Location = new System.Drawing.Point(25, 26);
            cbMonday.Name = "cbMonday";
            cbMonday.Size = new System.Drawing.Size(64, 17);
            cbMonday.TabIndex = 9;
            cbMonday.Text = "Monday";
            cbMonday.UseVisualStyleBackColor = true;
            cbMonday.CheckedChanged += new System.EventHandler(cbMonday_CheckedChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(123, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(62, 13);
            label2.TabIndex = 8;
            label2.Text = "week(s) on:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(8, 7);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(65, 13);
            label11.TabIndex = 6;
            label11.Text = "Recur every";
            // 
            // rbWeekly
            // 
            rbWeekly.AutoSize = true;
            rbWeekly.Location = new System.Drawing.Point(8, 80);
            rbWeekly.Name = "rbWeekly";
            rbWeekly.Size = new System.Drawing.Size(61, 17);
            rbWeekly.TabIndex = 2;
            rbWeekly.Text = "Weekly";
            rbWeekly.UseVisualStyleBackColor = true;
            rbWeekly.CheckedChanged += new System.EventHandler(rbWeekly_CheckedChanged);
            // 
            // rbDaily
            // 
            rbDaily.AutoSize = true;
            rbDaily.Checked = true;
            rbDaily.Location = new System.Drawing.Point(8, 17);
            rbDaily.Name = "rbDaily";
            rbDaily.Size = new System.Drawing.Size(48, 17);
            rbDaily.TabIndex = 1;
            rbDaily.TabStop = true;
            rbDaily.Text = "Daily";
            rbDaily.UseVisualStyleBackColor = true;
            rbDaily.CheckedChanged += new System.EventHandler(rbDaily_CheckedChanged);
            // 
            // pnDaily
            // 
            pnDaily.BackColor = System.Drawing.Color.Transparent;
            pnDaily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnDaily.Controls.Add(tbDailyDays);
            pnDaily.Controls.Add(lbDailyDays);
            pnDaily.Controls.Add(rbDailyWeekday);
            pnDaily.Controls.Add(rbDailyEvery);
            pnDaily.Location = new System.Drawing.Point(71, 14);
            pnDaily.Name = "pnDaily";
            pnDaily.Size = new System.Drawing.Size(443, 47);
            pnDaily.TabIndex = 0;
            // 
            // tbDailyDays
            // 
            tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            tbDailyDays.Location = new System.Drawing.Point(59, 1);
            tbDailyDays.MaskInput = "nnn";
            tbDailyDays.MaxValue = 999;
            tbDailyDays.MinValue = 1;
            tbDailyDays.Name = "tbDailyDays";
            tbDailyDays.PromptChar = '0';
            tbDailyDays.Size = new System.Drawing.Size(48, 21);
            tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tbDailyDays.TabIndex = 6;
            tbDailyDays.Value = 1;
            // 
            // lbDailyDays
            // 
            lbDailyDays.AutoSize = true;
            lbDailyDays.Location = new System.Drawing.Point(108, 5);
            lbDailyDays.Name = "lbDailyDays";
            lbDailyDays.Size = new System.Drawing.Size(35, 13);
            lbDailyDays.TabIndex = 5;
            lbDailyDays.Text = "day(s)";
            // 
            // rbDailyWeekday
            // 
            rbDailyWeekday.AutoSize = true;
            rbDailyWeekday.Location = new System.Drawing.Point(8, 25);
            rbDailyWeekday.Name = "rbDailyWeekday";
            rbDailyWeekday.Size = new System.Drawing.Size(98, 17);
            rbDailyWeekday.TabIndex = 3;
            rbDailyWeekday.TabStop = true;
            rbDailyWeekday.Text = "Every weekday";
            rbDailyWeekday.UseVisualStyleBackColor = true;
            // 
            // rbDailyEvery
            // 
            rbDailyEvery.AutoSize = true;
            rbDailyEvery.Checked = true;
            rbDailyEvery.Location = new System.Drawing.Point(8, 3);
            rbDailyEvery.Name = "rbDailyEvery";
            rbDailyEvery.Size = new System.Drawing.Size(52, 17);
            rbDailyEvery.TabIndex = 2;
            rbDailyEvery.TabStop = true;
            rbDailyEvery.Text = "Every";
            rbDailyEvery.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Location = new System.Drawing.Point(40, 16);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(58, 13);
            label12.TabIndex = 8;
            label12.Text = "Start Time:";
            // 
            // tabSchedule
            // 
            tabSchedule.AttachedControl = tabControlPanel7;
            tabSchedule.Name = "tabSchedule";
            tabSchedule.Text = "Schedule";
            // 
            // tabControlPanel8
            // 
            tabControlPanel8.Controls.Add(tabControl3);
            tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel8.Location = new System.Drawing.Point(0, 26);
            tabControlPanel8.Name = "tabControlPanel8";
            tabControlPanel8.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel8.Size = new System.Drawing.Size(642, 286);
            tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel8.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel8.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel8.Style.GradientAngle = 90;
            tabControlPanel8.TabIndex = 6;
            tabControlPanel8.TabItem = tabScripts;
            // 
            // tabControl3
            // 
            tabControl3.Controls.Add(tabPage1);
            tabControl3.Controls.Add(tabPage2);
            tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl3.Location = new System.Drawing.Point(1, 1);
            tabControl3.Multiline = true;
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            tabControl3.Size = new System.Drawing.Size(640, 284);
            tabControl3.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(sePreSyncScript);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(632, 258);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Pre-Synchronization Script";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // sePreSyncScript
            // 
            sePreSyncScript.BackColor = System.Drawing.SystemColors.Window;
            sePreSyncScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            sePreSyncScript.Dock = System.Windows.Forms.DockStyle.Fill;
            sePreSyncScript.Font = new System.Drawing.Font("Courier New", 10F);
            sePreSyncScript.Lexer = MsSQLParser;
            sePreSyncScript.Location = new System.Drawing.Point(3, 3);
            sePreSyncScript.Name = "sePreSyncScript";
            sePreSyncScript.Size = new System.Drawing.Size(626, 252);
            sePreSyncScript.TabIndex = 0;
            sePreSyncScript.Text = "";
            // 
            // MsSQLParser
            // 
            MsSQLParser.DefaultState = 0;
            MsSQLParser.Language = QWhale.Syntax.Schemes.Languages.Microsoft_T_SQL;
            MsSQLParser.XmlScheme = resources.GetString("MsSQLParser.XmlScheme");
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(sePostSyncScript);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(580, 257);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Post-Synchronization Script";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // sePostSyncScript
            // 
            sePostSyncScript.BackColor = System.Drawing.SystemColors.Window;
            sePostSyncScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            sePostSyncScript.Dock = System.Windows.Forms.DockStyle.Fill;
            sePostSyncScript.Font = new System.Drawing.Font("Courier New", 10F);
            sePostSyncScript.Lexer = MsSQLParser;
            sePostSyncScript.Location = new System.Drawing.Point(3, 3);
            sePostSyncScript.Name = "sePostSyncScript";
            sePostSyncScript.Size = new System.Drawing.Size(574, 251);
            sePostSyncScript.TabIndex = 0;
            sePostSyncScript.Text = "";
            // 
            // tabScripts
            // 
            tabScripts.AttachedControl = tabControlPanel8;
            tabScripts.Name = "tabScripts";
            tabScripts.Text = "Pre/Post";
            // 
            // tabControlPanel6
            // 
            tabControlPanel6.Controls.Add(clbCompareOptions);
            tabControlPanel6.Controls.Add(ribbonBar2);
            tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel6.Location = new System.Drawing.Point(0, 26);
            tabControlPanel6.Name = "tabControlPanel6";
            tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel6.Size = new System.Drawing.Size(642, 286);
            tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel6.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel6.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel6.Style.GradientAngle = 90;
            tabControlPanel6.TabIndex = 4;
            tabControlPanel6.TabItem = tabCompareOptions;
            // 
            // clbCompareOptions
            // 
            clbCompareOptions.CheckOnClick = true;
            clbCompareOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            clbCompareOptions.FormattingEnabled = true;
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
            "Compare and synchronize column ordinal which is the order a column appears in a table."});
            clbCompareOptions.Location = new System.Drawing.Point(1, 28);
            clbCompareOptions.m_checkedMask = 0ul;
            clbCompareOptions.Name = "clbCompareOptions";
            clbCompareOptions.Size = new System.Drawing.Size(640, 244);
            clbCompareOptions.TabIndex = 28;
            // 
            // ribbonBar2
            // 
            ribbonBar2.AutoOverflowEnabled = true;
            ribbonBar2.BackColor = System.Drawing.Color.Transparent;
            ribbonBar2.BackgroundMouseOverStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(230, 241, 255), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(233, 241, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 236, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 234, 250), 1F)});
            ribbonBar2.BackgroundMouseOverStyle.BackColorGradientAngle = 90;
            ribbonBar2.BackgroundMouseOverStyle.BorderColor = System.Drawing.Color.FromArgb(173, 199, 224);
            ribbonBar2.BackgroundMouseOverStyle.BorderColor2 = System.Drawing.Color.FromArgb(126, 173, 211);
            ribbonBar2.BackgroundMouseOverStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 255, 255);
            ribbonBar2.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            ribbonBar2.BackgroundStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 232, 245), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(209, 223, 240), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 216, 237), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(231, 242, 255), 1F)});
            ribbonBar2.BackgroundStyle.BackColorGradientAngle = 90;
            ribbonBar2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar2.BackgroundStyle.BorderBottomWidth = 1;
            ribbonBar2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(198, 210, 223);
            ribbonBar2.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(159, 193, 219);
            ribbonBar2.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(239, 244, 250);
            ribbonBar2.BackgroundStyle.BorderColorLight2 = System.Drawing.Color.FromArgb(243, 249, 255);
            ribbonBar2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar2.BackgroundStyle.BorderLeftWidth = 1;
            ribbonBar2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar2.BackgroundStyle.BorderRightWidth = 1;
            ribbonBar2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar2.BackgroundStyle.BorderTopWidth = 1;
            ribbonBar2.BackgroundStyle.CornerDiameter = 3;
            ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            ribbonBar2.Dock = System.Windows.Forms.DockStyle.Top;
            ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            bnDefaultOptions,
            bnAllOptions});
            ribbonBar2.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            ribbonBar2.Location = new System.Drawing.Point(1, 1);
            ribbonBar2.Name = "ribbonBar2";
            ribbonBar2.Size = new System.Drawing.Size(640, 27);
            ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonBar2.TabIndex = 0;
            ribbonBar2.Text = "Common tasks";
            ribbonBar2.ThemeAware = true;
            ribbonBar2.TitleStyle.BackColor = System.Drawing.Color.FromArgb(106, 112, 128);
            ribbonBar2.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(168, 178, 204);
            ribbonBar2.TitleStyle.BackColorGradientAngle = 90;
            ribbonBar2.TitleStyle.PaddingBottom = 2;
            ribbonBar2.TitleStyle.PaddingLeft = 2;
            ribbonBar2.TitleStyle.PaddingRight = 2;
            ribbonBar2.TitleStyle.PaddingTop = 3;
            ribbonBar2.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar2.TitleStyle.TextColor = System.Drawing.Color.White;
            ribbonBar2.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            ribbonBar2.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            ribbonBar2.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(83, 96, 125);
            ribbonBar2.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(139, 161, 202);
            ribbonBar2.TitleStyleMouseOver.BackColorGradientAngle = 90;
            ribbonBar2.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar2.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(62, 106, 170);
            ribbonBar2.TitleVisible = false;
            // 
            // bnDefaultOptions
            // 
            bnDefaultOptions.Name = "bnDefaultOptions";
            bnDefaultOptions.Text = "Select default options";
            bnDefaultOptions.ThemeAware = true;
            bnDefaultOptions.Click += new System.EventHandler(bnDefaultOptions_Click);
            // 
            // bnAllOptions
            // 
            bnAllOptions.Name = "bnAllOptions";
            bnAllOptions.Text = "Select all options";
            bnAllOptions.ThemeAware = true;
            bnAllOptions.Click += new System.EventHandler(bnAllOptions_Click);
            // 
            // tabCompareOptions
            // 
            tabCompareOptions.AttachedControl = tabControlPanel6;
            tabCompareOptions.Name = "tabCompareOptions";
            tabCompareOptions.Text = "Comparison options";
            // 
            // tabControlPanel5
            // 
            tabControlPanel5.Controls.Add(lbDatabases);
            tabControlPanel5.Controls.Add(bnRemoveSelected);
            tabControlPanel5.Controls.Add(bnAddTarget);
            tabControlPanel5.Controls.Add(label25);
            tabControlPanel5.Controls.Add(label26);
            tabControlPanel5.Controls.Add(label27);
            tabControlPanel5.Controls.Add(comboTargetServer);
            tabControlPanel5.Controls.Add(lbTargetDatabases);
            tabControlPanel5.Controls.Add(ribbonBar4);
            tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            tabControlPanel5.Name = "tabControlPanel5";
            tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel5.Size = new System.Drawing.Size(642, 286);
            tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel5.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel5.Style.GradientAngle = 90;
            tabControlPanel5.TabIndex = 2;
            tabControlPanel5.TabItem = tabTarget;
            // 
            // lbDatabases
            // 
            lbDatabases.FormattingEnabled = true;
            lbDatabases.Location = new System.Drawing.Point(8, 78);
            lbDatabases.Name = "lbDatabases";
            lbDatabases.Size = new System.Drawing.Size(258, 173);
            lbDatabases.TabIndex = 11;
            lbDatabases.SelectedIndexChanged += new System.EventHandler(lbDatabases_SelectedIndexChanged);
            // 
            // bnRemoveSelected
            // 
            bnRemoveSelected.Location = new System.Drawing.Point(293, 256);
            bnRemoveSelected.Name = "bnRemoveSelected";
            bnRemoveSelected.Size = new System.Drawing.Size(337, 21);
            bnRemoveSelected.TabIndex = 14;
            bnRemoveSelected.Text = "Remove Selected";
            bnRemoveSelected.UseVisualStyleBackColor = true;
            bnRemoveSelected.Click += new System.EventHandler(bnRemoveSelected_Click);
            // 
            // bnAddTarget
            // 
            bnAddTarget.Location = new System.Drawing.Point(8, 255);
            bnAddTarget.Name = "bnAddTarget";
            bnAddTarget.Size = new System.Drawing.Size(258, 23);
            bnAddTarget.TabIndex = 12;
            bnAddTarget.Text = "Add Selected";
            bnAddTarget.UseVisualStyleBackColor = true;
            bnAddTarget.Click += new System.EventHandler(bnAddTarget_Click);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.BackColor = System.Drawing.Color.Transparent;
            label25.Location = new System.Drawing.Point(8, 59);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(61, 13);
            label25.TabIndex = 16;
            label25.Text = "Databases:";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.BackColor = System.Drawing.Color.Transparent;
            label26.Location = new System.Drawing.Point(8, 32);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(38, 13);
            label26.TabIndex = 15;
            label26.Text = "Server";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = System.Drawing.Color.Transparent;
            label27.Location = new System.Drawing.Point(290, 59);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(93, 13);
            label27.TabIndex = 9;
            label27.Text = "Target databases:";
            // 
            // comboTargetServer
            // 
            comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboTargetServer.FormattingEnabled = true;
            comboTargetServer.Location = new System.Drawing.Point(52, 32);
            comboTargetServer.Name = "comboTargetServer";
            comboTargetServer.Size = new System.Drawing.Size(214, 21);
            comboTargetServer.TabIndex = 10;
            // 
            // lbTargetDatabases
            // 
            lbTargetDatabases.FormattingEnabled = true;
            lbTargetDatabases.Location = new System.Drawing.Point(293, 78);
            lbTargetDatabases.Name = "lbTargetDatabases";
            lbTargetDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbTargetDatabases.Size = new System.Drawing.Size(337, 173);
            lbTargetDatabases.TabIndex = 13;
            lbTargetDatabases.SelectedIndexChanged += new System.EventHandler(lbTargetDatabases_SelectedIndexChanged);
            // 
            // ribbonBar4
            // 
            ribbonBar4.AutoOverflowEnabled = true;
            ribbonBar4.BackColor = System.Drawing.Color.Transparent;
            ribbonBar4.BackgroundMouseOverStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(230, 241, 255), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(233, 241, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 236, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 234, 250), 1F)});
            ribbonBar4.BackgroundMouseOverStyle.BackColorGradientAngle = 90;
            ribbonBar4.BackgroundMouseOverStyle.BorderColor = System.Drawing.Color.FromArgb(173, 199, 224);
            ribbonBar4.BackgroundMouseOverStyle.BorderColor2 = System.Drawing.Color.FromArgb(126, 173, 211);
            ribbonBar4.BackgroundMouseOverStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 255, 255);
            ribbonBar4.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            ribbonBar4.BackgroundStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 232, 245), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(209, 223, 240), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 216, 237), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(231, 242, 255), 1F)});
            ribbonBar4.BackgroundStyle.BackColorGradientAngle = 90;
            ribbonBar4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar4.BackgroundStyle.BorderBottomWidth = 1;
            ribbonBar4.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(198, 210, 223);
            ribbonBar4.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(159, 193, 219);
            ribbonBar4.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(239, 244, 250);
            ribbonBar4.BackgroundStyle.BorderColorLight2 = System.Drawing.Color.FromArgb(243, 249, 255);
            ribbonBar4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar4.BackgroundStyle.BorderLeftWidth = 1;
            ribbonBar4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar4.BackgroundStyle.BorderRightWidth = 1;
            ribbonBar4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar4.BackgroundStyle.BorderTopWidth = 1;
            ribbonBar4.BackgroundStyle.CornerDiameter = 3;
            ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            ribbonBar4.Dock = System.Windows.Forms.DockStyle.Top;
            ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            bnLicenseServer});
            ribbonBar4.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            ribbonBar4.Location = new System.Drawing.Point(1, 1);
            ribbonBar4.Name = "ribbonBar4";
            ribbonBar4.Size = new System.Drawing.Size(640, 26);
            ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonBar4.TabIndex = 0;
            ribbonBar4.Text = "Common tasks";
            ribbonBar4.ThemeAware = true;
            ribbonBar4.TitleStyle.BackColor = System.Drawing.Color.FromArgb(106, 112, 128);
            ribbonBar4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(168, 178, 204);
            ribbonBar4.TitleStyle.BackColorGradientAngle = 90;
            ribbonBar4.TitleStyle.PaddingBottom = 2;
            ribbonBar4.TitleStyle.PaddingLeft = 2;
            ribbonBar4.TitleStyle.PaddingRight = 2;
            ribbonBar4.TitleStyle.PaddingTop = 3;
            ribbonBar4.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar4.TitleStyle.TextColor = System.Drawing.Color.White;
            ribbonBar4.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            ribbonBar4.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            ribbonBar4.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(83, 96, 125);
            ribbonBar4.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(139, 161, 202);
            ribbonBar4.TitleStyleMouseOver.BackColorGradientAngle = 90;
            ribbonBar4.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar4.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(62, 106, 170);
            ribbonBar4.TitleVisible = false;
            // 
            // bnLicenseServer
            // 
            bnLicenseServer.Name = "bnLicenseServer";
            bnLicenseServer.Text = "License Server";
            bnLicenseServer.ThemeAware = true;
            bnLicenseServer.Click += new System.EventHandler(bnLicenseServer_Click);
            // 
            // tabTarget
            // 
            tabTarget.AttachedControl = tabControlPanel5;
            tabTarget.Name = "tabTarget";
            tabTarget.Text = "Target";
            // 
            // tabControlPanel3
            // 
            tabControlPanel3.Controls.Add(gbExclusionFilter);
            tabControlPanel3.Controls.Add(label28);
            tabControlPanel3.Controls.Add(clbObjects);
            tabControlPanel3.Controls.Add(ribbonBar3);
            tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            tabControlPanel3.Name = "tabControlPanel3";
            tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel3.Size = new System.Drawing.Size(642, 286);
            tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
            tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
            tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel3.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel3.Style.GradientAngle = 90;
            tabControlPanel3.TabIndex = 3;
            tabControlPanel3.TabItem = tabObjectFilters;
            // 
            // gbExclusionFilter
            // 
            gbExclusionFilter.BackColor = System.Drawing.Color.Transparent;
            gbExclusionFilter.Controls.Add(bnEditExclusionFilter);
            gbExclusionFilter.Controls.Add(lbExclusionFilters);
            gbExclusionFilter.Controls.Add(bnAddExclusionFilter);
            gbExclusionFilter.Controls.Add(bnRemoveExclusionSelected);
            gbExclusionFilter.Location = new System.Drawing.Point(252, 40);
            gbExclusionFilter.Name = "gbExclusionFilter";
            gbExclusionFilter.Size = new System.Drawing.Size(378, 237);
            gbExclusionFilter.TabIndex = 38;
            gbExclusionFilter.TabStop = false;
            gbExclusionFilter.Text = "Object Exclusion Filters";
            // 
            // bnEditExclusionFilter
            // 
            bnEditExclusionFilter.Location = new System.Drawing.Point(303, 75);
            bnEditExclusionFilter.Name = "bnEditExclusionFilter";
            bnEditExclusionFilter.Size = new System.Drawing.Size(65, 54);
            bnEditExclusionFilter.TabIndex = 36;
            bnEditExclusionFilter.Text = "Edit Exclusion Filter";
            bnEditExclusionFilter.UseVisualStyleBackColor = true;
            bnEditExclusionFilter.Click += new System.EventHandler(bnEditExclusionFilter_Click);
            // 
            // lbExclusionFilters
            // 
            lbExclusionFilters.FormattingEnabled = true;
            lbExclusionFilters.Location = new System.Drawing.Point(7, 18);
            lbExclusionFilters.Name = "lbExclusionFilters";
            lbExclusionFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbExclusionFilters.Size = new System.Drawing.Size(290, 212);
            lbExclusionFilters.TabIndex = 35;
            lbExclusionFilters.SelectedIndexChanged += new System.EventHandler(lbExclusionFilters_SelectedIndexChanged);
            // 
            // bnAddExclusionFilter
            // 
            bnAddExclusionFilter.Location = new System.Drawing.Point(303, 15);
            bnAddExclusionFilter.Name = "bnAddExclusionFilter";
            bnAddExclusionFilter.Size = new System.Drawing.Size(65, 54);
            bnAddExclusionFilter.TabIndex = 33;
            bnAddExclusionFilter.Text = "Add Exclusion Filter";
            bnAddExclusionFilter.UseVisualStyleBackColor = true;
            bnAddExclusionFilter.Click += new System.EventHandler(bnAddExclusionFilter_Click);
            // 
            // bnRemoveExclusionSelected
            // 
            bnRemoveExclusionSelected.Location = new System.Drawing.Point(303, 180);
            bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
            bnRemoveExclusionSelected.Size = new System.Drawing.Size(65, 48);
            bnRemoveExclusionSelected.TabIndex = 34;
            bnRemoveExclusionSelected.Text = "Remove Selected Filter";
            bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
            bnRemoveExclusionSelected.Click += new System.EventHandler(bnRemoveExclusionSelected_Click);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = System.Drawing.Color.Transparent;
            label28.Location = new System.Drawing.Point(8, 34);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(179, 13);
            label28.TabIndex = 37;
            label28.Text = "Objects to compare and synchronize";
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
            "2005 database DDL trigger"});
            clbObjects.Location = new System.Drawing.Point(8, 48);
            clbObjects.m_checkedMask = 0ul;
            clbObjects.Name = "clbObjects";
            clbObjects.Size = new System.Drawing.Size(237, 229);
            clbObjects.TabIndex = 36;
            clbObjects.SelectedIndexChanged += new System.EventHandler(clbObjects_SelectedIndexChanged);
            // 
            // ribbonBar3
            // 
            ribbonBar3.AutoOverflowEnabled = true;
            ribbonBar3.BackColor = System.Drawing.Color.Transparent;
            ribbonBar3.BackgroundMouseOverStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(230, 241, 255), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(233, 241, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 236, 253), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 234, 250), 1F)});
            ribbonBar3.BackgroundMouseOverStyle.BackColorGradientAngle = 90;
            ribbonBar3.BackgroundMouseOverStyle.BorderColor = System.Drawing.Color.FromArgb(173, 199, 224);
            ribbonBar3.BackgroundMouseOverStyle.BorderColor2 = System.Drawing.Color.FromArgb(126, 173, 211);
            ribbonBar3.BackgroundMouseOverStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 255, 255);
            ribbonBar3.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            ribbonBar3.BackgroundStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(222, 232, 245), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(209, 223, 240), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 216, 237), 15F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(231, 242, 255), 1F)});
            ribbonBar3.BackgroundStyle.BackColorGradientAngle = 90;
            ribbonBar3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar3.BackgroundStyle.BorderBottomWidth = 1;
            ribbonBar3.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(198, 210, 223);
            ribbonBar3.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(159, 193, 219);
            ribbonBar3.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(239, 244, 250);
            ribbonBar3.BackgroundStyle.BorderColorLight2 = System.Drawing.Color.FromArgb(243, 249, 255);
            ribbonBar3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar3.BackgroundStyle.BorderLeftWidth = 1;
            ribbonBar3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar3.BackgroundStyle.BorderRightWidth = 1;
            ribbonBar3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            ribbonBar3.BackgroundStyle.BorderTopWidth = 1;
            ribbonBar3.BackgroundStyle.CornerDiameter = 3;
            ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            ribbonBar3.Dock = System.Windows.Forms.DockStyle.Top;
            ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            bnDefaults,
            bnSelectAll});
            ribbonBar3.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            ribbonBar3.Location = new System.Drawing.Point(1, 1);
            ribbonBar3.Name = "ribbonBar3";
            ribbonBar3.Size = new System.Drawing.Size(640, 30);
            ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonBar3.TabIndex = 0;
            ribbonBar3.Text = "Common tasks";
            ribbonBar3.TitleStyle.BackColor = System.Drawing.Color.FromArgb(106, 112, 128);
            ribbonBar3.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(168, 178, 204);
            ribbonBar3.TitleStyle.BackColorGradientAngle = 90;
            ribbonBar3.TitleStyle.PaddingBottom = 2;
            ribbonBar3.TitleStyle.PaddingLeft = 2;
            ribbonBar3.TitleStyle.PaddingRight = 2;
            ribbonBar3.TitleStyle.PaddingTop = 3;
            ribbonBar3.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar3.TitleStyle.TextColor = System.Drawing.Color.White;
            ribbonBar3.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            ribbonBar3.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            ribbonBar3.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(83, 96, 125);
            ribbonBar3.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(139, 161, 202);
            ribbonBar3.TitleStyleMouseOver.BackColorGradientAngle = 90;
            ribbonBar3.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            ribbonBar3.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(62, 106, 170);
            ribbonBar3.TitleVisible = false;
            // 
            // bnDefaults
            // 
            bnDefaults.Name = "bnDefaults";
            bnDefaults.Text = "Select default objects";
            bnDefaults.Click += new System.EventHandler(bnDefaults_Click);
            // 
            // bnSelectAll
            // 
            bnSelectAll.Name = "bnSelectAll";
            bnSelectAll.Text = "Select all objects";
            bnSelectAll.Click += new System.EventHandler(bnSelectAll_Click);
            // 
            // tabObjectFilters
            // 
            tabObjectFilters.AttachedControl = tabControlPanel3;
            tabObjectFilters.Name = "tabObjectFilters";
            tabObjectFilters.Text = "Objects filters";
            // 
            // SyncPlanDetailsDlg
            // 
            AcceptButton = bnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = bnCancel;
            ClientSize = new System.Drawing.Size(642, 349);
            Controls.Add(tabControl2);
            Controls.Add(panelEx1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "SyncPlanDetailsDlg";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Synchronization Plan Details";
            Load += new System.EventHandler(SyncPlanDetailsDlg_Load);
            panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabControl2)).EndInit();
            tabControl2.ResumeLayout(false);
            tabControlPanel1.ResumeLayout(false);
            tabControlPanel1.PerformLayout();
            pnArchive.ResumeLayout(false);
            pnArchive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboArchivedLabel)).EndInit();
            pnLive.ResumeLayout(false);
            pnLive.PerformLayout();
            tabControlPanel4.ResumeLayout(false);
            tabControlPanel4.PerformLayout();
            tabControlPanel2.ResumeLayout(false);
            tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(utbSendToEmail)).EndInit();
            tabControlPanel7.ResumeLayout(false);
            tabControlPanel7.PerformLayout();
            pnSchedule.ResumeLayout(false);
            pnSchedule.PerformLayout();
            pnMonthly.ResumeLayout(false);
            pnMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyWeekMonthCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyDayMonthCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbMonthlyDayDayCount)).EndInit();
            pnWeekly.ResumeLayout(false);
            pnWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRecurWeeks)).EndInit();
            pnDaily.ResumeLayout(false);
            pnDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbDailyDays)).EndInit();
            tabControlPanel8.ResumeLayout(false);
            tabControl3.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabControlPanel6.ResumeLayout(false);
            tabControlPanel5.ResumeLayout(false);
            tabControlPanel5.PerformLayout();
            tabControlPanel3.ResumeLayout(false);
            tabControlPanel3.PerformLayout();
            gbExclusionFilter.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
