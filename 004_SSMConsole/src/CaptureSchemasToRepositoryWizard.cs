/*
 * Runs a multi-page wizard dialog that gathers target databases, whether to capture their schemas
 * now and/or store the job as a scheduled plan, a schedule and alert options, and packs them into
 * a SchemaManager.SynchronizationPlan. Most control events funnel into HandleGrayItems, which
 * recomputes which panels are editable and which wizard Next/Finish buttons are allowed, so each
 * page gates the next. FigureOutScheduleDetails turns the schedule controls into a
 * ScheduleDetails, used both for that gating and for the stored plan. The Finish handler copies
 * the results into public fields and closes with DialogResult.OK. The constructor needs the
 * context's schema manager and service to be reachable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using mibeDex.SchemaCompare;
using System.Security.Principal;


namespace SSMConsole
{
	/// <summary>
	/// This form provides the user with a wizard for taking schema snapshots.
	/// </summary>
	public class CaptureSchemasToRepositoryWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared application context; it supplies existing plan names, the server combo's setup,
		/// the connection test and the server clock.
		/// </summary>
		private       SSMContext              m_context;
		/// <summary>
		/// Existing plan short names, trimmed and lowercased once in the constructor so
		/// HandleGrayItems can test uniqueness with a plain IndexOf regardless of the case the user
		/// types.
		/// </summary>
		private       List<string>            m_shortNames;
		/// <summary>
		/// Optional preselected server and database; null is allowed and HandlePreSelects then does
		/// nothing.
		/// </summary>
		private       WizardPreselects        m_preselects;

		/// <summary>
		/// The wizard's result, built only in PlanWizard_FinishButtonClick; it stays null if the
		/// dialog closes any other way.
		/// </summary>
		public        SchemaManager.SynchronizationPlan m_plan;
		/// <summary>
		/// Copies of the two execution-option checkboxes, set together with m_plan when Finish is
		/// clicked.
		/// </summary>
		public        bool m_bRunNow;
		public        bool m_saveAsPlan;

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Wizard PlanWizard;
		private DevComponents.DotNetBar.WizardPage Welcome;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private DevComponents.DotNetBar.WizardPage SelectTargets;
		/// <summary>
		/// Chosen targets; each item string is later split into server and database by
		/// SplitSQLDBName and passed to the DatabaseLocation constructor, so items must keep that
		/// combined form.
		/// </summary>
		private System.Windows.Forms.ListBox lbTargetDatabases;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button bnAddTarget;
		private DevComponents.DotNetBar.WizardPage Finish;
        private System.Windows.Forms.Button bnRemoveSelected;
        private DevComponents.DotNetBar.WizardPage DefineSchedule;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.Panel pnSchedule;
        private System.Windows.Forms.Panel pnMonthly;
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
        private System.Windows.Forms.CheckBox cbSunday;
        private System.Windows.Forms.CheckBox cbSaturday;
        private System.Windows.Forms.CheckBox cbFriday;
        private System.Windows.Forms.CheckBox cbTuesday;
        private System.Windows.Forms.CheckBox cbThurday;
        private System.Windows.Forms.CheckBox cbWednesday;
        private System.Windows.Forms.CheckBox cbMonday;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbDaily;
        private System.Windows.Forms.Panel pnDaily;
        private System.Windows.Forms.Label lbDailyDays;
        private System.Windows.Forms.RadioButton rbDailyWeekday;
        private System.Windows.Forms.RadioButton rbDailyEvery;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Wired in the constructor to both list boxes; AddTarget reads its selection through
        /// GetSelectedDatabaseNames.
        /// </summary>
        private RegistredServersComboBox comboTargetServer;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
        private CheckBox cbDisable;
        private ListBox lbDatabases;
        private DevComponents.DotNetBar.WizardPage RunNowOrSchedule;
        private CheckBox cbCreatePlan;
        private CheckBox cbRunNow;
        private GroupBox gbPlanInfo;
        private Label lbWarning;
        private Label label17;
        private TextBox tbComments;
        private TextBox tbShortName;
        private Infragistics.Win.Misc.UltraButton ubnShowCurrentPlans;
        private Label label9;
        private TextBox tbPlanName;
        private Label label18;
        private Label label2;
        /// <summary>
        /// Public, unlike the other controls, and enabled only while capture-now is checked.
        /// </summary>
        public System.Windows.Forms.TextBox tbSchemaLabel;
        private Label lbPlanDescription;
        private Label label33;
        private Label lbPlanName;
        private Label label32;
        private Label label13;
        private GroupBox groupBox4;
        private Label lbSummaryTargetDatabase;
        private Label lbSummaryTargetServer;
        private Label label15;
        private Label label24;
        private Label label30;
        private DevComponents.DotNetBar.WizardPage DefineAlerts;
        private DevComponents.DotNetBar.WizardPage wizardPage1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Label label35;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
		private Label label34;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;

		/// <param name="preselects">
		/// This is used for right click in the server or database trees. 
		/// I can't handle that stuff for the shared tool so this is kind of a useless relic.
		/// </param>
		public CaptureSchemasToRepositoryWizard(SSMContext context,
												WizardPreselects preselects)
		{
			m_context       = context;
			m_preselects    = preselects;
			InitializeComponent();

			// SetUpControl uses controls created by InitializeComponent, so it must come after it.
			comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases);
			// Gives the monthly-by-position combos a defined selection, so
			// FigureOutScheduleDetails never reads index -1; index 0 means first and day.
			comboMonthlyWeekday.SelectedIndex     = 0;
			comboMonthlyWeekCount.SelectedIndex   = 0;

			// Builds the lowercase lookup of existing plan names used by the uniqueness check.
			m_shortNames = new List<string>();
			List<string> names = new List<string>();

            m_context.m_schemaManager.EnumPlanShortNames(ref names);

            foreach (string n in names)
            {
                m_shortNames.Add(n.Trim().ToLower());
            }
			tbSchemaLabel.Text = "Run now schema capture";
			// Inside the reconnect dialog the connection test and server-time read are skipped,
			// leaving the start time at its designer default.
			if(m_context.m_bInReconnectDialog == true)
			{
				return;
			}
            // Without a working connection the application is told to exit, and the return keeps
            // the rest of the constructor from calling the service.
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }
			// The default start time comes from the server's clock, not the local one.
			dtStartTime.Value = m_context.m_SSMService.GetServerTime();
		}

		private void SaveSettings()
		{
		}

		private void LoadSettings()
		{
		}

		//=================================================================

        private void HandleGrayItems()
        {
            /*
             * Schedule stuff first
             */
            pnDaily.Enabled     = rbDaily.Checked;
            // HandleGrayItems derives every enabled state from the current control values and can
            // be rerun at any time. Only the panel of the chosen recurrence type is editable.
            pnWeekly.Enabled    = rbWeekly.Checked;
            pnMonthly.Enabled   = rbMonthly.Checked;

            // Next on the execution page starts disabled and is re-enabled only by a valid new
            // plan name below; a run-now-only capture ends on this page through Finish instead.
            RunNowOrSchedule.NextButtonEnabled  = DevComponents.DotNetBar.eWizardButtonState.False;

            // Finish is offered here only for run-now; when a plan is being created, the block
            // below turns it off again, so the user must pass through the schedule and alert
            // pages.
            if (cbRunNow.Checked == true)
            {
                RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
			tbSchemaLabel.Enabled = cbRunNow.Checked;
            if (cbCreatePlan.Checked == true)
            {
                // Don't let the user type a full string because we need to monitor it for length, etc.
                // Also, the .Contains method and [listview].FindItemWithText are case sensitive. I am
                // not going to mess with it so I'm just one-upping the user.
                string name = tbShortName.Text.Trim().ToLower();

				// No spaces 
				if (name.IndexOf(" ") > 0)
				{
					// The name was trimmed, so a space can only sit inside it and the position is
					// always above 0; for example "nightly snap" gives 7 and is rejected.
					lbWarning.Text      = "Spaces are not allowed in plan names.";
					lbWarning.Visible   = true;
					RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				}
                // And be sure the name is unique. I prefer this check in the dialog box because
                // I what to warn at the last possible second.
				else if((name.Length > 0) && (m_shortNames.IndexOf(name) == -1))
                {
                    // Reached only for a nonblank name absent from m_shortNames; "Nightly" is
                    // checked as "nightly", so it fails if any existing plan lowercases to the
                    // same text.
                    lbWarning.Visible = false;
                    RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
                }
                else
                {
					// Otherwise the name is empty or already taken, and the message says which.
					if(name.Length == 0)
					{
						lbWarning.Text = "Blank plan names are not allowed";
					}
					else
					{
						lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
					}
                    lbWarning.Visible = true;
                    RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                }

                RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
            // Targets

            if (lbTargetDatabases.Items.Count > 0)
            {
                // At least one target is required, so Next stays off while the list is empty; this
                // also means the summary code always finds an item 0.
                SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // Schedule

            pnSchedule.Enabled      = !cbDisable.Checked;
            // With scheduling disabled, the recurrence panel and start time are locked, and
            // FigureOutScheduleDetails reports SCHEDULETYPE_DISABLED.
            dtStartTime.Enabled     = !cbDisable.Checked;
            
            // The schedule is validated on an object built by the same method Finish uses to store
            // it, so the gate checks exactly what would be saved.
            SchemaManager.ScheduleDetails sd = FigureOutScheduleDetails();

            if (sd.ValidSchedule() == true)
            {
                DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
            }
            else
            {
                DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }

            // Add and Remove follow the selection in their own list boxes.
            bnRemoveSelected.Enabled    = (lbTargetDatabases.SelectedItems.Count > 0) ? true : false;
            bnAddTarget.Enabled         = (lbDatabases.SelectedItems.Count > 0)       ? true : false;
			gbPlanInfo.Enabled          = (cbCreatePlan.Checked == true)              ? true : false;

			//
			// Email stuff
			// 
			utbSendToEmail.Enabled = ucbAlertOnError.Checked;
			// Both alert destinations and the address box depend on the error trigger being
			// chosen.
			ucbSendEMail.Enabled = ucbAlertOnError.Checked;
			ucbGenerateEventLog.Enabled = ucbAlertOnError.Checked;

			// An e-mail alert needs an address; an address of only whitespace counts as empty and
			// blocks Next.
			if ((ucbSendEMail.Checked == true) && (ucbAlertOnError.Checked))
			{
				utbSendToEmail.Enabled = true;

				if (utbSendToEmail.Text.Trim().Length == 0)
				{
					DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				}
				else
				{
					DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
				}
			}
			else
			{
				// Without e-mail alerts, nothing on the alert page is required.
				DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.Auto;
			}
		}

		/// <summary>
		/// Applies a preselected server and optional database to the target page, returning early
		/// when there is no preselection or the server name is blank.
		/// </summary>
		private void HandlePreSelects()
		{
			// This is (or was) for right click in the SSM tree and is useless in the shared tool.
			if (m_preselects == null)
				return;

			if (m_preselects.m_serverName.Trim().Length == 0)
				return;

			comboTargetServer.Text = m_preselects.m_serverName;

			// With no database named, each database the combo reports is added unless already
			// listed; this runs once per entry in lbDatabases, and the duplicate check skips
			// repeats each time.
			if (m_preselects.m_databaseName.Trim().Length == 0)
			{
				foreach(string dbName in lbDatabases.Items)
				{
					List<string> names = comboTargetServer.GetAllDatabaseNames();
					foreach(string name in names)
					{
						int itemIndex    = lbTargetDatabases.FindStringExact(name);
						if(itemIndex == -1)
						{
							int	i			 = lbTargetDatabases.Items.Add(name);
							lbTargetDatabases.TopIndex = i;
						}
					}
				}
			}
			else
			{
				// A named database is added in the combined server/database form built by
				// FormatServerDatabase.
				int itemIndex    = lbTargetDatabases.FindStringExact(m_preselects.m_databaseName.Trim());

				if (itemIndex == -1)
				{
					lbTargetDatabases.Items.Add(SSMSupport.FormatServerDatabase(comboTargetServer.Text, m_preselects.m_databaseName.Trim()));
				}
			}
		}

		/// <summary>
		/// Main initializer for the form.
		/// </summary>
		private void CreatePlanWizard_Load(object sender, System.EventArgs e)
		{
			// Preselected targets must be in place before HandleGrayItems computes the Next state
			// of the target page.
			LoadSettings();
            HandlePreSelects();
            HandleGrayItems();
		}

        /// <summary>
        /// Each change handler below only reruns HandleGrayItems, so the page gates reflect the new
        /// value.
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
        /// Translates the schedule controls into a new ScheduleDetails. A disabled schedule returns
        /// early with only the type set, so the start time and contexts keep their defaults. Only
        /// one type block runs, because the three radio buttons share pnSchedule.
        /// </summary>
        private SchemaManager.ScheduleDetails FigureOutScheduleDetails()
        {
            SchemaManager.ScheduleDetails sd = new SchemaManager.ScheduleDetails();

            if (cbDisable.Checked == true)
            {
                sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                return sd;
            }

            sd.m_starttime = dtStartTime.Value;

            // Daily
            if (rbDaily.Checked == true)
            {
                sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;

                // Daily: context1 of 1 means every context2 days, so 3 in the box gives every 3
                // days; 2 means every weekday and leaves context2 unset.
                if (rbDailyEvery.Checked == true)
                {
                    sd.m_schedulecontext1 = 1;
                    sd.m_schedulecontext2 = (int) tbDailyDays.Value;
                }
                else
                {
                    sd.m_schedulecontext1 = 2;
                }
            }
            // Weekly
            if (rbWeekly.Checked == true)
            {
                sd.m_scheduleType        = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;

                // Weekly: context1 is the week interval; context2 is reset, then replaced by the
                // OR of the checked days, so Monday plus Friday gives DAY_MONDAY | DAY_FRIDAY and
                // no day checked gives NO_DAY.
                sd.m_schedulecontext1    = (int)tbRecurWeeks.Value;
                sd.m_schedulecontext2    = 0;

                SchemaManager.ScheduleDetails.DAYS days    = SchemaManager.ScheduleDetails.DAYS.NO_DAY;

                if (cbMonday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_MONDAY;
                }
                if (cbTuesday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_TUESDAY;
                }
                if (cbWednesday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_WEDNESDAY;
                }
                if (cbThurday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_THURSDAY;
                }
                if (cbFriday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_FRIDAY;
                }
                if (cbSaturday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_SATURDAY;
                }
                if (cbSunday.Checked == true)
                {
                    days    |= SchemaManager.ScheduleDetails.DAYS.DAY_SUNDAY;
                }
                sd.m_schedulecontext2    = (int) days;
            }

            if(rbMonthly.Checked == true)
            {
                sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;

                if (rbMonthlyDay.Checked == true)
                {
                    // Monthly by date: context2 is the day of the month (1..31) and context3 the
                    // month interval (1..999), both kept in range by the editors' MinValue and
                    // MaxValue.
                    sd.m_schedulecontext1    = 1;
                    sd.m_schedulecontext2    = (int) tbMonthlyDayDayCount.Value;
                    sd.m_schedulecontext3    = (int) tbMonthlyDayMonthCount.Value;
                }
                else
                {
                    // Monthly by position: first..last map to 1..5, so last is stored as 5.
                    // context3 is the raw weekday-combo index: 0 day, 1 weekday, 2 weekend day,
                    // then 3..9 for Sunday..Saturday.
                    sd.m_schedulecontext1    = 2;
                    sd.m_schedulecontext2    = comboMonthlyWeekCount.SelectedIndex + 1;  // +1 because there is no week 0
                    sd.m_schedulecontext3    = comboMonthlyWeekday.SelectedIndex;
                    sd.m_schedulecontext4    = (int) tbMonthlyWeekMonthCount.Value;
                }
            }
            return sd;
        }

		// FinishButtonClick

		private void PlanWizard_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The plan is built even when only run-now was chosen, so targets, schedule and alert
			// fields are always filled.
			m_bRunNow		= cbRunNow.Checked;
			m_saveAsPlan	= cbCreatePlan.Checked;

			// Plan

			m_plan                          = new SchemaManager.SynchronizationPlan();
			m_plan.m_bActive                = true;
			// The short name is stored trimmed but not lowercased; only the uniqueness check uses
			// lowercase.
			m_plan.m_shortName              = tbShortName.Text.Trim();
			m_plan.m_longName               = tbPlanName.Text.Trim();
            m_plan.m_comments               = tbComments.Text.Trim();

			m_plan.m_planType               = SchemaManager.SQLPlanType.SM_VERSION_CONTROL;

            // The compare options and object-type mask are fixed values, not read from any
            // control.
            m_plan.m_compareSyncOptions             = 620958809971ul;

			// For enumeration speed and all around goodness, use every object type.
			m_plan.m_compareSyncObjectTypes = 1152921504606846975ul;
			// There is no source database; each listed target is converted from its item text.
			m_plan.m_source                 = null;
			m_plan.m_targetDatabases        = new List<SchemaManager.DatabaseLocation>();
			foreach (string text in lbTargetDatabases.Items)
			{
                m_plan.m_targetDatabases.Add(new SchemaManager.DatabaseLocation(text));
			}

			// The schedule is recomputed from the controls at this moment, matching what
			// HandleGrayItems validated.
			m_plan.m_schedule               = FigureOutScheduleDetails();
			// Creator and last modifier are both the current Windows account, with local times.
			m_plan.m_createdByUserName      = WindowsIdentity.GetCurrent().Name;
			m_plan.m_creationTime           = DateTime.Now;
			m_plan.m_lastModifiedByUserName = WindowsIdentity.GetCurrent().Name;
			m_plan.m_lastModifiedTime       = DateTime.Now;
			m_plan.m_emailSentToAddress		= this.utbSendToEmail.Text.Trim();
			m_plan.m_emailBody				= "";
			m_plan.m_emailSubjectText		= "";
			m_plan.m_eventDetails			= "";
			// EMail alert flags
			if (ucbSendEMail.Checked == false)
			{
				// ALERT_OFF marks the channel as unused; ALERT_NONE is the base the error flag is
				// ORed onto, so e-mail checked together with AlertOnError gives ALERT_NONE |
				// ALERT_ON_ERROR.
				m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
			}
			else 
			{
				m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;

				if (ucbAlertOnError.Checked == true)
				{
					m_plan.m_EmailAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
				}
			}
			// Event log alert flags
			if (ucbGenerateEventLog.Checked == false)
			{
				// Event-log flags follow the same rule as the e-mail flags.
				m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
			}
			else 
			{
				m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;

				if (ucbAlertOnError.Checked == true)
				{
					m_plan.m_EventLogAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
				}
			}
            SaveSettings();

			// DialogResult OK set before Close lets the caller tell a completed wizard from a
			// cancel.
			this.DialogResult       = DialogResult.OK;
			this.Close();
		}

		private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// No spaces
			if (e.KeyChar == ' ' || tbShortName.Text.Length > 100)
			{
				// Marking the key handled drops the character, and the beep tells the user it was
				// refused. Pasted text does not raise KeyPress, so HandleGrayItems checks for
				// spaces again.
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

		private void ubnShowCurrentPlans_Click(object sender, EventArgs e)
		{
			// Shows the existing plans modally so the user can pick an unused name.
			ShowCurrentPlansDlg dlg = new ShowCurrentPlansDlg(m_context);
			dlg.ShowDialog();
		}

		private void cbCreatePlan_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void cbRunNow_CheckedChanged(object sender, EventArgs e)
		{
			HandleGrayItems();
		}

		private void AddTarget()
		{
			// Copies the combo's selected databases into the target list. Entries FindStringExact
			// already finds are skipped, and it matches regardless of case. The list then scrolls
			// to each newly added item.
			List<string> names = comboTargetServer.GetSelectedDatabaseNames();
            
			foreach(string name in names)
			{
				int itemIndex    = lbTargetDatabases.FindStringExact(name);
				if(itemIndex == -1)
				{
					int	i			 = lbTargetDatabases.Items.Add(name);
					lbTargetDatabases.TopIndex = i;
				}
			}
			HandleGrayItems();
		}

		private void RemoveSelected()
		{
			// Removing an item also drops it from the selection, so the loop ends when nothing is
			// selected; SelectedItem is the first selected entry on each pass.
			while(lbTargetDatabases.SelectedItems.Count > 0)
			{
				lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
			}
			HandleGrayItems();
		}

		private void bnAddTarget_Click(object sender, System.EventArgs e)
		{
			AddTarget();
		}

		private void bnRemoveSelected_Click(object sender, System.EventArgs e)
		{
			RemoveSelected();
		}

		/// <summary>
		/// Fills the summary page as the user leaves the schedule page. With several targets, the
		/// server is shown only if all share it, otherwise "Multiple", and the databases appear as
		/// a count; three targets on one server show that server and "3 different databases".
		/// </summary>
		private void DefineSchedule_NextButtonClick(object sender, CancelEventArgs e)
		{
			// Build up the summary page
			if(lbTargetDatabases.Items.Count > 1)
			{
				// Same server ?
				bool		bSameServer	= true;
				string		firstName	= ((string)lbTargetDatabases.Items[0]);
				string		firstServer	= "";
				string		name  = "";
				string		server  = "";

				SSMSupport.SplitSQLDBName(firstName, ref firstServer, ref name);
				foreach(string item in lbTargetDatabases.Items)
				{
					// The outputs are reset before each split, so a value left over from one item
					// cannot affect the next comparison.
					server = "";
					name = "";
					SSMSupport.SplitSQLDBName(item, ref server, ref name);
					if(server != firstServer)
					{
						bSameServer = false;
						break;
					}
				}
				if(bSameServer == true)
				{
					lbSummaryTargetServer.Text = firstServer;
				}
				else
				{
					lbSummaryTargetServer.Text = "Multiple";
				}
				lbSummaryTargetDatabase.Text = lbTargetDatabases.Items.Count.ToString() + " different databases";
			}
			else
			{
				// With one target, its server and database are shown directly; the gate on
				// SelectTargets keeps the list nonempty.
				string firstName    = (string)lbTargetDatabases.Items[0];
				string server       = "";
				string database     = "";

                SSMSupport.SplitSQLDBName(firstName, ref server, ref database);

				lbSummaryTargetServer.Text      = server;
				lbSummaryTargetDatabase.Text    = database;
			}

			// The summary shows the short name and the description as typed.
			lbPlanName.Text = tbShortName.Text;
			lbPlanDescription.Text = tbPlanName.Text;
		}

		//===============================================================

		private void LaunchHelp()
		{
			// The help topic comes from the current page's Tag, which InitializeComponent sets per
			// page.
			string page    = (string)PlanWizard.SelectedPage.Tag;

            SSMSupport.LaunchHelp(this, page);

			return;
		}

		private void PlanWizard_HelpButtonClick(object sender, CancelEventArgs e)
		{
			LaunchHelp();
		}

		private void PlanWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			LaunchHelp();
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

		// Dispose

		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal; base.Dispose handles the
			// controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureSchemasToRepositoryWizard));
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			this.PlanWizard = new DevComponents.DotNetBar.Wizard();
			this.Welcome = new DevComponents.DotNetBar.WizardPage();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SelectTargets = new DevComponents.DotNetBar.WizardPage();
			this.lbDatabases = new System.Windows.Forms.ListBox();
			this.bnRemoveSelected = new System.Windows.Forms.Button();
			this.bnAddTarget = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.comboTargetServer = new SSMConsole.RegistredServersComboBox();
			this.lbTargetDatabases = new System.Windows.Forms.ListBox();
			this.RunNowOrSchedule = new DevComponents.DotNetBar.WizardPage();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSchemaLabel = new System.Windows.Forms.TextBox();
			this.gbPlanInfo = new System.Windows.Forms.GroupBox();
			this.lbWarning = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tbComments = new System.Windows.Forms.TextBox();
			this.tbShortName = new System.Windows.Forms.TextBox();
			this.ubnShowCurrentPlans = new Infragistics.Win.Misc.UltraButton();
			this.label9 = new System.Windows.Forms.Label();
			this.tbPlanName = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cbCreatePlan = new System.Windows.Forms.CheckBox();
			this.cbRunNow = new System.Windows.Forms.CheckBox();
			this.DefineSchedule = new DevComponents.DotNetBar.WizardPage();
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
			this.label16 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.rbWeekly = new System.Windows.Forms.RadioButton();
			this.rbDaily = new System.Windows.Forms.RadioButton();
			this.pnDaily = new System.Windows.Forms.Panel();
			this.tbDailyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lbDailyDays = new System.Windows.Forms.Label();
			this.rbDailyWeekday = new System.Windows.Forms.RadioButton();
			this.rbDailyEvery = new System.Windows.Forms.RadioButton();
			this.label25 = new System.Windows.Forms.Label();
			this.DefineAlerts = new DevComponents.DotNetBar.WizardPage();
			this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.label35 = new System.Windows.Forms.Label();
			this.ucbAlertOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.label34 = new System.Windows.Forms.Label();
			this.ucbGenerateEventLog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucbSendEMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.utbSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.Finish = new DevComponents.DotNetBar.WizardPage();
			this.lbPlanDescription = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.lbPlanName = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lbSummaryTargetDatabase = new System.Windows.Forms.Label();
			this.lbSummaryTargetServer = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.PlanWizard.SuspendLayout();
			this.Welcome.SuspendLayout();
			this.SelectTargets.SuspendLayout();
			this.RunNowOrSchedule.SuspendLayout();
			this.gbPlanInfo.SuspendLayout();
			this.DefineSchedule.SuspendLayout();
			this.pnSchedule.SuspendLayout();
			this.pnMonthly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMonthlyWeekMonthCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayMonthCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMonthlyDayDayCount)).BeginInit();
			this.pnWeekly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbRecurWeeks)).BeginInit();
			this.pnDaily.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbDailyDays)).BeginInit();
			this.DefineAlerts.SuspendLayout();
			this.wizardPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).BeginInit();
			this.Finish.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// PlanWizard
			// 
			this.PlanWizard.Cursor = System.Windows.Forms.Cursors.Default;
			this.PlanWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// 
			// 
			this.PlanWizard.FinishButtonAlwaysVisible = true;
			this.PlanWizard.FinishButtonTabIndex = 3;
			// 
			// 
			// 
			this.PlanWizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
			this.PlanWizard.FooterStyle.BackColorGradientAngle = 90;
			this.PlanWizard.FooterStyle.BorderBottomWidth = 1;
			this.PlanWizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.PlanWizard.FooterStyle.BorderLeftWidth = 1;
			this.PlanWizard.FooterStyle.BorderRightWidth = 1;
			this.PlanWizard.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.PlanWizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
			this.PlanWizard.FooterStyle.BorderTopWidth = 1;
			this.PlanWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.PlanWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemTextNormal;
			// 
			// 
			// 
			this.PlanWizard.HeaderDescriptionIndent = 56;
			this.PlanWizard.HeaderImageSize = new System.Drawing.Size(48, 48);
			// 
			// 
			// 
			this.PlanWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.PlanWizard.HeaderStyle.BackColorGradientAngle = 90;
			this.PlanWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.PlanWizard.HeaderStyle.BorderBottomWidth = 1;
			this.PlanWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.PlanWizard.HeaderStyle.BorderLeftWidth = 1;
			this.PlanWizard.HeaderStyle.BorderRightWidth = 1;
			this.PlanWizard.HeaderStyle.BorderTopWidth = 1;
			this.PlanWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.PlanWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemTextNormal;
			this.PlanWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.PlanWizard.Location = new System.Drawing.Point(0, 0);
			this.PlanWizard.Name = "PlanWizard";
			this.PlanWizard.Size = new System.Drawing.Size(694, 362);
			this.PlanWizard.TabIndex = 0;
			this.PlanWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.Welcome,
            this.SelectTargets,
            this.RunNowOrSchedule,
            this.DefineSchedule,
            this.DefineAlerts,
            this.Finish});
			this.PlanWizard.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.PlanWizard_FinishButtonClick);
			this.PlanWizard.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PlanWizard_HelpRequested);
			this.PlanWizard.HelpButtonClick += new System.ComponentModel.CancelEventHandler(this.PlanWizard_HelpButtonClick);
			// 
			// Welcome
			// 
			this.Welcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Welcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Welcome.Controls.Add(this.label5);
			this.Welcome.Controls.Add(this.label1);
			this.Welcome.Controls.Add(this.label3);
			this.Welcome.InteriorPage = false;
			this.Welcome.Location = new System.Drawing.Point(0, 0);
			this.Welcome.Name = "Welcome";
			this.Welcome.Size = new System.Drawing.Size(694, 316);
			// 
			// 
			// 
			this.Welcome.Style.BackColor = System.Drawing.Color.White;
			this.Welcome.Style.BackgroundImage = global::SSMConsole.Properties.Resources.WizardBitmap;
			this.Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
			this.Welcome.TabIndex = 0;
			this.Welcome.Tag = "F1_using_the_capture_snapshot_wizard.html";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(203, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(477, 162);
			this.label5.TabIndex = 4;
			this.label5.Text = resources.GetString("label5.Text");
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
			this.label1.Location = new System.Drawing.Point(210, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(470, 66);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Capture Snapshot Wizard";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(210, 293);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "To continue, click Next.";
			// 
			// SelectTargets
			// 
			this.SelectTargets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SelectTargets.AntiAlias = false;
			this.SelectTargets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.SelectTargets.Controls.Add(this.lbDatabases);
			this.SelectTargets.Controls.Add(this.bnRemoveSelected);
			this.SelectTargets.Controls.Add(this.bnAddTarget);
			this.SelectTargets.Controls.Add(this.label12);
			this.SelectTargets.Controls.Add(this.label11);
			this.SelectTargets.Controls.Add(this.label10);
			this.SelectTargets.Controls.Add(this.comboTargetServer);
			this.SelectTargets.Controls.Add(this.lbTargetDatabases);
			this.SelectTargets.Location = new System.Drawing.Point(7, 72);
			this.SelectTargets.Name = "SelectTargets";
			this.SelectTargets.PageDescription = "Select the databases whose schemas you want to capture.";
			this.SelectTargets.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("SelectTargets.PageHeaderImage")));
			this.SelectTargets.PageTitle = "Select Databases";
			this.SelectTargets.Size = new System.Drawing.Size(680, 232);
			this.SelectTargets.TabIndex = 1;
			this.SelectTargets.Tag = "F1_capture_snapshot_select_databases_to_capture_window.html";
			this.SelectTargets.ThemeAware = true;
			// 
			// lbDatabases
			// 
			this.lbDatabases.FormattingEnabled = true;
			this.lbDatabases.HorizontalScrollbar = true;
			this.lbDatabases.Location = new System.Drawing.Point(15, 40);
			this.lbDatabases.Name = "lbDatabases";
			this.lbDatabases.Size = new System.Drawing.Size(301, 160);
			this.lbDatabases.TabIndex = 2;
			this.lbDatabases.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
			// 
			// bnRemoveSelected
			// 
			this.bnRemoveSelected.Location = new System.Drawing.Point(413, 206);
			this.bnRemoveSelected.Name = "bnRemoveSelected";
			this.bnRemoveSelected.Size = new System.Drawing.Size(161, 23);
			this.bnRemoveSelected.TabIndex = 5;
			this.bnRemoveSelected.Text = "Remove Selected";
			this.bnRemoveSelected.UseVisualStyleBackColor = true;
			this.bnRemoveSelected.Click += new System.EventHandler(this.bnRemoveSelected_Click);
			// 
			// bnAddTarget
			// 
			this.bnAddTarget.Location = new System.Drawing.Point(85, 204);
			this.bnAddTarget.Name = "bnAddTarget";
			this.bnAddTarget.Size = new System.Drawing.Size(161, 23);
			this.bnAddTarget.TabIndex = 3;
			this.bnAddTarget.Text = "Add Selected";
			this.bnAddTarget.UseVisualStyleBackColor = true;
			this.bnAddTarget.Click += new System.EventHandler(this.bnAddTarget_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(12, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(102, 13);
			this.label12.TabIndex = 8;
			this.label12.Text = "Available databases";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(11, 5);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(38, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "Server";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(320, 23);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(116, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "Databases to snapshot";
			// 
			// comboTargetServer
			// 
			this.comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTargetServer.FormattingEnabled = true;
			this.comboTargetServer.Location = new System.Drawing.Point(55, 1);
			this.comboTargetServer.Name = "comboTargetServer";
			this.comboTargetServer.Size = new System.Drawing.Size(257, 21);
			this.comboTargetServer.TabIndex = 1;
			// 
			// lbTargetDatabases
			// 
			this.lbTargetDatabases.FormattingEnabled = true;
			this.lbTargetDatabases.HorizontalScrollbar = true;
			this.lbTargetDatabases.Location = new System.Drawing.Point(322, 40);
			this.lbTargetDatabases.Name = "lbTargetDatabases";
			this.lbTargetDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbTargetDatabases.Size = new System.Drawing.Size(343, 160);
			this.lbTargetDatabases.TabIndex = 4;
			this.lbTargetDatabases.SelectedIndexChanged += new System.EventHandler(this.lbTargetDatabases_SelectedIndexChanged);
			// 
			// RunNowOrSchedule
			// 
			this.RunNowOrSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RunNowOrSchedule.Controls.Add(this.label2);
			this.RunNowOrSchedule.Controls.Add(this.tbSchemaLabel);
			this.RunNowOrSchedule.Controls.Add(this.gbPlanInfo);
			this.RunNowOrSchedule.Controls.Add(this.cbCreatePlan);
			this.RunNowOrSchedule.Controls.Add(this.cbRunNow);
			this.RunNowOrSchedule.Location = new System.Drawing.Point(7, 72);
			this.RunNowOrSchedule.Name = "RunNowOrSchedule";
			this.RunNowOrSchedule.PageDescription = "Specify whether to capture the snapshot now and whether to create a plan.";
			this.RunNowOrSchedule.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("RunNowOrSchedule.PageHeaderImage")));
			this.RunNowOrSchedule.PageTitle = "Execution Options";
			this.RunNowOrSchedule.Size = new System.Drawing.Size(680, 232);
			this.RunNowOrSchedule.TabIndex = 2;
			this.RunNowOrSchedule.Tag = "F1_capture_snapshot_execution_options_window.html";
			this.RunNowOrSchedule.Text = "wizardPage1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(32, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 29;
			this.label2.Text = "Schema Label:";
			// 
			// tbSchemaLabel
			// 
			this.tbSchemaLabel.Location = new System.Drawing.Point(112, 17);
			this.tbSchemaLabel.MaxLength = 100;
			this.tbSchemaLabel.Name = "tbSchemaLabel";
			this.tbSchemaLabel.Size = new System.Drawing.Size(551, 20);
			this.tbSchemaLabel.TabIndex = 2;
			// 
			// gbPlanInfo
			// 
			this.gbPlanInfo.Controls.Add(this.lbWarning);
			this.gbPlanInfo.Controls.Add(this.label17);
			this.gbPlanInfo.Controls.Add(this.tbComments);
			this.gbPlanInfo.Controls.Add(this.tbShortName);
			this.gbPlanInfo.Controls.Add(this.ubnShowCurrentPlans);
			this.gbPlanInfo.Controls.Add(this.label9);
			this.gbPlanInfo.Controls.Add(this.tbPlanName);
			this.gbPlanInfo.Controls.Add(this.label18);
			this.gbPlanInfo.Location = new System.Drawing.Point(35, 69);
			this.gbPlanInfo.Name = "gbPlanInfo";
			this.gbPlanInfo.Size = new System.Drawing.Size(637, 163);
			this.gbPlanInfo.TabIndex = 4;
			this.gbPlanInfo.TabStop = false;
			this.gbPlanInfo.Text = "Plan Information";
			// 
			// lbWarning
			// 
			this.lbWarning.AutoSize = true;
			this.lbWarning.BackColor = System.Drawing.Color.Transparent;
			this.lbWarning.ForeColor = System.Drawing.Color.Red;
			this.lbWarning.Location = new System.Drawing.Point(86, 37);
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.Size = new System.Drawing.Size(391, 13);
			this.lbWarning.TabIndex = 32;
			this.lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
			this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(19, 80);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(59, 13);
			this.label17.TabIndex = 31;
			this.label17.Text = "Comments:";
			// 
			// tbComments
			// 
			this.tbComments.Location = new System.Drawing.Point(86, 80);
			this.tbComments.MaxLength = 200;
			this.tbComments.Multiline = true;
			this.tbComments.Name = "tbComments";
			this.tbComments.Size = new System.Drawing.Size(545, 77);
			this.tbComments.TabIndex = 7;
			// 
			// tbShortName
			// 
			this.tbShortName.Location = new System.Drawing.Point(86, 14);
			this.tbShortName.MaxLength = 100;
			this.tbShortName.Name = "tbShortName";
			this.tbShortName.Size = new System.Drawing.Size(343, 20);
			this.tbShortName.TabIndex = 4;
			this.tbShortName.TextChanged += new System.EventHandler(this.tbShortName_TextChanged);
			// 
			// ubnShowCurrentPlans
			// 
			this.ubnShowCurrentPlans.Location = new System.Drawing.Point(435, 13);
			this.ubnShowCurrentPlans.Name = "ubnShowCurrentPlans";
			this.ubnShowCurrentPlans.Size = new System.Drawing.Size(196, 23);
			this.ubnShowCurrentPlans.TabIndex = 5;
			this.ubnShowCurrentPlans.Text = "Previously Assigned Plan Names";
			this.ubnShowCurrentPlans.Click += new System.EventHandler(this.ubnShowCurrentPlans_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(20, 18);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 13);
			this.label9.TabIndex = 28;
			this.label9.Text = "Plan name:";
			// 
			// tbPlanName
			// 
			this.tbPlanName.Location = new System.Drawing.Point(86, 54);
			this.tbPlanName.MaxLength = 100;
			this.tbPlanName.Name = "tbPlanName";
			this.tbPlanName.Size = new System.Drawing.Size(545, 20);
			this.tbPlanName.TabIndex = 6;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(19, 58);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(63, 13);
			this.label18.TabIndex = 27;
			this.label18.Text = "Description:";
			// 
			// cbCreatePlan
			// 
			this.cbCreatePlan.AutoSize = true;
			this.cbCreatePlan.Location = new System.Drawing.Point(19, 49);
			this.cbCreatePlan.Name = "cbCreatePlan";
			this.cbCreatePlan.Size = new System.Drawing.Size(164, 17);
			this.cbCreatePlan.TabIndex = 3;
			this.cbCreatePlan.Text = "Schedule and store as a plan";
			this.cbCreatePlan.UseVisualStyleBackColor = true;
			this.cbCreatePlan.CheckedChanged += new System.EventHandler(this.cbCreatePlan_CheckedChanged);
			// 
			// cbRunNow
			// 
			this.cbRunNow.AutoSize = true;
			this.cbRunNow.Checked = true;
			this.cbRunNow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRunNow.Location = new System.Drawing.Point(19, -1);
			this.cbRunNow.Name = "cbRunNow";
			this.cbRunNow.Size = new System.Drawing.Size(132, 17);
			this.cbRunNow.TabIndex = 1;
			this.cbRunNow.Text = "Capture snapshot now";
			this.cbRunNow.UseVisualStyleBackColor = true;
			this.cbRunNow.CheckedChanged += new System.EventHandler(this.cbRunNow_CheckedChanged);
			// 
			// DefineSchedule
			// 
			this.DefineSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.DefineSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.DefineSchedule.Controls.Add(this.cbDisable);
			this.DefineSchedule.Controls.Add(this.dtStartTime);
			this.DefineSchedule.Controls.Add(this.pnSchedule);
			this.DefineSchedule.Controls.Add(this.label25);
			this.DefineSchedule.Location = new System.Drawing.Point(7, 72);
			this.DefineSchedule.Name = "DefineSchedule";
			this.DefineSchedule.PageDescription = "Specify when and how often to automatically run this plan.";
			this.DefineSchedule.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("DefineSchedule.PageHeaderImage")));
			this.DefineSchedule.PageTitle = "Define Schedule";
			this.DefineSchedule.Size = new System.Drawing.Size(680, 232);
			this.DefineSchedule.TabIndex = 3;
			this.DefineSchedule.Tag = "F1_capture_snapshot_define_schedule_window.html";
			this.DefineSchedule.Text = "Schedule";
			this.DefineSchedule.ThemeAware = true;
			this.DefineSchedule.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.DefineSchedule_NextButtonClick);
			// 
			// cbDisable
			// 
			this.cbDisable.AutoSize = true;
			this.cbDisable.BackColor = System.Drawing.Color.Transparent;
			this.cbDisable.Location = new System.Drawing.Point(458, 5);
			this.cbDisable.Name = "cbDisable";
			this.cbDisable.Size = new System.Drawing.Size(115, 17);
			this.cbDisable.TabIndex = 7;
			this.cbDisable.Text = "Disable scheduling";
			this.cbDisable.UseVisualStyleBackColor = false;
			this.cbDisable.CheckedChanged += new System.EventHandler(this.cbDisable_CheckedChanged);
			// 
			// dtStartTime
			// 
			this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtStartTime.Location = new System.Drawing.Point(129, 3);
			this.dtStartTime.Name = "dtStartTime";
			this.dtStartTime.ShowUpDown = true;
			this.dtStartTime.Size = new System.Drawing.Size(88, 20);
			this.dtStartTime.TabIndex = 6;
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
			this.pnSchedule.Location = new System.Drawing.Point(69, 25);
			this.pnSchedule.Name = "pnSchedule";
			this.pnSchedule.Size = new System.Drawing.Size(506, 193);
			this.pnSchedule.TabIndex = 5;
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
			this.pnMonthly.Location = new System.Drawing.Point(73, 124);
			this.pnMonthly.Name = "pnMonthly";
			this.pnMonthly.Size = new System.Drawing.Size(426, 61);
			this.pnMonthly.TabIndex = 2;
			// 
			// tbMonthlyWeekMonthCount
			// 
			this.tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbMonthlyWeekMonthCount.Location = new System.Drawing.Point(307, 32);
			this.tbMonthlyWeekMonthCount.MaskInput = "nnn";
			this.tbMonthlyWeekMonthCount.MaxValue = 999;
			this.tbMonthlyWeekMonthCount.MinValue = 1;
			this.tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
			this.tbMonthlyWeekMonthCount.PromptChar = '0';
			this.tbMonthlyWeekMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.tbMonthlyWeekMonthCount.TabIndex = 19;
			this.tbMonthlyWeekMonthCount.Value = 1;
			// 
			// tbMonthlyDayMonthCount
			// 
			this.tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbMonthlyDayMonthCount.Location = new System.Drawing.Point(147, 4);
			this.tbMonthlyDayMonthCount.MaskInput = "nnn";
			this.tbMonthlyDayMonthCount.MaxValue = 999;
			this.tbMonthlyDayMonthCount.MinValue = 1;
			this.tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
			this.tbMonthlyDayMonthCount.PromptChar = '0';
			this.tbMonthlyDayMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.tbMonthlyDayMonthCount.TabIndex = 18;
			this.tbMonthlyDayMonthCount.Value = 1;
			// 
			// tbMonthlyDayDayCount
			// 
			this.tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbMonthlyDayDayCount.Location = new System.Drawing.Point(56, 4);
			this.tbMonthlyDayDayCount.MaskInput = "nn";
			this.tbMonthlyDayDayCount.MaxValue = 31;
			this.tbMonthlyDayDayCount.MinValue = 1;
			this.tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
			this.tbMonthlyDayDayCount.PromptChar = '0';
			this.tbMonthlyDayDayCount.Size = new System.Drawing.Size(44, 21);
			this.tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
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
			this.rbMonthly.Location = new System.Drawing.Point(7, 128);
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
			this.pnWeekly.Controls.Add(this.label16);
			this.pnWeekly.Controls.Add(this.label23);
			this.pnWeekly.Location = new System.Drawing.Point(73, 55);
			this.pnWeekly.Name = "pnWeekly";
			this.pnWeekly.Size = new System.Drawing.Size(426, 65);
			this.pnWeekly.TabIndex = 1;
			// 
			// tbRecurWeeks
			// 
			this.tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbRecurWeeks.Location = new System.Drawing.Point(72, 3);
			this.tbRecurWeeks.MaskInput = "nnn";
			this.tbRecurWeeks.MaxValue = 999;
			this.tbRecurWeeks.MinValue = 1;
			this.tbRecurWeeks.Name = "tbRecurWeeks";
			this.tbRecurWeeks.PromptChar = '0';
			this.tbRecurWeeks.Size = new System.Drawing.Size(48, 21);
			this.tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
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
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(123, 7);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(62, 13);
			this.label16.TabIndex = 8;
			this.label16.Text = "week(s) on:";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(8, 7);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(65, 13);
			this.label23.TabIndex = 6;
			this.label23.Text = "Recur every";
			// 
			// rbWeekly
			// 
			this.rbWeekly.AutoSize = true;
			this.rbWeekly.Location = new System.Drawing.Point(8, 59);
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
			this.rbDaily.Location = new System.Drawing.Point(8, 7);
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
			this.pnDaily.Location = new System.Drawing.Point(73, 4);
			this.pnDaily.Name = "pnDaily";
			this.pnDaily.Size = new System.Drawing.Size(426, 47);
			this.pnDaily.TabIndex = 0;
			// 
			// tbDailyDays
			// 
			this.tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbDailyDays.Location = new System.Drawing.Point(59, 1);
			this.tbDailyDays.MaskInput = "nnn";
			this.tbDailyDays.MaxValue = 999;
			this.tbDailyDays.MinValue = 1;
			this.tbDailyDays.Name = "tbDailyDays";
			this.tbDailyDays.PromptChar = '0';
			this.tbDailyDays.Size = new System.Drawing.Size(48, 21);
			this.tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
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
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Location = new System.Drawing.Point(69, 7);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(58, 13);
			this.label25.TabIndex = 4;
			this.label25.Text = "Start Time:";
			// 
			// DefineAlerts
			// 
			this.DefineAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.DefineAlerts.Controls.Add(this.wizardPage1);
			this.DefineAlerts.Location = new System.Drawing.Point(7, 72);
			this.DefineAlerts.Name = "DefineAlerts";
			this.DefineAlerts.PageDescription = "Specify any alerts you want generated when the plan fails or a schema difference" +
				" is detected.";
			this.DefineAlerts.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
			this.DefineAlerts.PageTitle = "Define Alerts";
			this.DefineAlerts.Size = new System.Drawing.Size(680, 232);
			this.DefineAlerts.TabIndex = 4;
			this.DefineAlerts.Text = "DefineAlerts";
			// 
			// wizardPage1
			// 
			this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardPage1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.wizardPage1.Controls.Add(this.ultraLabel1);
			this.wizardPage1.Controls.Add(this.label35);
			this.wizardPage1.Controls.Add(this.ucbAlertOnError);
			this.wizardPage1.Controls.Add(this.label34);
			this.wizardPage1.Controls.Add(this.ucbGenerateEventLog);
			this.wizardPage1.Controls.Add(this.ucbSendEMail);
			this.wizardPage1.Controls.Add(this.ultraLabel3);
			this.wizardPage1.Controls.Add(this.utbSendToEmail);
			this.wizardPage1.Location = new System.Drawing.Point(0, 3);
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage1.PageDescription = "Specify any alerts you want generated when the plan fails or a schema difference" +
				" is detected.";
			this.wizardPage1.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
			this.wizardPage1.PageTitle = "Define Alerts";
			this.wizardPage1.Size = new System.Drawing.Size(680, 227);
			this.wizardPage1.TabIndex = 8;
			this.wizardPage1.Text = "Alerts";
			this.wizardPage1.ThemeAware = true;
			// 
			// ultraLabel1
			// 
			appearance98.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance98;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(109, 166);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(268, 14);
			this.ultraLabel1.TabIndex = 9;
			this.ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.Location = new System.Drawing.Point(29, 84);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(206, 13);
			this.label35.TabIndex = 8;
			this.label35.Text = "Where do you want the alert send?";
			// 
			// ucbAlertOnError
			// 
			this.ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
			this.ucbAlertOnError.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbAlertOnError.Location = new System.Drawing.Point(46, 37);
			this.ucbAlertOnError.Name = "ucbAlertOnError";
			this.ucbAlertOnError.Size = new System.Drawing.Size(222, 20);
			this.ucbAlertOnError.TabIndex = 7;
			this.ucbAlertOnError.Text = "When a failure or error has occured.";
			this.ucbAlertOnError.CheckedChanged += new System.EventHandler(this.ucbAlertOnError_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.Location = new System.Drawing.Point(29, 22);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(228, 13);
			this.label34.TabIndex = 5;
			this.label34.Text = "When do you want an alert to be sent?";
			// 
			// ucbGenerateEventLog
			// 
			this.ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
			this.ucbGenerateEventLog.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbGenerateEventLog.Location = new System.Drawing.Point(46, 100);
			this.ucbGenerateEventLog.Name = "ucbGenerateEventLog";
			this.ucbGenerateEventLog.Size = new System.Drawing.Size(189, 20);
			this.ucbGenerateEventLog.TabIndex = 4;
			this.ucbGenerateEventLog.Text = "Event Log";
			this.ucbGenerateEventLog.CheckedChanged += new System.EventHandler(this.ucbGenerateEventLog_CheckedChanged);
			// 
			// ucbSendEMail
			// 
			this.ucbSendEMail.BackColor = System.Drawing.Color.Transparent;
			this.ucbSendEMail.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbSendEMail.Location = new System.Drawing.Point(46, 120);
			this.ucbSendEMail.Name = "ucbSendEMail";
			this.ucbSendEMail.Size = new System.Drawing.Size(145, 20);
			this.ucbSendEMail.TabIndex = 3;
			this.ucbSendEMail.Text = "E-Mail";
			this.ucbSendEMail.CheckedChanged += new System.EventHandler(this.ucbSendEMail_CheckedChanged);
			// 
			// ultraLabel3
			// 
			appearance99.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance99;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(60, 144);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
			this.ultraLabel3.TabIndex = 3;
			this.ultraLabel3.Text = "Send to:";
			// 
			// utbSendToEmail
			// 
			this.utbSendToEmail.Location = new System.Drawing.Point(109, 141);
			this.utbSendToEmail.Name = "utbSendToEmail";
			this.utbSendToEmail.Size = new System.Drawing.Size(505, 21);
			this.utbSendToEmail.TabIndex = 4;
			this.utbSendToEmail.ValueChanged += new System.EventHandler(this.utbSendToEmail_ValueChanged);
			// 
			// Finish
			// 
			this.Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Finish.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Finish.Controls.Add(this.lbPlanDescription);
			this.Finish.Controls.Add(this.label33);
			this.Finish.Controls.Add(this.lbPlanName);
			this.Finish.Controls.Add(this.label32);
			this.Finish.Controls.Add(this.label13);
			this.Finish.Controls.Add(this.groupBox4);
			this.Finish.Controls.Add(this.label30);
			this.Finish.InteriorPage = false;
			this.Finish.Location = new System.Drawing.Point(0, 0);
			this.Finish.Name = "Finish";
			this.Finish.PageTitle = "All Done!";
			this.Finish.Size = new System.Drawing.Size(694, 316);
			this.Finish.TabIndex = 5;
			this.Finish.Tag = "F1_capture_snapshots_summary_window.html";
			this.Finish.Text = "wizardPage1";
			this.Finish.ThemeAware = true;
			// 
			// lbPlanDescription
			// 
			this.lbPlanDescription.AutoSize = true;
			this.lbPlanDescription.BackColor = System.Drawing.Color.Transparent;
			this.lbPlanDescription.Location = new System.Drawing.Point(96, 59);
			this.lbPlanDescription.Name = "lbPlanDescription";
			this.lbPlanDescription.Size = new System.Drawing.Size(57, 13);
			this.lbPlanDescription.TabIndex = 50;
			this.lbPlanDescription.Text = "Plan name";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.Location = new System.Drawing.Point(32, 59);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(63, 13);
			this.label33.TabIndex = 49;
			this.label33.Text = "Description:";
			this.label33.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPlanName
			// 
			this.lbPlanName.AutoSize = true;
			this.lbPlanName.BackColor = System.Drawing.Color.Transparent;
			this.lbPlanName.Location = new System.Drawing.Point(96, 42);
			this.lbPlanName.Name = "lbPlanName";
			this.lbPlanName.Size = new System.Drawing.Size(57, 13);
			this.lbPlanName.TabIndex = 48;
			this.lbPlanName.Text = "Plan name";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.Location = new System.Drawing.Point(35, 42);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(60, 13);
			this.label32.TabIndex = 47;
			this.label32.Text = "Plan name:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(32, 170);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(142, 13);
			this.label13.TabIndex = 46;
			this.label13.Text = "Click Finish to save the plan.";
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.lbSummaryTargetDatabase);
			this.groupBox4.Controls.Add(this.lbSummaryTargetServer);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Location = new System.Drawing.Point(35, 86);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(627, 66);
			this.groupBox4.TabIndex = 45;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Capture schema target(s):";
			// 
			// lbSummaryTargetDatabase
			// 
			this.lbSummaryTargetDatabase.AutoSize = true;
			this.lbSummaryTargetDatabase.BackColor = System.Drawing.Color.Transparent;
			this.lbSummaryTargetDatabase.Location = new System.Drawing.Point(64, 37);
			this.lbSummaryTargetDatabase.Name = "lbSummaryTargetDatabase";
			this.lbSummaryTargetDatabase.Size = new System.Drawing.Size(56, 13);
			this.lbSummaryTargetDatabase.TabIndex = 31;
			this.lbSummaryTargetDatabase.Text = "Database:";
			// 
			// lbSummaryTargetServer
			// 
			this.lbSummaryTargetServer.AutoSize = true;
			this.lbSummaryTargetServer.BackColor = System.Drawing.Color.Transparent;
			this.lbSummaryTargetServer.Location = new System.Drawing.Point(64, 18);
			this.lbSummaryTargetServer.Name = "lbSummaryTargetServer";
			this.lbSummaryTargetServer.Size = new System.Drawing.Size(41, 13);
			this.lbSummaryTargetServer.TabIndex = 30;
			this.lbSummaryTargetServer.Text = "Server:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(2, 37);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(56, 13);
			this.label15.TabIndex = 27;
			this.label15.Text = "Database:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Location = new System.Drawing.Point(17, 18);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(41, 13);
			this.label24.TabIndex = 26;
			this.label24.Text = "Server:";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.Location = new System.Drawing.Point(12, 9);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(274, 20);
			this.label30.TabIndex = 44;
			this.label30.Text = "Capture Snapshot Plan Summary";
			// 
			// CaptureSchemasToRepositoryWizard
			// 
			this.ClientSize = new System.Drawing.Size(694, 362);
			this.Controls.Add(this.PlanWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CaptureSchemasToRepositoryWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Capture Snapshot";
			this.Load += new System.EventHandler(this.CreatePlanWizard_Load);
			this.PlanWizard.ResumeLayout(false);
			this.Welcome.ResumeLayout(false);
			this.SelectTargets.ResumeLayout(false);
			this.SelectTargets.PerformLayout();
			this.RunNowOrSchedule.ResumeLayout(false);
			this.RunNowOrSchedule.PerformLayout();
			this.gbPlanInfo.ResumeLayout(false);
			this.gbPlanInfo.PerformLayout();
			this.DefineSchedule.ResumeLayout(false);
			this.DefineSchedule.PerformLayout();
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
			this.DefineAlerts.ResumeLayout(false);
			this.wizardPage1.ResumeLayout(false);
			this.wizardPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).EndInit();
			this.Finish.ResumeLayout(false);
			this.Finish.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
