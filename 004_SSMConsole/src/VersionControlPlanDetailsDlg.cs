/*
 * Edits a version control plan in place: the constructor stores the plan and context, builds the
 * controls and loads the lower-cased short names of all stored plans, and the Load event copies
 * the plan's fields into the controls, decoding the schedule context integers and alert flags.
 * Most control events re-run HandleGrayItems, which enables panels to match the choices and
 * enables Ok only when the short name is non-empty, unused by other plans and free of spaces, at
 * least one target is listed, the schedule is valid and a checked E-Mail option has an address. Ok
 * and Save As both write the controls back into m_plan through UpdatePlanFromDialog, which encodes
 * the schedule with FigureOutScheduleDetails. Save As then stores a copy under a new name and
 * rebuilds the short name list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using mibeDex.SchemaCompare;
using SchemaManager;


namespace SSMConsole
{
	public class VersionControlPlanDetailsDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies the schema manager used to enumerate short names and to save under a new name,
		/// and is handed to the server combo and the helper dialogs.
		/// </summary>
		SSMContext			m_context;
		/// <summary>
		/// Entries are also trimmed; the list is rebuilt after each Save As so a newly saved name
		/// counts as taken.
		/// </summary>
		List<string>			m_shortNames;		// lower case...a list of plan shortnames. Used to verify that we have a unique shortname.
		/// <summary>
		/// The plan object passed in, edited directly: UpdatePlanFromDialog assigns its fields, so
		/// the caller reads the results from the same object after the dialog closes.
		/// </summary>
		VersionControlPlan	m_plan = null;


        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabItem tabItem7;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private DevComponents.DotNetBar.TabItem tabItem8;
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
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private DevComponents.DotNetBar.TabItem tabSchedule;
        private DevComponents.DotNetBar.ButtonX bnSaveAs;
        private DevComponents.DotNetBar.ButtonX bnOk;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private ListBox lbDatabases;
        private Button bnRemoveSelected;
        private Button bnAddTarget;
        private Label label25;
        private Label label26;
        private Label label27;
        private RegistredServersComboBox comboTargetServer;
        private ListBox lbTargetDatabases;
        private CheckBox cbDisable;
		private DateTimePicker	dtStartTime;
		private Panel pnSchedule;
		private Panel pnMonthly;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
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
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
		private CheckBox cbSunday;
		private CheckBox cbSaturday;
		private CheckBox cbFriday;
		private CheckBox cbTuesday;
		private CheckBox cbThurday;
		private CheckBox cbWednesday;
		private CheckBox cbMonday;
		private Label label2;
		private Label label11;
		private RadioButton rbWeekly;
		private RadioButton rbDaily;
		private Panel pnDaily;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
		private Label lbDailyDays;
		private RadioButton rbDailyWeekday;
		private RadioButton rbDailyEvery;
		private Label label12;
		private QWhale.Syntax.Schemes.LanguageParser MsSQLParser;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Label label35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
        private Label label34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;
        private DevComponents.DotNetBar.TabItem Alerts;



		/// <summary>
		/// plan is cast to VersionControlPlan, so any other MaintenancePlan type fails here.
		/// InitializeComponent must run first because the later calls use the controls it creates,
		/// and LoadShortNames must finish before the Load event, whose HandleGrayItems call reads
		/// m_shortNames.
		/// </summary>
		public VersionControlPlanDetailsDlg(SSMContext context, MaintenancePlan plan)
		{
			m_context	 = context;
			m_plan		 = (VersionControlPlan) plan;
			
			InitializeComponent();
			
			comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);

			LoadShortNames();

			// With no selection SelectedIndex is -1, and FigureOutScheduleDetails would then store
			// a week count of -1 + 1 = 0; index 0 gives "day" and "first" (stored as 1) instead.
			comboMonthlyWeekday.SelectedIndex	 = 0;
			comboMonthlyWeekCount.SelectedIndex = 0;
		}


		/// <summary>
		/// Fills in the member variable m_shortNames which holds the list of short names currently used for all plans stored in the current Schema Archive.
		/// The shortnames we are most interested in are lower cased when put into the list for easy comparisons.
		/// </summary>
		private void LoadShortNames()
		{
			// Load the list of Plan shortnames...
			List<string>	_planNames		= new List<string>();
			// A fresh list on each call, so reloading after Save As cannot leave duplicates
			// behind.
			m_shortNames	= new List<string>();
			m_context.m_schemaManager.EnumPlanShortNames(ref _planNames);
			// Trimmed and lower-cased so the uniqueness test in HandleGrayItems ignores case, e.g.
			// a stored "Nightly " matches a typed "nightly".
			foreach (string planname in _planNames)
				m_shortNames.Add(planname.Trim().ToLower());
		}

		/// <summary>
		/// Show the plan's details...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PlanDetailsDlg_Load(object sender, System.EventArgs e)
		{
			// Calling Trim on a null name or comment throws here, so the plan must carry non-null
			// strings.
			tbShortName.Text				= m_plan.m_shortName.Trim();
			tbPlanName.Text					= m_plan.m_longName.Trim();
			tbComments.Text					= m_plan.m_comments.Trim();
		
			// UpdatePlanFromDialog rebuilds each DatabaseLocation from these display strings, so
			// the list text is the only record of the targets while the dialog is open.
			foreach (DatabaseLocation dl in m_plan.m_targetDatabases)
				lbTargetDatabases.Items.Add(SSMSupport.FormatServerDatabase(dl.m_fullServerName, dl.m_databaseName));
			
			// The meaning of m_schedulecontext1..4 depends on the schedule type;
			// FigureOutScheduleDetails writes the same layout back.
			switch (m_plan.m_schedule.m_scheduleType)
			{
				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED:
					cbDisable.Checked	 = true;
					break;

				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY:
					rbDaily.Checked		 = true;
					// 1 means every n days with n in context2; any other value is shown as every
					// weekday (FigureOutScheduleDetails writes 2 for that).
					if (m_plan.m_schedule.m_schedulecontext1 == 1)
					{
						rbDailyEvery.Checked	 = true;
						tbDailyDays.Value		 = m_plan.m_schedule.m_schedulecontext2;
					}
					else
					{
						rbDailyWeekday.Checked	 = true;
					}
					break;

				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
					rbWeekly.Checked		 = true;
					// Weekly: context1 is the recurrence in weeks and context2 is a bitmask of
					// ScheduleDetails.DAYS flags.
					tbRecurWeeks.Value		 = m_plan.m_schedule.m_schedulecontext1;

					// Each box tests its own bit, so a mask holding only the Monday and Friday
					// flags checks exactly those two boxes.
					cbMonday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_MONDAY)	!= 0;
					cbTuesday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_TUESDAY) != 0;
					cbWednesday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_WEDNESDAY) != 0;
					cbThurday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_THURSDAY) != 0;
					cbFriday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_FRIDAY) != 0;
					cbSaturday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_SATURDAY) != 0;
					cbSunday.Checked		 = (m_plan.m_schedule.m_schedulecontext2 & (int)ScheduleDetails.DAYS.DAY_SUNDAY) != 0;
					break;

				case ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
					rbMonthly.Checked		 = true;
					// 1 means day n (context2) of every m months (context3); anything else is the
					// week form.
					if (m_plan.m_schedule.m_schedulecontext1 == 1)
					{
						rbMonthlyDay.Checked		 = true;
						tbMonthlyDayDayCount.Value	 = m_plan.m_schedule.m_schedulecontext2;
						tbMonthlyDayMonthCount.Value = m_plan.m_schedule.m_schedulecontext3;
					}
					else
					{
						rbMonthlyWeek.Checked		 = true;
						// The week count is stored 1-based ("first" = 1 … "last" = 5) and the
						// weekday as a direct index into the list "day", "weekday", "weekend day",
						// "Sunday" … "Saturday"; e.g. context2 = 5 and context3 = 4 select "last"
						// "Monday". An out-of-range value makes the SelectedIndex assignment
						// throw.
						comboMonthlyWeekCount.SelectedIndex		 = m_plan.m_schedule.m_schedulecontext2 - 1;
						comboMonthlyWeekday.SelectedIndex		 = m_plan.m_schedule.m_schedulecontext3;
						tbMonthlyWeekMonthCount.Value			 = m_plan.m_schedule.m_schedulecontext4;
					}
					break;

				default:
					// Any other schedule type stops loading with an exception.
					throw (new Exception("Schedule weirdness error!"));
			}

			// A disabled plan leaves the picker at its default time.
			if (m_plan.m_schedule.m_scheduleType != ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED)
				dtStartTime.Value	 = m_plan.m_schedule.m_starttime;

			lblCreatedBy.Text		 = m_plan.m_createdByUserName;
			// Date and time use the current culture's short formats, joined by a space.
			lblCreateDate.Text		 = m_plan.m_creationTime.ToShortDateString() + " " + m_plan.m_creationTime.ToShortTimeString();
			lblModifiedBy.Text		 = m_plan.m_lastModifiedByUserName;
			lblModifiedDate.Text	 = m_plan.m_lastModifiedTime.ToShortDateString() + " " + m_plan.m_lastModifiedTime.ToShortTimeString();
		
			
			// The box is unchecked only when every ALERT_OFF bit is set in the email flags; the
			// event log box below uses the same test.
			ucbSendEMail.Checked				 = ((m_plan.m_EmailAlertFlags & SQLAlertEvents.ALERT_OFF) != SQLAlertEvents.ALERT_OFF);
			ucbGenerateEventLog.Checked			 = ((m_plan.m_EventLogAlertFlags & SQLAlertEvents.ALERT_OFF) != SQLAlertEvents.ALERT_OFF);
			// Alert-on-error is shown if either channel carries the ALERT_ON_ERROR bit.
			ucbAlertOnError.Checked				 = (((m_plan.m_EmailAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) == SQLAlertEvents.ALERT_ON_ERROR)  || ((m_plan.m_EventLogAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) == SQLAlertEvents.ALERT_ON_ERROR));
			utbSendToEmail.Text					 = m_plan.m_emailSentToAddress;



			// Runs after all fields are set so the enabled states and Ok reflect the loaded plan;
			// the Checked assignments above may already have raised change events that called it.
			HandleGrayItems();
		}


		/// <summary>
		/// Turns on or off the controls based on entered values.
		/// </summary>
		private void HandleGrayItems()
		{
			// Only the sub-panel of the chosen recurrence stays editable.
			pnDaily.Enabled			 = rbDaily.Checked;
			pnWeekly.Enabled		 = rbWeekly.Checked;
			pnMonthly.Enabled		 = rbMonthly.Checked;


            // Normalized the same way as the m_shortNames entries so the comparison below is
            // exact.
            string  _shortname = tbShortName.Text.Trim().ToLower();
			bool	_okEnable			 = true;

			if (_shortname.Length == 0)
				_okEnable = false;

			// The shortname must be unique, unless it is the one this plan already has...
			if ((_shortname.Length > 0) && (_shortname != m_plan.m_shortName.Trim().ToLower()) && (m_shortNames.IndexOf(_shortname) > -1))
				_okEnable = false;

			// The name is already trimmed, so a space cannot sit at index 0 and this catches any
			// space left inside it.
			if (_shortname.IndexOf(" ") > 0)
				_okEnable = false;

			if (lbTargetDatabases.Items.Count == 0)
				_okEnable = false;

			// Disabling scheduling greys out the whole schedule panel and the start time.
			pnSchedule.Enabled			 = !cbDisable.Checked;
			dtStartTime.Enabled			 = !cbDisable.Checked;

			// Built from the current controls on every call; for a disabled plan only the type is
			// set.
			ScheduleDetails	_sd			 = FigureOutScheduleDetails();
			if (_sd.ValidSchedule() == false)
				_okEnable = false;

			bnRemoveSelected.Enabled	 = lbTargetDatabases.SelectedItems.Count > 0;
			bnAddTarget.Enabled			 = lbDatabases.SelectedItems.Count > 0;

			// An E-Mail channel with a blank address blocks Ok; the enabled state set here is
			// replaced a few lines below.
			if (ucbSendEMail.Checked == true)
			{
				utbSendToEmail.Enabled		 = true;
				if (utbSendToEmail.Text.Trim().Length == 0)
					_okEnable					 = false;
			}

			// The address box and both channel options follow the alert-on-error box, whatever
			// their own states.
			utbSendToEmail.Enabled		 = ucbAlertOnError.Checked;
			ucbSendEMail.Enabled		 = ucbAlertOnError.Checked;
			ucbGenerateEventLog.Enabled	 = ucbAlertOnError.Checked;
			
			bnOk.Enabled				 = _okEnable;
		}


		/// <summary>
		/// Radio buttons raise CheckedChanged on both the button losing the check and the one
		/// gaining it, so switching from Daily to Weekly runs HandleGrayItems twice.
		/// </summary>
		private void rbDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbDB1RunningServer_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbDB1ArchivedSchema_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// Re-validates on each keystroke so a clash with another plan's short name disables Ok at
		/// once.
		/// </summary>
		private void tbShortName_TextChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// Add a single server or all of the selected database in a given or all server's (depending on perspective) to the
		/// target server database listbox. Used for both single and multi server comparisons...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bnAddTarget_Click(object sender, System.EventArgs e)
		{
			// Get the selected databases based on the perspective and add them to the target database list...
			List<string>	_databasenames		= comboTargetServer.GetSelectedDatabaseNames();

			// FindStringExact ignores case, so a name already listed in other casing is not added
			// again.
			foreach (string databasename in _databasenames)
			{
				if (lbTargetDatabases.FindStringExact(databasename) == -1)
				{
					// Not already there...so add it and make that the selected item in the targets list...
					int		_selidx			 = lbTargetDatabases.Items.Add(databasename);
					// TopIndex only scrolls the new entry into view; the selection is left as it
					// was.
					lbTargetDatabases.TopIndex  = _selidx;
				}
			}

			HandleGrayItems();
		}

		private void bnRemoveSelected_Click(object sender, System.EventArgs e)
		{
			// Each pass removes the first selected item, so with three items selected the loop
			// runs three times.
			while (lbTargetDatabases.SelectedItems.Count > 0)
			{
				lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
			}

			HandleGrayItems();
		}

		private void cbDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// The day boxes feed the mask that ValidSchedule checks, so each toggle re-validates.
		/// </summary>
		private void cbMonday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbTuesday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbWednesday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbThurday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbFriday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbSaturday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbSunday_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void clbObjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		private void lbExclusionFilters_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// Returns a new ScheduleDetails built from the controls; HandleGrayItems uses it for
		/// validation and UpdatePlanFromDialog stores it in the plan.
		/// </summary>
		private ScheduleDetails FigureOutScheduleDetails()
		{
			ScheduleDetails	_sd		 = new ScheduleDetails();

			// A disabled schedule returns at once with only its type set; start time and contexts
			// keep the constructor's values.
			if (cbDisable.Checked == true)
			{
				_sd.m_scheduleType		 = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
				return _sd;
			}

			_sd.m_starttime		 = dtStartTime.Value;

			// The three recurrence radios share pnSchedule, so at most one of these blocks runs.
			if (rbDaily.Checked == true)
			{
				_sd.m_scheduleType		 = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;

				// every n day, or every weekday...
				if (rbDailyEvery.Checked == true)
				{
					// E.g. "every 3 days" gives context1 = 1, context2 = 3; "every weekday" gives
					// context1 = 2 and leaves context2 unset.
					_sd.m_schedulecontext1	 = 1;
					_sd.m_schedulecontext2	 = (int) tbDailyDays.Value;
				}
				else
					_sd.m_schedulecontext1	 = 2;
			}

			if (rbWeekly.Checked == true)
			{
				_sd.m_scheduleType		 = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;

				// weeknum | bitmask of days per week
				_sd.m_schedulecontext1	 = (int)tbRecurWeeks.Value;
				_sd.m_schedulecontext2	 = 0;

				// Starts as an empty mask and ORs in each checked day, e.g. Monday and Wednesday
				// give the union of those two flags, stored as an int.
				ScheduleDetails.DAYS	_days	 = 0;

				if (cbMonday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_MONDAY;
				if (cbTuesday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_TUESDAY;
				if (cbWednesday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_WEDNESDAY;
				if (cbThurday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_THURSDAY;
				if (cbFriday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_FRIDAY;
				if (cbSaturday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_SATURDAY;
				if (cbSunday.Checked == true)
					_days				|= ScheduleDetails.DAYS.DAY_SUNDAY;

				_sd.m_schedulecontext2	 = (int) _days;
			}

			if (rbMonthly.Checked == true)
			{
				_sd.m_scheduleType		 = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;

				if (rbMonthlyDay.Checked == true)
				{
					_sd.m_schedulecontext1	 = 1;
					_sd.m_schedulecontext2	 = (int)tbMonthlyDayDayCount.Value;
					_sd.m_schedulecontext3	 = (int)tbMonthlyDayMonthCount.Value;
				}
				else
				{
					_sd.m_schedulecontext1		 = 2;
					// Index 0 ("first") is stored as 1 and index 4 ("last") as 5, the inverse of
					// the -1 in the Load handler.
					_sd.m_schedulecontext2		 = comboMonthlyWeekCount.SelectedIndex + 1;		// first...
					// The weekday index is stored 0-based, unchanged.
					_sd.m_schedulecontext3		 = comboMonthlyWeekday.SelectedIndex;
					_sd.m_schedulecontext4		 = (int) tbMonthlyWeekMonthCount.Value;
				}
			}
			
			return _sd;
		}
		
		/// <summary>
		/// Handle a space in the shortname...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Once the text is over 100 characters every key that raises KeyPress is swallowed
			// with a beep. Pasted text does not pass through here, so HandleGrayItems still
			// rejects spaces separately.
			if ((e.KeyChar == ' ') || (tbShortName.Text.Length > 100))
			{
				e.Handled	 = true;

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

		private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
		{
			ShowCurrentPlansDlg		_dlg	 = new ShowCurrentPlansDlg(m_context);
			_dlg.ShowDialog();
		}


		/// <summary>
		/// Overwrites the edited fields of m_plan: the target list is replaced, the plan type is
		/// forced to version control, the schedule is rebuilt, and the email body, subject and
		/// event details are cleared.
		/// </summary>
		private void UpdatePlanFromDialog()
		{
			m_plan.m_shortName			 = tbShortName.Text.Trim();
			m_plan.m_longName			 = tbPlanName.Text.Trim();
			m_plan.m_comments			 = tbComments.Text.Trim();
			m_plan.m_planType			 = SQLPlanType.SM_VERSION_CONTROL;
		
			// A new list, so removed targets disappear from the plan.
			m_plan.m_targetDatabases	 = new List<DatabaseLocation>();
			foreach (string _dbName in lbTargetDatabases.Items)
				m_plan.m_targetDatabases.Add(new DatabaseLocation(_dbName));
			
			m_plan.m_schedule			 = FigureOutScheduleDetails();

			m_plan.m_emailSentToAddress  = utbSendToEmail.Text.Trim();
			m_plan.m_emailBody			 = "";
			m_plan.m_emailSubjectText	 = "";
			m_plan.m_eventDetails		 = "";

			// An unchecked channel stores ALERT_OFF; a checked one stores ALERT_NONE, plus
			// ALERT_ON_ERROR when alert-on-error is checked.
			if (ucbSendEMail.Checked == false)
				m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_OFF;
			else
			{
				m_plan.m_EmailAlertFlags = SQLAlertEvents.ALERT_NONE;
				if (ucbAlertOnError.Checked == true)
					m_plan.m_EmailAlertFlags	|=  SQLAlertEvents.ALERT_ON_ERROR;
			}

			if (ucbGenerateEventLog.Checked == false)
				m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_OFF;
			else
			{
				m_plan.m_EventLogAlertFlags = SQLAlertEvents.ALERT_NONE;
				if (ucbAlertOnError.Checked == true)
					m_plan.m_EventLogAlertFlags	|=  SQLAlertEvents.ALERT_ON_ERROR;
			}
		}

		/// <summary>
		/// Only this path and Save As copy the controls into m_plan; Cancel closes without calling
		/// UpdatePlanFromDialog.
		/// </summary>
		private void bnOk_Click(object sender, EventArgs e)
		{
			UpdatePlanFromDialog();

			this.DialogResult		 = DialogResult.OK;
			this.Close();
		}


		/// <summary>
		/// Save As takes the current dialog attributes and creates a new plan out of it. When it is successfully
		/// saved, the shortname is added to the shortname list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bnSaveAs_Click(object sender, EventArgs e)
		{
			// m_plan is updated before the name is asked for, so these edits stay in the caller's
			// plan even if the name dialog or the whole dialog is then cancelled.
			UpdatePlanFromDialog();
	
			SaveAsPlansDlg		_dlg	 = new SaveAsPlansDlg(m_context);
			// The suggested name is the short name plus "1", e.g. "nightly" becomes "nightly1".
			_dlg.m_planName				 = m_plan.m_shortName + "1";
			if (_dlg.ShowDialog() == DialogResult.OK)
			{
				int			_planid		 = 0;
				// _planid is filled through ref and not used further here.
				int			_ret		 = m_context.m_schemaManager.SavePlanAs(m_plan, _dlg.m_planName.Trim(), ref _planid);
				// Only a return of 1 counts as saved; anything else is written to the
				// console and reported to the user.
				if (_ret != 1)
				{
					Console.WriteLine("Unable to save plan during a Save As operation. Result code: {0}", _ret);
					MessageBox.Show(this, "Unable to save the plan under the new name. Result code: " + _ret, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Runs whether or not the save succeeded; HandleGrayItems is not called, so Ok
				// reflects the new list on the next control event.
				LoadShortNames();
			}
		}




		private void rbMonitorSelf_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbRunningServer_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void rbArchivedSchema_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// A server registered through the wizard appears only after the combo's list is refreshed.
		/// </summary>
		private void bnLicenseServer_Click(object sender, EventArgs e)
		{
			if (SSMSupport.RunRegisterServerWizard(m_context) == DialogResult.OK)
				comboTargetServer.RefreshServerList();
		}

		/// <summary>
		/// The alert boxes re-validate because a checked E-Mail option needs an address before Ok
		/// is enabled.
		/// </summary>
		private void ucbAlertOnError_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void ucbSendEMail_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void ucbGenerateEventLog_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void utbSendToEmail_ValueChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created items such as the tab items, which are
			// disposed with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region  Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionControlPlanDetailsDlg));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
			this.MsSQLParser = new QWhale.Syntax.Schemes.LanguageParser();
			this.Alerts = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.label35 = new System.Windows.Forms.Label();
			this.ucbAlertOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.label34 = new System.Windows.Forms.Label();
			this.ucbGenerateEventLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucbSendEMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.utbSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
			this.tabControl2.SuspendLayout();
			this.tabControlPanel5.SuspendLayout();
			this.tabControlPanel4.SuspendLayout();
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
			this.tabControlPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).BeginInit();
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
			this.panelEx1.Location = new System.Drawing.Point(0, 312);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(542, 37);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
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
			this.bnOk.Location = new System.Drawing.Point(375, 6);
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
			this.bnCancel.Location = new System.Drawing.Point(456, 6);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 23);
			this.bnCancel.TabIndex = 0;
			this.bnCancel.Text = "Cancel";
			this.bnCancel.ThemeAware = true;
			// 
			// tabControl2
			// 
			this.tabControl2.CanReorderTabs = true;
			this.tabControl2.Controls.Add(this.tabControlPanel1);
			this.tabControl2.Controls.Add(this.tabControlPanel4);
			this.tabControl2.Controls.Add(this.tabControlPanel5);
			this.tabControl2.Controls.Add(this.tabControlPanel7);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 0);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl2.SelectedTabIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(542, 312);
			this.tabControl2.TabIndex = 33;
			this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl2.Tabs.Add(this.tabSummary);
			this.tabControl2.Tabs.Add(this.tabTarget);
			this.tabControl2.Tabs.Add(this.tabSchedule);
			this.tabControl2.Tabs.Add(this.Alerts);
			this.tabControl2.ThemeAware = true;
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
			this.tabControlPanel5.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel5.Name = "tabControlPanel5";
			this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel5.Size = new System.Drawing.Size(542, 285);
			this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel5.Style.GradientAngle = 90;
			this.tabControlPanel5.TabIndex = 2;
			this.tabControlPanel5.TabItem = this.tabTarget;
			this.tabControlPanel5.ThemeAware = true;
			// 
			// lbDatabases
			// 
			this.lbDatabases.FormattingEnabled = true;
			this.lbDatabases.Location = new System.Drawing.Point(8, 78);
			this.lbDatabases.Name = "lbDatabases";
			this.lbDatabases.Size = new System.Drawing.Size(258, 173);
			this.lbDatabases.TabIndex = 11;
			this.lbDatabases.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
			// 
			// bnRemoveSelected
			// 
			this.bnRemoveSelected.Location = new System.Drawing.Point(293, 256);
			this.bnRemoveSelected.Name = "bnRemoveSelected";
			this.bnRemoveSelected.Size = new System.Drawing.Size(240, 21);
			this.bnRemoveSelected.TabIndex = 14;
			this.bnRemoveSelected.Text = "Remove Selected";
			this.bnRemoveSelected.UseVisualStyleBackColor = true;
			this.bnRemoveSelected.Click += new System.EventHandler(this.bnRemoveSelected_Click);
			// 
			// bnAddTarget
			// 
			this.bnAddTarget.Location = new System.Drawing.Point(8, 255);
			this.bnAddTarget.Name = "bnAddTarget";
			this.bnAddTarget.Size = new System.Drawing.Size(258, 23);
			this.bnAddTarget.TabIndex = 12;
			this.bnAddTarget.Text = "Add Selected";
			this.bnAddTarget.UseVisualStyleBackColor = true;
			this.bnAddTarget.Click += new System.EventHandler(this.bnAddTarget_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Location = new System.Drawing.Point(8, 60);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(61, 13);
			this.label25.TabIndex = 16;
			this.label25.Text = "Databases:";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(8, 33);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(38, 13);
			this.label26.TabIndex = 15;
			this.label26.Text = "Server";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Location = new System.Drawing.Point(290, 60);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(93, 13);
			this.label27.TabIndex = 9;
			this.label27.Text = "Target databases:";
			// 
			// comboTargetServer
			// 
			this.comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTargetServer.FormattingEnabled = true;
			this.comboTargetServer.Location = new System.Drawing.Point(52, 33);
			this.comboTargetServer.Name = "comboTargetServer";
			this.comboTargetServer.Size = new System.Drawing.Size(214, 21);
			this.comboTargetServer.TabIndex = 10;
			// 
			// lbTargetDatabases
			// 
			this.lbTargetDatabases.FormattingEnabled = true;
			this.lbTargetDatabases.Location = new System.Drawing.Point(293, 78);
			this.lbTargetDatabases.Name = "lbTargetDatabases";
			this.lbTargetDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbTargetDatabases.Size = new System.Drawing.Size(238, 173);
			this.lbTargetDatabases.TabIndex = 13;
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
			this.ribbonBar4.Size = new System.Drawing.Size(540, 28);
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
			this.tabControlPanel4.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel4.Name = "tabControlPanel4";
			this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel4.Size = new System.Drawing.Size(542, 285);
			this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel4.Style.GradientAngle = 90;
			this.tabControlPanel4.TabIndex = 1;
			this.tabControlPanel4.TabItem = this.tabSummary;
			this.tabControlPanel4.ThemeAware = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(277, 260);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(93, 13);
			this.label7.TabIndex = 34;
			this.label7.Text = "Modification Date:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(284, 247);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(86, 13);
			this.label8.TabIndex = 35;
			this.label8.Text = "Last modified by:";
			// 
			// lblModifiedDate
			// 
			this.lblModifiedDate.AutoSize = true;
			this.lblModifiedDate.BackColor = System.Drawing.Color.Transparent;
			this.lblModifiedDate.Location = new System.Drawing.Point(371, 260);
			this.lblModifiedDate.Name = "lblModifiedDate";
			this.lblModifiedDate.Size = new System.Drawing.Size(111, 13);
			this.lblModifiedDate.TabIndex = 36;
			this.lblModifiedDate.Text = "3/13/ 2006 10:15 AM";
			// 
			// lblModifiedBy
			// 
			this.lblModifiedBy.AutoSize = true;
			this.lblModifiedBy.BackColor = System.Drawing.Color.Transparent;
			this.lblModifiedBy.Location = new System.Drawing.Point(371, 247);
			this.lblModifiedBy.Name = "lblModifiedBy";
			this.lblModifiedBy.Size = new System.Drawing.Size(125, 13);
			this.lblModifiedBy.TabIndex = 37;
			this.lblModifiedBy.Text = "EXAMPLEDOMAIN\\jdoe";
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.AutoSize = true;
			this.lblCreatedBy.BackColor = System.Drawing.Color.Transparent;
			this.lblCreatedBy.Location = new System.Drawing.Point(78, 246);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(125, 13);
			this.lblCreatedBy.TabIndex = 33;
			this.lblCreatedBy.Text = "EXAMPLEDOMAIN\\jdoe";
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.AutoSize = true;
			this.lblCreateDate.BackColor = System.Drawing.Color.Transparent;
			this.lblCreateDate.Location = new System.Drawing.Point(78, 259);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(102, 13);
			this.lblCreateDate.TabIndex = 32;
			this.lblCreateDate.Text = "3/12/2006 4:20 PM";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(16, 246);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 13);
			this.label4.TabIndex = 31;
			this.label4.Text = "Created by:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(2, 259);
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
			this.tbComments.Size = new System.Drawing.Size(434, 174);
			this.tbComments.TabIndex = 29;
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
			this.tbShortName.TabIndex = 22;
			this.tbShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbShortName_KeyPress);
			this.tbShortName.TextChanged += new System.EventHandler(this.tbShortName_TextChanged);
			// 
			// tbPlanName
			// 
			this.tbPlanName.Location = new System.Drawing.Point(97, 34);
			this.tbPlanName.MaxLength = 100;
			this.tbPlanName.Name = "tbPlanName";
			this.tbPlanName.Size = new System.Drawing.Size(434, 20);
			this.tbPlanName.TabIndex = 23;
			// 
			// tabSummary
			// 
			this.tabSummary.AttachedControl = this.tabControlPanel4;
			this.tabSummary.Name = "tabSummary";
			this.tabSummary.Text = "Summary";
			// 
			// tabControlPanel7
			// 
			this.tabControlPanel7.Controls.Add(this.cbDisable);
			this.tabControlPanel7.Controls.Add(this.dtStartTime);
			this.tabControlPanel7.Controls.Add(this.pnSchedule);
			this.tabControlPanel7.Controls.Add(this.label12);
			this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel7.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel7.Name = "tabControlPanel7";
			this.tabControlPanel7.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel7.Size = new System.Drawing.Size(542, 285);
			this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel7.Style.GradientAngle = 90;
			this.tabControlPanel7.TabIndex = 5;
			this.tabControlPanel7.TabItem = this.tabSchedule;
			this.tabControlPanel7.ThemeAware = true;
			// 
			// cbDisable
			// 
			this.cbDisable.AutoSize = true;
			this.cbDisable.BackColor = System.Drawing.Color.Transparent;
			this.cbDisable.Location = new System.Drawing.Point(408, 15);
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
			this.dtStartTime.Location = new System.Drawing.Point(79, 12);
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
			this.pnSchedule.Location = new System.Drawing.Point(19, 39);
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
			this.tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyWeekMonthCount.Location = new System.Drawing.Point(307, 32);
			this.tbMonthlyWeekMonthCount.MaskInput = "nnn";
			this.tbMonthlyWeekMonthCount.MaxValue = ((object)(999));
			this.tbMonthlyWeekMonthCount.MinValue = ((object)(1));
			this.tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
			this.tbMonthlyWeekMonthCount.PromptChar = '0';
			this.tbMonthlyWeekMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbMonthlyWeekMonthCount.TabIndex = 19;
			this.tbMonthlyWeekMonthCount.Value = ((object)(1));
			// 
			// tbMonthlyDayMonthCount
			// 
			this.tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyDayMonthCount.Location = new System.Drawing.Point(147, 4);
			this.tbMonthlyDayMonthCount.MaskInput = "nnn";
			this.tbMonthlyDayMonthCount.MaxValue = ((object)(999));
			this.tbMonthlyDayMonthCount.MinValue = ((object)(1));
			this.tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
			this.tbMonthlyDayMonthCount.PromptChar = '0';
			this.tbMonthlyDayMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbMonthlyDayMonthCount.TabIndex = 18;
			this.tbMonthlyDayMonthCount.Value = ((object)(1));
			// 
			// tbMonthlyDayDayCount
			// 
			this.tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyDayDayCount.Location = new System.Drawing.Point(56, 4);
			this.tbMonthlyDayDayCount.MaskInput = "nn";
			this.tbMonthlyDayDayCount.MaxValue = ((object)(31));
			this.tbMonthlyDayDayCount.MinValue = ((object)(1));
			this.tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
			this.tbMonthlyDayDayCount.PromptChar = '0';
			this.tbMonthlyDayDayCount.Size = new System.Drawing.Size(44, 21);
			this.tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbMonthlyDayDayCount.TabIndex = 17;
			this.tbMonthlyDayDayCount.Value = ((object)(1));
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
			this.tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbRecurWeeks.Location = new System.Drawing.Point(72, 3);
			this.tbRecurWeeks.MaskInput = "nnn";
			this.tbRecurWeeks.MaxValue = ((object)(999));
			this.tbRecurWeeks.MinValue = ((object)(1));
			this.tbRecurWeeks.Name = "tbRecurWeeks";
			this.tbRecurWeeks.PromptChar = '0';
			this.tbRecurWeeks.Size = new System.Drawing.Size(48, 21);
			this.tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbRecurWeeks.TabIndex = 7;
			this.tbRecurWeeks.Value = ((object)(1));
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
			this.tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbDailyDays.Location = new System.Drawing.Point(59, 1);
			this.tbDailyDays.MaskInput = "nnn";
			this.tbDailyDays.MaxValue = ((object)(999));
			this.tbDailyDays.MinValue = ((object)(1));
			this.tbDailyDays.Name = "tbDailyDays";
			this.tbDailyDays.PromptChar = '0';
			this.tbDailyDays.Size = new System.Drawing.Size(48, 21);
			this.tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbDailyDays.TabIndex = 6;
			this.tbDailyDays.Value = ((object)(1));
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
			this.label12.Location = new System.Drawing.Point(19, 16);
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
			// MsSQLParser
			// 
			this.MsSQLParser.DefaultState = 0;
			this.MsSQLParser.Language = QWhale.Syntax.Schemes.Languages.Microsoft_T_SQL;
			this.MsSQLParser.XmlScheme = resources.GetString("MsSQLParser.XmlScheme");
			// 
			// Alerts
			// 
			this.Alerts.AttachedControl = this.tabControlPanel1;
			this.Alerts.Name = "Alerts";
			this.Alerts.Text = "Alerts";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.ultraLabel1);
			this.tabControlPanel1.Controls.Add(this.label35);
			this.tabControlPanel1.Controls.Add(this.ucbAlertOnError);
			this.tabControlPanel1.Controls.Add(this.label34);
			this.tabControlPanel1.Controls.Add(this.ucbGenerateEventLog);
			this.tabControlPanel1.Controls.Add(this.ucbSendEMail);
			this.tabControlPanel1.Controls.Add(this.ultraLabel3);
			this.tabControlPanel1.Controls.Add(this.utbSendToEmail);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(542, 285);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 6;
			this.tabControlPanel1.TabItem = this.Alerts;
			this.tabControlPanel1.ThemeAware = true;
			// 
			// ultraLabel1
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(100, 151);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(268, 14);
			this.ultraLabel1.TabIndex = 27;
			this.ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.Location = new System.Drawing.Point(34, 69);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(206, 13);
			this.label35.TabIndex = 26;
			this.label35.Text = "Where do you want the alert send?";
			// 
			// ucbAlertOnError
			// 
			this.ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
			this.ucbAlertOnError.Location = new System.Drawing.Point(50, 33);
			this.ucbAlertOnError.Name = "ucbAlertOnError";
			this.ucbAlertOnError.Size = new System.Drawing.Size(222, 20);
			this.ucbAlertOnError.TabIndex = 25;
			this.ucbAlertOnError.Text = "When a failure or error has occured.";
			this.ucbAlertOnError.CheckedChanged += new System.EventHandler(this.ucbAlertOnError_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.Location = new System.Drawing.Point(34, 17);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(228, 13);
			this.label34.TabIndex = 23;
			this.label34.Text = "When do you want an alert to be sent?";
			// 
			// ucbGenerateEventLog
			// 
			this.ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
			this.ucbGenerateEventLog.Location = new System.Drawing.Point(50, 85);
			this.ucbGenerateEventLog.Name = "ucbGenerateEventLog";
			this.ucbGenerateEventLog.Size = new System.Drawing.Size(189, 20);
			this.ucbGenerateEventLog.TabIndex = 21;
			this.ucbGenerateEventLog.Text = "Event Log";
			this.ucbGenerateEventLog.CheckedChanged += new System.EventHandler(this.ucbGenerateEventLog_CheckedChanged);
			// 
			// ucbSendEMail
			// 
			this.ucbSendEMail.BackColor = System.Drawing.Color.Transparent;
			this.ucbSendEMail.Location = new System.Drawing.Point(50, 105);
			this.ucbSendEMail.Name = "ucbSendEMail";
			this.ucbSendEMail.Size = new System.Drawing.Size(145, 20);
			this.ucbSendEMail.TabIndex = 19;
			this.ucbSendEMail.Text = "E-Mail";
			this.ucbSendEMail.CheckedChanged += new System.EventHandler(this.ucbSendEMail_CheckedChanged);
			// 
			// ultraLabel3
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance2;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(51, 129);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
			this.ultraLabel3.TabIndex = 20;
			this.ultraLabel3.Text = "Send to:";
			// 
			// utbSendToEmail
			// 
			this.utbSendToEmail.Location = new System.Drawing.Point(100, 126);
			this.utbSendToEmail.Name = "utbSendToEmail";
			this.utbSendToEmail.Size = new System.Drawing.Size(411, 21);
			this.utbSendToEmail.TabIndex = 22;
			this.utbSendToEmail.ValueChanged += new System.EventHandler(this.utbSendToEmail_ValueChanged);
			// 
			// VersionControlPlanDetailsDlg
			// 
			this.AcceptButton = this.bnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(542, 349);
			this.Controls.Add(this.tabControl2);
			this.Controls.Add(this.panelEx1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VersionControlPlanDetailsDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version Control Plan Details";
			this.Load += new System.EventHandler(this.PlanDetailsDlg_Load);
			this.panelEx1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
			this.tabControl2.ResumeLayout(false);
			this.tabControlPanel5.ResumeLayout(false);
			this.tabControlPanel5.PerformLayout();
			this.tabControlPanel4.ResumeLayout(false);
			this.tabControlPanel4.PerformLayout();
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
			this.tabControlPanel1.ResumeLayout(false);
			this.tabControlPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion



    }
}
