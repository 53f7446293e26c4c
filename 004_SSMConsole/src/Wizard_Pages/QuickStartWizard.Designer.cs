namespace SSMConsole.Wizard_Pages {
    partial class QuickStartWizard {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStartWizard));
            this.wizard = new DevComponents.DotNetBar.Wizard();
            this.Welcome = new DevComponents.DotNetBar.WizardPage();
            this.bnActivate = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PickServer = new DevComponents.DotNetBar.WizardPage();
            this.bnRemoveServers = new System.Windows.Forms.Button();
            this.bnAddServer = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbServers = new System.Windows.Forms.ListBox();
            this.WhatToDo = new DevComponents.DotNetBar.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.cbLaunchAdhocCompare = new System.Windows.Forms.CheckBox();
            this.cbCreateMonitoringPlan = new System.Windows.Forms.CheckBox();
            this.wizard.SuspendLayout();
            this.Welcome.SuspendLayout();
            this.PickServer.SuspendLayout();
            this.WhatToDo.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.FinishButtonTabIndex = 3;
            // 
            // 
            // 
            this.wizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizard.FooterStyle.BackColorGradientAngle = 90;
            this.wizard.FooterStyle.BorderBottomWidth = 1;
            this.wizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard.FooterStyle.BorderLeftWidth = 1;
            this.wizard.FooterStyle.BorderRightWidth = 1;
            this.wizard.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizard.FooterStyle.BorderTopWidth = 1;
            this.wizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            // 
            // 
            // 
            this.wizard.HeaderImage = global::SSMConsole.Properties.Resources.header;
            this.wizard.HeaderImageSize = new System.Drawing.Size(48, 48);
            // 
            // 
            // 
            this.wizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard.HeaderStyle.BorderBottomWidth = 1;
            this.wizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard.HeaderStyle.BorderLeftWidth = 1;
            this.wizard.HeaderStyle.BorderRightWidth = 1;
            this.wizard.HeaderStyle.BorderTopWidth = 1;
            this.wizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.wizard.HelpButtonTabIndex = 500;
            this.wizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.Size = new System.Drawing.Size(496, 359);
            this.wizard.TabIndex = 0;
            this.wizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.Welcome,
            this.PickServer,
            this.WhatToDo});
            this.wizard.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizard_WizardPageChanged);
            this.wizard.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.QuickStartWizard_FinishButtonClick);
            this.wizard.Load += new System.EventHandler(this.QuickStartWizard_Load);
            this.wizard.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.wizard_HelpRequested);
            this.wizard.HelpButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard_HelpButtonClick);
            // 
            // Welcome
            // 
            this.Welcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Welcome.CanvasColor = System.Drawing.Color.Transparent;
            this.Welcome.Controls.Add(this.bnActivate);
            this.Welcome.Controls.Add(this.linkLabel1);
            this.Welcome.Controls.Add(this.label8);
            this.Welcome.Controls.Add(this.label1);
            this.Welcome.Controls.Add(this.label2);
            this.Welcome.Controls.Add(this.label3);
            this.Welcome.InteriorPage = false;
            this.Welcome.Location = new System.Drawing.Point(0, 0);
            this.Welcome.Name = "Welcome";
            this.Welcome.Size = new System.Drawing.Size(496, 313);
            this.Welcome.Style.BackColor = System.Drawing.Color.White;
            this.Welcome.Style.BackgroundImage = global::SSMConsole.Properties.Resources.WizardBitmap;
            this.Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Right;
            this.Welcome.TabIndex = 7;
            this.Welcome.Tag = "F1_using_quick_start_wizard.html";
            this.Welcome.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.Welcome_NextButtonClick);
            // 
            // bnActivate
            // 
            this.bnActivate.Location = new System.Drawing.Point(215, 215);
            this.bnActivate.Name = "bnActivate";
            this.bnActivate.Size = new System.Drawing.Size(75, 23);
            this.bnActivate.TabIndex = 1;
            this.bnActivate.Text = "&Activate";
            this.bnActivate.UseVisualStyleBackColor = true;
            this.bnActivate.Visible = false;
            this.bnActivate.Click += new System.EventHandler(this.bnActivate_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(305, 170);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(80, 13);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Melretro\'s Website";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(212, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Find out more from ";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new System.Drawing.Point(210, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Thank you for evaluating SQL change manager";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(210, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 55);
            this.label2.TabIndex = 1;
            this.label2.Text = "SQL change manager provides continuous monitoring, version control, comparison an" +
                "d synchronization, and change management for your SQL Server databases. ";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(212, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // PickServer
            // 
            this.PickServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PickServer.AntiAlias = false;
            this.PickServer.Controls.Add(this.bnRemoveServers);
            this.PickServer.Controls.Add(this.bnAddServer);
            this.PickServer.Controls.Add(this.label4);
            this.PickServer.Controls.Add(this.lbServers);
            this.PickServer.Location = new System.Drawing.Point(7, 72);
            this.PickServer.Name = "PickServer";
            this.PickServer.PageDescription = "Select the SQL Server instance to register, then indicate the type of authenticat" +
                "ion to use for connection to the server.";
            this.PickServer.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.PickServer.PageTitle = "Select SQL Server Instances";
            this.PickServer.Size = new System.Drawing.Size(482, 229);
            this.PickServer.TabIndex = 1;
            this.PickServer.Tag = "F1_quick_start_select_sql_server_instances_window.html";
            this.PickServer.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardPage2_NextButtonClick);
            // 
            // bnRemoveServers
            // 
            this.bnRemoveServers.Location = new System.Drawing.Point(359, 32);
            this.bnRemoveServers.Name = "bnRemoveServers";
            this.bnRemoveServers.Size = new System.Drawing.Size(103, 23);
            this.bnRemoveServers.TabIndex = 4;
            this.bnRemoveServers.Text = "Remove server";
            this.bnRemoveServers.UseVisualStyleBackColor = true;
            this.bnRemoveServers.Click += new System.EventHandler(this.bnRemoveServers_Click);
            // 
            // bnAddServer
            // 
            this.bnAddServer.Location = new System.Drawing.Point(359, 3);
            this.bnAddServer.Name = "bnAddServer";
            this.bnAddServer.Size = new System.Drawing.Size(103, 23);
            this.bnAddServer.TabIndex = 3;
            this.bnAddServer.Text = "Add server";
            this.bnAddServer.UseVisualStyleBackColor = true;
            this.bnAddServer.Click += new System.EventHandler(this.bnAddServer_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, -13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Servers to register";
            // 
            // lbServers
            // 
            this.lbServers.FormattingEnabled = true;
            this.lbServers.Location = new System.Drawing.Point(0, 3);
            this.lbServers.Name = "lbServers";
            this.lbServers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbServers.Size = new System.Drawing.Size(353, 225);
            this.lbServers.TabIndex = 2;
            this.lbServers.SelectedIndexChanged += new System.EventHandler(this.lbServers_SelectedIndexChanged);
            // 
            // WhatToDo
            // 
            this.WhatToDo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WhatToDo.Controls.Add(this.label5);
            this.WhatToDo.Controls.Add(this.cbLaunchAdhocCompare);
            this.WhatToDo.Controls.Add(this.cbCreateMonitoringPlan);
            this.WhatToDo.Location = new System.Drawing.Point(7, 72);
            this.WhatToDo.Name = "WhatToDo";
            this.WhatToDo.PageDescription = "To begin managing databases on your registered SQL Server instances, perform a co" +
                "mparison/sychronization or create a Management Plan.";
            this.WhatToDo.PageTitle = "Start managing databases";
            this.WhatToDo.Size = new System.Drawing.Size(482, 229);
            this.WhatToDo.TabIndex = 8;
            this.WhatToDo.Tag = "F1_quick_start_what_next_window.html";
            this.WhatToDo.Text = "wizardPage1";
            this.WhatToDo.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.WhatToDo_FinishButtonClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Select which action you want to take next:";
            // 
            // cbLaunchAdhocCompare
            // 
            this.cbLaunchAdhocCompare.Checked = true;
            this.cbLaunchAdhocCompare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLaunchAdhocCompare.Location = new System.Drawing.Point(33, 28);
            this.cbLaunchAdhocCompare.Name = "cbLaunchAdhocCompare";
            this.cbLaunchAdhocCompare.Size = new System.Drawing.Size(420, 20);
            this.cbLaunchAdhocCompare.TabIndex = 1;
            this.cbLaunchAdhocCompare.Text = "Compare and synchronize your databases now.";
            this.cbLaunchAdhocCompare.UseVisualStyleBackColor = true;
            // 
            // cbCreateMonitoringPlan
            // 
            this.cbCreateMonitoringPlan.Checked = true;
            this.cbCreateMonitoringPlan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCreateMonitoringPlan.Location = new System.Drawing.Point(33, 63);
            this.cbCreateMonitoringPlan.Name = "cbCreateMonitoringPlan";
            this.cbCreateMonitoringPlan.Size = new System.Drawing.Size(420, 35);
            this.cbCreateMonitoringPlan.TabIndex = 2;
            this.cbCreateMonitoringPlan.Text = "Create a default Compliance Monitoring Plan that automatically manages your datab" +
                "ases on a routine schedule.";
            this.cbCreateMonitoringPlan.UseVisualStyleBackColor = true;
            // 
            // QuickStartWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 359);
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickStartWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "F1_using_the_register_sql_server_wizard.html";
            this.Text = "SQL change manager Free Trial";
            this.wizard.ResumeLayout(false);
            this.Welcome.ResumeLayout(false);
            this.Welcome.PerformLayout();
            this.PickServer.ResumeLayout(false);
            this.PickServer.PerformLayout();
            this.WhatToDo.ResumeLayout(false);
            this.WhatToDo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Wizard wizard;
        private DevComponents.DotNetBar.WizardPage Welcome;
        private DevComponents.DotNetBar.WizardPage PickServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button bnActivate;
        private System.Windows.Forms.Button bnAddServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lbServers;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.WizardPage WhatToDo;
        private System.Windows.Forms.CheckBox cbLaunchAdhocCompare;
        private System.Windows.Forms.CheckBox cbCreateMonitoringPlan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bnRemoveServers;
    }
}
