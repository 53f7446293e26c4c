namespace SSMConsole
{
    partial class CreateVersionControlPlanWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVersionControlPlanWizard));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.PlanWizard = new DevComponents.DotNetBar.Wizard();
            this.Welcome = new DevComponents.DotNetBar.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.NamePlan = new DevComponents.DotNetBar.WizardPage();
            this.tbShortName = new System.Windows.Forms.TextBox();
            this.ubnShowCurrentPlans = new Infragistics.Win.Misc.UltraButton();
            this.lbWarning = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.tbPlanName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.SelectTargets = new DevComponents.DotNetBar.WizardPage();
            this.lbDatabases = new System.Windows.Forms.ListBox();
            this.bnRemoveSelected = new System.Windows.Forms.Button();
            this.bnAddTarget = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboTargetServer = new RegistredServersComboBox();
            this.lbTargetDatabases = new System.Windows.Forms.ListBox();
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
            this.wizardPage2 = new DevComponents.DotNetBar.WizardPage();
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
            this.NamePlan.SuspendLayout();
            this.SelectTargets.SuspendLayout();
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
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).BeginInit();
            this.Finish.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlanWizard
            // 
            this.PlanWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.PlanWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlanWizard.FinishButtonTabIndex = 3;
            this.PlanWizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.PlanWizard.FooterStyle.BackColorGradientAngle = 90;
            this.PlanWizard.FooterStyle.BorderBottomWidth = 1;
            this.PlanWizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.PlanWizard.FooterStyle.BorderLeftWidth = 1;
            this.PlanWizard.FooterStyle.BorderRightWidth = 1;
            this.PlanWizard.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PlanWizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.PlanWizard.FooterStyle.BorderTopWidth = 1;
            this.PlanWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PlanWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PlanWizard.HeaderDescriptionIndent = 56;
            this.PlanWizard.HeaderImageSize = new System.Drawing.Size(48, 48);
            this.PlanWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.PlanWizard.HeaderStyle.BackColorGradientAngle = 90;
            this.PlanWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PlanWizard.HeaderStyle.BorderBottomWidth = 1;
            this.PlanWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.PlanWizard.HeaderStyle.BorderLeftWidth = 1;
            this.PlanWizard.HeaderStyle.BorderRightWidth = 1;
            this.PlanWizard.HeaderStyle.BorderTopWidth = 1;
            this.PlanWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PlanWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PlanWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.PlanWizard.Location = new System.Drawing.Point(0, 0);
            this.PlanWizard.Name = "PlanWizard";
            this.PlanWizard.Size = new System.Drawing.Size(694, 362);
            this.PlanWizard.TabIndex = 501;
            this.PlanWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.Welcome,
            this.NamePlan,
            this.SelectTargets,
            this.DefineSchedule,
            this.DefineAlerts,
            this.Finish});
            this.PlanWizard.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.PlanWizard_WizardPageChanged);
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
            this.Welcome.Style.BackColor = System.Drawing.Color.White;
            this.Welcome.Style.BackgroundImage = global::SSMConsole.Properties.Resources.WizardBitmap;
            this.Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.Welcome.TabIndex = 500;
            this.Welcome.Tag = "F1_using_the_version_control_plan_wizard.html";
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
            this.label5.Text = "This wizard will guide you through the process of creating a schema version control plan.";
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
            this.label1.Text = "Welcome to the Version Control Plan Wizard";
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
            // NamePlan
            // 
            this.NamePlan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.NamePlan.AntiAlias = false;
            this.NamePlan.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.NamePlan.Controls.Add(this.tbShortName);
            this.NamePlan.Controls.Add(this.ubnShowCurrentPlans);
            this.NamePlan.Controls.Add(this.lbWarning);
            this.NamePlan.Controls.Add(this.label9);
            this.NamePlan.Controls.Add(this.label17);
            this.NamePlan.Controls.Add(this.tbComments);
            this.NamePlan.Controls.Add(this.tbPlanName);
            this.NamePlan.Controls.Add(this.label18);
            this.NamePlan.Location = new System.Drawing.Point(7, 72);
            this.NamePlan.Name = "NamePlan";
            this.NamePlan.PageDescription = "Specify a plan name, a description of the plan, and any comments.";
            this.NamePlan.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("NamePlan.PageHeaderImage")));
            this.NamePlan.PageTitle = "Plan Information";
            this.NamePlan.Size = new System.Drawing.Size(680, 232);
            this.NamePlan.Style.BackColor = System.Drawing.Color.White;
            this.NamePlan.TabIndex = 501;
            this.NamePlan.Tag = "F1_version_control_plan_information_window.html";
            this.NamePlan.ThemeAware = true;
            // 
            // tbShortName
            // 
            this.tbShortName.Location = new System.Drawing.Point(129, 13);
            this.tbShortName.MaxLength = 100;
            this.tbShortName.Name = "tbShortName";
            this.tbShortName.Size = new System.Drawing.Size(267, 20);
            this.tbShortName.TabIndex = 0;
            this.tbShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbShortName_KeyPress);
            this.tbShortName.TextChanged += new System.EventHandler(this.tbShortName_TextChanged);
            // 
            // ubnShowCurrentPlans
            // 
            this.ubnShowCurrentPlans.Location = new System.Drawing.Point(402, 11);
            this.ubnShowCurrentPlans.Name = "ubnShowCurrentPlans";
            this.ubnShowCurrentPlans.Size = new System.Drawing.Size(175, 23);
            this.ubnShowCurrentPlans.TabIndex = 24;
            this.ubnShowCurrentPlans.Text = "Previously Assigned Names";
            this.ubnShowCurrentPlans.Click += new System.EventHandler(this.ubnShowCurrentPlans_Click);
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.BackColor = System.Drawing.Color.Transparent;
            this.lbWarning.ForeColor = System.Drawing.Color.Red;
            this.lbWarning.Location = new System.Drawing.Point(126, 36);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(275, 13);
            this.lbWarning.TabIndex = 23;
            this.lbWarning.Text = "Plan names must be unique and can not contain spaces.";
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(63, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Plan name:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(62, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Comments:";
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Location = new System.Drawing.Point(129, 81);
            this.tbComments.MaxLength = 200;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(448, 136);
            this.tbComments.TabIndex = 2;
            // 
            // tbPlanName
            // 
            this.tbPlanName.Location = new System.Drawing.Point(129, 57);
            this.tbPlanName.MaxLength = 100;
            this.tbPlanName.Name = "tbPlanName";
            this.tbPlanName.Size = new System.Drawing.Size(448, 20);
            this.tbPlanName.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(62, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Description:";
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
            this.SelectTargets.PageDescription = "Select the databases to place under version control.";
            this.SelectTargets.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("SelectTargets.PageHeaderImage")));
            this.SelectTargets.PageTitle = "Select databases to place under version control";
            this.SelectTargets.Size = new System.Drawing.Size(680, 232);
            this.SelectTargets.TabIndex = 502;
            this.SelectTargets.Tag = "F1_version_control_select_databases_to_place_under_version_control_window.html";
            this.SelectTargets.ThemeAware = true;
            // 
            // lbDatabases
            // 
            this.lbDatabases.FormattingEnabled = true;
            this.lbDatabases.HorizontalScrollbar = true;
            this.lbDatabases.Location = new System.Drawing.Point(15, 40);
            this.lbDatabases.Name = "lbDatabases";
            this.lbDatabases.Size = new System.Drawing.Size(300, 160);
            this.lbDatabases.TabIndex = 2;
            this.lbDatabases.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
            // 
            // bnRemoveSelected
            // 
            this.bnRemoveSelected.Location = new System.Drawing.Point(412, 205);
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
            this.label10.Location = new System.Drawing.Point(318, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Databases under version control:";
            // 
            // comboTargetServer
            // 
            this.comboTargetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTargetServer.FormattingEnabled = true;
            this.comboTargetServer.Location = new System.Drawing.Point(59, 2);
            this.comboTargetServer.Name = "comboTargetServer";
            this.comboTargetServer.Size = new System.Drawing.Size(256, 21);
            this.comboTargetServer.TabIndex = 1;
            // 
            // lbTargetDatabases
            // 
            this.lbTargetDatabases.FormattingEnabled = true;
            this.lbTargetDatabases.HorizontalScrollbar = true;
            this.lbTargetDatabases.Location = new System.Drawing.Point(321, 40);
            this.lbTargetDatabases.Name = "lbTargetDatabases";
            this.lbTargetDatabases.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbTargetDatabases.Size = new System.Drawing.Size(343, 160);
            this.lbTargetDatabases.TabIndex = 4;
            this.lbTargetDatabases.SelectedIndexChanged += new System.EventHandler(this.lbTargetDatabases_SelectedIndexChanged);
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
            this.DefineSchedule.TabIndex = 503;
            this.DefineSchedule.Tag = "F1_version_control_define_schedule_window.html";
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
            this.tbMonthlyWeekMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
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
            this.tbMonthlyDayMonthCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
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
            this.DefineAlerts.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.DefineAlerts.Controls.Add(this.wizardPage2);
            this.DefineAlerts.Location = new System.Drawing.Point(7, 72);
            this.DefineAlerts.Name = "DefineAlerts";
            this.DefineAlerts.PageDescription = "Specify any alerts you want generated when the plan fails.";
            this.DefineAlerts.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.DefineAlerts.PageTitle = "Define Alerts";
            this.DefineAlerts.Size = new System.Drawing.Size(680, 232);
            this.DefineAlerts.TabIndex = 8;
            this.DefineAlerts.Tag = "F1_version_control_define_alerts_window.html";
            this.DefineAlerts.Text = "DefineAlerts";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wizardPage2.Controls.Add(this.ultraLabel1);
            this.wizardPage2.Controls.Add(this.label35);
            this.wizardPage2.Controls.Add(this.ucbAlertOnError);
            this.wizardPage2.Controls.Add(this.label34);
            this.wizardPage2.Controls.Add(this.ucbGenerateEventLog);
            this.wizardPage2.Controls.Add(this.ucbSendEMail);
            this.wizardPage2.Controls.Add(this.ultraLabel3);
            this.wizardPage2.Controls.Add(this.utbSendToEmail);
            this.wizardPage2.Location = new System.Drawing.Point(0, 3);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.PageDescription = "Specify any alerts you want generated when the plan fails or a schema difference is detected.";
            this.wizardPage2.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.wizardPage2.PageTitle = "Define Alerts";
            this.wizardPage2.Size = new System.Drawing.Size(680, 227);
            this.wizardPage2.TabIndex = 504;
            this.wizardPage2.Text = "Alerts";
            this.wizardPage2.ThemeAware = true;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(128, 169);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(268, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Seperate multiple e-mail addresses with semicolons.";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(48, 87);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(206, 13);
            this.label35.TabIndex = 16;
            this.label35.Text = "Where do you want the alert send?";
            // 
            // ucbAlertOnError
            // 
            this.ucbAlertOnError.BackColor = System.Drawing.Color.Transparent;
            this.ucbAlertOnError.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbAlertOnError.Location = new System.Drawing.Point(65, 44);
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
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(48, 25);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(228, 13);
            this.label34.TabIndex = 14;
            this.label34.Text = "When do you want an alert to be sent?";
            // 
            // ucbGenerateEventLog
            // 
            this.ucbGenerateEventLog.BackColor = System.Drawing.Color.Transparent;
            this.ucbGenerateEventLog.BackColorInternal = System.Drawing.Color.Transparent;
            this.ucbGenerateEventLog.Location = new System.Drawing.Point(65, 103);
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
            this.ucbSendEMail.Location = new System.Drawing.Point(65, 123);
            this.ucbSendEMail.Name = "ucbSendEMail";
            this.ucbSendEMail.Size = new System.Drawing.Size(145, 20);
            this.ucbSendEMail.TabIndex = 10;
            this.ucbSendEMail.Text = "E-Mail";
            this.ucbSendEMail.CheckedChanged += new System.EventHandler(this.ucbSendEMail_CheckedChanged);
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(79, 147);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "Send to:";
            // 
            // utbSendToEmail
            // 
            this.utbSendToEmail.Location = new System.Drawing.Point(128, 144);
            this.utbSendToEmail.Name = "utbSendToEmail";
            this.utbSendToEmail.Size = new System.Drawing.Size(505, 21);
            this.utbSendToEmail.TabIndex = 13;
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
            this.Finish.TabIndex = 7;
            this.Finish.Tag = "F1_version_control_version_control_plan_summary_window.html";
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
            this.lbPlanDescription.TabIndex = 43;
            this.lbPlanDescription.Text = "Plan name";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Location = new System.Drawing.Point(32, 59);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 13);
            this.label33.TabIndex = 42;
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
            this.lbPlanName.TabIndex = 41;
            this.lbPlanName.Text = "Plan name";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Location = new System.Drawing.Point(35, 42);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 13);
            this.label32.TabIndex = 40;
            this.label32.Text = "Plan name:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(32, 170);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(142, 13);
            this.label13.TabIndex = 39;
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
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Schemas being placed under version control";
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
            this.label30.Size = new System.Drawing.Size(252, 20);
            this.label30.TabIndex = 36;
            this.label30.Text = "Version Control Plan Summary";
            // 
            // CreateVersionControlPlanWizard
            // 
            this.ClientSize = new System.Drawing.Size(694, 362);
            this.Controls.Add(this.PlanWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateVersionControlPlanWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Version Control Plan";
            this.Load += new System.EventHandler(this.CreateMonitoringPlanWizard_Load);
            this.PlanWizard.ResumeLayout(false);
            this.Welcome.ResumeLayout(false);
            this.NamePlan.ResumeLayout(false);
            this.NamePlan.PerformLayout();
            this.SelectTargets.ResumeLayout(false);
            this.SelectTargets.PerformLayout();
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
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbSendToEmail)).EndInit();
            this.Finish.ResumeLayout(false);
            this.Finish.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Wizard PlanWizard;
        private DevComponents.DotNetBar.WizardPage Welcome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.WizardPage NamePlan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.TextBox tbPlanName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.WizardPage SelectTargets;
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
        private System.Windows.Forms.Label lbWarning;
        private RegistredServersComboBox comboTargetServer;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDailyDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayMonthCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyDayDayCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRecurWeeks;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMonthlyWeekMonthCount;
        private System.Windows.Forms.CheckBox cbDisable;
        private Infragistics.Win.Misc.UltraButton ubnShowCurrentPlans;
        private System.Windows.Forms.TextBox tbShortName;
        private System.Windows.Forms.ListBox lbDatabases;
        private System.Windows.Forms.Label lbPlanDescription;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbPlanName;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lbSummaryTargetDatabase;
        private System.Windows.Forms.Label lbSummaryTargetServer;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label30;
        private DevComponents.DotNetBar.WizardPage DefineAlerts;
        private DevComponents.DotNetBar.WizardPage wizardPage2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAlertOnError;
        private System.Windows.Forms.Label label34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbGenerateEventLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSendEMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbSendToEmail;
    }
}
