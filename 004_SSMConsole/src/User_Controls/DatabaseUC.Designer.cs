namespace SSMConsole.User_Controls
{
    partial class DatabaseUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExecutionStartDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Source", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Target");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExecutionResultText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExecutedBy");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanRole", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastExecution");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastResult");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NextExecution");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.ugExecutionHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnDatabaseHeader = new DevComponents.DotNetBar.PanelEx();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblComplianceText = new System.Windows.Forms.Label();
            this.pbCompliance = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbCompliantStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbMonitoredStatus = new System.Windows.Forms.Label();
            this.lbManagedStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbVCPlansTotal = new System.Windows.Forms.Label();
            this.lbVCPlansInactive = new System.Windows.Forms.Label();
            this.lbVCPlansActive = new System.Windows.Forms.Label();
            this.lbSyncPlansTotal = new System.Windows.Forms.Label();
            this.lbSyncPlansInactive = new System.Windows.Forms.Label();
            this.lbSyncPlansActive = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lbMonitoringPlansTotal = new System.Windows.Forms.Label();
            this.lbMonitoringPlansInactive = new System.Windows.Forms.Label();
            this.lbMonitoringPlansActive = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ugPlansOnDB = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.epContextPane = new DevComponents.DotNetBar.ExpandablePanel();
            this.llCaptureSchema = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.bnCaptureSchema = new Infragistics.Win.Misc.UltraButton();
            this.lbCompareSync = new System.Windows.Forms.LinkLabel();
            this.lbMonitorCompliance = new System.Windows.Forms.LinkLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.bnCompareSync = new Infragistics.Win.Misc.UltraButton();
            this.bnMonitorCompliance = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.bnExecHistoryExportToExcel = new Infragistics.Win.Misc.UltraButton();
            this.bnExecHistoryPrintPreview = new Infragistics.Win.Misc.UltraButton();
            this.bnExecHistoryGroupBy = new Infragistics.Win.Misc.UltraButton();
            this.lblExecutionHistoryDetails = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.ubnExpotToExcel = new Infragistics.Win.Misc.UltraButton();
            this.ubnPrintGrid = new Infragistics.Win.Misc.UltraButton();
            this.ubnGroupBy = new Infragistics.Win.Misc.UltraButton();
            this.lblPlansSummary = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ugExecutionHistory)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCompliance)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPlansOnDB)).BeginInit();
            this.epContextPane.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugExecutionHistory
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugExecutionHistory.DisplayLayout.Appearance = appearance1;
            this.ugExecutionHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Format = "g";
            ultraGridColumn1.Header.Caption = "Execution Time";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 137;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 142;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 139;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Result";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 158;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.Caption = "Executed by";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 173;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.ugExecutionHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugExecutionHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugExecutionHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugExecutionHistory.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugExecutionHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugExecutionHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugExecutionHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugExecutionHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugExecutionHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.ugExecutionHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugExecutionHistory.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugExecutionHistory.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugExecutionHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugExecutionHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugExecutionHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugExecutionHistory.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugExecutionHistory.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugExecutionHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugExecutionHistory.DisplayLayout.Override.CellPadding = 0;
            this.ugExecutionHistory.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugExecutionHistory.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugExecutionHistory.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugExecutionHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugExecutionHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugExecutionHistory.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugExecutionHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugExecutionHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugExecutionHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugExecutionHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugExecutionHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugExecutionHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugExecutionHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugExecutionHistory.Location = new System.Drawing.Point(3, 233);
            this.ugExecutionHistory.Name = "ugExecutionHistory";
            this.ugExecutionHistory.Size = new System.Drawing.Size(755, 242);
            this.ugExecutionHistory.TabIndex = 0;
            this.ugExecutionHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugExecutionHistory_MouseDoubleClick);
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Execution History";
            // 
            // tabItem4
            // 
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "System Events";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.pnDatabaseHeader);
            this.panelEx1.Controls.Add(this.groupBox5);
            this.panelEx1.Controls.Add(this.groupBox3);
            this.panelEx1.Controls.Add(this.groupBox2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(761, 113);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.TabIndex = 12;
            // 
            // pnDatabaseHeader
            // 
            this.pnDatabaseHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnDatabaseHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDatabaseHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnDatabaseHeader.Location = new System.Drawing.Point(0, 0);
            this.pnDatabaseHeader.Name = "pnDatabaseHeader";
            this.pnDatabaseHeader.Size = new System.Drawing.Size(761, 25);
            this.pnDatabaseHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnDatabaseHeader.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnDatabaseHeader.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnDatabaseHeader.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnDatabaseHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnDatabaseHeader.Style.GradientAngle = 90;
            this.pnDatabaseHeader.TabIndex = 14;
            this.pnDatabaseHeader.Text = "Database details: ";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblComplianceText);
            this.groupBox5.Controls.Add(this.pbCompliance);
            this.groupBox5.Location = new System.Drawing.Point(475, 29);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(282, 79);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Compliance";
            // 
            // lblComplianceText
            // 
            this.lblComplianceText.Location = new System.Drawing.Point(79, 13);
            this.lblComplianceText.Name = "lblComplianceText";
            this.lblComplianceText.Size = new System.Drawing.Size(197, 60);
            this.lblComplianceText.TabIndex = 12;
            this.lblComplianceText.Text = "Database is in compliance";
            this.lblComplianceText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbCompliance
            // 
            this.pbCompliance.Image = global::SSMConsole.Properties.Resources.check;
            this.pbCompliance.InitialImage = global::SSMConsole.Properties.Resources.Customize;
            this.pbCompliance.Location = new System.Drawing.Point(7, 13);
            this.pbCompliance.Name = "pbCompliance";
            this.pbCompliance.Size = new System.Drawing.Size(66, 60);
            this.pbCompliance.TabIndex = 0;
            this.pbCompliance.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbCompliantStatus);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lbMonitoredStatus);
            this.groupBox3.Controls.Add(this.lbManagedStatus);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(9, 29);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(122, 79);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Status";
            // 
            // lbCompliantStatus
            // 
            this.lbCompliantStatus.Location = new System.Drawing.Point(78, 56);
            this.lbCompliantStatus.Name = "lbCompliantStatus";
            this.lbCompliantStatus.Size = new System.Drawing.Size(34, 13);
            this.lbCompliantStatus.TabIndex = 10;
            this.lbCompliantStatus.Text = "22";
            this.lbCompliantStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Compliant:";
            // 
            // lbMonitoredStatus
            // 
            this.lbMonitoredStatus.Location = new System.Drawing.Point(78, 39);
            this.lbMonitoredStatus.Name = "lbMonitoredStatus";
            this.lbMonitoredStatus.Size = new System.Drawing.Size(34, 13);
            this.lbMonitoredStatus.TabIndex = 8;
            this.lbMonitoredStatus.Text = "43";
            this.lbMonitoredStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbManagedStatus
            // 
            this.lbManagedStatus.Location = new System.Drawing.Point(78, 22);
            this.lbManagedStatus.Name = "lbManagedStatus";
            this.lbManagedStatus.Size = new System.Drawing.Size(34, 13);
            this.lbManagedStatus.TabIndex = 6;
            this.lbManagedStatus.Text = "0017";
            this.lbManagedStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Monitored:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Managed:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbVCPlansTotal);
            this.groupBox2.Controls.Add(this.lbVCPlansInactive);
            this.groupBox2.Controls.Add(this.lbVCPlansActive);
            this.groupBox2.Controls.Add(this.lbSyncPlansTotal);
            this.groupBox2.Controls.Add(this.lbSyncPlansInactive);
            this.groupBox2.Controls.Add(this.lbSyncPlansActive);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.lbMonitoringPlansTotal);
            this.groupBox2.Controls.Add(this.lbMonitoringPlansInactive);
            this.groupBox2.Controls.Add(this.lbMonitoringPlansActive);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(137, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 79);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Plans";
            // 
            // lbVCPlansTotal
            // 
            this.lbVCPlansTotal.Location = new System.Drawing.Point(280, 56);
            this.lbVCPlansTotal.Name = "lbVCPlansTotal";
            this.lbVCPlansTotal.Size = new System.Drawing.Size(35, 13);
            this.lbVCPlansTotal.TabIndex = 18;
            this.lbVCPlansTotal.Text = "5";
            this.lbVCPlansTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVCPlansInactive
            // 
            this.lbVCPlansInactive.Location = new System.Drawing.Point(217, 56);
            this.lbVCPlansInactive.Name = "lbVCPlansInactive";
            this.lbVCPlansInactive.Size = new System.Drawing.Size(45, 13);
            this.lbVCPlansInactive.TabIndex = 17;
            this.lbVCPlansInactive.Text = "1";
            this.lbVCPlansInactive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVCPlansActive
            // 
            this.lbVCPlansActive.Location = new System.Drawing.Point(158, 56);
            this.lbVCPlansActive.Name = "lbVCPlansActive";
            this.lbVCPlansActive.Size = new System.Drawing.Size(35, 13);
            this.lbVCPlansActive.TabIndex = 16;
            this.lbVCPlansActive.Text = "4";
            this.lbVCPlansActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSyncPlansTotal
            // 
            this.lbSyncPlansTotal.Location = new System.Drawing.Point(280, 39);
            this.lbSyncPlansTotal.Name = "lbSyncPlansTotal";
            this.lbSyncPlansTotal.Size = new System.Drawing.Size(35, 13);
            this.lbSyncPlansTotal.TabIndex = 15;
            this.lbSyncPlansTotal.Text = "10";
            this.lbSyncPlansTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSyncPlansInactive
            // 
            this.lbSyncPlansInactive.Location = new System.Drawing.Point(217, 39);
            this.lbSyncPlansInactive.Name = "lbSyncPlansInactive";
            this.lbSyncPlansInactive.Size = new System.Drawing.Size(45, 13);
            this.lbSyncPlansInactive.TabIndex = 14;
            this.lbSyncPlansInactive.Text = "2";
            this.lbSyncPlansInactive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSyncPlansActive
            // 
            this.lbSyncPlansActive.Location = new System.Drawing.Point(158, 39);
            this.lbSyncPlansActive.Name = "lbSyncPlansActive";
            this.lbSyncPlansActive.Size = new System.Drawing.Size(35, 13);
            this.lbSyncPlansActive.TabIndex = 8;
            this.lbSyncPlansActive.Text = "8";
            this.lbSyncPlansActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 56);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(115, 13);
            this.label33.TabIndex = 12;
            this.label33.Text = "Version Controls Plans:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 39);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 13);
            this.label32.TabIndex = 11;
            this.label32.Text = "Synchronization Plans:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 22);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(88, 13);
            this.label31.TabIndex = 10;
            this.label31.Text = "Monitoring Plans:";
            // 
            // lbMonitoringPlansTotal
            // 
            this.lbMonitoringPlansTotal.Location = new System.Drawing.Point(280, 22);
            this.lbMonitoringPlansTotal.Name = "lbMonitoringPlansTotal";
            this.lbMonitoringPlansTotal.Size = new System.Drawing.Size(35, 13);
            this.lbMonitoringPlansTotal.TabIndex = 9;
            this.lbMonitoringPlansTotal.Text = "22";
            this.lbMonitoringPlansTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMonitoringPlansInactive
            // 
            this.lbMonitoringPlansInactive.Location = new System.Drawing.Point(217, 22);
            this.lbMonitoringPlansInactive.Name = "lbMonitoringPlansInactive";
            this.lbMonitoringPlansInactive.Size = new System.Drawing.Size(45, 13);
            this.lbMonitoringPlansInactive.TabIndex = 8;
            this.lbMonitoringPlansInactive.Text = "8";
            this.lbMonitoringPlansInactive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMonitoringPlansActive
            // 
            this.lbMonitoringPlansActive.Location = new System.Drawing.Point(158, 22);
            this.lbMonitoringPlansActive.Name = "lbMonitoringPlansActive";
            this.lbMonitoringPlansActive.Size = new System.Drawing.Size(35, 13);
            this.lbMonitoringPlansActive.TabIndex = 7;
            this.lbMonitoringPlansActive.Text = "0014";
            this.lbMonitoringPlansActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(280, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Total";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(217, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Inactive";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(158, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Active";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ugPlansOnDB
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPlansOnDB.DisplayLayout.Appearance = appearance13;
            this.ugPlansOnDB.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 43;
            ultraGridColumn7.Header.Caption = "Plan Name";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 119;
            ultraGridColumn8.Header.Caption = "Type";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Width = 116;
            ultraGridColumn9.Header.Caption = "Role";
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Width = 84;
            ultraGridColumn10.Format = "g";
            ultraGridColumn10.Header.Caption = "Last Scheduled Execution";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Width = 141;
            ultraGridColumn11.Header.Caption = "Last Result";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn12.Format = "g";
            ultraGridColumn12.Header.Caption = "Next Scheduled Execution";
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.ugPlansOnDB.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugPlansOnDB.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPlansOnDB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPlansOnDB.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPlansOnDB.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ugPlansOnDB.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPlansOnDB.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPlansOnDB.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ugPlansOnDB.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPlansOnDB.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPlansOnDB.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPlansOnDB.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugPlansOnDB.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPlansOnDB.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ugPlansOnDB.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPlansOnDB.DisplayLayout.Override.CellAppearance = appearance20;
            this.ugPlansOnDB.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPlansOnDB.DisplayLayout.Override.CellPadding = 0;
            this.ugPlansOnDB.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPlansOnDB.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ugPlansOnDB.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugPlansOnDB.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPlansOnDB.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ugPlansOnDB.DisplayLayout.Override.RowAppearance = appearance23;
            this.ugPlansOnDB.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPlansOnDB.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugPlansOnDB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPlansOnDB.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPlansOnDB.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPlansOnDB.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugPlansOnDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugPlansOnDB.Location = new System.Drawing.Point(3, 40);
            this.ugPlansOnDB.Name = "ugPlansOnDB";
            this.ugPlansOnDB.Size = new System.Drawing.Size(755, 166);
            this.ugPlansOnDB.TabIndex = 1;
            this.ugPlansOnDB.Text = "ultraGrid1";
            this.ugPlansOnDB.AfterRowActivate += new System.EventHandler(this.ugPlansOnDB_AfterRowActivate);
            // 
            // epContextPane
            // 
            this.epContextPane.CanvasColor = System.Drawing.SystemColors.Control;
            this.epContextPane.Controls.Add(this.llCaptureSchema);
            this.epContextPane.Controls.Add(this.label8);
            this.epContextPane.Controls.Add(this.bnCaptureSchema);
            this.epContextPane.Controls.Add(this.lbCompareSync);
            this.epContextPane.Controls.Add(this.lbMonitorCompliance);
            this.epContextPane.Controls.Add(this.label22);
            this.epContextPane.Controls.Add(this.label19);
            this.epContextPane.Controls.Add(this.bnCompareSync);
            this.epContextPane.Controls.Add(this.bnMonitorCompliance);
            this.epContextPane.Controls.Add(this.label1);
            this.epContextPane.Dock = System.Windows.Forms.DockStyle.Top;
            this.epContextPane.Location = new System.Drawing.Point(0, 113);
            this.epContextPane.Name = "epContextPane";
            this.epContextPane.Size = new System.Drawing.Size(761, 100);
            this.epContextPane.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.epContextPane.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.epContextPane.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.epContextPane.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.epContextPane.Style.GradientAngle = 90;
            this.epContextPane.TabIndex = 13;
            this.epContextPane.TitleHeight = 13;
            this.epContextPane.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.epContextPane.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.epContextPane.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.epContextPane.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epContextPane.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.epContextPane.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.epContextPane.TitleStyle.GradientAngle = 90;
            this.epContextPane.TitleText = "How to use the Database view.";
            // 
            // llCaptureSchema
            // 
            this.llCaptureSchema.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llCaptureSchema.AutoSize = true;
            this.llCaptureSchema.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llCaptureSchema.ForeColor = System.Drawing.Color.Blue;
            this.llCaptureSchema.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llCaptureSchema.LinkColor = System.Drawing.Color.Blue;
            this.llCaptureSchema.Location = new System.Drawing.Point(301, 48);
            this.llCaptureSchema.Name = "llCaptureSchema";
            this.llCaptureSchema.Size = new System.Drawing.Size(108, 16);
            this.llCaptureSchema.TabIndex = 69;
            this.llCaptureSchema.TabStop = true;
            this.llCaptureSchema.Text = "Capture Schema";
            this.llCaptureSchema.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCaptureSchema_LinkClicked);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(301, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(151, 34);
            this.label8.TabIndex = 68;
            this.label8.Text = "Capture schema to repository";
            // 
            // bnCaptureSchema
            // 
            appearance25.Image = global::SSMConsole.Properties.Resources.CaptureSchema_sm;
            this.bnCaptureSchema.Appearance = appearance25;
            appearance26.Image = global::SSMConsole.Properties.Resources.CaptureSchema_sm_hover;
            this.bnCaptureSchema.HotTrackAppearance = appearance26;
            this.bnCaptureSchema.ImageSize = new System.Drawing.Size(24, 24);
            this.bnCaptureSchema.Location = new System.Drawing.Point(272, 48);
            this.bnCaptureSchema.Margin = new System.Windows.Forms.Padding(0);
            this.bnCaptureSchema.Name = "bnCaptureSchema";
            this.bnCaptureSchema.ShowFocusRect = false;
            this.bnCaptureSchema.ShowOutline = false;
            this.bnCaptureSchema.Size = new System.Drawing.Size(26, 26);
            this.bnCaptureSchema.TabIndex = 67;
            this.bnCaptureSchema.UseAppStyling = false;
            this.bnCaptureSchema.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnCaptureSchema.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnCaptureSchema.Click += new System.EventHandler(this.bnCaptureSchema_Click);
            // 
            // lbCompareSync
            // 
            this.lbCompareSync.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lbCompareSync.AutoSize = true;
            this.lbCompareSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompareSync.ForeColor = System.Drawing.Color.Blue;
            this.lbCompareSync.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbCompareSync.LinkColor = System.Drawing.Color.Blue;
            this.lbCompareSync.Location = new System.Drawing.Point(498, 48);
            this.lbCompareSync.Name = "lbCompareSync";
            this.lbCompareSync.Size = new System.Drawing.Size(152, 16);
            this.lbCompareSync.TabIndex = 66;
            this.lbCompareSync.TabStop = true;
            this.lbCompareSync.Text = "Compare && Synchronize";
            this.lbCompareSync.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbCompareSync_LinkClicked);
            // 
            // lbMonitorCompliance
            // 
            this.lbMonitorCompliance.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lbMonitorCompliance.AutoSize = true;
            this.lbMonitorCompliance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMonitorCompliance.ForeColor = System.Drawing.Color.Blue;
            this.lbMonitorCompliance.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbMonitorCompliance.LinkColor = System.Drawing.Color.Blue;
            this.lbMonitorCompliance.Location = new System.Drawing.Point(102, 48);
            this.lbMonitorCompliance.Name = "lbMonitorCompliance";
            this.lbMonitorCompliance.Size = new System.Drawing.Size(127, 16);
            this.lbMonitorCompliance.TabIndex = 65;
            this.lbMonitorCompliance.TabStop = true;
            this.lbMonitorCompliance.Text = "Monitor Compliance";
            this.lbMonitorCompliance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbMonitorCompliance_LinkClicked);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(498, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(187, 34);
            this.label22.TabIndex = 64;
            this.label22.Text = "Compare and synchronize databases";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(102, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(145, 34);
            this.label19.TabIndex = 63;
            this.label19.Text = "Monitor changes to database schemas";
            // 
            // bnCompareSync
            // 
            appearance27.Image = global::SSMConsole.Properties.Resources.CompareSyncDBs_sm;
            this.bnCompareSync.Appearance = appearance27;
            appearance28.Image = global::SSMConsole.Properties.Resources.CompareSyncDBs_sm_hover;
            this.bnCompareSync.HotTrackAppearance = appearance28;
            this.bnCompareSync.ImageSize = new System.Drawing.Size(24, 24);
            this.bnCompareSync.Location = new System.Drawing.Point(466, 48);
            this.bnCompareSync.Margin = new System.Windows.Forms.Padding(0);
            this.bnCompareSync.Name = "bnCompareSync";
            this.bnCompareSync.ShowFocusRect = false;
            this.bnCompareSync.ShowOutline = false;
            this.bnCompareSync.Size = new System.Drawing.Size(26, 26);
            this.bnCompareSync.TabIndex = 62;
            this.bnCompareSync.UseAppStyling = false;
            this.bnCompareSync.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompareSync.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnCompareSync.Click += new System.EventHandler(this.bnCompareSync_Click);
            // 
            // bnMonitorCompliance
            // 
            appearance29.Image = global::SSMConsole.Properties.Resources.MonitorCompliance_sm;
            this.bnMonitorCompliance.Appearance = appearance29;
            appearance30.Image = global::SSMConsole.Properties.Resources.MonitorCompliance_sm_hover;
            this.bnMonitorCompliance.HotTrackAppearance = appearance30;
            this.bnMonitorCompliance.ImageSize = new System.Drawing.Size(24, 24);
            this.bnMonitorCompliance.Location = new System.Drawing.Point(70, 48);
            this.bnMonitorCompliance.Margin = new System.Windows.Forms.Padding(0);
            this.bnMonitorCompliance.Name = "bnMonitorCompliance";
            this.bnMonitorCompliance.ShowFocusRect = false;
            this.bnMonitorCompliance.ShowOutline = false;
            this.bnMonitorCompliance.Size = new System.Drawing.Size(26, 26);
            this.bnMonitorCompliance.TabIndex = 61;
            this.bnMonitorCompliance.UseAppStyling = false;
            this.bnMonitorCompliance.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.bnMonitorCompliance.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.bnMonitorCompliance.Click += new System.EventHandler(this.bnMonitorCompliance_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(739, 27);
            this.label1.TabIndex = 50;
            this.label1.Text = "The Database view provides a summary of all schema change management activity for a selected database including a list of all management plans and a history of management activity.";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.ugExecutionHistory);
            this.groupBox1.Controls.Add(this.panelEx2);
            this.groupBox1.Controls.Add(this.splitter1);
            this.groupBox1.Controls.Add(this.ugPlansOnDB);
            this.groupBox1.Controls.Add(this.panelEx3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 213);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(761, 478);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Activity Summary";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add(this.bnExecHistoryExportToExcel);
            this.panelEx2.Controls.Add(this.bnExecHistoryPrintPreview);
            this.panelEx2.Controls.Add(this.bnExecHistoryGroupBy);
            this.panelEx2.Controls.Add(this.lblExecutionHistoryDetails);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 209);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(755, 24);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 4;
            // 
            // bnExecHistoryExportToExcel
            // 
            this.bnExecHistoryExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance31.Image = global::SSMConsole.Properties.Resources.GridToExcel_16;
            appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance31.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnExecHistoryExportToExcel.Appearance = appearance31;
            this.bnExecHistoryExportToExcel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.bnExecHistoryExportToExcel.Location = new System.Drawing.Point(699, 4);
            this.bnExecHistoryExportToExcel.Name = "bnExecHistoryExportToExcel";
            this.bnExecHistoryExportToExcel.ShowFocusRect = false;
            this.bnExecHistoryExportToExcel.ShowOutline = false;
            this.bnExecHistoryExportToExcel.Size = new System.Drawing.Size(19, 18);
            this.bnExecHistoryExportToExcel.TabIndex = 6;
            this.bnExecHistoryExportToExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnExecHistoryExportToExcel.Click += new System.EventHandler(this.bnExecHistoryExportToExcel_Click);
            // 
            // bnExecHistoryPrintPreview
            // 
            this.bnExecHistoryPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance32.Image = global::SSMConsole.Properties.Resources.Print_16;
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance32.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnExecHistoryPrintPreview.Appearance = appearance32;
            this.bnExecHistoryPrintPreview.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.bnExecHistoryPrintPreview.Location = new System.Drawing.Point(722, 4);
            this.bnExecHistoryPrintPreview.Name = "bnExecHistoryPrintPreview";
            this.bnExecHistoryPrintPreview.ShowFocusRect = false;
            this.bnExecHistoryPrintPreview.ShowOutline = false;
            this.bnExecHistoryPrintPreview.Size = new System.Drawing.Size(19, 18);
            this.bnExecHistoryPrintPreview.TabIndex = 5;
            this.bnExecHistoryPrintPreview.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnExecHistoryPrintPreview.Click += new System.EventHandler(this.bnExecHistoryPrintPreview_Click);
            // 
            // bnExecHistoryGroupBy
            // 
            this.bnExecHistoryGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance33.Image = global::SSMConsole.Properties.Resources.GridGroupByBox_16;
            appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnExecHistoryGroupBy.Appearance = appearance33;
            this.bnExecHistoryGroupBy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.bnExecHistoryGroupBy.Location = new System.Drawing.Point(674, 4);
            this.bnExecHistoryGroupBy.Name = "bnExecHistoryGroupBy";
            this.bnExecHistoryGroupBy.ShowFocusRect = false;
            this.bnExecHistoryGroupBy.ShowOutline = false;
            this.bnExecHistoryGroupBy.Size = new System.Drawing.Size(19, 18);
            this.bnExecHistoryGroupBy.TabIndex = 4;
            this.bnExecHistoryGroupBy.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bnExecHistoryGroupBy.Click += new System.EventHandler(this.bnExecHistoryGroupBy_Click);
            // 
            // lblExecutionHistoryDetails
            // 
            this.lblExecutionHistoryDetails.AutoSize = true;
            this.lblExecutionHistoryDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutionHistoryDetails.Location = new System.Drawing.Point(3, 4);
            this.lblExecutionHistoryDetails.Name = "lblExecutionHistoryDetails";
            this.lblExecutionHistoryDetails.Size = new System.Drawing.Size(125, 13);
            this.lblExecutionHistoryDetails.TabIndex = 0;
            this.lblExecutionHistoryDetails.Text = "Execution History for";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(3, 206);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(755, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.Controls.Add(this.ubnExpotToExcel);
            this.panelEx3.Controls.Add(this.ubnPrintGrid);
            this.panelEx3.Controls.Add(this.ubnGroupBy);
            this.panelEx3.Controls.Add(this.lblPlansSummary);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(3, 16);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(755, 24);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 2;
            // 
            // ubnExpotToExcel
            // 
            this.ubnExpotToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance34.Image = global::SSMConsole.Properties.Resources.GridToExcel_16;
            appearance34.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance34.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubnExpotToExcel.Appearance = appearance34;
            this.ubnExpotToExcel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.ubnExpotToExcel.Location = new System.Drawing.Point(699, 3);
            this.ubnExpotToExcel.Name = "ubnExpotToExcel";
            this.ubnExpotToExcel.ShowFocusRect = false;
            this.ubnExpotToExcel.ShowOutline = false;
            this.ubnExpotToExcel.Size = new System.Drawing.Size(19, 18);
            this.ubnExpotToExcel.TabIndex = 6;
            this.ubnExpotToExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubnExpotToExcel.Click += new System.EventHandler(this.ubnExpotToExcel_Click);
            // 
            // ubnPrintGrid
            // 
            this.ubnPrintGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance35.Image = global::SSMConsole.Properties.Resources.Print_16;
            appearance35.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance35.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubnPrintGrid.Appearance = appearance35;
            this.ubnPrintGrid.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.ubnPrintGrid.Location = new System.Drawing.Point(722, 3);
            this.ubnPrintGrid.Name = "ubnPrintGrid";
            this.ubnPrintGrid.ShowFocusRect = false;
            this.ubnPrintGrid.ShowOutline = false;
            this.ubnPrintGrid.Size = new System.Drawing.Size(19, 18);
            this.ubnPrintGrid.TabIndex = 5;
            this.ubnPrintGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubnPrintGrid.Click += new System.EventHandler(this.ubnPrintGrid_Click);
            // 
            // ubnGroupBy
            // 
            this.ubnGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance36.Image = global::SSMConsole.Properties.Resources.GridGroupByBox_16;
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubnGroupBy.Appearance = appearance36;
            this.ubnGroupBy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.ubnGroupBy.Location = new System.Drawing.Point(674, 3);
            this.ubnGroupBy.Name = "ubnGroupBy";
            this.ubnGroupBy.ShowFocusRect = false;
            this.ubnGroupBy.ShowOutline = false;
            this.ubnGroupBy.Size = new System.Drawing.Size(19, 18);
            this.ubnGroupBy.TabIndex = 4;
            this.ubnGroupBy.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubnGroupBy.Click += new System.EventHandler(this.ubnGroupBy_Click);
            // 
            // lblPlansSummary
            // 
            this.lblPlansSummary.AutoSize = true;
            this.lblPlansSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlansSummary.Location = new System.Drawing.Point(3, 6);
            this.lblPlansSummary.Name = "lblPlansSummary";
            this.lblPlansSummary.Size = new System.Drawing.Size(61, 13);
            this.lblPlansSummary.TabIndex = 0;
            this.lblPlansSummary.Text = "Plans for ";
            // 
            // DatabaseUC
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.epContextPane);
            this.Controls.Add(this.panelEx1);
            this.Name = "DatabaseUC";
            this.Size = new System.Drawing.Size(761, 691);
            this.Tag = "F1_database_view.html";
            this.Load += new System.EventHandler(this.DatabaseUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugExecutionHistory)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCompliance)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPlansOnDB)).EndInit();
            this.epContextPane.ResumeLayout(false);
            this.epContextPane.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugExecutionHistory;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPlansOnDB;
        private DevComponents.DotNetBar.ExpandablePanel epContextPane;
        private System.Windows.Forms.LinkLabel lbCompareSync;
        private System.Windows.Forms.LinkLabel lbMonitorCompliance;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.Misc.UltraButton bnCompareSync;
        private Infragistics.Win.Misc.UltraButton bnMonitorCompliance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private Infragistics.Win.Misc.UltraButton ubnExpotToExcel;
        private Infragistics.Win.Misc.UltraButton ubnPrintGrid;
        private Infragistics.Win.Misc.UltraButton ubnGroupBy;
        private System.Windows.Forms.Label lblPlansSummary;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private Infragistics.Win.Misc.UltraButton bnExecHistoryExportToExcel;
        private Infragistics.Win.Misc.UltraButton bnExecHistoryPrintPreview;
        private Infragistics.Win.Misc.UltraButton bnExecHistoryGroupBy;
        private System.Windows.Forms.Label lblExecutionHistoryDetails;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblComplianceText;
        private System.Windows.Forms.PictureBox pbCompliance;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbCompliantStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbMonitoredStatus;
        private System.Windows.Forms.Label lbManagedStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbVCPlansTotal;
        private System.Windows.Forms.Label lbVCPlansInactive;
        private System.Windows.Forms.Label lbVCPlansActive;
        private System.Windows.Forms.Label lbSyncPlansTotal;
        private System.Windows.Forms.Label lbSyncPlansInactive;
        private System.Windows.Forms.Label lbSyncPlansActive;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lbMonitoringPlansTotal;
        private System.Windows.Forms.Label lbMonitoringPlansInactive;
        private System.Windows.Forms.Label lbMonitoringPlansActive;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel llCaptureSchema;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton bnCaptureSchema;
        private DevComponents.DotNetBar.PanelEx pnDatabaseHeader;
    }
}
