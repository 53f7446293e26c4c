/*
 * Gathers the settings for rolling a schema out from one source (a live database or a saved
 * snapshot) to one or more target databases, and packs them into a
 * SchemaManager.SynchronizationPlan for the caller. The constructor connects the server combos to
 * their database lists and loads the existing plan short names, trimmed and lower-cased, so new
 * names can be checked for uniqueness. On load, the form restores saved source choices, applies
 * any preselects and then calls HandleGrayItems. Every later control change routes back to
 * HandleGrayItems, which recomputes panel states and the wizard's Next and Finish buttons. The
 * finish handler fills the public fields, sets DialogResult to OK and closes the form, so the
 * caller reads them after ShowDialog returns.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using mibeDex.SchemaCompare;

namespace SSMConsole
{
	/// <summary>
	/// Dialog form whose public fields m_plan, m_bRunNow and m_saveAsPlan are assigned only in the
	/// finish handler, so m_plan stays null until Finish is clicked. The constructor can stop early
	/// in two ways. If the context is already inside a reconnect dialog, it returns before
	/// dtStartTime is set from the server clock. If TestAndReconnect fails, it calls
	/// Application.Exit and returns. Enabled states are derived in one place, HandleGrayItems. Any
	/// new control whose value should affect navigation must call it from its change event, or the
	/// Next and Finish buttons will keep stale states.
	/// </summary>
	public class RollOutWizard : System.Windows.Forms.Form
	{
		#region Private Variables
		// 
		private SSMContext m_context;
		//
		private List<string> m_shortNames;
		//
		private WizardPreselects m_preselects;
		#endregion
		#region Public Variables
		//
		public SchemaManager.SynchronizationPlan m_plan;
		//
		public bool m_bRunNow;
		//
		public bool m_saveAsPlan;
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		//
		private DevComponents.DotNetBar.Wizard PlanWizard;
		//
		private DevComponents.DotNetBar.WizardPage Welcome;
		//
		private System.Windows.Forms.Label label1;
		//
		private System.Windows.Forms.Label label5;
		//
		private System.Windows.Forms.Label label3;
		//
		private DevComponents.DotNetBar.WizardPage SelectObjects;
		//
		private System.Windows.Forms.Label label14;
		//
		private MibeDexObjectsCheckedListBox clbObjects;
		//
		private System.Windows.Forms.Button bnSelectAll;
		//
		private System.Windows.Forms.Button bnDefaults;
		//
		private DevComponents.DotNetBar.WizardPage SelectTargets;
		//
		private System.Windows.Forms.ListBox lbTargetDatabases;
		//
		private System.Windows.Forms.Label label10;
		//
		private System.Windows.Forms.Label label12;
		//
		private System.Windows.Forms.Label label11;
		//
		private System.Windows.Forms.Button bnAddTarget;
		//
		private DevComponents.DotNetBar.WizardPage Finish;
		//
		private System.Windows.Forms.Button bnRemoveSelected;
		//
		private DevComponents.DotNetBar.WizardPage DefineSchedule;
		//
		private System.Windows.Forms.DateTimePicker dtStartTime;
		//
		private System.Windows.Forms.Panel pnSchedule;
		//
		private System.Windows.Forms.Panel pnMonthly;
		//
		private System.Windows.Forms.Label label21;
		//
		private System.Windows.Forms.Label label22;
		//
		private System.Windows.Forms.ComboBox comboMonthlyWeekday;
		//
		private System.Windows.Forms.ComboBox comboMonthlyWeekCount;
		//
		private System.Windows.Forms.RadioButton rbMonthlyWeek;
		//
		private System.Windows.Forms.Label label20;
		//
		private System.Windows.Forms.Label label19;
		//
		private System.Windows.Forms.RadioButton rbMonthlyDay;
		//
		private System.Windows.Forms.RadioButton rbMonthly;
		//
		private System.Windows.Forms.Panel pnWeekly;
		//
		private System.Windows.Forms.CheckBox cbSunday;
		//
		private System.Windows.Forms.CheckBox cbSaturday;
		//
		private System.Windows.Forms.CheckBox cbFriday;
		//
		private System.Windows.Forms.CheckBox cbTuesday;
		//
		private System.Windows.Forms.CheckBox cbThurday;
		//
		private System.Windows.Forms.CheckBox cbWednesday;
		//
		private System.Windows.Forms.CheckBox cbMonday;
		//
		private System.Windows.Forms.Label label16;
		//
		private System.Windows.Forms.Label label23;
		//
		private System.Windows.Forms.RadioButton rbWeekly;
		//
		private System.Windows.Forms.RadioButton rbDaily;
		//
		private System.Windows.Forms.Panel pnDaily;
		//
		private System.Windows.Forms.Label lbDailyDays;
		//
		private System.Windows.Forms.RadioButton rbDailyWeekday;
		//
		private System.Windows.Forms.RadioButton rbDailyEvery;
		//
		private System.Windows.Forms.Label label25;
		//
		private DevComponents.DotNetBar.WizardPage SelectSource;
		//
		private System.Windows.Forms.Panel pnLive;
		//
		private System.Windows.Forms.Label label4;
		//
		private System.Windows.Forms.ComboBox comboRunningDatabase;
		//
		private System.Windows.Forms.Label label2;
		//
		private System.Windows.Forms.Panel pnArchive;
		//
		private System.Windows.Forms.Label label7;
		//
		private SavedSchemaServersComboBox comboArchivedServer;
		//
		private System.Windows.Forms.Label label6;
		//
		private System.Windows.Forms.Label label8;
		//
		private System.Windows.Forms.ComboBox comboArchivedDatabase;
		//
		private System.Windows.Forms.RadioButton rbRunningServer;
		//
		private System.Windows.Forms.RadioButton rbArchivedSchema;
		//
		private RegistredServersComboBox comboTargetServer;
		//
		private RegistredServersComboBox comboRunningServer;
		//
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
		//
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
		//
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
		//
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
		//
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
		//
		private System.Windows.Forms.CheckBox cbDisable;
		//
		private System.Windows.Forms.GroupBox gbExclusionFilter;
		//
		private System.Windows.Forms.Button bnAddExclusionFilter;
		//
		private System.Windows.Forms.Button bnRemoveExclusionSelected;
		//
		private System.Windows.Forms.ListBox lbExclusionFilters;
		//
		private System.Windows.Forms.Button bnEditExclusionFilter;
		//
		private System.Windows.Forms.ListBox lbDatabases;
		//
		private System.Windows.Forms.Button bnClearAll;
		//
		private DevComponents.DotNetBar.WizardPage RunNowOrSchedule;
		//
		private System.Windows.Forms.Button bnCreateDatabase;
		//
		private System.Windows.Forms.CheckBox cbCreatePlan;
		//
		private System.Windows.Forms.CheckBox cbRunNow;
		//
		private System.Windows.Forms.GroupBox gbPlanInfo;
		//
		private System.Windows.Forms.Label lbWarning;
		//
		private System.Windows.Forms.Label label17;
		//
		private System.Windows.Forms.TextBox tbComments;
		//
		private System.Windows.Forms.TextBox tbShortName;
		//
		private Infragistics.Win.Misc.UltraButton ubnShowCurrentPlans;
		//
		private System.Windows.Forms.Label label9;
		//
		private System.Windows.Forms.TextBox tbPlanName;
		//
		private System.Windows.Forms.Label label18;
		//
		private System.Windows.Forms.Label label13;
		//
		private System.Windows.Forms.GroupBox groupBox4;
		//
		private System.Windows.Forms.Label lbSummaryTargetDatabase;
		//
		private System.Windows.Forms.Label lbSummaryTargetServer;
		//
		private System.Windows.Forms.Label label15;
		//
		private System.Windows.Forms.Label label24;
		//
		private System.Windows.Forms.GroupBox groupBox3;
		//
		private System.Windows.Forms.Label lbSummarySourceLabel;
		//
		private System.Windows.Forms.Label lbSummarySourceDatabase;
		//
		private System.Windows.Forms.Label lbSummarySourceServer;
		//
		private System.Windows.Forms.Label lbSummarySourceType;
		//
		private System.Windows.Forms.Label label26;
		//
		private System.Windows.Forms.Label label27;
		//
		private System.Windows.Forms.Label label28;
		//
		private System.Windows.Forms.Label label29;
		//
		private System.Windows.Forms.Label label30;
		//
		private System.Windows.Forms.Label lbPlanDescription;
		//
		private System.Windows.Forms.Label label33;
		//
		private System.Windows.Forms.Label lbPlanName;
		//
		private System.Windows.Forms.Label label32;
		//
		private Infragistics.Win.UltraWinGrid.UltraCombo comboArchivedLabel;
		//
		private DevComponents.DotNetBar.WizardPage DefineAlerts;
		//
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		//
		private System.Windows.Forms.Label label35;
		//
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
		//
		private System.Windows.Forms.Label label34;
		//
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
		//
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
		//
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		//
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;

		#endregion
		#region Constructors / Destructors	
		//
		public RollOutWizard(SSMContext context, WizardPreselects preselects)
		{
			//
			m_context = context;
			//
			m_preselects = preselects;
			//
			InitializeComponent();
			// Populate registered servers
			comboRunningServer.SetUpControl(m_context, comboRunningDatabase);
			//
			comboTargetServer.SetUpControl(m_context, lbDatabases, lbTargetDatabases, false);
			//
			comboArchivedServer.SetUpControl(m_context, comboArchivedDatabase, comboArchivedLabel);
			//
			comboMonthlyWeekday.SelectedIndex = 0;
			//
			comboMonthlyWeekCount.SelectedIndex = 0;
			//
			clbObjects.SetUpControl(lbExclusionFilters);
			//
			m_shortNames = new List<string>();
			//
			List<string> shortNames = new List<string>();
			//
			m_context.m_schemaManager.EnumPlanShortNames(ref shortNames);
			//
			foreach (string name in shortNames)
			{
				//
				m_shortNames.Add(name.Trim().ToLower());
			}
			//
			if (m_context.m_bInReconnectDialog == true)
			{
				//
				return;
			}
			//
			if (m_context.TestAndReconnect() == false)
			{
				//
				Application.Exit();
				//
				return;
			}
			//
			dtStartTime.Value = m_context.m_SSMService.GetServerTime();
		}
		#endregion

		#region Private Methods
		//
		private void SaveSettings()
		{
			//
			SSMSupport.SaveSetting(m_context, this.Name, rbRunningServer);
			//
			SSMSupport.SaveSetting(m_context, this.Name, (ComboBox) comboRunningServer);
			//
			SSMSupport.SaveSetting(m_context, this.Name, comboRunningDatabase);
			//
			SSMSupport.SaveSetting(m_context, this.Name, rbArchivedSchema);
			//
			SSMSupport.SaveSetting(m_context, this.Name, (ComboBox) comboArchivedServer);
			//
			SSMSupport.SaveSetting(m_context, this.Name, comboArchivedDatabase);
			//
			SSMSupport.SaveSetting(m_context, this.Name, comboArchivedLabel);
		}
		//
		private void LoadSettings()
		{
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref rbRunningServer);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref comboRunningServer);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref comboRunningDatabase);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref rbArchivedSchema);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref comboArchivedServer);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref comboArchivedDatabase);
			//
			SSMSupport.LoadSetting(m_context, this.Name, ref comboArchivedLabel);
			//
			comboArchivedServer.HandleBadValues();
		}
		//
		private void HandleGrayItems()
		{
			//
			pnDaily.Enabled = rbDaily.Checked;
			// 
			pnWeekly.Enabled = rbWeekly.Checked;
			//
			pnMonthly.Enabled = rbMonthly.Checked;
			// 
			pnLive.Enabled = rbRunningServer.Checked;
			//
			pnArchive.Enabled = rbArchivedSchema.Checked;
			//
			RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			//
			if (cbRunNow.Checked == true)
			{
				//
				RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				//
				RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			}
			//
			string shortName;
			//
			if (cbCreatePlan.Checked == true)
			{
				//
				shortName = tbShortName.Text.Trim().ToLower();
				//
				if (shortName.IndexOf(" ") > 0)
				{
					//
					lbWarning.Text = "Spaces are not allowed in plan names.";
					//
					lbWarning.Visible = true;
					//
					RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				}
				else if (shortName.Length > 0 && m_shortNames.IndexOf(shortName) == -1)
				{
					//
					lbWarning.Visible = false;
					//
					RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
				}
				else
				{
					// 
					if (shortName.Length == 0)
					{
						//
						lbWarning.Text = "Blank Plan names are not allowed";
					}
					else
					{
						//
						lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
					}
					//
					lbWarning.Visible = true;
					//
					RunNowOrSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				}
				//    
				RunNowOrSchedule.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			}
			//
			if (lbTargetDatabases.Items.Count > 0)
			{
				//
				SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				//
				SelectTargets.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			}
			//
			pnSchedule.Enabled = !cbDisable.Checked;
			//
			dtStartTime.Enabled = !cbDisable.Checked;
			//
			SchemaManager.ScheduleDetails sd = FigureOutScheduleDetails();
			//
			if (sd.ValidSchedule() == true)
			{
				//
				DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				//
				DefineSchedule.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			}
			//
			gbExclusionFilter.Enabled = (clbObjects.SelectedIndices.Count > 0);
			//
			bool bSelectedHasExcludes = clbObjects.SelectedIndexSupportsExcludes();
			//
			gbExclusionFilter.Enabled = bSelectedHasExcludes;
			//
			if (bSelectedHasExcludes == true && clbObjects.SelectedIndices.Count > 0)
			{
				//            
				bnRemoveExclusionSelected.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
				//
				bnEditExclusionFilter.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
			}
			//
			bnRemoveSelected.Enabled = lbTargetDatabases.SelectedItems.Count > 0;
			//
			bnAddTarget.Enabled = lbDatabases.SelectedItems.Count > 0;
			//
			gbPlanInfo.Enabled = cbCreatePlan.Checked;
			//
			utbSendToEmail.Enabled = ucbAlertOnError.Checked;
			//
			ucbSendEMail.Enabled = ucbAlertOnError.Checked;
			//
			ucbGenerateEventLog.Enabled = ucbAlertOnError.Checked;
			//
			if (ucbSendEMail.Checked == true &&
			    ucbAlertOnError.Checked == true)
			{
				//
				utbSendToEmail.Enabled = true;
				//
				if (utbSendToEmail.Text.Trim().Length == 0)
				{
					//
					DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				}
				else
				{
					//
					DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
				}
			}
			else
			{
				//
				DefineAlerts.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			//
			utbSendToEmail.Enabled = ucbSendEMail.Checked && ucbSendEMail.Enabled;
		}
		//
		private void HandlePreSelects()
		{
			//
			if (m_preselects == null)
			{
				//
				return;
			}
			//      
			if (m_preselects.m_serverName.Trim().Length == 0)
			{
				//
				return;
			}
			//
			comboRunningServer.Text = m_preselects.m_serverName;
			//
			if (m_preselects.m_databaseName.Trim().Length != 0)
			{
				//
				comboRunningDatabase.Text = m_preselects.m_databaseName.Trim();
			}
			//
			rbRunningServer.Checked = true;
		}
		//
		private void CreatePlanWizard_Load(object sender, System.EventArgs e)
		{
			//
			LoadSettings();
			//
			clbObjects.m_checkedMask = 4502496833044476;
			//
			HandlePreSelects();
			//
			HandleGrayItems();
		}
		//
		private void bnDefaults_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.m_checkedMask = 4502496833044476;
		}
		//
		private void bnSelectAll_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.m_checkedMask = 1152921504606846975;
		}
		//
		private void rbDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void rbWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void rbMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void rbDB1RunningServer_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void rbDB1ArchivedSchema_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void tbShortName_TextChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbMonday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbTuesday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbWednesday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbThurday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbFriday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbSaturday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbSunday_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void clbObjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void lbExclusionFilters_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void bnAddExclusionFilter_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.AddStringClicked();
		}
		//
		private void bnEditExclusionFilter_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.EditStringClicked();
		}
		//
		private void bnRemoveExclusionSelected_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.RemoveSelectedClicked();
		}
		//
		private SchemaManager.ScheduleDetails FigureOutScheduleDetails()
		{
			//
			SchemaManager.ScheduleDetails sd = new SchemaManager.ScheduleDetails();
			//
			if (cbDisable.Checked == true)
			{
				//
				sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
				//
				return sd;
			}
			//
			sd.m_starttime = dtStartTime.Value;
			//                
			if (rbDaily.Checked == true)
			{	
				//              
				sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DAILY;
				//              
				if (rbDailyEvery.Checked == true)
				{
					//                  
					sd.m_schedulecontext1 = 1;
					//                
					sd.m_schedulecontext2 = (int) tbDailyDays.Value;
				}
				else
				{
					//
					sd.m_schedulecontext1 = 2;
				}
			}
			//
			if (rbWeekly.Checked == true)
			{
				//
				sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_WEEKLY;
				//                
				sd.m_schedulecontext1 = (int) tbRecurWeeks.Value;
				//                
				sd.m_schedulecontext2 = 0;
				//
				SchemaManager.ScheduleDetails.DAYS days;
				//
				days = SchemaManager.ScheduleDetails.DAYS.NO_DAY;
				//
				if (cbMonday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_MONDAY;
				}
				//
				if (cbTuesday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_TUESDAY;
				}
				//
				if (cbWednesday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_WEDNESDAY;
				}
				//
				if (cbThurday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_THURSDAY;
				}
				//
				if (cbFriday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_FRIDAY;
				}
				//
				if (cbSaturday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_SATURDAY;
				}
				//
				if (cbSunday.Checked == true)
				{
					//
					days |= SchemaManager.ScheduleDetails.DAYS.DAY_SUNDAY;
				}
				//
				sd.m_schedulecontext2 = (int) days;
			}
			//
			if (rbMonthly.Checked == true)
			{
				//
				sd.m_scheduleType = SchemaManager.ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_MONTHLY;
				//
				if (rbMonthlyDay.Checked == true)
				{
					//
					sd.m_schedulecontext1 = 1;
					//
					sd.m_schedulecontext2 = (int) tbMonthlyDayDayCount.Value;
					//
					sd.m_schedulecontext3 = (int) tbMonthlyDayMonthCount.Value;
				}
				else
				{
					//
					sd.m_schedulecontext1 = 2;
					//
					sd.m_schedulecontext2 = comboMonthlyWeekCount.SelectedIndex + 1;
					//
					sd.m_schedulecontext3 = comboMonthlyWeekday.SelectedIndex;
					//
					sd.m_schedulecontext4 = (int) tbMonthlyWeekMonthCount.Value;
				}
			}
			//
			return sd;
		}
		//
		private SchemaManager.DatabaseSource FigureOutSource()
		{
			//       
			SchemaManager.DatabaseSource ds = new SchemaManager.DatabaseSource();
			//       
			if (rbRunningServer.Checked == true)
			{
				//
				ds.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
				//
				ds.m_fullServerName = comboRunningServer.Text.Trim();
				//
				ds.m_databaseName = comboRunningDatabase.Text.Trim();
				//
				return ds;
			}
			//
			ds.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
			//
			ds.m_fullServerName = comboArchivedServer.Text.Trim();
			//
			ds.m_databaseName = comboArchivedDatabase.Text.Trim();
			//
			ds.m_savedSchemaLabel = comboArchivedLabel.Text.Trim();
			//
			if (comboArchivedLabel.ActiveRow != null)
			{
				//
				ds.m_archiveIndex = (int) comboArchivedLabel.ActiveRow.Cells["recno"].Value;
			}
			//
			return ds;
		}
		//
		private void PlanWizard_FinishButtonClick(object sender, CancelEventArgs e)
		{
			//
			SaveSettings();
			//
			m_bRunNow = cbRunNow.Checked;
			//
			m_saveAsPlan = cbCreatePlan.Checked;
			//
			m_plan = new SchemaManager.SynchronizationPlan();
			//
			m_plan.m_bActive = true;
			//
			m_plan.m_shortName = tbShortName.Text.Trim();
			//
			m_plan.m_longName = tbPlanName.Text.Trim();
			//
			m_plan.m_comments = tbComments.Text.Trim();
			//
			m_plan.m_planType = SchemaManager.SQLPlanType.SM_SYNCHRONIZATION;
			//
			m_plan.m_compareSyncOptions = 620958809971;
			//
			m_plan.m_compareSyncObjectTypes = clbObjects.m_checkedMask;
			//
			m_plan.m_excludeLists = clbObjects.GetObjectExcludes();
			//
			m_plan.m_source = FigureOutSource();
			//
			if (m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
			{
				// Finish shows on every page, so the source page's check may not have run.
				if (comboArchivedLabel.ActiveRow == null)
				{
					// In the snapshot case, a source is usable only when a row in the label combo
					// is active, because that row supplies the snapshot's record number.
					// FigureOutSource leaves m_archiveIndex untouched when ActiveRow is null, so
					// the plan would carry no snapshot index. The same message text is used by the
					// SelectSource page's Next check. This keeps the wording identical whichever
					// path the user took to reach Finish.
					MessageBox.Show("Invalid source database. Please try again.", "Cannot proceed.");
					// Cancelling the event keeps the wizard open on its current page. DialogResult
					// is not set to OK and Close is not reached. SaveSettings has already run, and
					// m_bRunNow, m_saveAsPlan and the fields assigned to m_plan so far keep the
					// values set above. The user can pick a label and press Finish again. That
					// repeats the whole handler from the start and builds a fresh
					// SynchronizationPlan.
					e.Cancel = true;
					// Leaving here skips several later steps. Target collection, schedule
					// building, the alert flags, DialogResult and Close are all skipped. The plan
					// object is therefore only partly filled at this point.
					return;
				}
				// The hidden "recno" column is the combo's ValueMember, so the active row's cell
				// holds the selected snapshot's record number. The cast is an unboxing conversion.
				// The cell must hold a boxed int; any other boxed type, such as long or decimal,
				// throws InvalidCastException here rather than converting.
				m_plan.m_source.m_archiveIndex = (int) comboArchivedLabel.ActiveRow.Cells["recno"].Value;
			}
			//
			m_plan.m_targetDatabases = new List<SchemaManager.DatabaseLocation>();
			//
			foreach (string target in lbTargetDatabases.Items)
			{
				//
				m_plan.m_targetDatabases.Add(new SchemaManager.DatabaseLocation(target));
			}
			//
			m_plan.m_schedule = FigureOutScheduleDetails();
			//
			m_plan.m_createdByUserName = WindowsIdentity.GetCurrent().Name;
			//
			m_plan.m_creationTime = DateTime.Now;
			//
			m_plan.m_lastModifiedByUserName = WindowsIdentity.GetCurrent().Name;
			//
			m_plan.m_lastModifiedTime = DateTime.Now;
			//
			m_plan.m_emailSentToAddress = utbSendToEmail.Text.Trim();
			//
			m_plan.m_emailBody = "";
			//
			m_plan.m_emailSubjectText = "";
			//
			m_plan.m_eventDetails = "";
			//
			if (ucbSendEMail.Checked == true)
			{
				//
				m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
				//				
				if (ucbAlertOnError.Checked == true)
				{
					//					
					m_plan.m_EmailAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
				}
			}
			else
			{
				//
				m_plan.m_EmailAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
			}
			//
			if (ucbGenerateEventLog.Checked == true)
			{
				//
				m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_NONE;
				//				
				if (ucbAlertOnError.Checked == true)
				{
					//					
					m_plan.m_EventLogAlertFlags |= SchemaManager.SQLAlertEvents.ALERT_ON_ERROR;
				}
			}
			else
			{
				//
				m_plan.m_EventLogAlertFlags = SchemaManager.SQLAlertEvents.ALERT_OFF;
			}
			//
			this.DialogResult = DialogResult.OK;
			//
			this.Close();
		}
		//
		private void tbShortName_KeyPress(object sender, KeyPressEventArgs e)
		{
			//
			if (e.KeyChar == ' ' || tbShortName.Text.Length > 100)
			{
				//
				e.Handled = true;
				//
				System.Media.SystemSounds.Beep.Play();
			}
		}
		//
		private void lbDatabases_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void lbTargetDatabases_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void ubnShowCurrentPlans_Click(object sender, System.EventArgs e)
		{
			//
			ShowCurrentPlansDlg form = new ShowCurrentPlansDlg(m_context);
			//
			form.ShowDialog();
		}
		//
		private void bnClearAll_Click(object sender, System.EventArgs e)
		{
			//
			clbObjects.m_checkedMask = 0;
		}
		//
		private void cbCreatePlan_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void cbRunNow_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void bnCreateDatabase_Click(object sender, System.EventArgs e)
		{
			//
			SchemaManager.DatabaseSource ds = FigureOutSource();
			//
			AddStringDlg dlg;
			//
			dlg = new AddStringDlg("Roll-out to New Database",
			                       "Please enter the name of the new database.",
			                       ds.m_databaseName);
			//
			dlg.m_excludeList = new List<string>();
			//
			dlg.m_bCaseSensitive = false;
			//
			dlg.m_errorPrefix = "Database";
			//
			dlg.m_allowSpaces = true;
			//
			dlg.m_allowEmptyStrings = false;
			//    
			foreach (string item in lbDatabases.Items)
			{
				//
				dlg.m_excludeList.Add(item);
			}
			//
			string currentTargetServer = comboTargetServer.Text;
			//
			foreach (string item in lbTargetDatabases.Items)
			{
				//
				string serverName = item.Substring(0, item.IndexOf('.'));
				//
				if (serverName.Trim().ToUpper() == currentTargetServer.Trim().ToUpper())
				{
					//
					dlg.m_excludeList.Add(item.Substring(item.IndexOf('.') + 1));
				}
			}
			//
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				//
				lbTargetDatabases.Items.Add(comboTargetServer.Text + "." + dlg.m_string);
			}
			// Runs whether the dialog was accepted or cancelled, so button states always match the
			// target list afterwards. For example, adding the first target makes
			// lbTargetDatabases.Items.Count 1, which enables Next on the SelectTargets page. A new
			// entry takes the form server.database, built from comboTargetServer.Text. Its exclude
			// list has two sources. It holds every name in lbDatabases. It also holds the database
			// part of each existing target whose server part equals the current server after Trim
			// and ToUpper. For example, with target "SRV1.Sales" and current server "srv1",
			// "Sales" is excluded.
			HandleGrayItems();
		}
		//
		private void AddTarget()
		{
			//
			List<string> names = comboTargetServer.GetSelectedDatabaseNames();
			//
			foreach (string name in names)
			{
				//
				if (lbTargetDatabases.FindStringExact(name) == -1)
				{
					//
					lbTargetDatabases.Items.Add(name);
				}
			}
			//
			HandleGrayItems();
		}
		//
		private void RemoveSelected()
		{
			//
			while (lbTargetDatabases.SelectedItems.Count > 0)
			{
				//
				lbTargetDatabases.Items.Remove(lbTargetDatabases.SelectedItem);
			}
			//
			HandleGrayItems();
		}
		//
		private void bnAddTarget_Click(object sender, System.EventArgs e)
		{
			//
			AddTarget();
		}
		//
		private void bnRemoveSelected_Click(object sender, System.EventArgs e)
		{
			//
			RemoveSelected();
		}
		//
		private void SelectSource_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//
			SchemaManager.DatabaseSource ds = FigureOutSource();
			//
			if (ds.IsValid() == false)
			{
				//
				MessageBox.Show("Invalid source database. Please try again.", "Cannot proceed.");
				//
				e.Cancel = true;
			}
		}
		//
		private void DefineSchedule_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//        
			SchemaManager.DatabaseSource ds = FigureOutSource();
			//
			lbSummarySourceServer.Text = ds.m_fullServerName;
			//
			lbSummarySourceDatabase.Text = ds.m_databaseName;
			//
			if (ds.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
			{
				//
				lbSummarySourceType.Text = "Archived schema";
				//
				lbSummarySourceLabel.Text = ds.m_savedSchemaLabel;
			}
			else
			{
				//
				lbSummarySourceType.Text = "Live";
				//
				lbSummarySourceLabel.Text = "N/A";
			}
			//
			if (lbTargetDatabases.Items.Count > 1)
			{
				//
				bool bOK = true;
				//
				string firstServer = "";
				//
				string firstDatabase = "";
				//
				SSMSupport.SplitSQLDBName((string) lbTargetDatabases.Items[0], ref firstServer, ref firstDatabase);
				//
				foreach (string tdb in lbTargetDatabases.Items)
				{
					//
					string server = "";
					//
					string database = "";
					//
					SSMSupport.SplitSQLDBName(tdb, ref server, ref database);
					//
					if (server != firstServer)
					{
						//
						bOK = false;
						//
						break;
					}
				}
				//
				if (bOK == true)
				{
					//
					lbSummaryTargetServer.Text = firstServer;
				}
				else
				{
					//
					lbSummaryTargetServer.Text = "Multiple";
				}
				//
				lbSummaryTargetDatabase.Text = lbTargetDatabases.Items.Count.ToString() + " different databases";
			}
			else
			{
				//
				string s = (string) lbTargetDatabases.Items[0];
				//
				string serverOne = "";
				//
				string databaseOne = "";
				//
				SSMSupport.SplitSQLDBName(s, ref serverOne, ref databaseOne);
				//
				lbSummaryTargetServer.Text = serverOne;
				//
				lbSummaryTargetDatabase.Text = databaseOne;
			}
			//
			lbPlanName.Text = tbShortName.Text;
			//
			lbPlanDescription.Text = tbPlanName.Text;
		}
		//
		private void LaunchHelp()
		{
			//
			string keyword = (string) PlanWizard.SelectedPage.Tag;
			//
			SSMSupport.LaunchHelp(this, keyword);
		}
		//
		private void PlanWizard_HelpButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//
			LaunchHelp();
		}
		//
		private void PlanWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			//
			LaunchHelp();
		}
		//
		private void ucbAlertOnError_CheckedChanged(object sender, EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void ucbGenerateEventLog_CheckedChanged(object sender, EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void ucbSendEMail_CheckedChanged(object sender, EventArgs e)
		{
			//
			HandleGrayItems();
		}
		//
		private void utbSendToEmail_ValueChanged(object sender, EventArgs e)
		{
			//
			HandleGrayItems();
		}

		#endregion

		#region Dispose / InitializeComponent
		//
		protected override void Dispose(bool disposing)
		{
			//
			if (disposing == true)
			{
				//
				if (components != null)
				{
					//
					components.Dispose();
				}
			}
			//
			base.Dispose(disposing);
		}
		//
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (RollOutWizard));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
			this.PlanWizard = new DevComponents.DotNetBar.Wizard();
			this.Welcome = new DevComponents.DotNetBar.WizardPage();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SelectSource = new DevComponents.DotNetBar.WizardPage();
			this.pnLive = new System.Windows.Forms.Panel();
			this.comboRunningServer = new SSMConsole.RegistredServersComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboRunningDatabase = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnArchive = new System.Windows.Forms.Panel();
			this.comboArchivedLabel = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label7 = new System.Windows.Forms.Label();
			this.comboArchivedServer = new SSMConsole.SavedSchemaServersComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.comboArchivedDatabase = new System.Windows.Forms.ComboBox();
			this.rbRunningServer = new System.Windows.Forms.RadioButton();
			this.rbArchivedSchema = new System.Windows.Forms.RadioButton();
			this.SelectTargets = new DevComponents.DotNetBar.WizardPage();
			this.bnCreateDatabase = new System.Windows.Forms.Button();
			this.lbDatabases = new System.Windows.Forms.ListBox();
			this.bnRemoveSelected = new System.Windows.Forms.Button();
			this.bnAddTarget = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.comboTargetServer = new SSMConsole.RegistredServersComboBox();
			this.lbTargetDatabases = new System.Windows.Forms.ListBox();
			this.SelectObjects = new DevComponents.DotNetBar.WizardPage();
			this.bnClearAll = new System.Windows.Forms.Button();
			this.gbExclusionFilter = new System.Windows.Forms.GroupBox();
			this.bnEditExclusionFilter = new System.Windows.Forms.Button();
			this.lbExclusionFilters = new System.Windows.Forms.ListBox();
			this.bnAddExclusionFilter = new System.Windows.Forms.Button();
			this.bnRemoveExclusionSelected = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.bnSelectAll = new System.Windows.Forms.Button();
			this.bnDefaults = new System.Windows.Forms.Button();
			this.clbObjects = new SSMConsole.MibeDexObjectsCheckedListBox();
			this.RunNowOrSchedule = new DevComponents.DotNetBar.WizardPage();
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
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lbSummarySourceLabel = new System.Windows.Forms.Label();
			this.lbSummarySourceDatabase = new System.Windows.Forms.Label();
			this.lbSummarySourceServer = new System.Windows.Forms.Label();
			this.lbSummarySourceType = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.PlanWizard.SuspendLayout();
			this.Welcome.SuspendLayout();
			this.SelectSource.SuspendLayout();
			this.pnLive.SuspendLayout();
			this.pnArchive.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.comboArchivedLabel)).BeginInit();
			this.SelectTargets.SuspendLayout();
			this.SelectObjects.SuspendLayout();
			this.gbExclusionFilter.SuspendLayout();
			this.RunNowOrSchedule.SuspendLayout();
			this.gbPlanInfo.SuspendLayout();
			this.DefineSchedule.SuspendLayout();
			this.pnSchedule.SuspendLayout();
			this.pnMonthly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyWeekMonthCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyDayMonthCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyDayDayCount)).BeginInit();
			this.pnWeekly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbRecurWeeks)).BeginInit();
			this.pnDaily.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbDailyDays)).BeginInit();
			this.DefineAlerts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.utbSendToEmail)).BeginInit();
			this.Finish.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// PlanWizard
			// 
			this.PlanWizard.Cursor = System.Windows.Forms.Cursors.Default;
			this.PlanWizard.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.PlanWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.PlanWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.PlanWizard.HeaderDescriptionIndent = 56;
			this.PlanWizard.HeaderImageSize = new System.Drawing.Size(48, 48);
			// 
			// 
			// 
			this.PlanWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
			this.PlanWizard.HeaderStyle.BackColorGradientAngle = 90;
			this.PlanWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.PlanWizard.HeaderStyle.BorderBottomWidth = 1;
			this.PlanWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.PlanWizard.HeaderStyle.BorderLeftWidth = 1;
			this.PlanWizard.HeaderStyle.BorderRightWidth = 1;
			this.PlanWizard.HeaderStyle.BorderTopWidth = 1;
			this.PlanWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.PlanWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.PlanWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.PlanWizard.Location = new System.Drawing.Point(0, 0);
			this.PlanWizard.Name = "PlanWizard";
			this.PlanWizard.Size = new System.Drawing.Size(694, 362);
			this.PlanWizard.TabIndex = 0;
			this.PlanWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[]{
				this.Welcome,
				this.SelectSource,
				this.SelectTargets,
				this.SelectObjects,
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
			this.Welcome.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                       | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.Welcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Welcome.Controls.Add(this.label5);
			this.Welcome.Controls.Add(this.label1);
			this.Welcome.Controls.Add(this.label3);
			this.Welcome.InteriorPage = false;
			this.Welcome.Location = new System.Drawing.Point(0, 0);
			this.Welcome.Name = "Welcome";
			// 
			// 
			// 
			this.Welcome.Style.BackColor = System.Drawing.Color.White;
			this.Welcome.Style.BackgroundImage = SSMConsole.Properties.Resources.WizardBitmap;
			this.Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
			this.Welcome.Size = new System.Drawing.Size(694, 316);
			this.Welcome.TabIndex = 0;
			this.Welcome.Tag = "F1_using_the_schema_roll-out_wizard.html";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                      | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(203, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(477, 162);
			this.label5.TabIndex = 4;
			this.label5.Text = "This wizard will guide you through the process of rolling out a database schema t" +
				"o one or more other databases.";
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
			this.label1.Location = new System.Drawing.Point(210, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(470, 66);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Roll-out Wizard";
			// 
			// label3
			// 
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(210, 293);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "To continue, click Next.";
			// 
			// SelectSource
			// 
			this.SelectSource.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                            | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.SelectSource.AntiAlias = false;
			this.SelectSource.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.SelectSource.Controls.Add(this.pnLive);
			this.SelectSource.Controls.Add(this.pnArchive);
			this.SelectSource.Controls.Add(this.rbRunningServer);
			this.SelectSource.Controls.Add(this.rbArchivedSchema);
			this.SelectSource.Location = new System.Drawing.Point(7, 72);
			this.SelectSource.Name = "SelectSource";
			this.SelectSource.PageDescription = "Select the source of the schema to roll out. ";
			this.SelectSource.PageHeaderImage = ((System.Drawing.Image) (resources.GetObject("SelectSource.PageHeaderImage")));
			this.SelectSource.PageTitle = "Select Source Schema";
			this.SelectSource.Size = new System.Drawing.Size(680, 232);
			this.SelectSource.TabIndex = 1;
			this.SelectSource.Tag = "F1_schema_roll_select_schema_source_window.html";
			this.SelectSource.ThemeAware = true;
			this.SelectSource.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.SelectSource_NextButtonClick);
			// 
			// pnLive
			// 
			this.pnLive.BackColor = System.Drawing.Color.Transparent;
			this.pnLive.Controls.Add(this.comboRunningServer);
			this.pnLive.Controls.Add(this.label4);
			this.pnLive.Controls.Add(this.comboRunningDatabase);
			this.pnLive.Controls.Add(this.label2);
			this.pnLive.Location = new System.Drawing.Point(35, 32);
			this.pnLive.Name = "pnLive";
			this.pnLive.Size = new System.Drawing.Size(612, 60);
			this.pnLive.TabIndex = 14;
			// 
			// comboRunningServer
			// 
			this.comboRunningServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRunningServer.FormattingEnabled = true;
			this.comboRunningServer.Location = new System.Drawing.Point(61, 5);
			this.comboRunningServer.Name = "comboRunningServer";
			this.comboRunningServer.Size = new System.Drawing.Size(528, 21);
			this.comboRunningServer.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(16, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Server";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboRunningDatabase
			// 
			this.comboRunningDatabase.FormattingEnabled = true;
			this.comboRunningDatabase.Location = new System.Drawing.Point(61, 30);
			this.comboRunningDatabase.Name = "comboRunningDatabase";
			this.comboRunningDatabase.Size = new System.Drawing.Size(528, 21);
			this.comboRunningDatabase.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(1, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Database";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnArchive
			// 
			this.pnArchive.BackColor = System.Drawing.Color.Transparent;
			this.pnArchive.Controls.Add(this.comboArchivedLabel);
			this.pnArchive.Controls.Add(this.label7);
			this.pnArchive.Controls.Add(this.comboArchivedServer);
			this.pnArchive.Controls.Add(this.label6);
			this.pnArchive.Controls.Add(this.label8);
			this.pnArchive.Controls.Add(this.comboArchivedDatabase);
			this.pnArchive.Location = new System.Drawing.Point(35, 124);
			this.pnArchive.Name = "pnArchive";
			this.pnArchive.Size = new System.Drawing.Size(612, 86);
			this.pnArchive.TabIndex = 13;
			// 
			// comboArchivedLabel
			// 
			this.comboArchivedLabel.AutoEdit = false;
			this.comboArchivedLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			appearance.BackColor = System.Drawing.SystemColors.Window;
			appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.comboArchivedLabel.DisplayLayout.Appearance = appearance;
			this.comboArchivedLabel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridBand1.ColHeadersVisible = false;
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
			ultraGridBand1.Columns.AddRange(new object[]{
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4});
			this.comboArchivedLabel.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.comboArchivedLabel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.comboArchivedLabel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.comboArchivedLabel.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.comboArchivedLabel.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.comboArchivedLabel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.comboArchivedLabel.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.comboArchivedLabel.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.comboArchivedLabel.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.comboArchivedLabel.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.comboArchivedLabel.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.comboArchivedLabel.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.comboArchivedLabel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.comboArchivedLabel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.comboArchivedLabel.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.comboArchivedLabel.DisplayLayout.Override.CellAppearance = appearance8;
			this.comboArchivedLabel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.comboArchivedLabel.DisplayLayout.Override.CellPadding = 0;
			this.comboArchivedLabel.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.comboArchivedLabel.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.comboArchivedLabel.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.comboArchivedLabel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.comboArchivedLabel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.comboArchivedLabel.DisplayLayout.Override.RowAppearance = appearance11;
			this.comboArchivedLabel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.comboArchivedLabel.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.comboArchivedLabel.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.comboArchivedLabel.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.comboArchivedLabel.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.comboArchivedLabel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.comboArchivedLabel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.comboArchivedLabel.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.comboArchivedLabel.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.comboArchivedLabel.DisplayMember = "Label";
			this.comboArchivedLabel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.comboArchivedLabel.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.comboArchivedLabel.DropDownWidth = 600;
			this.comboArchivedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.comboArchivedLabel.LimitToList = true;
			this.comboArchivedLabel.Location = new System.Drawing.Point(61, 56);
			this.comboArchivedLabel.MaxDropDownItems = 20;
			this.comboArchivedLabel.Name = "comboArchivedLabel";
			this.comboArchivedLabel.Size = new System.Drawing.Size(528, 22);
			this.comboArchivedLabel.TabIndex = 19;
			this.comboArchivedLabel.ValueMember = "recno";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(16, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(38, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Server";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboArchivedServer
			// 
			this.comboArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboArchivedServer.FormattingEnabled = true;
			this.comboArchivedServer.Location = new System.Drawing.Point(61, 5);
			this.comboArchivedServer.Name = "comboArchivedServer";
			this.comboArchivedServer.Size = new System.Drawing.Size(528, 21);
			this.comboArchivedServer.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(1, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Database";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(21, 60);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(33, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Label";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboArchivedDatabase
			// 
			this.comboArchivedDatabase.FormattingEnabled = true;
			this.comboArchivedDatabase.Location = new System.Drawing.Point(61, 30);
			this.comboArchivedDatabase.Name = "comboArchivedDatabase";
			this.comboArchivedDatabase.Size = new System.Drawing.Size(528, 21);
			this.comboArchivedDatabase.TabIndex = 9;
			// 
			// rbRunningServer
			// 
			this.rbRunningServer.AutoSize = true;
			this.rbRunningServer.BackColor = System.Drawing.Color.Transparent;
			this.rbRunningServer.Checked = true;
			this.rbRunningServer.Location = new System.Drawing.Point(15, 9);
			this.rbRunningServer.Name = "rbRunningServer";
			this.rbRunningServer.Size = new System.Drawing.Size(159, 17);
			this.rbRunningServer.TabIndex = 2;
			this.rbRunningServer.TabStop = true;
			this.rbRunningServer.Text = "Roll out from a live database";
			this.rbRunningServer.UseVisualStyleBackColor = false;
			this.rbRunningServer.CheckedChanged += new System.EventHandler(this.rbDB1RunningServer_CheckedChanged);
			// 
			// rbArchivedSchema
			// 
			this.rbArchivedSchema.AutoSize = true;
			this.rbArchivedSchema.BackColor = System.Drawing.Color.Transparent;
			this.rbArchivedSchema.Location = new System.Drawing.Point(15, 105);
			this.rbArchivedSchema.Name = "rbArchivedSchema";
			this.rbArchivedSchema.Size = new System.Drawing.Size(139, 17);
			this.rbArchivedSchema.TabIndex = 5;
			this.rbArchivedSchema.Text = "Roll out from a snapshot";
			this.rbArchivedSchema.UseVisualStyleBackColor = false;
			this.rbArchivedSchema.CheckedChanged += new System.EventHandler(this.rbDB1ArchivedSchema_CheckedChanged);
			// 
			// SelectTargets
			// 
			this.SelectTargets.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                             | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.SelectTargets.AntiAlias = false;
			this.SelectTargets.CanvasColor = System.Drawing.Color.Transparent;
			this.SelectTargets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.SelectTargets.Controls.Add(this.bnCreateDatabase);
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
			this.SelectTargets.PageDescription = "Select the databases from the list or add new databases that will receive the so" +
				"urce schema.";
			this.SelectTargets.PageHeaderImage = ((System.Drawing.Image) (resources.GetObject("SelectTargets.PageHeaderImage")));
			this.SelectTargets.PageTitle = "Select Roll-out Targets";
			this.SelectTargets.Size = new System.Drawing.Size(680, 232);
			this.SelectTargets.TabIndex = 2;
			this.SelectTargets.Tag = "F1_schema_roll_select_roll_out_targets_window.html";
			this.SelectTargets.ThemeAware = true;
			// 
			// bnCreateDatabase
			// 
			this.bnCreateDatabase.Location = new System.Drawing.Point(85, 204);
			this.bnCreateDatabase.Name = "bnCreateDatabase";
			this.bnCreateDatabase.Size = new System.Drawing.Size(161, 23);
			this.bnCreateDatabase.TabIndex = 9;
			this.bnCreateDatabase.Text = "Roll-out to New Database";
			this.bnCreateDatabase.UseVisualStyleBackColor = true;
			this.bnCreateDatabase.Click += new System.EventHandler(this.bnCreateDatabase_Click);
			// 
			// lbDatabases
			// 
			this.lbDatabases.FormattingEnabled = true;
			this.lbDatabases.HorizontalScrollbar = true;
			this.lbDatabases.Location = new System.Drawing.Point(15, 40);
			this.lbDatabases.Name = "lbDatabases";
			this.lbDatabases.Size = new System.Drawing.Size(301, 134);
			this.lbDatabases.TabIndex = 2;
			this.lbDatabases.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
			// 
			// bnRemoveSelected
			// 
			this.bnRemoveSelected.Location = new System.Drawing.Point(413, 206);
			this.bnRemoveSelected.Name = "bnRemoveSelected";
			this.bnRemoveSelected.Size = new System.Drawing.Size(161, 21);
			this.bnRemoveSelected.TabIndex = 5;
			this.bnRemoveSelected.Text = "Remove Selected";
			this.bnRemoveSelected.UseVisualStyleBackColor = true;
			this.bnRemoveSelected.Click += new System.EventHandler(this.bnRemoveSelected_Click);
			// 
			// bnAddTarget
			// 
			this.bnAddTarget.Location = new System.Drawing.Point(85, 177);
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
			this.label12.Location = new System.Drawing.Point(15, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(102, 13);
			this.label12.TabIndex = 8;
			this.label12.Text = "Available databases";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(15, 6);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(38, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "Server";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(322, 23);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(93, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "Target databases:";
			// 
			// comboTargetServer
			// 
			this.comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTargetServer.FormattingEnabled = true;
			this.comboTargetServer.Location = new System.Drawing.Point(59, 2);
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
			// SelectObjects
			// 
			this.SelectObjects.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                             | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.SelectObjects.AntiAlias = false;
			this.SelectObjects.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.SelectObjects.Controls.Add(this.bnClearAll);
			this.SelectObjects.Controls.Add(this.gbExclusionFilter);
			this.SelectObjects.Controls.Add(this.label14);
			this.SelectObjects.Controls.Add(this.bnSelectAll);
			this.SelectObjects.Controls.Add(this.bnDefaults);
			this.SelectObjects.Controls.Add(this.clbObjects);
			this.SelectObjects.Location = new System.Drawing.Point(7, 72);
			this.SelectObjects.Name = "SelectObjects";
			this.SelectObjects.PageDescription = "Select objects to roll out.";
			this.SelectObjects.PageHeaderImage = ((System.Drawing.Image) (resources.GetObject("SelectObjects.PageHeaderImage")));
			this.SelectObjects.PageTitle = "Select Objects";
			this.SelectObjects.Size = new System.Drawing.Size(680, 232);
			this.SelectObjects.TabIndex = 3;
			this.SelectObjects.Tag = "F1_schema_roll_select_objects_window.html";
			this.SelectObjects.ThemeAware = true;
			// 
			// bnClearAll
			// 
			this.bnClearAll.Location = new System.Drawing.Point(5, 126);
			this.bnClearAll.Name = "bnClearAll";
			this.bnClearAll.Size = new System.Drawing.Size(59, 48);
			this.bnClearAll.TabIndex = 42;
			this.bnClearAll.Text = "Unselect All Objects";
			this.bnClearAll.UseVisualStyleBackColor = true;
			this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
			// 
			// gbExclusionFilter
			// 
			this.gbExclusionFilter.BackColor = System.Drawing.Color.Transparent;
			this.gbExclusionFilter.Controls.Add(this.bnEditExclusionFilter);
			this.gbExclusionFilter.Controls.Add(this.lbExclusionFilters);
			this.gbExclusionFilter.Controls.Add(this.bnAddExclusionFilter);
			this.gbExclusionFilter.Controls.Add(this.bnRemoveExclusionSelected);
			this.gbExclusionFilter.Location = new System.Drawing.Point(341, 3);
			this.gbExclusionFilter.Name = "gbExclusionFilter";
			this.gbExclusionFilter.Size = new System.Drawing.Size(327, 225);
			this.gbExclusionFilter.TabIndex = 35;
			this.gbExclusionFilter.TabStop = false;
			this.gbExclusionFilter.Text = "Object Exclusion Filters";
			// 
			// bnEditExclusionFilter
			// 
			this.bnEditExclusionFilter.Location = new System.Drawing.Point(256, 76);
			this.bnEditExclusionFilter.Name = "bnEditExclusionFilter";
			this.bnEditExclusionFilter.Size = new System.Drawing.Size(65, 54);
			this.bnEditExclusionFilter.TabIndex = 36;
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
			this.lbExclusionFilters.Size = new System.Drawing.Size(243, 199);
			this.lbExclusionFilters.TabIndex = 35;
			this.lbExclusionFilters.SelectedIndexChanged += new System.EventHandler(this.lbExclusionFilters_SelectedIndexChanged);
			// 
			// bnAddExclusionFilter
			// 
			this.bnAddExclusionFilter.Location = new System.Drawing.Point(256, 18);
			this.bnAddExclusionFilter.Name = "bnAddExclusionFilter";
			this.bnAddExclusionFilter.Size = new System.Drawing.Size(65, 54);
			this.bnAddExclusionFilter.TabIndex = 33;
			this.bnAddExclusionFilter.Text = "Add Exclusion Filter";
			this.bnAddExclusionFilter.UseVisualStyleBackColor = true;
			this.bnAddExclusionFilter.Click += new System.EventHandler(this.bnAddExclusionFilter_Click);
			// 
			// bnRemoveExclusionSelected
			// 
			this.bnRemoveExclusionSelected.Location = new System.Drawing.Point(256, 169);
			this.bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
			this.bnRemoveExclusionSelected.Size = new System.Drawing.Size(65, 48);
			this.bnRemoveExclusionSelected.TabIndex = 34;
			this.bnRemoveExclusionSelected.Text = "Remove Selected Filter";
			this.bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
			this.bnRemoveExclusionSelected.Click += new System.EventHandler(this.bnRemoveExclusionSelected_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(70, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 32;
			this.label14.Text = "Objects";
			// 
			// bnSelectAll
			// 
			this.bnSelectAll.Location = new System.Drawing.Point(5, 72);
			this.bnSelectAll.Name = "bnSelectAll";
			this.bnSelectAll.Size = new System.Drawing.Size(59, 48);
			this.bnSelectAll.TabIndex = 30;
			this.bnSelectAll.Text = "Select All Objects";
			this.bnSelectAll.UseVisualStyleBackColor = true;
			this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click);
			// 
			// bnDefaults
			// 
			this.bnDefaults.Location = new System.Drawing.Point(5, 14);
			this.bnDefaults.Name = "bnDefaults";
			this.bnDefaults.Size = new System.Drawing.Size(59, 52);
			this.bnDefaults.TabIndex = 29;
			this.bnDefaults.Text = "Select Default Objects";
			this.bnDefaults.UseVisualStyleBackColor = true;
			this.bnDefaults.Click += new System.EventHandler(this.bnDefaults_Click);
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.FormattingEnabled = true;
			this.clbObjects.Items.AddRange(new object[]{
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
			this.clbObjects.Location = new System.Drawing.Point(70, 14);
			this.clbObjects.m_checkedMask = 0;
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(265, 214);
			this.clbObjects.TabIndex = 31;
			this.clbObjects.SelectedIndexChanged += new System.EventHandler(this.clbObjects_SelectedIndexChanged);
			// 
			// RunNowOrSchedule
			// 
			this.RunNowOrSchedule.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                                | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.RunNowOrSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.RunNowOrSchedule.Controls.Add(this.gbPlanInfo);
			this.RunNowOrSchedule.Controls.Add(this.cbCreatePlan);
			this.RunNowOrSchedule.Controls.Add(this.cbRunNow);
			this.RunNowOrSchedule.Location = new System.Drawing.Point(7, 72);
			this.RunNowOrSchedule.Name = "RunNowOrSchedule";
			this.RunNowOrSchedule.PageDescription = "Select whether to run the roll-out now and select whether to store and schedule t" +
				"he roll-out as a plan.";
			this.RunNowOrSchedule.PageHeaderImage = ((System.Drawing.Image) (resources.GetObject("RunNowOrSchedule.PageHeaderImage")));
			this.RunNowOrSchedule.PageTitle = "Execution Options";
			this.RunNowOrSchedule.Size = new System.Drawing.Size(680, 232);
			this.RunNowOrSchedule.TabIndex = 4;
			this.RunNowOrSchedule.Tag = "F1_schema_roll_execution_options_window.html";
			this.RunNowOrSchedule.Text = "wizardPage1";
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
			this.gbPlanInfo.Location = new System.Drawing.Point(35, 45);
			this.gbPlanInfo.Name = "gbPlanInfo";
			this.gbPlanInfo.Size = new System.Drawing.Size(637, 185);
			this.gbPlanInfo.TabIndex = 2;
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
			this.tbComments.Size = new System.Drawing.Size(545, 99);
			this.tbComments.TabIndex = 30;
			// 
			// tbShortName
			// 
			this.tbShortName.Location = new System.Drawing.Point(86, 14);
			this.tbShortName.MaxLength = 100;
			this.tbShortName.Name = "tbShortName";
			this.tbShortName.Size = new System.Drawing.Size(382, 20);
			this.tbShortName.TabIndex = 25;
			this.tbShortName.TextChanged += new System.EventHandler(this.tbShortName_TextChanged);
			// 
			// ubnShowCurrentPlans
			// 
			this.ubnShowCurrentPlans.Location = new System.Drawing.Point(474, 14);
			this.ubnShowCurrentPlans.Name = "ubnShowCurrentPlans";
			this.ubnShowCurrentPlans.Size = new System.Drawing.Size(157, 23);
			this.ubnShowCurrentPlans.TabIndex = 26;
			this.ubnShowCurrentPlans.Text = "Previously Assigned Names";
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
			this.tbPlanName.TabIndex = 29;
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
			this.cbCreatePlan.Location = new System.Drawing.Point(19, 22);
			this.cbCreatePlan.Name = "cbCreatePlan";
			this.cbCreatePlan.Size = new System.Drawing.Size(198, 17);
			this.cbCreatePlan.TabIndex = 1;
			this.cbCreatePlan.Text = "Schedule and store as a roll-out plan";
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
			this.cbRunNow.Size = new System.Drawing.Size(103, 17);
			this.cbRunNow.TabIndex = 0;
			this.cbRunNow.Text = "Run roll-out now";
			this.cbRunNow.UseVisualStyleBackColor = true;
			this.cbRunNow.CheckedChanged += new System.EventHandler(this.cbRunNow_CheckedChanged);
			// 
			// DefineSchedule
			// 
			this.DefineSchedule.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                              | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.DefineSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.DefineSchedule.Controls.Add(this.cbDisable);
			this.DefineSchedule.Controls.Add(this.dtStartTime);
			this.DefineSchedule.Controls.Add(this.pnSchedule);
			this.DefineSchedule.Controls.Add(this.label25);
			this.DefineSchedule.Location = new System.Drawing.Point(7, 72);
			this.DefineSchedule.Name = "DefineSchedule";
			this.DefineSchedule.PageDescription = "Specify when and how often to automatically run this plan.";
			this.DefineSchedule.PageHeaderImage = ((System.Drawing.Image) (resources.GetObject("DefineSchedule.PageHeaderImage")));
			this.DefineSchedule.PageTitle = "Define Schedule";
			this.DefineSchedule.Size = new System.Drawing.Size(680, 232);
			this.DefineSchedule.TabIndex = 5;
			this.DefineSchedule.Tag = "F1_schema_roll_define_schedule_window.html";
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
			this.tbMonthlyWeekMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyWeekMonthCount.Location = new System.Drawing.Point(307, 32);
			this.tbMonthlyWeekMonthCount.MaskInput = "nnn";
			this.tbMonthlyWeekMonthCount.MaxValue = 999;
			this.tbMonthlyWeekMonthCount.MinValue = 1;
			this.tbMonthlyWeekMonthCount.Name = "tbMonthlyWeekMonthCount";
			this.tbMonthlyWeekMonthCount.PromptChar = '0';
			this.tbMonthlyWeekMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbMonthlyWeekMonthCount.TabIndex = 19;
			this.tbMonthlyWeekMonthCount.Value = 1;
			// 
			// tbMonthlyDayMonthCount
			// 
			this.tbMonthlyDayMonthCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyDayMonthCount.Location = new System.Drawing.Point(147, 4);
			this.tbMonthlyDayMonthCount.MaskInput = "nnn";
			this.tbMonthlyDayMonthCount.MaxValue = 999;
			this.tbMonthlyDayMonthCount.MinValue = 1;
			this.tbMonthlyDayMonthCount.Name = "tbMonthlyDayMonthCount";
			this.tbMonthlyDayMonthCount.PromptChar = '0';
			this.tbMonthlyDayMonthCount.Size = new System.Drawing.Size(48, 21);
			this.tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.tbMonthlyDayMonthCount.TabIndex = 18;
			this.tbMonthlyDayMonthCount.Value = 1;
			// 
			// tbMonthlyDayDayCount
			// 
			this.tbMonthlyDayDayCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbMonthlyDayDayCount.Location = new System.Drawing.Point(56, 4);
			this.tbMonthlyDayDayCount.MaskInput = "nn";
			this.tbMonthlyDayDayCount.MaxValue = 31;
			this.tbMonthlyDayDayCount.MinValue = 1;
			this.tbMonthlyDayDayCount.Name = "tbMonthlyDayDayCount";
			this.tbMonthlyDayDayCount.PromptChar = '0';
			this.tbMonthlyDayDayCount.Size = new System.Drawing.Size(44, 21);
			this.tbMonthlyDayDayCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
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
			this.comboMonthlyWeekday.Items.AddRange(new object[]{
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
			this.comboMonthlyWeekCount.Items.AddRange(new object[]{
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
			this.tbRecurWeeks.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbRecurWeeks.Location = new System.Drawing.Point(72, 3);
			this.tbRecurWeeks.MaskInput = "nnn";
			this.tbRecurWeeks.MaxValue = 999;
			this.tbRecurWeeks.MinValue = 1;
			this.tbRecurWeeks.Name = "tbRecurWeeks";
			this.tbRecurWeeks.PromptChar = '0';
			this.tbRecurWeeks.Size = new System.Drawing.Size(48, 21);
			this.tbRecurWeeks.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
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
			this.tbDailyDays.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			this.tbDailyDays.Location = new System.Drawing.Point(59, 1);
			this.tbDailyDays.MaskInput = "nnn";
			this.tbDailyDays.MaxValue = 999;
			this.tbDailyDays.MinValue = 1;
			this.tbDailyDays.Name = "tbDailyDays";
			this.tbDailyDays.PromptChar = '0';
			this.tbDailyDays.Size = new System.Drawing.Size(48, 21);
			this.tbDailyDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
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
			this.DefineAlerts.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                            | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.DefineAlerts.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.DefineAlerts.Controls.Add(this.ultraLabel1);
			this.DefineAlerts.Controls.Add(this.label35);
			this.DefineAlerts.Controls.Add(this.ucbAlertOnError);
			this.DefineAlerts.Controls.Add(this.label34);
			this.DefineAlerts.Controls.Add(this.ucbGenerateEventLog);
			this.DefineAlerts.Controls.Add(this.ucbSendEMail);
			this.DefineAlerts.Controls.Add(this.ultraLabel3);
			this.DefineAlerts.Controls.Add(this.utbSendToEmail);
			this.DefineAlerts.Location = new System.Drawing.Point(7, 72);
			this.DefineAlerts.Name = "DefineAlerts";
			this.DefineAlerts.Size = new System.Drawing.Size(680, 232);
			this.DefineAlerts.TabIndex = 6;
			this.DefineAlerts.Text = "Define Alerts";
			this.DefineAlerts.ThemeAware = true;
			// 
			// ultraLabel1
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance13;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(112, 159);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(268, 14);
			this.ultraLabel1.TabIndex = 17;
			this.ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label35.Location = new System.Drawing.Point(32, 77);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(206, 13);
			this.label35.TabIndex = 16;
			this.label35.Text = "Where do you want the alert send?";
			// 
			// ucbAlertOnError
			// 
			this.ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
			this.ucbAlertOnError.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbAlertOnError.Location = new System.Drawing.Point(49, 30);
			this.ucbAlertOnError.Name = "ucbAlertOnError";
			this.ucbAlertOnError.Size = new System.Drawing.Size(222, 20);
			this.ucbAlertOnError.TabIndex = 15;
			this.ucbAlertOnError.Text = "When a failure or error has occured.";
			this.ucbAlertOnError.CheckedChanged += new System.EventHandler(this.ucbAlertOnError_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label34.Location = new System.Drawing.Point(32, 15);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(228, 13);
			this.label34.TabIndex = 14;
			this.label34.Text = "When do you want an alert to be sent?";
			// 
			// ucbGenerateEventLog
			// 
			this.ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
			this.ucbGenerateEventLog.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbGenerateEventLog.Location = new System.Drawing.Point(49, 93);
			this.ucbGenerateEventLog.Name = "ucbGenerateEventLog";
			this.ucbGenerateEventLog.Size = new System.Drawing.Size(189, 20);
			this.ucbGenerateEventLog.TabIndex = 12;
			this.ucbGenerateEventLog.Text = "Event Log";
			this.ucbGenerateEventLog.CheckedChanged += new System.EventHandler(this.ucbGenerateEventLog_CheckedChanged);
			// 
			// ucbSendEMail
			// 
			this.ucbSendEMail.BackColor = System.Drawing.Color.Transparent;
			this.ucbSendEMail.BackColorInternal = System.Drawing.Color.Transparent;
			this.ucbSendEMail.Location = new System.Drawing.Point(49, 113);
			this.ucbSendEMail.Name = "ucbSendEMail";
			this.ucbSendEMail.Size = new System.Drawing.Size(145, 20);
			this.ucbSendEMail.TabIndex = 10;
			this.ucbSendEMail.Text = "E-Mail";
			this.ucbSendEMail.CheckedChanged += new System.EventHandler(this.ucbSendEMail_CheckedChanged);
			// 
			// ultraLabel3
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance14;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(63, 137);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
			this.ultraLabel3.TabIndex = 11;
			this.ultraLabel3.Text = "Send to:";
			// 
			// utbSendToEmail
			// 
			this.utbSendToEmail.Location = new System.Drawing.Point(112, 134);
			this.utbSendToEmail.MaxLength = 500;
			this.utbSendToEmail.Name = "utbSendToEmail";
			this.utbSendToEmail.Size = new System.Drawing.Size(505, 21);
			this.utbSendToEmail.TabIndex = 13;
			this.utbSendToEmail.ValueChanged += new System.EventHandler(this.utbSendToEmail_ValueChanged);
			// 
			// Finish
			// 
			this.Finish.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                      | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.Finish.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Finish.Controls.Add(this.lbPlanDescription);
			this.Finish.Controls.Add(this.label33);
			this.Finish.Controls.Add(this.lbPlanName);
			this.Finish.Controls.Add(this.label32);
			this.Finish.Controls.Add(this.label13);
			this.Finish.Controls.Add(this.groupBox4);
			this.Finish.Controls.Add(this.groupBox3);
			this.Finish.Controls.Add(this.label30);
			this.Finish.InteriorPage = false;
			this.Finish.Location = new System.Drawing.Point(0, 0);
			this.Finish.Name = "Finish";
			this.Finish.PageTitle = "All Done!";
			this.Finish.Size = new System.Drawing.Size(694, 316);
			this.Finish.TabIndex = 7;
			this.Finish.Tag = "F1_schema_roll_summary_window.html";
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
			this.lbPlanDescription.TabIndex = 35;
			this.lbPlanDescription.Text = "Plan name";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.Location = new System.Drawing.Point(32, 59);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(63, 13);
			this.label33.TabIndex = 34;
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
			this.lbPlanName.TabIndex = 33;
			this.lbPlanName.Text = "Plan name";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.Location = new System.Drawing.Point(35, 42);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(60, 13);
			this.label32.TabIndex = 32;
			this.label32.Text = "Plan name:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(38, 287);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(226, 13);
			this.label13.TabIndex = 31;
			this.label13.Text = "Click Finish to perform roll-out or save the plan.";
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.lbSummaryTargetDatabase);
			this.groupBox4.Controls.Add(this.lbSummaryTargetServer);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Location = new System.Drawing.Point(38, 195);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(627, 66);
			this.groupBox4.TabIndex = 30;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Roll-out target(s):";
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
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.lbSummarySourceLabel);
			this.groupBox3.Controls.Add(this.lbSummarySourceDatabase);
			this.groupBox3.Controls.Add(this.lbSummarySourceServer);
			this.groupBox3.Controls.Add(this.lbSummarySourceType);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.label27);
			this.groupBox3.Controls.Add(this.label28);
			this.groupBox3.Controls.Add(this.label29);
			this.groupBox3.Location = new System.Drawing.Point(38, 85);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(627, 103);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Roll-out Source";
			// 
			// lbSummarySourceLabel
			// 
			this.lbSummarySourceLabel.AutoSize = true;
			this.lbSummarySourceLabel.BackColor = System.Drawing.Color.Transparent;
			this.lbSummarySourceLabel.Location = new System.Drawing.Point(64, 73);
			this.lbSummarySourceLabel.Name = "lbSummarySourceLabel";
			this.lbSummarySourceLabel.Size = new System.Drawing.Size(36, 13);
			this.lbSummarySourceLabel.TabIndex = 32;
			this.lbSummarySourceLabel.Text = "Label:";
			// 
			// lbSummarySourceDatabase
			// 
			this.lbSummarySourceDatabase.AutoSize = true;
			this.lbSummarySourceDatabase.BackColor = System.Drawing.Color.Transparent;
			this.lbSummarySourceDatabase.Location = new System.Drawing.Point(64, 53);
			this.lbSummarySourceDatabase.Name = "lbSummarySourceDatabase";
			this.lbSummarySourceDatabase.Size = new System.Drawing.Size(56, 13);
			this.lbSummarySourceDatabase.TabIndex = 31;
			this.lbSummarySourceDatabase.Text = "Database:";
			// 
			// lbSummarySourceServer
			// 
			this.lbSummarySourceServer.AutoSize = true;
			this.lbSummarySourceServer.BackColor = System.Drawing.Color.Transparent;
			this.lbSummarySourceServer.Location = new System.Drawing.Point(64, 34);
			this.lbSummarySourceServer.Name = "lbSummarySourceServer";
			this.lbSummarySourceServer.Size = new System.Drawing.Size(41, 13);
			this.lbSummarySourceServer.TabIndex = 30;
			this.lbSummarySourceServer.Text = "Server:";
			// 
			// lbSummarySourceType
			// 
			this.lbSummarySourceType.AutoSize = true;
			this.lbSummarySourceType.BackColor = System.Drawing.Color.Transparent;
			this.lbSummarySourceType.Location = new System.Drawing.Point(64, 16);
			this.lbSummarySourceType.Name = "lbSummarySourceType";
			this.lbSummarySourceType.Size = new System.Drawing.Size(34, 13);
			this.lbSummarySourceType.TabIndex = 29;
			this.lbSummarySourceType.Text = "Type:";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(22, 73);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(36, 13);
			this.label26.TabIndex = 28;
			this.label26.Text = "Label:";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Location = new System.Drawing.Point(2, 53);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(56, 13);
			this.label27.TabIndex = 27;
			this.label27.Text = "Database:";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Location = new System.Drawing.Point(17, 34);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(41, 13);
			this.label28.TabIndex = 26;
			this.label28.Text = "Server:";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(24, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(34, 13);
			this.label29.TabIndex = 25;
			this.label29.Text = "Type:";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label30.Location = new System.Drawing.Point(12, 9);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(224, 24);
			this.label30.TabIndex = 28;
			this.label30.Text = "Roll-out plan summary:";
			// 
			// RollOutWizard
			// 
			this.ClientSize = new System.Drawing.Size(694, 362);
			this.Controls.Add(this.PlanWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RollOutWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Roll-out";
			this.Load += new System.EventHandler(this.CreatePlanWizard_Load);
			this.PlanWizard.ResumeLayout(false);
			this.Welcome.ResumeLayout(false);
			this.SelectSource.ResumeLayout(false);
			this.SelectSource.PerformLayout();
			this.pnLive.ResumeLayout(false);
			this.pnLive.PerformLayout();
			this.pnArchive.ResumeLayout(false);
			this.pnArchive.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.comboArchivedLabel)).EndInit();
			this.SelectTargets.ResumeLayout(false);
			this.SelectTargets.PerformLayout();
			this.SelectObjects.ResumeLayout(false);
			this.SelectObjects.PerformLayout();
			this.gbExclusionFilter.ResumeLayout(false);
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
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyWeekMonthCount)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyDayMonthCount)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.tbMonthlyDayDayCount)).EndInit();
			this.pnWeekly.ResumeLayout(false);
			this.pnWeekly.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbRecurWeeks)).EndInit();
			this.pnDaily.ResumeLayout(false);
			this.pnDaily.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.tbDailyDays)).EndInit();
			this.DefineAlerts.ResumeLayout(false);
			this.DefineAlerts.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.utbSendToEmail)).EndInit();
			this.Finish.ResumeLayout(false);
			this.Finish.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
