/*
 * Edits a monitoring plan in a tabbed dialog. The Load handler copies the plan's fields into the
 * controls, and OK or Save As writes the controls back into the same plan object through
 * UpdatePlanFromDialog. Nearly every change event calls HandleGrayItems, which enables the panels
 * for the chosen source and schedule kind and turns OK on only when the short name, targets,
 * schedule and e-mail address pass its checks. FigureOutScheduleDetails and FigureOutSource turn
 * control state into plan values; the schedule one also runs on every HandleGrayItems pass to test
 * validity. The list of existing short names is loaded in the constructor, reloaded after Save As,
 * and read by HandleGrayItems to reject a name that is already taken.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using SchemaManager;
using SSMConsole;

#endregion

namespace SSMConsole
{
	/// <summary>
	/// Modal form bound to one MonitoringPlan, which the caller passes in and which this form
	/// changes in place when OK or Save As is used.
	/// </summary>
	public class MonitoringPlanDetailsDlg : Form
	{
		/// <summary>
		/// Shared context that supplies the schema manager, used for short-name lookup and Save As,
		/// and is handed to the server combo boxes.
		/// </summary>
		private SSMContext m_context = null;
		/// <summary>
		/// Short names of all stored plans, trimmed and lower-cased so that HandleGrayItems can
		/// compare them without regard to case.
		/// </summary>
		List<string> m_shortNames = null;
		/// <summary>
		/// The plan being edited, held as the same object the caller passed in, so
		/// UpdatePlanFromDialog's writes reach the caller directly.
		/// </summary>
		MonitoringPlan m_plan = null;

		#region Windows Form Designer generated code
		private DevComponents.DotNetBar.TabItem tabItem4;
		private DevComponents.DotNetBar.TabItem tabItem6;
		private DevComponents.DotNetBar.TabItem tabItem3;
		private DevComponents.DotNetBar.TabItem tabItem7;
		private DevComponents.DotNetBar.TabItem tabItem9;
		private DevComponents.DotNetBar.TabItem tabItem8;

		private Container components = null;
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
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.MaskedTextBox tbShortName;
		private System.Windows.Forms.TextBox tbPlanName;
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
		private System.Windows.Forms.Button bnRemoveSelected;
		private System.Windows.Forms.Button bnAddTarget;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private RegistredServersComboBox comboTargetServer;
		private System.Windows.Forms.ListBox lbTargetDatabases;
		private System.Windows.Forms.GroupBox gbExclusionFilter;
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
		private QWhale.Syntax.Schemes.LanguageParser MsSQLParser;
		private System.Windows.Forms.RadioButton rbMonitorSelf;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
		private DevComponents.DotNetBar.TabItem Alerts;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnSchemaDifference;
		private System.Windows.Forms.Label label34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;
        private System.Windows.Forms.Panel pnMonitorArchive;
        private Infragistics.Win.UltraWinGrid.UltraCombo comboArchivedLabel;
        private System.Windows.Forms.Label label5;
        private SavedSchemaServersComboBox comboArchivedServer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboArchivedDatabase;

		#endregion

		#region Destructor

		/// <summary>
		/// Disposes the designer component container, and with it the tab items that were created
		/// against it, before the base form is released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Form Methods
		/// <summary>
		/// The cast throws InvalidCastException if the MaintenancePlan passed in is not a
		/// MonitoringPlan. InitializeComponent must run before any control is touched, and
		/// LoadShortNames must run before Load, because HandleGrayItems reads m_shortNames and may
		/// fire from change events while Load fills the controls.
		/// </summary>
		public MonitoringPlanDetailsDlg( SSMContext context, MaintenancePlan plan )
		{
			m_context = context;
			m_plan = (MonitoringPlan)plan;

			InitializeComponent();

			// Links each server combo to the controls it fills: database combo, source and target
			// list boxes, or archived database and label combos.
			this.comboRunningServer.SetUpControl(m_context, this.comboRunningDatabase);
			this.comboTargetServer.SetUpControl(m_context, this.lbDatabases, this.lbTargetDatabases);
            this.comboArchivedServer.SetUpControl(m_context, this.comboArchivedDatabase, this.comboArchivedLabel);
            this.comboArchivedServer.SetUpControl(m_context, this.comboArchivedDatabase, this.comboArchivedLabel);
			this.clbObjects.SetUpControl(this.lbExclusionFilters);
			this.LoadShortNames();
			// Giving both monthly combos a selection means FigureOutScheduleDetails never reads
			// SelectedIndex -1, which would store 0 as the week count.
			this.comboMonthlyWeekday.SelectedIndex = 0;
			this.comboMonthlyWeekCount.SelectedIndex = 0;
		}

		/// <summary>
		/// Pulls every plan's short name from the schema manager and keeps the normalized form, so
		/// that "Nightly " is stored as "nightly".
		/// </summary>
		private void LoadShortNames()
		{
			m_shortNames = new List<string>();
			List<string> shortNames = new List<string>();

			m_context.m_schemaManager.EnumPlanShortNames(ref shortNames);

			foreach(string shortName in shortNames)
			{
				m_shortNames.Add(shortName.Trim().ToLower());
			}
		}

		/// <summary>
		/// Copies the plan into the controls. Setting Checked on a radio button or check box raises
		/// its CheckedChanged handler, so HandleGrayItems can run several times during this method
		/// before the final call at its end.
		/// </summary>
		private void PlanDetailsDlg_Load(object sender, EventArgs e)
		{
			this.tbShortName.Text = m_plan.m_shortName.Trim();
			this.tbPlanName.Text = m_plan.m_longName.Trim();
			this.tbComments.Text = m_plan.m_comments.Trim();
			this.clbCompareOptions.m_checkedMask = m_plan.m_compareSyncOptions;
			this.clbObjects.m_checkedMask = m_plan.m_compareSyncObjectTypes;
			// The exclusion lists go to clbObjects, which shows them in lbExclusionFilters once an
			// object type is selected.
			this.clbObjects.SetObjectExcludes(m_plan.m_excludeLists);

			// source
			switch(m_plan.m_source.m_sourceType)
			{
                case SchemaManager.SQLSourceType.SM_SELF:
					this.rbMonitorSelf.Checked = true;

					break;

				case SchemaManager.SQLSourceType.SM_LIVE_DB:
					this.rbRunningServer.Checked = true;

					this.comboRunningServer.Text = m_plan.m_source.m_fullServerName.Trim();
					this.comboRunningDatabase.Text = m_plan.m_source.m_databaseName.Trim();

					break;
				
				// For a snapshot source, server and database text are set first and
				// LoadSchemaControls runs before the label text is assigned. comboArchivedLabel is
				// LimitToList, so its text is applied after the schema controls are loaded.
				case SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA:
					this.rbArchivedSchema.Checked = true;

					this.comboArchivedServer.Text = m_plan.m_source.m_fullServerName.Trim();
					this.comboArchivedDatabase.Text = m_plan.m_source.m_databaseName.Trim();
                    this.comboArchivedServer.LoadSchemaControls();
                    this.comboArchivedLabel.Text = m_plan.m_source.m_savedSchemaLabel.Trim();

					break;

				default:
					// A source type outside the three handled values stops loading with an
					// exception; the form does not guess a source.
					throw new Exception("Wierdo plan source found!");
			}

			// targets
			foreach(DatabaseLocation location in m_plan.m_targetDatabases)
			{
				// Each target is shown as a single string built by FormatServerDatabase, and
				// UpdatePlanFromDialog later turns that string back into a DatabaseLocation.
				this.lbTargetDatabases.Items.Add(SSMSupport.FormatServerDatabase(location.m_fullServerName, location.m_databaseName));
			}

			// schedule
			switch(m_plan.m_schedule.m_scheduleType)
			{
				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED:
					this.cbDisable.Checked = true;

					break;
				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY:
					this.rbDaily.Checked = true;

					// Daily encoding: context1 1 means every N days, with N in context2; any other
					// value, written as 2 on save, means every weekday.
					if(m_plan.m_schedule.m_schedulecontext1 == 1)
					{
						this.rbDailyEvery.Checked = true;
						this.tbDailyDays.Value = m_plan.m_schedule.m_schedulecontext2;
					}
					else
					{
						this.rbDailyWeekday.Checked = true;
					}

					break;
				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
					this.rbWeekly.Checked = true;
					// Weekly encoding: context1 is the repeat interval in weeks, and context2 is a
					// bit set of ScheduleDetails.DAYS, tested one bit per day check box.
					this.tbRecurWeeks.Value = m_plan.m_schedule.m_schedulecontext1;
					this.cbMonday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_MONDAY) > 0;
					this.cbTuesday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_TUESDAY) > 0;
					this.cbWednesday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_WEDNESDAY) > 0;
					this.cbThurday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_THURSDAY) > 0;
					this.cbFriday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_FRIDAY) > 0;
					this.cbSaturday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_SATURDAY) > 0;
					this.cbSunday.Checked = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_SUNDAY) > 0;

					break;
				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
					this.rbMonthly.Checked = true;

					// Monthly encoding: context1 1 means a day number (context2) every context3
					// months; otherwise context2 is the 1-based week ordinal, context3 the index
					// into comboMonthlyWeekday, and context4 the month interval. For example,
					// "second Monday every 3 months" is stored as 2, 2, 4, 3.
					if(m_plan.m_schedule.m_schedulecontext1 == 1)
					{
						this.rbMonthlyDay.Checked = true;
						this.tbMonthlyDayDayCount.Value = m_plan.m_schedule.m_schedulecontext2;
						this.tbMonthlyDayMonthCount.Value = m_plan.m_schedule.m_schedulecontext3;
					}
					else
					{
						this.rbMonthlyWeek.Checked = true;
						// Subtracting 1 undoes the +1 applied in FigureOutScheduleDetails, so a
						// stored 2 selects "second" at index 1.
						this.comboMonthlyWeekCount.SelectedIndex = m_plan.m_schedule.m_schedulecontext2 - 1;
						this.comboMonthlyWeekday.SelectedIndex = m_plan.m_schedule.m_schedulecontext3;
						this.tbMonthlyWeekMonthCount.Value = m_plan.m_schedule.m_schedulecontext4;
					}

					break;
				default:
					throw new Exception("Schedule weirdness error!");
			}

			// A disabled schedule carries no start time, because FigureOutScheduleDetails returns
			// before reading dtStartTime.
			if(m_plan.m_schedule.m_scheduleType != ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED)
			{
				this.dtStartTime.Value = m_plan.m_schedule.m_starttime;
			}

			this.lblCreatedBy.Text = m_plan.m_createdByUserName;
			this.lblCreateDate.Text = m_plan.m_creationTime.ToShortDateString() + " " + m_plan.m_creationTime.ToShortTimeString();

			this.lblModifiedBy.Text = m_plan.m_lastModifiedByUserName;
			this.lblModifiedDate.Text = m_plan.m_lastModifiedTime.ToShortDateString() + " " + m_plan.m_lastModifiedTime.ToShortTimeString();

			// A channel counts as on unless its flags contain ALERT_OFF. UpdatePlanFromDialog
			// writes only ALERT_OFF for a channel that is off.
			this.ucbSendEMail.Checked = ((m_plan.m_EmailAlertFlags & SQLAlertEvents.ALERT_OFF) == SQLAlertEvents.ALERT_OFF) ? false : true;
			this.ucbGenerateEventLog.Checked = ((m_plan.m_EventLogAlertFlags & SQLAlertEvents.ALERT_OFF) == SQLAlertEvents.ALERT_OFF) ? false : true;
			
			// A trigger is checked if either channel carries it. Because an off channel holds only
			// ALERT_OFF, the triggers come from the channel that is on, and when both channels are
			// off the trigger boxes load unchecked.
			this.ucbAlertOnError.Checked = ((m_plan.m_EmailAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) == SQLAlertEvents.ALERT_ON_ERROR) 
				| ((m_plan.m_EventLogAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) == SQLAlertEvents.ALERT_ON_ERROR);

			this.ucbAlertOnSchemaDifference.Checked = ((m_plan.m_EmailAlertFlags & SQLAlertEvents.ALERT_ON_DIFFERENCE) == SQLAlertEvents.ALERT_ON_DIFFERENCE)
				| ((m_plan.m_EventLogAlertFlags & SQLAlertEvents.ALERT_ON_DIFFERENCE) == SQLAlertEvents.ALERT_ON_DIFFERENCE);

			this.utbSendToEmail.Text = m_plan.m_emailSentToAddress;

			// One final pass sets enabled states and the OK button from the values just loaded.
			this.HandleGrayItems();
		}

		/// <summary>
		/// Recomputes enabled states and whether OK may be pressed. Each check below can only clear
		/// okToSave, so the save conditions combine by AND.
		/// </summary>
		private void HandleGrayItems()
		{
			this.pnDaily.Enabled = this.rbDaily.Checked;
			this.pnWeekly.Enabled = this.rbWeekly.Checked;
			this.pnMonthly.Enabled = this.rbMonthly.Checked;

			this.pnLive.Enabled = this.rbRunningServer.Checked;
			this.pnMonitorArchive.Enabled = this.rbArchivedSchema.Checked;

			string shortName = this.tbShortName.Text.Trim().ToLower();
			bool okToSave = true;

			if(shortName.Length == 0)
			{
				okToSave = false;
			}

			// The plan's own current name is skipped in the duplicate check, so reopening plan
			// "Nightly" does not clash with itself, while typing "NIGHTLY" on another plan
			// disables OK.
			if((shortName.Length > 0) && (shortName != m_plan.m_shortName.Trim().ToLower()) && (m_shortNames.IndexOf(shortName) > -1))
			{
				okToSave = false;
			}

			// After Trim a space can never be at index 0, so a result greater than 0 means an
			// embedded space. Pasted text does not raise KeyPress, which is why this check exists
			// apart from tbShortName_KeyPress.
			if(shortName.IndexOf(" ") > 0)
			{
				okToSave = false;
			}

			if(this.lbTargetDatabases.Items.Count == 0)
			{
				okToSave = false;
			}

			this.pnSchedule.Enabled = !this.cbDisable.Checked;
			this.dtStartTime.Enabled = !this.cbDisable.Checked;

			// Builds a throwaway schedule from the controls only to ask ValidSchedule; nothing is
			// written to the plan here.
			ScheduleDetails schedule = this.FigureOutScheduleDetails();

			if(!schedule.ValidSchedule())
			{
				okToSave = false;
			}

			// gbExclusionFilter is assigned twice, and the value that stands is the one from
			// SelectedIndexSupportsExcludes.
			this.gbExclusionFilter.Enabled = (this.clbObjects.SelectedIndices.Count > 0);

			bool selectedObjectHasExcludes = this.clbObjects.SelectedIndexSupportsExcludes();

			this.gbExclusionFilter.Enabled = selectedObjectHasExcludes;

			// The filter edit and remove buttons follow the filter selection only when an object
			// type that supports excludes is selected; otherwise they keep their previous state
			// inside the disabled group.
			if(selectedObjectHasExcludes && (this.clbObjects.SelectedIndices.Count > 0))
			{
				this.bnRemoveExclusionSelected.Enabled = this.lbExclusionFilters.SelectedIndices.Count > 0;
				this.bnEditExclusionFilter.Enabled = this.lbExclusionFilters.SelectedIndices.Count > 0;
			}

			this.bnRemoveSelected.Enabled = lbTargetDatabases.SelectedItems.Count > 0;
			this.bnAddTarget.Enabled = lbDatabases.SelectedItems.Count > 0;

			// When E-Mail is checked, a blank address blocks saving even if the alert triggers are
			// unchecked, because this test reads Checked and not Enabled.
			if(this.ucbSendEMail.Checked)
			{
				this.utbSendToEmail.Enabled = true;

				if(this.utbSendToEmail.Text.Trim().Length == 0)
				{
					okToSave = false;
				}
			}

			// Delivery options are usable only when at least one trigger is checked. The address
			// box ends up enabled only when E-Mail is both enabled and checked, which overrides
			// the two earlier assignments.
			bool enableAlertProcessing = this.ucbAlertOnError.Checked || this.ucbAlertOnSchemaDifference.Checked;

			this.utbSendToEmail.Enabled = enableAlertProcessing;
			this.ucbSendEMail.Enabled = enableAlertProcessing;
			this.ucbGenerateEventLog.Enabled = enableAlertProcessing;

			this.utbSendToEmail.Enabled = this.ucbSendEMail.Checked && this.ucbSendEMail.Enabled;

			bnOk.Enabled = okToSave;
			
		}

		/// <summary>
		/// The four preset buttons replace the whole checked mask with a fixed value instead of
		/// adding bits to the existing mask.
		/// </summary>
		private void bnDefaults_Click(object sender, EventArgs e)
		{
			this.clbObjects.m_checkedMask = 4502496833044476ul;
		}

		private void bnSelectAll_Click(object sender, EventArgs e)
		{
			this.clbObjects.m_checkedMask = 1152921504606846975ul;
		}

		private void bnDefaultOptions_Click(object sender, EventArgs e)
		{
			this.clbCompareOptions.m_checkedMask = 620958809971ul;
		}

		private void bnAllOptions_Click(object sender, EventArgs e)
		{
			this.clbCompareOptions.m_checkedMask = 281474976710655ul;
		}

		private void rbDaily_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void rbWeekly_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void rbMonthly_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		/// <summary>
		/// Attached to the tabSource Click event in InitializeComponent, so clicking the Monitoring
		/// Standard tab refreshes the enabled states.
		/// </summary>
		private void rbDB1RunningServer_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void rbDB1ArchivedSchema_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void tbShortName_TextChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		/// <summary>
		/// Adds the databases picked in the target server combo. FindStringExact is
		/// case-insensitive, so a name that differs from an existing entry only in case is not
		/// added again, and TopIndex scrolls each new entry into view.
		/// </summary>
		private void bnAddTarget_Click(object sender, EventArgs e)
		{
			int index;
			List<string> databases = this.comboTargetServer.GetSelectedDatabaseNames();

			foreach(string database in databases)
			{
				if(this.lbTargetDatabases.FindStringExact(database) == -1)
				{
					index = this.lbTargetDatabases.Items.Add(database);
					this.lbTargetDatabases.TopIndex = index;
				}
			}
			this.HandleGrayItems();
		}

		/// <summary>
		/// Each Remove takes out the first selected item, so the loop ends when no selection
		/// remains, whatever the number of selected items.
		/// </summary>
		private void bnRemoveSelected_Click(object sender, EventArgs e)
		{
			while(lbTargetDatabases.SelectedItems.Count > 0)
			{
				this.lbTargetDatabases.Items.Remove(this.lbTargetDatabases.SelectedItem);
				
			}
			this.HandleGrayItems();
		}

		private void cbDisable_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbMonday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbTuesday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbWednesday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbThurday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbFriday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbSaturday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void cbSunday_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();		
		}

		private void clbObjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void lbExclusionFilters_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		/// <summary>
		/// The three filter buttons pass the work to clbObjects, which owns lbExclusionFilters
		/// through SetUpControl.
		/// </summary>
		private void bnAddExclusionFilter_Click(object sender, EventArgs e)
		{
			this.clbObjects.AddStringClicked();
		}

		private void bnEditExclusionFilter_Click(object sender, EventArgs e)
		{
			this.clbObjects.EditStringClicked();		
		}

		private void bnRemoveExclusionSelected_Click(object sender, EventArgs e)
		{
			this.clbObjects.RemoveSelectedClicked();		
		}

		#region Figure out plan values from dialog

		/// <summary>
		/// Turns the schedule controls into a new ScheduleDetails, using the context encoding that
		/// Load reads back. A disabled schedule returns with only its type set. The three ifs are
		/// separate, but their radio buttons share a panel, so at most one of them applies.
		/// </summary>
		private ScheduleDetails FigureOutScheduleDetails()
		{
			ScheduleDetails schedule = new ScheduleDetails();

			if(this.cbDisable.Checked)
			{
				schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;

				return schedule;
			}

			schedule.m_starttime = this.dtStartTime.Value;

			if(this.rbDaily.Checked)
			{
				schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;

				if(this.rbDailyEvery.Checked)
				{
					schedule.m_schedulecontext1 = 1;
					schedule.m_schedulecontext2 = (int)this.tbDailyDays.Value;
				}
				else
				{
					schedule.m_schedulecontext1 = 2;
				}
			}

			if(this.rbWeekly.Checked)
			{
				schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
				schedule.m_schedulecontext1 = (int)this.tbRecurWeeks.Value;
				schedule.m_schedulecontext2 = 0;

				// Days start empty and each checked box ORs in its flag, so Monday and Friday give
				// DAY_MONDAY | DAY_FRIDAY in context2.
				ScheduleDetails.DAYS days = 0;

				if(this.cbMonday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_MONDAY;
				}
				if(this.cbTuesday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_TUESDAY;
				}
				if(this.cbWednesday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_WEDNESDAY;
				}
				if(this.cbThurday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_THURSDAY;
				}
				if(this.cbFriday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_FRIDAY;
				}
				if(this.cbSaturday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_SATURDAY;
				}
				if(this.cbSunday.Checked)
				{
					days |= ScheduleDetails.DAYS.DAY_SUNDAY;
				}


				schedule.m_schedulecontext2 = (int)days;
			}

			if(this.rbMonthly.Checked)
			{
				schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;

				if(this.rbMonthlyDay.Checked)
				{
					schedule.m_schedulecontext1 = 1;
					schedule.m_schedulecontext2 = (int)this.tbMonthlyDayDayCount.Value;
					schedule.m_schedulecontext3 = (int)this.tbMonthlyDayMonthCount.Value;
				}
				else
				{
					schedule.m_schedulecontext1 = 2;
					// Stored 1-based: "first" at index 0 becomes 1. The weekday index is kept as
					// is, where 0 is "day" and 4 is "Monday".
					schedule.m_schedulecontext2 = this.comboMonthlyWeekCount.SelectedIndex + 1;
					schedule.m_schedulecontext3 = this.comboMonthlyWeekday.SelectedIndex;
					schedule.m_schedulecontext4 = (int)this.tbMonthlyWeekMonthCount.Value;
				}
			}

			return schedule;
		}

		/// <summary>
		/// Chooses the source type in order: self, then live database, and anything else is treated
		/// as snapshot. The snapshot archive index is not set here; UpdatePlanFromDialog adds it.
		/// </summary>
		private DatabaseSource FigureOutSource()
		{
			DatabaseSource source = new DatabaseSource();

			if(this.rbMonitorSelf.Checked)
			{
                source.m_sourceType = SchemaManager.SQLSourceType.SM_SELF;

				return source;
			}

			if(this.rbRunningServer.Checked)
			{
				source.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
				source.m_fullServerName = this.comboRunningServer.Text.Trim();
				source.m_databaseName = this.comboRunningDatabase.Text.Trim();

				return source;
			}

			source.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
			source.m_fullServerName = this.comboArchivedServer.Text.Trim();
			source.m_databaseName = this.comboArchivedDatabase.Text.Trim();
			source.m_savedSchemaLabel = this.comboArchivedLabel.Text.Trim();

			return source;
		}

		#endregion

		/// <summary>
		/// Blocks the space key with a beep, and blocks every key once the text is already longer
		/// than 100 characters, so typing stops at 101.
		/// </summary>
		private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// get rid of embedded spaces and long names
			if((e.KeyChar == (char)' ') || (this.tbShortName.Text.Length > 100))
			{
				e.Handled = true;

				SystemSounds.Beep.Play();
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

		/// <summary>
		/// Opens a modal list of current plans; nothing from it flows back into this form.
		/// </summary>
		private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
		{
			ShowCurrentPlansDlg dlg = new ShowCurrentPlansDlg(m_context);
			dlg.ShowDialog();
		}

		/// <summary>
		/// Overwrites the plan's editable fields from the controls and sets its type to monitoring.
		/// Callers run ArchivedLabelMissing first, because a snapshot source reads ActiveRow, which
		/// must not be null.
		/// </summary>
		private void UpdatePlanFromDialog()
		{
			m_plan.m_shortName = this.tbShortName.Text.Trim();
			m_plan.m_longName = this.tbPlanName.Text.Trim();
			m_plan.m_comments = this.tbComments.Text.Trim();
			m_plan.m_planType = SchemaManager.SQLPlanType.SM_MONITORING;
			m_plan.m_compareSyncOptions = this.clbCompareOptions.m_checkedMask;
			m_plan.m_compareSyncObjectTypes = this.clbObjects.m_checkedMask;
			m_plan.m_excludeLists = this.clbObjects.GetObjectExcludes();

			m_plan.m_source = this.FigureOutSource();

			if(m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
			{
				// The archive index comes from the hidden "recno" column of the chosen label row,
				// which is also the combo's ValueMember.
				m_plan.m_source.m_archiveIndex = (int)this.comboArchivedLabel.ActiveRow.Cells["recno"].Value;
			}

			// Targets are rebuilt from scratch, so removals in the list box are not merged with
			// the old list.
			m_plan.m_targetDatabases = new List<DatabaseLocation>();

			foreach(string target in this.lbTargetDatabases.Items)
			{
				m_plan.m_targetDatabases.Add(new DatabaseLocation(target));
			}

			m_plan.m_schedule = this.FigureOutScheduleDetails();

			m_plan.m_emailSentToAddress = this.utbSendToEmail.Text.Trim();
			// The e-mail body, subject and event details are cleared on every save instead of
			// being kept from the loaded plan.
			m_plan.m_emailBody = "";
			m_plan.m_emailSubjectText = "";
			m_plan.m_eventDetails = "";

			// A channel that is off stores only ALERT_OFF. A channel that is on starts from
			// ALERT_NONE and ORs in each checked trigger, so both triggers give
			// ALERT_ON_DIFFERENCE | ALERT_ON_ERROR.
			if(this.ucbSendEMail.Checked == false)
			{
				m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_OFF;
			}
			else
			{
				m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_NONE;

				if(this.ucbAlertOnSchemaDifference.Checked)
				{
					m_plan.m_EmailAlertFlags |= SQLAlertEvents.ALERT_ON_DIFFERENCE;
				}

				if(this.ucbAlertOnError.Checked)
				{
					m_plan.m_EmailAlertFlags |= SQLAlertEvents.ALERT_ON_ERROR;
				}
			}


			if(this.ucbGenerateEventLog.Checked == false)
			{
				m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
			}
			else
			{
				m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_NONE;

				if(this.ucbAlertOnSchemaDifference.Checked)
				{
					m_plan.m_EventLogAlertFlags |= SQLAlertEvents.ALERT_ON_DIFFERENCE;
				}

				if(this.ucbAlertOnError.Checked)
				{
					m_plan.m_EventLogAlertFlags |= SQLAlertEvents.ALERT_ON_ERROR;
				}
			}
		}

		/// <summary>
		/// Warns the user and returns true only when the snapshot source is chosen and no label row
		/// is active; any other source passes.
		/// </summary>
		private bool ArchivedLabelMissing()
		{
			if(this.rbArchivedSchema.Checked && (this.comboArchivedLabel.ActiveRow == null))
			{
				MessageBox.Show(this, "Select a snapshot label before saving the plan.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return true;
			}
			return false;
		}

		/// <summary>
		/// bnOk has DialogResult OK set in the designer, so the click would close the form by
		/// itself. Setting None cancels that when the label is missing, and the plan is left
		/// unchanged.
		/// </summary>
		private void bnOk_Click(object sender, EventArgs e)
		{
			if(this.ArchivedLabelMissing())
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			this.UpdatePlanFromDialog();

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// The plan object is updated before the name prompt, so its fields hold the dialog's
		/// values even if the prompt is cancelled. The suggested name appends "1", turning
		/// "Nightly" into "Nightly1".
		/// </summary>
		private void bnSaveAs_Click(object sender, EventArgs e)
		{
			if(this.ArchivedLabelMissing())
			{
				return;
			}

			this.UpdatePlanFromDialog();

			SaveAsPlansDlg dlg = new SaveAsPlansDlg(m_context);

			dlg.m_planName = this.m_plan.m_shortName + "1";

			if(dlg.ShowDialog() == DialogResult.OK)
			{
				int planId = 0;
				int result = m_context.m_schemaManager.SavePlanAs(m_plan, dlg.m_planName.Trim(), ref planId);

				// A result of 1 is treated as success. Any other code is written to the
				// console and shown to the user, and the dialog stays open.
				if(result != 1)
				{
					System.Console.WriteLine("Unable to save plan during a Save As operation. Result code: {0}", result);
					MessageBox.Show(this, "Unable to save the plan. Result code: " + result.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Reloading after the save attempt lets the name just saved count as taken in
				// later HandleGrayItems checks.
				this.LoadShortNames();
			}
		}

		private void rbMonitorSelf_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void rbRunningServer_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void rbArchivedSchema_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		/// <summary>
		/// The wizard's OK result refreshes both registered-server combos; the snapshot server
		/// combo is not refreshed here.
		/// </summary>
		private void bnLicenseServer_Click(object sender, EventArgs e)
		{

			if(SSMSupport.RunRegisterServerWizard(m_context) == DialogResult.OK)
			{
				this.comboRunningServer.RefreshServerList();
				this.comboTargetServer.RefreshServerList();
			}
		}

		#endregion

		#region NEW STUFF FOR MONITORING PLANS

		/// <summary>
		/// Each alert control reruns HandleGrayItems so the delivery options and the address
		/// requirement follow the trigger state.
		/// </summary>
		private void ucbAlertOnSchemaDifference_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void ucbAlertOnError_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void ucbSendEMail_CheckedChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		private void utbSendToEmail_ValueChanged(object sender, EventArgs e)
		{
			this.HandleGrayItems();
		}

		#endregion

		/// <summary>
		/// Designer-built layout that creates the tabs and controls, sets their limits (for example
		/// 1 to 999 for the interval editors and 1 to 31 for the day of month), and wires the
		/// change events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptureTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringPlanDetailsDlg));
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem7 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem9 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem8 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnSaveAs = new DevComponents.DotNetBar.ButtonX();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblModifiedDate = new System.Windows.Forms.Label();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbShortName = new System.Windows.Forms.MaskedTextBox();
            this.tbPlanName = new System.Windows.Forms.TextBox();
            this.tabSummary = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label35 = new System.Windows.Forms.Label();
            this.ucbAlertOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbAlertOnSchemaDifference = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label34 = new System.Windows.Forms.Label();
            this.ucbGenerateEventLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbSendEMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utbSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Alerts = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.cbDisable = new System.Windows.Forms.CheckBox();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.pnSchedule = new System.Windows.Forms.Panel();
            this.pnMonthly = new System.Windows.Forms.Panel();
            this.tbMonthlyWeekMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbMonthlyDayMonthCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbMonthlyDayDayCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboMonthlyWeekday = new System.Windows.Forms.ComboBox();
            this.comboMonthlyWeekCount = new System.Windows.Forms.ComboBox();
            this.rbMonthlyWeek = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rbMonthlyDay = new System.Windows.Forms.RadioButton();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.pnWeekly = new System.Windows.Forms.Panel();
            this.tbRecurWeeks = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbSunday = new System.Windows.Forms.CheckBox();
            this.cbSaturday = new System.Windows.Forms.CheckBox();
            this.cbFriday = new System.Windows.Forms.CheckBox();
            this.cbTuesday = new System.Windows.Forms.CheckBox();
            this.cbThurday = new System.Windows.Forms.CheckBox();
            this.cbWednesday = new System.Windows.Forms.CheckBox();
            this.cbMonday = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbDaily = new System.Windows.Forms.RadioButton();
            this.pnDaily = new System.Windows.Forms.Panel();
            this.tbDailyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbDailyDays = new System.Windows.Forms.Label();
            this.rbDailyWeekday = new System.Windows.Forms.RadioButton();
            this.rbDailyEvery = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.tabSchedule = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.clbCompareOptions = new SSMConsole.MibeDexOptionsCheckedListBox();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.bnDefaultOptions = new DevComponents.DotNetBar.ButtonItem();
            this.bnAllOptions = new DevComponents.DotNetBar.ButtonItem();
            this.tabCompareOptions = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.gbExclusionFilter = new System.Windows.Forms.GroupBox();
            this.bnEditExclusionFilter = new System.Windows.Forms.Button();
            this.lbExclusionFilters = new System.Windows.Forms.ListBox();
            this.bnAddExclusionFilter = new System.Windows.Forms.Button();
            this.bnRemoveExclusionSelected = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.bnDefaults = new DevComponents.DotNetBar.ButtonItem();
            this.bnSelectAll = new DevComponents.DotNetBar.ButtonItem();
            this.clbObjects = new SSMConsole.MibeDexObjectsCheckedListBox();
            this.tabObjectFilters = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.pnMonitorArchive = new System.Windows.Forms.Panel();
            this.comboArchivedLabel = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.comboArchivedServer = new SSMConsole.SavedSchemaServersComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.rbMonitorSelf = new System.Windows.Forms.RadioButton();
            this.pnLive = new System.Windows.Forms.Panel();
            this.comboRunningServer = new SSMConsole.RegistredServersComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboRunningDatabase = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.rbRunningServer = new System.Windows.Forms.RadioButton();
            this.rbArchivedSchema = new System.Windows.Forms.RadioButton();
            this.tabSource = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.lbDatabases = new System.Windows.Forms.ListBox();
            this.bnRemoveSelected = new System.Windows.Forms.Button();
            this.bnAddTarget = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.comboTargetServer = new SSMConsole.RegistredServersComboBox();
            this.lbTargetDatabases = new System.Windows.Forms.ListBox();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.bnLicenseServer = new DevComponents.DotNetBar.ButtonItem();
            this.tabTarget = new DevComponents.DotNetBar.TabItem(this.components);
            this.MsSQLParser = new QWhale.Syntax.Schemes.LanguageParser();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).BeginInit();
            this.tabControlPanel7.SuspendLayout();
            this.pnSchedule.SuspendLayout();
            this.pnMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyWeekMonthCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayMonthCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayDayCount)).BeginInit();
            this.pnWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecurWeeks)).BeginInit();
            this.pnDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDailyDays)).BeginInit();
            this.tabControlPanel6.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.gbExclusionFilter.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.pnMonitorArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboArchivedLabel)).BeginInit();
            this.pnLive.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabItem4
            // 
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "Summary";
            // 
            // tabItem6
            // 
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "Target";
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Objects filter";
            // 
            // tabItem7
            // 
            this.tabItem7.Name = "tabItem7";
            this.tabItem7.Text = "Comparison options";
            // 
            // tabItem9
            // 
            this.tabItem9.Name = "tabItem9";
            this.tabItem9.Text = "Pre/Post";
            // 
            // tabItem8
            // 
            this.tabItem8.Name = "tabItem8";
            this.tabItem8.Text = "Schedule";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.bnSaveAs);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 317);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(663, 37);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            this.panelEx1.ThemeAware = true;
            // 
            // bnSaveAs
            // 
            this.bnSaveAs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSaveAs.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.bnSaveAs.Location = new System.Drawing.Point(22, 6);
            this.bnSaveAs.Name = "bnSaveAs";
            this.bnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.bnSaveAs.TabIndex = 2;
            this.bnSaveAs.Text = "Save As";
            this.bnSaveAs.ThemeAware = true;
            this.bnSaveAs.Click += new System.EventHandler(this.bnSaveAs_Click);
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(495, 6);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 23);
            this.bnOk.TabIndex = 1;
            this.bnOk.Text = "Ok";
            this.bnOk.ThemeAware = true;
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(576, 6);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 0;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.ThemeAware = true;
            // 
            // tabControl2
            // 
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel6);
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel5);
            this.tabControl2.Controls.Add(this.tabControlPanel4);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Controls.Add(this.tabControlPanel7);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(663, 317);
            this.tabControl2.TabIndex = 33;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabSummary);
            this.tabControl2.Tabs.Add(this.tabTarget);
            this.tabControl2.Tabs.Add(this.tabSource);
            this.tabControl2.Tabs.Add(this.tabObjectFilters);
            this.tabControl2.Tabs.Add(this.tabCompareOptions);
            this.tabControl2.Tabs.Add(this.tabSchedule);
            this.tabControl2.Tabs.Add(this.Alerts);
            this.tabControl2.ThemeAware = true;
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.label7);
            this.tabControlPanel4.Controls.Add(this.label8);
            this.tabControlPanel4.Controls.Add(this.lblModifiedDate);
            this.tabControlPanel4.Controls.Add(this.lblModifiedBy);
            this.tabControlPanel4.Controls.Add(this.lblCreatedBy);
            this.tabControlPanel4.Controls.Add(this.lblCreateDate);
            this.tabControlPanel4.Controls.Add(this.label4);
            this.tabControlPanel4.Controls.Add(this.label3);
            this.tabControlPanel4.Controls.Add(this.tbComments);
            this.tabControlPanel4.Controls.Add(this.label14);
            this.tabControlPanel4.Controls.Add(this.label17);
            this.tabControlPanel4.Controls.Add(this.label18);
            this.tabControlPanel4.Controls.Add(this.tbShortName);
            this.tabControlPanel4.Controls.Add(this.tbPlanName);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 1;
            this.tabControlPanel4.TabItem = this.tabSummary;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(408, 259);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Modification Date:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(415, 246);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Last modified by:";
            // 
            // lblModifiedDate
            // 
            this.lblModifiedDate.AutoSize = true;
            this.lblModifiedDate.BackColor = System.Drawing.Color.Transparent;
            this.lblModifiedDate.Location = new System.Drawing.Point(502, 259);
            this.lblModifiedDate.Name = "lblModifiedDate";
            this.lblModifiedDate.Size = new System.Drawing.Size(111, 13);
            this.lblModifiedDate.TabIndex = 36;
            this.lblModifiedDate.Text = "3/13/ 2006 10:15 AM";
            // 
            // lblModifiedBy
            // 
            this.lblModifiedBy.AutoSize = true;
            this.lblModifiedBy.BackColor = System.Drawing.Color.Transparent;
            this.lblModifiedBy.Location = new System.Drawing.Point(502, 246);
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(125, 13);
            this.lblModifiedBy.TabIndex = 37;
            this.lblModifiedBy.Text = "EXAMPLEDOMAIN\\jdoe";
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.BackColor = System.Drawing.Color.Transparent;
            this.lblCreatedBy.Location = new System.Drawing.Point(156, 246);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(125, 13);
            this.lblCreatedBy.TabIndex = 33;
            this.lblCreatedBy.Text = "EXAMPLEDOMAIN\\jdoe";
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCreateDate.Location = new System.Drawing.Point(156, 259);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(102, 13);
            this.lblCreateDate.TabIndex = 32;
            this.lblCreateDate.Text = "3/12/2006 4:20 PM";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(94, 246);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Created by:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(80, 259);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Creation Date:";
            // 
            // tbComments
            // 
            this.tbComments.Location = new System.Drawing.Point(97, 60);
            this.tbComments.MaxLength = 200;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(554, 183);
            this.tbComments.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(34, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Comments:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(30, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 20;
            this.label17.Text = "Description:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(31, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(62, 13);
            this.label18.TabIndex = 21;
            this.label18.Text = "Plan Name:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbShortName
            // 
            this.tbShortName.Location = new System.Drawing.Point(97, 7);
            this.tbShortName.Name = "tbShortName";
            this.tbShortName.Size = new System.Drawing.Size(138, 20);
            this.tbShortName.TabIndex = 1;
            this.tbShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbShortName_KeyPress);
            this.tbShortName.TextChanged += new System.EventHandler(this.tbShortName_TextChanged);
            // 
            // tbPlanName
            // 
            this.tbPlanName.Location = new System.Drawing.Point(97, 34);
            this.tbPlanName.MaxLength = 100;
            this.tbPlanName.Name = "tbPlanName";
            this.tbPlanName.Size = new System.Drawing.Size(554, 20);
            this.tbPlanName.TabIndex = 2;
            // 
            // tabSummary
            // 
            this.tabSummary.AttachedControl = this.tabControlPanel4;
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Text = "Summary";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.ultraLabel1);
            this.tabControlPanel2.Controls.Add(this.label35);
            this.tabControlPanel2.Controls.Add(this.ucbAlertOnError);
            this.tabControlPanel2.Controls.Add(this.ucbAlertOnSchemaDifference);
            this.tabControlPanel2.Controls.Add(this.label34);
            this.tabControlPanel2.Controls.Add(this.ucbGenerateEventLog);
            this.tabControlPanel2.Controls.Add(this.ucbSendEMail);
            this.tabControlPanel2.Controls.Add(this.ultraLabel3);
            this.tabControlPanel2.Controls.Add(this.utbSendToEmail);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 8;
            this.tabControlPanel2.TabItem = this.Alerts;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(106, 189);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(268, 14);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(26, 107);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(206, 13);
            this.label35.TabIndex = 17;
            this.label35.Text = "Where do you want the alert send?";
            // 
            // ucbAlertOnError
            // 
            this.ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
            this.ucbAlertOnError.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbAlertOnError.Location = new System.Drawing.Point(43, 59);
            this.ucbAlertOnError.Name = "ucbAlertOnError";
            this.ucbAlertOnError.Size = new System.Drawing.Size(222, 20);
            this.ucbAlertOnError.TabIndex = 16;
            this.ucbAlertOnError.Text = "When a failure or error has occured.";
            this.ucbAlertOnError.CheckedChanged += new System.EventHandler(this.ucbAlertOnError_CheckedChanged);
            // 
            // ucbAlertOnSchemaDifference
            // 
            this.ucbAlertOnSchemaDifference.BackColor = System.Drawing.Color.Transparent;
            this.ucbAlertOnSchemaDifference.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbAlertOnSchemaDifference.Location = new System.Drawing.Point(43, 42);
            this.ucbAlertOnSchemaDifference.Name = "ucbAlertOnSchemaDifference";
            this.ucbAlertOnSchemaDifference.Size = new System.Drawing.Size(222, 20);
            this.ucbAlertOnSchemaDifference.TabIndex = 15;
            this.ucbAlertOnSchemaDifference.Text = "When a schema difference is detected.";
            this.ucbAlertOnSchemaDifference.CheckedChanged += new System.EventHandler(this.ucbAlertOnSchemaDifference_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(26, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(228, 13);
            this.label34.TabIndex = 14;
            this.label34.Text = "When do you want an alert to be sent?";
            // 
            // ucbGenerateEventLog
            // 
            this.ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
            this.ucbGenerateEventLog.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbGenerateEventLog.Location = new System.Drawing.Point(43, 123);
            this.ucbGenerateEventLog.Name = "ucbGenerateEventLog";
            this.ucbGenerateEventLog.Size = new System.Drawing.Size(189, 20);
            this.ucbGenerateEventLog.TabIndex = 12;
            this.ucbGenerateEventLog.Text = "Event Log";
            // 
            // ucbSendEMail
            // 
            this.ucbSendEMail.BackColor = System.Drawing.Color.Transparent;
            this.ucbSendEMail.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbSendEMail.Location = new System.Drawing.Point(43, 143);
            this.ucbSendEMail.Name = "ucbSendEMail";
            this.ucbSendEMail.Size = new System.Drawing.Size(145, 20);
            this.ucbSendEMail.TabIndex = 10;
            this.ucbSendEMail.Text = "E-Mail";
            this.ucbSendEMail.CheckedChanged += new System.EventHandler(this.ucbSendEMail_CheckedChanged);
            // 
            // ultraLabel3
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance21;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(57, 167);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "Send to:";
            // 
            // utbSendToEmail
            // 
            this.utbSendToEmail.Location = new System.Drawing.Point(106, 164);
            this.utbSendToEmail.Name = "utbSendToEmail";
            this.utbSendToEmail.Size = new System.Drawing.Size(453, 21);
            this.utbSendToEmail.TabIndex = 13;
            this.utbSendToEmail.ValueChanged += new System.EventHandler(this.utbSendToEmail_ValueChanged);
            // 
            // Alerts
            // 
            this.Alerts.AttachedControl = this.tabControlPanel2;
            this.Alerts.Name = "Alerts";
            this.Alerts.Text = "Alerts";
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Controls.Add(this.cbDisable);
            this.tabControlPanel7.Controls.Add(this.dtStartTime);
            this.tabControlPanel7.Controls.Add(this.pnSchedule);
            this.tabControlPanel7.Controls.Add(this.label12);
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel7.Name = "tabControlPanel7";
            this.tabControlPanel7.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel7.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel7.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel7.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel7.Style.GradientAngle = 90;
            this.tabControlPanel7.TabIndex = 5;
            this.tabControlPanel7.TabItem = this.tabSchedule;
            // 
            // cbDisable
            // 
            this.cbDisable.AutoSize = true;
            this.cbDisable.BackColor = System.Drawing.Color.Transparent;
            this.cbDisable.Location = new System.Drawing.Point(450, 13);
            this.cbDisable.Name = "cbDisable";
            this.cbDisable.Size = new System.Drawing.Size(115, 17);
            this.cbDisable.TabIndex = 11;
            this.cbDisable.Text = "Disable scheduling";
            this.cbDisable.UseVisualStyleBackColor = false;
            this.cbDisable.CheckedChanged += new System.EventHandler(this.cbDisable_CheckedChanged);
            // 
            // dtStartTime
            // 
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Location = new System.Drawing.Point(124, 10);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(88, 20);
            this.dtStartTime.TabIndex = 10;
            // 
            // pnSchedule
            // 
            this.pnSchedule.BackColor = System.Drawing.Color.Transparent;
            this.pnSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSchedule.Controls.Add(this.pnMonthly);
            this.pnSchedule.Controls.Add(this.rbMonthly);
            this.pnSchedule.Controls.Add(this.pnWeekly);
            this.pnSchedule.Controls.Add(this.rbWeekly);
            this.pnSchedule.Controls.Add(this.rbDaily);
            this.pnSchedule.Controls.Add(this.pnDaily);
            this.pnSchedule.Location = new System.Drawing.Point(64, 37);
            this.pnSchedule.Name = "pnSchedule";
            this.pnSchedule.Size = new System.Drawing.Size(506, 232);
            this.pnSchedule.TabIndex = 9;
            // 
            // pnMonthly
            // 
            this.pnMonthly.BackColor = System.Drawing.Color.Transparent;
            this.pnMonthly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMonthly.Controls.Add(this.tbMonthlyWeekMonthCount);
            this.pnMonthly.Controls.Add(this.tbMonthlyDayMonthCount);
            this.pnMonthly.Controls.Add(this.tbMonthlyDayDayCount);
            this.pnMonthly.Controls.Add(this.label21);
            this.pnMonthly.Controls.Add(this.label22);
            this.pnMonthly.Controls.Add(this.comboMonthlyWeekday);
            this.pnMonthly.Controls.Add(this.comboMonthlyWeekCount);
            this.pnMonthly.Controls.Add(this.rbMonthlyWeek);
            this.pnMonthly.Controls.Add(this.label20);
            this.pnMonthly.Controls.Add(this.label19);
            this.pnMonthly.Controls.Add(this.rbMonthlyDay);
            this.pnMonthly.Location = new System.Drawing.Point(71, 165);
            this.pnMonthly.Name = "pnMonthly";
            this.pnMonthly.Size = new System.Drawing.Size(426, 61);
            this.pnMonthly.TabIndex = 2;
            // 
            // tbMonthlyWeekMonthCount
            // 
            this.tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbMonthlyWeekMonthCount.Location = new System.Drawing.Point(307, 32);
            this.tbMonthlyWeekMonthCount.MaskInput = "nnn";
            this.tbMonthlyWeekMonthCount.MaxValue = 999;
            this.tbMonthlyWeekMonthCount.MinValue = 1;
            this.tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
            this.tbMonthlyWeekMonthCount.PromptChar = '0';
            this.tbMonthlyWeekMonthCount.Size = new System.Drawing.Size(48, 21);
            this.tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbMonthlyWeekMonthCount.TabIndex = 19;
            this.tbMonthlyWeekMonthCount.Value = 1;
            // 
            // tbMonthlyDayMonthCount
            // 
            this.tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbMonthlyDayMonthCount.Location = new System.Drawing.Point(147, 4);
            this.tbMonthlyDayMonthCount.MaskInput = "nnn";
            this.tbMonthlyDayMonthCount.MaxValue = 999;
            this.tbMonthlyDayMonthCount.MinValue = 1;
            this.tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
            this.tbMonthlyDayMonthCount.PromptChar = '0';
            this.tbMonthlyDayMonthCount.Size = new System.Drawing.Size(48, 21);
            this.tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbMonthlyDayMonthCount.TabIndex = 18;
            this.tbMonthlyDayMonthCount.Value = 1;
            // 
            // tbMonthlyDayDayCount
            // 
            this.tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbMonthlyDayDayCount.Location = new System.Drawing.Point(56, 4);
            this.tbMonthlyDayDayCount.MaskInput = "nn";
            this.tbMonthlyDayDayCount.MaxValue = 31;
            this.tbMonthlyDayDayCount.MinValue = 1;
            this.tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
            this.tbMonthlyDayDayCount.PromptChar = '0';
            this.tbMonthlyDayDayCount.Size = new System.Drawing.Size(44, 21);
            this.tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbMonthlyDayDayCount.TabIndex = 17;
            this.tbMonthlyDayDayCount.Value = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(358, 36);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "month(s)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(258, 36);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "of every";
            // 
            // comboMonthlyWeekday
            // 
            this.comboMonthlyWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonthlyWeekday.FormattingEnabled = true;
            this.comboMonthlyWeekday.Items.AddRange(new object[] {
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
            this.comboMonthlyWeekday.Location = new System.Drawing.Point(134, 32);
            this.comboMonthlyWeekday.Name = "comboMonthlyWeekday";
            this.comboMonthlyWeekday.Size = new System.Drawing.Size(121, 21);
            this.comboMonthlyWeekday.TabIndex = 13;
            // 
            // comboMonthlyWeekCount
            // 
            this.comboMonthlyWeekCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonthlyWeekCount.FormattingEnabled = true;
            this.comboMonthlyWeekCount.Items.AddRange(new object[] {
            "first",
            "second",
            "third",
            "fourth",
            "last"});
            this.comboMonthlyWeekCount.Location = new System.Drawing.Point(55, 32);
            this.comboMonthlyWeekCount.Name = "comboMonthlyWeekCount";
            this.comboMonthlyWeekCount.Size = new System.Drawing.Size(69, 21);
            this.comboMonthlyWeekCount.TabIndex = 12;
            // 
            // rbMonthlyWeek
            // 
            this.rbMonthlyWeek.AutoSize = true;
            this.rbMonthlyWeek.Location = new System.Drawing.Point(8, 34);
            this.rbMonthlyWeek.Name = "rbMonthlyWeek";
            this.rbMonthlyWeek.Size = new System.Drawing.Size(44, 17);
            this.rbMonthlyWeek.TabIndex = 11;
            this.rbMonthlyWeek.TabStop = true;
            this.rbMonthlyWeek.Text = "The";
            this.rbMonthlyWeek.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(196, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 10;
            this.label20.Text = "month(s)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(103, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "of every";
            // 
            // rbMonthlyDay
            // 
            this.rbMonthlyDay.AutoSize = true;
            this.rbMonthlyDay.Checked = true;
            this.rbMonthlyDay.Location = new System.Drawing.Point(8, 6);
            this.rbMonthlyDay.Name = "rbMonthlyDay";
            this.rbMonthlyDay.Size = new System.Drawing.Size(44, 17);
            this.rbMonthlyDay.TabIndex = 6;
            this.rbMonthlyDay.TabStop = true;
            this.rbMonthlyDay.Text = "Day";
            this.rbMonthlyDay.UseVisualStyleBackColor = true;
            // 
            // rbMonthly
            // 
            this.rbMonthly.AutoSize = true;
            this.rbMonthly.Location = new System.Drawing.Point(11, 169);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(62, 17);
            this.rbMonthly.TabIndex = 3;
            this.rbMonthly.Text = "Monthly";
            this.rbMonthly.UseVisualStyleBackColor = true;
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbMonthly_CheckedChanged);
            // 
            // pnWeekly
            // 
            this.pnWeekly.BackColor = System.Drawing.Color.Transparent;
            this.pnWeekly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnWeekly.Controls.Add(this.tbRecurWeeks);
            this.pnWeekly.Controls.Add(this.cbSunday);
            this.pnWeekly.Controls.Add(this.cbSaturday);
            this.pnWeekly.Controls.Add(this.cbFriday);
            this.pnWeekly.Controls.Add(this.cbTuesday);
            this.pnWeekly.Controls.Add(this.cbThurday);
            this.pnWeekly.Controls.Add(this.cbWednesday);
            this.pnWeekly.Controls.Add(this.cbMonday);
            this.pnWeekly.Controls.Add(this.label2);
            this.pnWeekly.Controls.Add(this.label11);
            this.pnWeekly.Location = new System.Drawing.Point(71, 76);
            this.pnWeekly.Name = "pnWeekly";
            this.pnWeekly.Size = new System.Drawing.Size(426, 65);
            this.pnWeekly.TabIndex = 1;
            // 
            // tbRecurWeeks
            // 
            this.tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbRecurWeeks.Location = new System.Drawing.Point(72, 3);
            this.tbRecurWeeks.MaskInput = "nnn";
            this.tbRecurWeeks.MaxValue = 999;
            this.tbRecurWeeks.MinValue = 1;
            this.tbRecurWeeks.Name = "tbRecurWeeks";
            this.tbRecurWeeks.PromptChar = '0';
            this.tbRecurWeeks.Size = new System.Drawing.Size(48, 21);
            this.tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbRecurWeeks.TabIndex = 7;
            this.tbRecurWeeks.Value = 1;
            // 
            // cbSunday
            // 
            this.cbSunday.AutoSize = true;
            this.cbSunday.Location = new System.Drawing.Point(101, 43);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Size = new System.Drawing.Size(62, 17);
            this.cbSunday.TabIndex = 15;
            this.cbSunday.Text = "Sunday";
            this.cbSunday.UseVisualStyleBackColor = true;
            this.cbSunday.CheckedChanged += new System.EventHandler(this.cbSunday_CheckedChanged);
            // 
            // cbSaturday
            // 
            this.cbSaturday.AutoSize = true;
            this.cbSaturday.Location = new System.Drawing.Point(25, 43);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Size = new System.Drawing.Size(68, 17);
            this.cbSaturday.TabIndex = 14;
            this.cbSaturday.Text = "Saturday";
            this.cbSaturday.UseVisualStyleBackColor = true;
            this.cbSaturday.CheckedChanged += new System.EventHandler(this.cbSaturday_CheckedChanged);
            // 
            // cbFriday
            // 
            this.cbFriday.AutoSize = true;
            this.cbFriday.Location = new System.Drawing.Point(357, 26);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Size = new System.Drawing.Size(54, 17);
            this.cbFriday.TabIndex = 13;
            this.cbFriday.Text = "Friday";
            this.cbFriday.UseVisualStyleBackColor = true;
            this.cbFriday.CheckedChanged += new System.EventHandler(this.cbFriday_CheckedChanged);
            // 
            // cbTuesday
            // 
            this.cbTuesday.AutoSize = true;
            this.cbTuesday.Location = new System.Drawing.Point(101, 26);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Size = new System.Drawing.Size(67, 17);
            this.cbTuesday.TabIndex = 12;
            this.cbTuesday.Text = "Tuesday";
            this.cbTuesday.UseVisualStyleBackColor = true;
            this.cbTuesday.CheckedChanged += new System.EventHandler(this.cbTuesday_CheckedChanged);
            // 
            // cbThurday
            // 
            this.cbThurday.AutoSize = true;
            this.cbThurday.Location = new System.Drawing.Point(275, 26);
            this.cbThurday.Name = "cbThurday";
            this.cbThurday.Size = new System.Drawing.Size(70, 17);
            this.cbThurday.TabIndex = 11;
            this.cbThurday.Text = "Thursday";
            this.cbThurday.UseVisualStyleBackColor = true;
            this.cbThurday.CheckedChanged += new System.EventHandler(this.cbThurday_CheckedChanged);
            // 
            // cbWednesday
            // 
            this.cbWednesday.AutoSize = true;
            this.cbWednesday.Location = new System.Drawing.Point(180, 26);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Size = new System.Drawing.Size(83, 17);
            this.cbWednesday.TabIndex = 10;
            this.cbWednesday.Text = "Wednesday";
            this.cbWednesday.UseVisualStyleBackColor = true;
            this.cbWednesday.CheckedChanged += new System.EventHandler(this.cbWednesday_CheckedChanged);
            // 
            // cbMonday
            // 
            this.cbMonday.AutoSize = true;
            this.cbMonday.Location = new System.Drawing.Point(25, 26);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Size = new System.Drawing.Size(64, 17);
            this.cbMonday.TabIndex = 9;
            this.cbMonday.Text = "Monday";
            this.cbMonday.UseVisualStyleBackColor = true;
            this.cbMonday.CheckedChanged += new System.EventHandler(this.cbMonday_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "week(s) on:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Recur every";
            // 
            // rbWeekly
            // 
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.Location = new System.Drawing.Point(8, 80);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(61, 17);
            this.rbWeekly.TabIndex = 2;
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.UseVisualStyleBackColor = true;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbWeekly_CheckedChanged);
            // 
            // rbDaily
            // 
            this.rbDaily.AutoSize = true;
            this.rbDaily.Checked = true;
            this.rbDaily.Location = new System.Drawing.Point(8, 17);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(48, 17);
            this.rbDaily.TabIndex = 1;
            this.rbDaily.TabStop = true;
            this.rbDaily.Text = "Daily";
            this.rbDaily.UseVisualStyleBackColor = true;
            this.rbDaily.CheckedChanged += new System.EventHandler(this.rbDaily_CheckedChanged);
            // 
            // pnDaily
            // 
            this.pnDaily.BackColor = System.Drawing.Color.Transparent;
            this.pnDaily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnDaily.Controls.Add(this.tbDailyDays);
            this.pnDaily.Controls.Add(this.lbDailyDays);
            this.pnDaily.Controls.Add(this.rbDailyWeekday);
            this.pnDaily.Controls.Add(this.rbDailyEvery);
            this.pnDaily.Location = new System.Drawing.Point(71, 14);
            this.pnDaily.Name = "pnDaily";
            this.pnDaily.Size = new System.Drawing.Size(426, 47);
            this.pnDaily.TabIndex = 0;
            // 
            // tbDailyDays
            // 
            this.tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbDailyDays.Location = new System.Drawing.Point(59, 1);
            this.tbDailyDays.MaskInput = "nnn";
            this.tbDailyDays.MaxValue = 999;
            this.tbDailyDays.MinValue = 1;
            this.tbDailyDays.Name = "tbDailyDays";
            this.tbDailyDays.PromptChar = '0';
            this.tbDailyDays.Size = new System.Drawing.Size(48, 21);
            this.tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbDailyDays.TabIndex = 6;
            this.tbDailyDays.Value = 1;
            // 
            // lbDailyDays
            // 
            this.lbDailyDays.AutoSize = true;
            this.lbDailyDays.Location = new System.Drawing.Point(108, 5);
            this.lbDailyDays.Name = "lbDailyDays";
            this.lbDailyDays.Size = new System.Drawing.Size(35, 13);
            this.lbDailyDays.TabIndex = 5;
            this.lbDailyDays.Text = "day(s)";
            // 
            // rbDailyWeekday
            // 
            this.rbDailyWeekday.AutoSize = true;
            this.rbDailyWeekday.Location = new System.Drawing.Point(8, 25);
            this.rbDailyWeekday.Name = "rbDailyWeekday";
            this.rbDailyWeekday.Size = new System.Drawing.Size(98, 17);
            this.rbDailyWeekday.TabIndex = 3;
            this.rbDailyWeekday.TabStop = true;
            this.rbDailyWeekday.Text = "Every weekday";
            this.rbDailyWeekday.UseVisualStyleBackColor = true;
            // 
            // rbDailyEvery
            // 
            this.rbDailyEvery.AutoSize = true;
            this.rbDailyEvery.Checked = true;
            this.rbDailyEvery.Location = new System.Drawing.Point(8, 3);
            this.rbDailyEvery.Name = "rbDailyEvery";
            this.rbDailyEvery.Size = new System.Drawing.Size(52, 17);
            this.rbDailyEvery.TabIndex = 2;
            this.rbDailyEvery.TabStop = true;
            this.rbDailyEvery.Text = "Every";
            this.rbDailyEvery.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(64, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Start Time:";
            // 
            // tabSchedule
            // 
            this.tabSchedule.AttachedControl = this.tabControlPanel7;
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Text = "Schedule";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.clbCompareOptions);
            this.tabControlPanel6.Controls.Add(this.ribbonBar2);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 4;
            this.tabControlPanel6.TabItem = this.tabCompareOptions;
            // 
            // clbCompareOptions
            // 
            this.clbCompareOptions.CheckOnClick = true;
            this.clbCompareOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbCompareOptions.FormattingEnabled = true;
            this.clbCompareOptions.Items.AddRange(new object[] {
            "Ignore spaces, tabs, and line breaks when evaluating object statements.",
            "Ignore character case when evaluating object statements.",
            "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
            "Compare PAD_INDEX property of indexes..",
            "Compare STATISTICS_NORECOMPUTE property of indexes.",
            "Generate commands to bind rules to columns.",
            "Generate commands to bind rules to user-defined data types.",
            "Bind rule to columns or user-defined data types with futureonly option.",
            "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of" +
                " the comparison.",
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
            "Ignore ANSI_NULL settings when evaluating views, stored procedures, functions and" +
                " triggers.",
            "Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, functi" +
                "ons and triggers.",
            "Compare both name and the default constraint text.",
            "Compare and synchronize column ordinal which is the order a column appears in a ta" +
                "ble."});
            this.clbCompareOptions.Location = new System.Drawing.Point(1, 29);
            this.clbCompareOptions.m_checkedMask = ((ulong)(0ul));
            this.clbCompareOptions.Name = "clbCompareOptions";
            this.clbCompareOptions.Size = new System.Drawing.Size(661, 259);
            this.clbCompareOptions.TabIndex = 28;
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnDefaultOptions,
            this.bnAllOptions});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(661, 28);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar2.TabIndex = 0;
            this.ribbonBar2.Text = "Common tasks";
            this.ribbonBar2.ThemeAware = true;
            this.ribbonBar2.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar2.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar2.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar2.TitleStyle.PaddingBottom = 2;
            this.ribbonBar2.TitleStyle.PaddingLeft = 2;
            this.ribbonBar2.TitleStyle.PaddingRight = 2;
            this.ribbonBar2.TitleStyle.PaddingTop = 3;
            this.ribbonBar2.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar2.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar2.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar2.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar2.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar2.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            this.ribbonBar2.TitleStyleMouseOver.BackColorGradientAngle = 90;
            this.ribbonBar2.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar2.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(106)))), ((int)(((byte)(170)))));
            this.ribbonBar2.TitleVisible = false;
            // 
            // bnDefaultOptions
            // 
            this.bnDefaultOptions.Name = "bnDefaultOptions";
            this.bnDefaultOptions.Text = "Select default options";
            this.bnDefaultOptions.ThemeAware = true;
            this.bnDefaultOptions.Click += new System.EventHandler(this.bnDefaultOptions_Click);
            // 
            // bnAllOptions
            // 
            this.bnAllOptions.Name = "bnAllOptions";
            this.bnAllOptions.Text = "Select all options";
            this.bnAllOptions.ThemeAware = true;
            this.bnAllOptions.Click += new System.EventHandler(this.bnAllOptions_Click);
            // 
            // tabCompareOptions
            // 
            this.tabCompareOptions.AttachedControl = this.tabControlPanel6;
            this.tabCompareOptions.Name = "tabCompareOptions";
            this.tabCompareOptions.Text = "Comparison options";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.gbExclusionFilter);
            this.tabControlPanel3.Controls.Add(this.label28);
            this.tabControlPanel3.Controls.Add(this.ribbonBar3);
            this.tabControlPanel3.Controls.Add(this.clbObjects);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabObjectFilters;
            // 
            // gbExclusionFilter
            // 
            this.gbExclusionFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbExclusionFilter.Controls.Add(this.bnEditExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.lbExclusionFilters);
            this.gbExclusionFilter.Controls.Add(this.bnAddExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.bnRemoveExclusionSelected);
            this.gbExclusionFilter.Location = new System.Drawing.Point(252, 39);
            this.gbExclusionFilter.Name = "gbExclusionFilter";
            this.gbExclusionFilter.Size = new System.Drawing.Size(399, 238);
            this.gbExclusionFilter.TabIndex = 38;
            this.gbExclusionFilter.TabStop = false;
            this.gbExclusionFilter.Text = "Object Exclusion Filters";
            // 
            // bnEditExclusionFilter
            // 
            this.bnEditExclusionFilter.Location = new System.Drawing.Point(324, 78);
            this.bnEditExclusionFilter.Name = "bnEditExclusionFilter";
            this.bnEditExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnEditExclusionFilter.TabIndex = 20;
            this.bnEditExclusionFilter.Text = "Edit Exclusion Filter";
            this.bnEditExclusionFilter.UseVisualStyleBackColor = true;
            this.bnEditExclusionFilter.Click += new System.EventHandler(this.bnEditExclusionFilter_Click);
            // 
            // lbExclusionFilters
            // 
            this.lbExclusionFilters.FormattingEnabled = true;
            this.lbExclusionFilters.Location = new System.Drawing.Point(7, 18);
            this.lbExclusionFilters.Name = "lbExclusionFilters";
            this.lbExclusionFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbExclusionFilters.Size = new System.Drawing.Size(311, 212);
            this.lbExclusionFilters.TabIndex = 18;
            this.lbExclusionFilters.SelectedIndexChanged += new System.EventHandler(this.lbExclusionFilters_SelectedIndexChanged);
            // 
            // bnAddExclusionFilter
            // 
            this.bnAddExclusionFilter.Location = new System.Drawing.Point(324, 18);
            this.bnAddExclusionFilter.Name = "bnAddExclusionFilter";
            this.bnAddExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnAddExclusionFilter.TabIndex = 19;
            this.bnAddExclusionFilter.Text = "Add Exclusion Filter";
            this.bnAddExclusionFilter.UseVisualStyleBackColor = true;
            this.bnAddExclusionFilter.Click += new System.EventHandler(this.bnAddExclusionFilter_Click);
            // 
            // bnRemoveExclusionSelected
            // 
            this.bnRemoveExclusionSelected.Location = new System.Drawing.Point(324, 182);
            this.bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
            this.bnRemoveExclusionSelected.Size = new System.Drawing.Size(65, 48);
            this.bnRemoveExclusionSelected.TabIndex = 21;
            this.bnRemoveExclusionSelected.Text = "Remove Selected Filter";
            this.bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
            this.bnRemoveExclusionSelected.Click += new System.EventHandler(this.bnRemoveExclusionSelected_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(8, 33);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(92, 13);
            this.label28.TabIndex = 37;
            this.label28.Text = "Objects to monitor";
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnDefaults,
            this.bnSelectAll});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(661, 28);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 0;
            this.ribbonBar3.Text = "Common tasks";
            this.ribbonBar3.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar3.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar3.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar3.TitleStyle.PaddingBottom = 2;
            this.ribbonBar3.TitleStyle.PaddingLeft = 2;
            this.ribbonBar3.TitleStyle.PaddingRight = 2;
            this.ribbonBar3.TitleStyle.PaddingTop = 3;
            this.ribbonBar3.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar3.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar3.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar3.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar3.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar3.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            this.ribbonBar3.TitleStyleMouseOver.BackColorGradientAngle = 90;
            this.ribbonBar3.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar3.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(106)))), ((int)(((byte)(170)))));
            this.ribbonBar3.TitleVisible = false;
            // 
            // bnDefaults
            // 
            this.bnDefaults.Name = "bnDefaults";
            this.bnDefaults.Text = "Select default objects";
            this.bnDefaults.Click += new System.EventHandler(this.bnDefaults_Click);
            // 
            // bnSelectAll
            // 
            this.bnSelectAll.Name = "bnSelectAll";
            this.bnSelectAll.Text = "Select all objects";
            this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click);
            // 
            // clbObjects
            // 
            this.clbObjects.CheckOnClick = true;
            this.clbObjects.FormattingEnabled = true;
            this.clbObjects.Items.AddRange(new object[] {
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
            this.clbObjects.Location = new System.Drawing.Point(8, 48);
            this.clbObjects.m_checkedMask = ((ulong)(0ul));
            this.clbObjects.Name = "clbObjects";
            this.clbObjects.Size = new System.Drawing.Size(237, 229);
            this.clbObjects.TabIndex = 17;
            this.clbObjects.SelectedIndexChanged += new System.EventHandler(this.clbObjects_SelectedIndexChanged);
            // 
            // tabObjectFilters
            // 
            this.tabObjectFilters.AttachedControl = this.tabControlPanel3;
            this.tabObjectFilters.Name = "tabObjectFilters";
            this.tabObjectFilters.Text = "Objects filters";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.pnMonitorArchive);
            this.tabControlPanel1.Controls.Add(this.rbMonitorSelf);
            this.tabControlPanel1.Controls.Add(this.pnLive);
            this.tabControlPanel1.Controls.Add(this.rbRunningServer);
            this.tabControlPanel1.Controls.Add(this.rbArchivedSchema);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 7;
            this.tabControlPanel1.TabItem = this.tabSource;
            // 
            // pnMonitorArchive
            // 
            this.pnMonitorArchive.BackColor = System.Drawing.Color.Transparent;
            this.pnMonitorArchive.Controls.Add(this.comboArchivedLabel);
            this.pnMonitorArchive.Controls.Add(this.label5);
            this.pnMonitorArchive.Controls.Add(this.comboArchivedServer);
            this.pnMonitorArchive.Controls.Add(this.label6);
            this.pnMonitorArchive.Controls.Add(this.label9);
            this.pnMonitorArchive.Controls.Add(this.comboArchivedDatabase);
            this.pnMonitorArchive.Location = new System.Drawing.Point(51, 174);
            this.pnMonitorArchive.Name = "pnMonitorArchive";
            this.pnMonitorArchive.Size = new System.Drawing.Size(600, 86);
            this.pnMonitorArchive.TabIndex = 20;
            // 
            // comboArchivedLabel
            // 
            this.comboArchivedLabel.AutoEdit = false;
            this.comboArchivedLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.comboArchivedLabel.DisplayLayout.Appearance = appearance25;
            this.comboArchivedLabel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 400;
            ultraGridColumn13.Format = "g";
            ultraGridColumn13.Header.Caption = "Capture Time";
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Width = 110;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn15.Header.Caption = "Status";
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridColumn15.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            this.comboArchivedLabel.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.comboArchivedLabel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboArchivedLabel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.comboArchivedLabel.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboArchivedLabel.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.comboArchivedLabel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboArchivedLabel.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboArchivedLabel.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboArchivedLabel.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.comboArchivedLabel.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.comboArchivedLabel.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.comboArchivedLabel.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.comboArchivedLabel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboArchivedLabel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.comboArchivedLabel.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.comboArchivedLabel.DisplayLayout.Override.CellAppearance = appearance29;
            this.comboArchivedLabel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.comboArchivedLabel.DisplayLayout.Override.CellPadding = 0;
            this.comboArchivedLabel.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.comboArchivedLabel.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.comboArchivedLabel.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.comboArchivedLabel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.comboArchivedLabel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.comboArchivedLabel.DisplayLayout.Override.RowAppearance = appearance32;
            this.comboArchivedLabel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.comboArchivedLabel.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.comboArchivedLabel.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.comboArchivedLabel.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboArchivedLabel.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.comboArchivedLabel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.comboArchivedLabel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.comboArchivedLabel.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.comboArchivedLabel.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.comboArchivedLabel.DisplayMember = "Label";
            this.comboArchivedLabel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.comboArchivedLabel.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.comboArchivedLabel.DropDownWidth = 600;
            this.comboArchivedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboArchivedLabel.LimitToList = true;
            this.comboArchivedLabel.Location = new System.Drawing.Point(61, 57);
            this.comboArchivedLabel.MaxDropDownItems = 20;
            this.comboArchivedLabel.Name = "comboArchivedLabel";
            this.comboArchivedLabel.Size = new System.Drawing.Size(523, 22);
            this.comboArchivedLabel.TabIndex = 16;
            this.comboArchivedLabel.ValueMember = "recno";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(18, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Server";
            // 
            // comboArchivedServer
            // 
            this.comboArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboArchivedServer.FormattingEnabled = true;
            this.comboArchivedServer.Location = new System.Drawing.Point(61, 5);
            this.comboArchivedServer.Name = "comboArchivedServer";
            this.comboArchivedServer.Size = new System.Drawing.Size(523, 21);
            this.comboArchivedServer.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(3, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Database";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(23, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Label";
            // 
            // comboArchivedDatabase
            // 
            this.comboArchivedDatabase.FormattingEnabled = true;
            this.comboArchivedDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboArchivedDatabase.Name = "comboArchivedDatabase";
            this.comboArchivedDatabase.Size = new System.Drawing.Size(523, 21);
            this.comboArchivedDatabase.TabIndex = 15;
            // 
            // rbMonitorSelf
            // 
            this.rbMonitorSelf.AutoSize = true;
            this.rbMonitorSelf.BackColor = System.Drawing.Color.Transparent;
            this.rbMonitorSelf.Checked = true;
            this.rbMonitorSelf.Location = new System.Drawing.Point(31, 26);
            this.rbMonitorSelf.Name = "rbMonitorSelf";
            this.rbMonitorSelf.Size = new System.Drawing.Size(478, 17);
            this.rbMonitorSelf.TabIndex = 9;
            this.rbMonitorSelf.TabStop = true;
            this.rbMonitorSelf.Text = "Monitor against itself. This option will report schema changes made since the last" +
                " time monitored.";
            this.rbMonitorSelf.UseVisualStyleBackColor = false;
            this.rbMonitorSelf.CheckedChanged += new System.EventHandler(this.rbMonitorSelf_CheckedChanged);
            // 
            // pnLive
            // 
            this.pnLive.BackColor = System.Drawing.Color.Transparent;
            this.pnLive.Controls.Add(this.comboRunningServer);
            this.pnLive.Controls.Add(this.label1);
            this.pnLive.Controls.Add(this.comboRunningDatabase);
            this.pnLive.Controls.Add(this.label15);
            this.pnLive.Location = new System.Drawing.Point(51, 78);
            this.pnLive.Name = "pnLive";
            this.pnLive.Size = new System.Drawing.Size(600, 60);
            this.pnLive.TabIndex = 18;
            // 
            // comboRunningServer
            // 
            this.comboRunningServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRunningServer.FormattingEnabled = true;
            this.comboRunningServer.Location = new System.Drawing.Point(61, 5);
            this.comboRunningServer.Name = "comboRunningServer";
            this.comboRunningServer.Size = new System.Drawing.Size(523, 21);
            this.comboRunningServer.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server";
            // 
            // comboRunningDatabase
            // 
            this.comboRunningDatabase.FormattingEnabled = true;
            this.comboRunningDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboRunningDatabase.Name = "comboRunningDatabase";
            this.comboRunningDatabase.Size = new System.Drawing.Size(523, 21);
            this.comboRunningDatabase.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(1, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Database";
            // 
            // rbRunningServer
            // 
            this.rbRunningServer.AutoSize = true;
            this.rbRunningServer.BackColor = System.Drawing.Color.Transparent;
            this.rbRunningServer.Location = new System.Drawing.Point(31, 59);
            this.rbRunningServer.Name = "rbRunningServer";
            this.rbRunningServer.Size = new System.Drawing.Size(175, 17);
            this.rbRunningServer.TabIndex = 10;
            this.rbRunningServer.Text = "Monitor against a live database.";
            this.rbRunningServer.UseVisualStyleBackColor = false;
            this.rbRunningServer.CheckedChanged += new System.EventHandler(this.rbRunningServer_CheckedChanged);
            // 
            // rbArchivedSchema
            // 
            this.rbArchivedSchema.AutoSize = true;
            this.rbArchivedSchema.BackColor = System.Drawing.Color.Transparent;
            this.rbArchivedSchema.Location = new System.Drawing.Point(31, 151);
            this.rbArchivedSchema.Name = "rbArchivedSchema";
            this.rbArchivedSchema.Size = new System.Drawing.Size(152, 17);
            this.rbArchivedSchema.TabIndex = 13;
            this.rbArchivedSchema.Text = "Monitor against a snapshot";
            this.rbArchivedSchema.UseVisualStyleBackColor = false;
            this.rbArchivedSchema.CheckedChanged += new System.EventHandler(this.rbArchivedSchema_CheckedChanged);
            // 
            // tabSource
            // 
            this.tabSource.AttachedControl = this.tabControlPanel1;
            this.tabSource.Name = "tabSource";
            this.tabSource.Text = "Monitoring Standard";
            this.tabSource.Click += new System.EventHandler(this.rbDB1RunningServer_CheckedChanged);
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.lbDatabases);
            this.tabControlPanel5.Controls.Add(this.bnRemoveSelected);
            this.tabControlPanel5.Controls.Add(this.bnAddTarget);
            this.tabControlPanel5.Controls.Add(this.label25);
            this.tabControlPanel5.Controls.Add(this.label26);
            this.tabControlPanel5.Controls.Add(this.label27);
            this.tabControlPanel5.Controls.Add(this.comboTargetServer);
            this.tabControlPanel5.Controls.Add(this.lbTargetDatabases);
            this.tabControlPanel5.Controls.Add(this.ribbonBar4);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(663, 291);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 2;
            this.tabControlPanel5.TabItem = this.tabTarget;
            // 
            // lbDatabases
            // 
            this.lbDatabases.FormattingEnabled = true;
            this.lbDatabases.Location = new System.Drawing.Point(8, 78);
            this.lbDatabases.Name = "lbDatabases";
            this.lbDatabases.Size = new System.Drawing.Size(258, 173);
            this.lbDatabases.TabIndex = 5;
            this.lbDatabases.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
            // 
            // bnRemoveSelected
            // 
            this.bnRemoveSelected.Location = new System.Drawing.Point(293, 256);
            this.bnRemoveSelected.Name = "bnRemoveSelected";
            this.bnRemoveSelected.Size = new System.Drawing.Size(358, 21);
            this.bnRemoveSelected.TabIndex = 8;
            this.bnRemoveSelected.Text = "Remove Selected";
            this.bnRemoveSelected.UseVisualStyleBackColor = true;
            this.bnRemoveSelected.Click += new System.EventHandler(this.bnRemoveSelected_Click);
            // 
            // bnAddTarget
            // 
            this.bnAddTarget.Location = new System.Drawing.Point(8, 255);
            this.bnAddTarget.Name = "bnAddTarget";
            this.bnAddTarget.Size = new System.Drawing.Size(258, 23);
            this.bnAddTarget.TabIndex = 6;
            this.bnAddTarget.Text = "Add Selected";
            this.bnAddTarget.UseVisualStyleBackColor = true;
            this.bnAddTarget.Click += new System.EventHandler(this.bnAddTarget_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(8, 59);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 16;
            this.label25.Text = "Databases:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(8, 34);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(38, 13);
            this.label26.TabIndex = 15;
            this.label26.Text = "Server";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(290, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 13);
            this.label27.TabIndex = 9;
            this.label27.Text = "Target databases:";
            // 
            // comboTargetServer
            // 
            this.comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTargetServer.FormattingEnabled = true;
            this.comboTargetServer.Location = new System.Drawing.Point(52, 34);
            this.comboTargetServer.Name = "comboTargetServer";
            this.comboTargetServer.Size = new System.Drawing.Size(214, 21);
            this.comboTargetServer.TabIndex = 4;
            // 
            // lbTargetDatabases
            // 
            this.lbTargetDatabases.FormattingEnabled = true;
            this.lbTargetDatabases.Location = new System.Drawing.Point(293, 78);
            this.lbTargetDatabases.Name = "lbTargetDatabases";
            this.lbTargetDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbTargetDatabases.Size = new System.Drawing.Size(358, 173);
            this.lbTargetDatabases.TabIndex = 7;
            this.lbTargetDatabases.SelectedIndexChanged += new System.EventHandler(this.lbTargetDatabases_SelectedIndexChanged);
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackColor = System.Drawing.Color.Transparent;
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnLicenseServer});
            this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar4.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(661, 28);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar4.TabIndex = 0;
            this.ribbonBar4.Text = "Common tasks";
            this.ribbonBar4.ThemeAware = true;
            this.ribbonBar4.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar4.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar4.TitleStyle.PaddingBottom = 2;
            this.ribbonBar4.TitleStyle.PaddingLeft = 2;
            this.ribbonBar4.TitleStyle.PaddingRight = 2;
            this.ribbonBar4.TitleStyle.PaddingTop = 3;
            this.ribbonBar4.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar4.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar4.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar4.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar4.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar4.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            this.ribbonBar4.TitleStyleMouseOver.BackColorGradientAngle = 90;
            this.ribbonBar4.TitleStyleMouseOver.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonBar4.TitleStyleMouseOver.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(106)))), ((int)(((byte)(170)))));
            this.ribbonBar4.TitleVisible = false;
            // 
            // bnLicenseServer
            // 
            this.bnLicenseServer.Name = "bnLicenseServer";
            this.bnLicenseServer.Text = "License Server";
            this.bnLicenseServer.ThemeAware = true;
            this.bnLicenseServer.Click += new System.EventHandler(this.bnLicenseServer_Click);
            // 
            // tabTarget
            // 
            this.tabTarget.AttachedControl = this.tabControlPanel5;
            this.tabTarget.Name = "tabTarget";
            this.tabTarget.Text = "Target(s)";
            // 
            // MsSQLParser
            // 
            this.MsSQLParser.DefaultState = 0;
            this.MsSQLParser.Language = QWhale.Syntax.Schemes.Languages.Microsoft_T_SQL;
            this.MsSQLParser.XmlScheme = resources.GetString("MsSQLParser.XmlScheme");
            // 
            // MonitoringPlanDetailsDlg
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(663, 354);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MonitoringPlanDetailsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitoring Plan Details";
            this.Load += new System.EventHandler(this.PlanDetailsDlg_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).EndInit();
            this.tabControlPanel7.ResumeLayout(false);
            this.tabControlPanel7.PerformLayout();
            this.pnSchedule.ResumeLayout(false);
            this.pnSchedule.PerformLayout();
            this.pnMonthly.ResumeLayout(false);
            this.pnMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyWeekMonthCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayMonthCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayDayCount)).EndInit();
            this.pnWeekly.ResumeLayout(false);
            this.pnWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecurWeeks)).EndInit();
            this.pnDaily.ResumeLayout(false);
            this.pnDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDailyDays)).EndInit();
            this.tabControlPanel6.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.gbExclusionFilter.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.pnMonitorArchive.ResumeLayout(false);
            this.pnMonitorArchive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboArchivedLabel)).EndInit();
            this.pnLive.ResumeLayout(false);
            this.pnLive.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
