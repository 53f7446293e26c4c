namespace SSMConsole.Report_User_Controls
{
    partial class ReportsHomePageUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsHomePageUC));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbPlans = new System.Windows.Forms.LinkLabel();
            this.bnPlans = new Infragistics.Win.Misc.UltraButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lbPlansForDatabase = new System.Windows.Forms.LinkLabel();
            this.bnPlansForDatabase = new Infragistics.Win.Misc.UltraButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lbPlanExecutionHistory = new System.Windows.Forms.LinkLabel();
            this.bnPlanExecutionHistory = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDatabaseVersionHistory = new System.Windows.Forms.LinkLabel();
            this.bnDatabaseVersionHistory = new Infragistics.Win.Misc.UltraButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDatabaseCompareExecutionHistoryReport = new System.Windows.Forms.LinkLabel();
            this.bnDatabaseCompareExecutionHistoryReport = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCompleteExecutionHistoryReport = new System.Windows.Forms.LinkLabel();
            this.bnCompleteExecutionHistoryReport = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCompareSyncReport = new System.Windows.Forms.LinkLabel();
            this.bnCompareSyncReport = new Infragistics.Win.Misc.UltraButton();
            this.label19 = new System.Windows.Forms.Label();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(758, 28);
            this.label1.TabIndex = 8;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(3, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(252, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "SQL change manager Reports";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.Controls.Add(this.label10);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(761, 30);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 10;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(761, 49);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.TabItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbPlans);
            this.groupBox1.Controls.Add(this.bnPlans);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lbPlansForDatabase);
            this.groupBox1.Controls.Add(this.bnPlansForDatabase);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbPlanExecutionHistory);
            this.groupBox1.Controls.Add(this.bnPlanExecutionHistory);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbDatabaseVersionHistory);
            this.groupBox1.Controls.Add(this.bnDatabaseVersionHistory);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbDatabaseCompareExecutionHistoryReport);
            this.groupBox1.Controls.Add(this.bnDatabaseCompareExecutionHistoryReport);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbCompleteExecutionHistoryReport);
            this.groupBox1.Controls.Add(this.bnCompleteExecutionHistoryReport);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbCompareSyncReport);
            this.groupBox1.Controls.Add(this.bnCompareSyncReport);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 85);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(753, 267);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL change manager Reports";
            // 
            // lbPlans
            // 
            this.lbPlans.AutoSize = true;
            this.lbPlans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlans.ForeColor = System.Drawing.Color.Red;
            this.lbPlans.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbPlans.LinkColor = System.Drawing.Color.Red;
            this.lbPlans.Location = new System.Drawing.Point(51, 213);
            this.lbPlans.Name = "lbPlans";
            this.lbPlans.Size = new System.Drawing.Size(114, 13);
            this.lbPlans.TabIndex = 66;
            this.lbPlans.TabStop = true;
            this.lbPlans.Text = "Management Plans";
            this.lbPlans.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbPlans_LinkClicked);
            // 
            // bnPlans
            // 
            appearance1.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnPlans.Appearance = appearance1;
            appearance2.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnPlans.HotTrackAppearance = appearance2;
            this.bnPlans.ImageSize = new System.Drawing.Size(32, 32);
            this.bnPlans.Location = new System.Drawing.Point(11, 213);
            this.bnPlans.Margin = new System.Windows.Forms.Padding(0);
            this.bnPlans.Name = "bnPlans";
            this.bnPlans.ShowFocusRect = false;
            this.bnPlans.ShowOutline = false;
            this.bnPlans.Size = new System.Drawing.Size(37, 37);
            this.bnPlans.TabIndex = 65;
            this.bnPlans.UseAppStyling = false;
            this.bnPlans.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlans.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlans.Click += new System.EventHandler(this.bnPlans_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(51, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(303, 33);
            this.label7.TabIndex = 64;
            this.label7.Text = "Summarizes the properties of each Management Plan created for your SQL Server dat" +
                "abases.";
            // 
            // lbPlansForDatabase
            // 
            this.lbPlansForDatabase.AutoSize = true;
            this.lbPlansForDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlansForDatabase.ForeColor = System.Drawing.Color.Red;
            this.lbPlansForDatabase.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbPlansForDatabase.LinkColor = System.Drawing.Color.Red;
            this.lbPlansForDatabase.Location = new System.Drawing.Point(424, 151);
            this.lbPlansForDatabase.Name = "lbPlansForDatabase";
            this.lbPlansForDatabase.Size = new System.Drawing.Size(202, 13);
            this.lbPlansForDatabase.TabIndex = 63;
            this.lbPlansForDatabase.TabStop = true;
            this.lbPlansForDatabase.Text = "Management Plans for a Database";
            this.lbPlansForDatabase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbPlansForDatabase_LinkClicked);
            // 
            // bnPlansForDatabase
            // 
            appearance4.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnPlansForDatabase.Appearance = appearance4;
            appearance5.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnPlansForDatabase.HotTrackAppearance = appearance5;
            this.bnPlansForDatabase.ImageSize = new System.Drawing.Size(32, 32);
            this.bnPlansForDatabase.Location = new System.Drawing.Point(381, 151);
            this.bnPlansForDatabase.Margin = new System.Windows.Forms.Padding(0);
            this.bnPlansForDatabase.Name = "bnPlansForDatabase";
            this.bnPlansForDatabase.ShowFocusRect = false;
            this.bnPlansForDatabase.ShowOutline = false;
            this.bnPlansForDatabase.Size = new System.Drawing.Size(37, 37);
            this.bnPlansForDatabase.TabIndex = 62;
            this.bnPlansForDatabase.UseAppStyling = false;
            this.bnPlansForDatabase.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlansForDatabase.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlansForDatabase.Click += new System.EventHandler(this.bnPlansForDatabase_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(421, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(315, 33);
            this.label6.TabIndex = 61;
            this.label6.Text = "Lists which Management Plans have been created for a specific SQL Server database" +
                ".";
            // 
            // lbPlanExecutionHistory
            // 
            this.lbPlanExecutionHistory.AutoSize = true;
            this.lbPlanExecutionHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlanExecutionHistory.ForeColor = System.Drawing.Color.Red;
            this.lbPlanExecutionHistory.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbPlanExecutionHistory.LinkColor = System.Drawing.Color.Red;
            this.lbPlanExecutionHistory.Location = new System.Drawing.Point(51, 151);
            this.lbPlanExecutionHistory.Name = "lbPlanExecutionHistory";
            this.lbPlanExecutionHistory.Size = new System.Drawing.Size(211, 13);
            this.lbPlanExecutionHistory.TabIndex = 60;
            this.lbPlanExecutionHistory.TabStop = true;
            this.lbPlanExecutionHistory.Text = "Management Plan Execution History";
            this.lbPlanExecutionHistory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbPlanExecutionHistory_LinkClicked);
            // 
            // bnPlanExecutionHistory
            // 
            appearance6.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnPlanExecutionHistory.Appearance = appearance6;
            appearance7.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnPlanExecutionHistory.HotTrackAppearance = appearance7;
            this.bnPlanExecutionHistory.ImageSize = new System.Drawing.Size(32, 32);
            this.bnPlanExecutionHistory.Location = new System.Drawing.Point(11, 151);
            this.bnPlanExecutionHistory.Margin = new System.Windows.Forms.Padding(0);
            this.bnPlanExecutionHistory.Name = "bnPlanExecutionHistory";
            this.bnPlanExecutionHistory.ShowFocusRect = false;
            this.bnPlanExecutionHistory.ShowOutline = false;
            this.bnPlanExecutionHistory.Size = new System.Drawing.Size(37, 37);
            this.bnPlanExecutionHistory.TabIndex = 59;
            this.bnPlanExecutionHistory.UseAppStyling = false;
            this.bnPlanExecutionHistory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlanExecutionHistory.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnPlanExecutionHistory.Click += new System.EventHandler(this.bnPlanExecutionHistory_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(51, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(303, 33);
            this.label5.TabIndex = 58;
            this.label5.Text = "Provides a detailed execution history for a specific Management Plan.";
            // 
            // lbDatabaseVersionHistory
            // 
            this.lbDatabaseVersionHistory.AutoSize = true;
            this.lbDatabaseVersionHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatabaseVersionHistory.ForeColor = System.Drawing.Color.Red;
            this.lbDatabaseVersionHistory.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbDatabaseVersionHistory.LinkColor = System.Drawing.Color.Red;
            this.lbDatabaseVersionHistory.Location = new System.Drawing.Point(424, 90);
            this.lbDatabaseVersionHistory.Name = "lbDatabaseVersionHistory";
            this.lbDatabaseVersionHistory.Size = new System.Drawing.Size(150, 13);
            this.lbDatabaseVersionHistory.TabIndex = 57;
            this.lbDatabaseVersionHistory.TabStop = true;
            this.lbDatabaseVersionHistory.Text = "Database Version History";
            this.lbDatabaseVersionHistory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbDatabaseVersionHistory_LinkClicked);
            // 
            // bnDatabaseVersionHistory
            // 
            appearance8.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnDatabaseVersionHistory.Appearance = appearance8;
            appearance9.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnDatabaseVersionHistory.HotTrackAppearance = appearance9;
            this.bnDatabaseVersionHistory.ImageSize = new System.Drawing.Size(32, 32);
            this.bnDatabaseVersionHistory.Location = new System.Drawing.Point(381, 90);
            this.bnDatabaseVersionHistory.Margin = new System.Windows.Forms.Padding(0);
            this.bnDatabaseVersionHistory.Name = "bnDatabaseVersionHistory";
            this.bnDatabaseVersionHistory.ShowFocusRect = false;
            this.bnDatabaseVersionHistory.ShowOutline = false;
            this.bnDatabaseVersionHistory.Size = new System.Drawing.Size(37, 37);
            this.bnDatabaseVersionHistory.TabIndex = 56;
            this.bnDatabaseVersionHistory.UseAppStyling = false;
            this.bnDatabaseVersionHistory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnDatabaseVersionHistory.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnDatabaseVersionHistory.Click += new System.EventHandler(this.bnDatabaseVersionHistory_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(421, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(315, 33);
            this.label4.TabIndex = 55;
            this.label4.Text = "Lists the timestamp, label, and status of all snapshots taken for a specific SQL " +
                "Server database.";
            // 
            // lbDatabaseCompareExecutionHistoryReport
            // 
            this.lbDatabaseCompareExecutionHistoryReport.AutoSize = true;
            this.lbDatabaseCompareExecutionHistoryReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatabaseCompareExecutionHistoryReport.ForeColor = System.Drawing.Color.Red;
            this.lbDatabaseCompareExecutionHistoryReport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbDatabaseCompareExecutionHistoryReport.LinkColor = System.Drawing.Color.Red;
            this.lbDatabaseCompareExecutionHistoryReport.Location = new System.Drawing.Point(51, 90);
            this.lbDatabaseCompareExecutionHistoryReport.Name = "lbDatabaseCompareExecutionHistoryReport";
            this.lbDatabaseCompareExecutionHistoryReport.Size = new System.Drawing.Size(217, 13);
            this.lbDatabaseCompareExecutionHistoryReport.TabIndex = 54;
            this.lbDatabaseCompareExecutionHistoryReport.TabStop = true;
            this.lbDatabaseCompareExecutionHistoryReport.Text = "Database Compare Execution History";
            this.lbDatabaseCompareExecutionHistoryReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbDatabaseCompareExecutionHistoryReport_LinkClicked);
            // 
            // bnDatabaseCompareExecutionHistoryReport
            // 
            appearance10.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnDatabaseCompareExecutionHistoryReport.Appearance = appearance10;
            appearance11.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnDatabaseCompareExecutionHistoryReport.HotTrackAppearance = appearance11;
            this.bnDatabaseCompareExecutionHistoryReport.ImageSize = new System.Drawing.Size(32, 32);
            this.bnDatabaseCompareExecutionHistoryReport.Location = new System.Drawing.Point(11, 90);
            this.bnDatabaseCompareExecutionHistoryReport.Margin = new System.Windows.Forms.Padding(0);
            this.bnDatabaseCompareExecutionHistoryReport.Name = "bnDatabaseCompareExecutionHistoryReport";
            this.bnDatabaseCompareExecutionHistoryReport.ShowFocusRect = false;
            this.bnDatabaseCompareExecutionHistoryReport.ShowOutline = false;
            this.bnDatabaseCompareExecutionHistoryReport.Size = new System.Drawing.Size(37, 37);
            this.bnDatabaseCompareExecutionHistoryReport.TabIndex = 53;
            this.bnDatabaseCompareExecutionHistoryReport.UseAppStyling = false;
            this.bnDatabaseCompareExecutionHistoryReport.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnDatabaseCompareExecutionHistoryReport.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnDatabaseCompareExecutionHistoryReport.Click += new System.EventHandler(this.bnDatabaseCompareExecutionHistoryReport_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(51, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(303, 33);
            this.label3.TabIndex = 52;
            this.label3.Text = "Provides a detailed execution history of comparisons run on a specific SQL Server" +
                " database.";
            // 
            // lbCompleteExecutionHistoryReport
            // 
            this.lbCompleteExecutionHistoryReport.AutoSize = true;
            this.lbCompleteExecutionHistoryReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompleteExecutionHistoryReport.ForeColor = System.Drawing.Color.Red;
            this.lbCompleteExecutionHistoryReport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbCompleteExecutionHistoryReport.LinkColor = System.Drawing.Color.Red;
            this.lbCompleteExecutionHistoryReport.Location = new System.Drawing.Point(424, 26);
            this.lbCompleteExecutionHistoryReport.Name = "lbCompleteExecutionHistoryReport";
            this.lbCompleteExecutionHistoryReport.Size = new System.Drawing.Size(162, 13);
            this.lbCompleteExecutionHistoryReport.TabIndex = 51;
            this.lbCompleteExecutionHistoryReport.TabStop = true;
            this.lbCompleteExecutionHistoryReport.Text = "Complete Execution History";
            this.lbCompleteExecutionHistoryReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbCompleteExecutionHistoryReport_LinkClicked);
            // 
            // bnCompleteExecutionHistoryReport
            // 
            appearance12.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnCompleteExecutionHistoryReport.Appearance = appearance12;
            appearance13.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnCompleteExecutionHistoryReport.HotTrackAppearance = appearance13;
            this.bnCompleteExecutionHistoryReport.ImageSize = new System.Drawing.Size(32, 32);
            this.bnCompleteExecutionHistoryReport.Location = new System.Drawing.Point(381, 26);
            this.bnCompleteExecutionHistoryReport.Margin = new System.Windows.Forms.Padding(0);
            this.bnCompleteExecutionHistoryReport.Name = "bnCompleteExecutionHistoryReport";
            this.bnCompleteExecutionHistoryReport.ShowFocusRect = false;
            this.bnCompleteExecutionHistoryReport.ShowOutline = false;
            this.bnCompleteExecutionHistoryReport.Size = new System.Drawing.Size(37, 37);
            this.bnCompleteExecutionHistoryReport.TabIndex = 50;
            this.bnCompleteExecutionHistoryReport.UseAppStyling = false;
            this.bnCompleteExecutionHistoryReport.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompleteExecutionHistoryReport.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompleteExecutionHistoryReport.Click += new System.EventHandler(this.bnCompleteExecutionHistoryReport_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(421, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(315, 43);
            this.label2.TabIndex = 49;
            this.label2.Text = "Provides a detailed execution history of all synchronizations and comparisons.";
            // 
            // lbCompareSyncReport
            // 
            this.lbCompareSyncReport.AutoSize = true;
            this.lbCompareSyncReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompareSyncReport.ForeColor = System.Drawing.Color.Red;
            this.lbCompareSyncReport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbCompareSyncReport.LinkColor = System.Drawing.Color.Red;
            this.lbCompareSyncReport.Location = new System.Drawing.Point(51, 26);
            this.lbCompareSyncReport.Name = "lbCompareSyncReport";
            this.lbCompareSyncReport.Size = new System.Drawing.Size(199, 13);
            this.lbCompareSyncReport.TabIndex = 48;
            this.lbCompareSyncReport.TabStop = true;
            this.lbCompareSyncReport.Text = "Compare/Synchronization by User";
            this.lbCompareSyncReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbCompareSyncReport_LinkClicked);
            // 
            // bnCompareSyncReport
            // 
            appearance14.Image = global::SSMConsole.Properties.Resources.Report_32_disabled;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnCompareSyncReport.Appearance = appearance14;
            appearance15.Image = global::SSMConsole.Properties.Resources.Report_32_hot;
            this.bnCompareSyncReport.HotTrackAppearance = appearance15;
            this.bnCompareSyncReport.ImageSize = new System.Drawing.Size(32, 32);
            this.bnCompareSyncReport.Location = new System.Drawing.Point(11, 26);
            this.bnCompareSyncReport.Margin = new System.Windows.Forms.Padding(0);
            this.bnCompareSyncReport.Name = "bnCompareSyncReport";
            this.bnCompareSyncReport.ShowFocusRect = false;
            this.bnCompareSyncReport.ShowOutline = false;
            this.bnCompareSyncReport.Size = new System.Drawing.Size(37, 37);
            this.bnCompareSyncReport.TabIndex = 47;
            this.bnCompareSyncReport.UseAppStyling = false;
            this.bnCompareSyncReport.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompareSyncReport.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompareSyncReport.Click += new System.EventHandler(this.bnCompareSyncReport_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(51, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(303, 43);
            this.label19.TabIndex = 46;
            this.label19.Text = "Lists the timestamp, source database, target database, and result of comparisons " +
                "and synchronizations run by a specific user.";
            // 
            // ReportsHomePageUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx3);
            this.Name = "ReportsHomePageUC";
            this.Size = new System.Drawing.Size(761, 691);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel lbCompareSyncReport;
        private Infragistics.Win.Misc.UltraButton bnCompareSyncReport;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.LinkLabel lbDatabaseCompareExecutionHistoryReport;
        private Infragistics.Win.Misc.UltraButton bnDatabaseCompareExecutionHistoryReport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lbCompleteExecutionHistoryReport;
        private Infragistics.Win.Misc.UltraButton bnCompleteExecutionHistoryReport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lbPlans;
        private Infragistics.Win.Misc.UltraButton bnPlans;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel lbPlansForDatabase;
        private Infragistics.Win.Misc.UltraButton bnPlansForDatabase;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel lbPlanExecutionHistory;
        private Infragistics.Win.Misc.UltraButton bnPlanExecutionHistory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel lbDatabaseVersionHistory;
        private Infragistics.Win.Misc.UltraButton bnDatabaseVersionHistory;
        private System.Windows.Forms.Label label4;
    }
}
