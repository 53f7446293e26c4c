namespace SSMConsole.Report_User_Controls {
    partial class ManagementPlanExecutionReportUC {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.pnReportContext = new DevComponents.DotNetBar.PanelEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboPlans = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ubnRunReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ulbBeforeRunInstructions = new Infragistics.Win.Misc.UltraLabel();
            this.pnReportContext.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnReportContext
            // 
            this.pnReportContext.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnReportContext.Controls.Add(this.groupBox1);
            this.pnReportContext.Controls.Add(this.ultraLabel2);
            this.pnReportContext.Controls.Add(this.ubnRunReport);
            this.pnReportContext.Controls.Add(this.ultraLabel1);
            this.pnReportContext.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnReportContext.Location = new System.Drawing.Point(0, 0);
            this.pnReportContext.Name = "pnReportContext";
            this.pnReportContext.Size = new System.Drawing.Size(761, 102);
            this.pnReportContext.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnReportContext.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnReportContext.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnReportContext.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnReportContext.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnReportContext.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnReportContext.Style.GradientAngle = 90;
            this.pnReportContext.TabIndex = 13;
            this.pnReportContext.ThemeAware = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboPlans);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(10, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(637, 41);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report Parameters";
            // 
            // comboPlans
            // 
            this.comboPlans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPlans.FormattingEnabled = true;
            this.comboPlans.Location = new System.Drawing.Point(57, 15);
            this.comboPlans.Name = "comboPlans";
            this.comboPlans.Size = new System.Drawing.Size(568, 21);
            this.comboPlans.TabIndex = 18;
            this.comboPlans.SelectedIndexChanged += new System.EventHandler(this.comboServersWithSchemas_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(13, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Plans:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(17, 28);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(720, 32);
            this.ultraLabel2.TabIndex = 36;
            this.ultraLabel2.Text = "Provides a detailed execution history for a specific Management Plan.";
            // 
            // ubnRunReport
            // 
            this.ubnRunReport.Location = new System.Drawing.Point(653, 69);
            this.ubnRunReport.Name = "ubnRunReport";
            this.ubnRunReport.Size = new System.Drawing.Size(97, 23);
            this.ubnRunReport.TabIndex = 35;
            this.ubnRunReport.Text = "Run Report";
            this.ubnRunReport.Click += new System.EventHandler(this.ubnRunReport_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(361, 23);
            this.ultraLabel1.TabIndex = 34;
            this.ultraLabel1.Text = "Management Plan Executions";
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "SSMReports_SP_ManagementPlanExecutionHistoryReport";
            reportDataSource1.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "SSMConsole.RDLs.ManagementPlanExecutionReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 102);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(761, 550);
            this.reportViewer.TabIndex = 14;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            this.reportViewer.Print += new System.ComponentModel.CancelEventHandler(this.reportViewer_Print);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ulbBeforeRunInstructions
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            this.ulbBeforeRunInstructions.Appearance = appearance1;
            this.ulbBeforeRunInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulbBeforeRunInstructions.Location = new System.Drawing.Point(18, 135);
            this.ulbBeforeRunInstructions.Name = "ulbBeforeRunInstructions";
            this.ulbBeforeRunInstructions.Size = new System.Drawing.Size(684, 23);
            this.ulbBeforeRunInstructions.TabIndex = 16;
            this.ulbBeforeRunInstructions.Text = "To run this report, suppy the necessary parameters listed above, and select Run Report";
            // 
            // ManagementPlanExecutionReportUC
            // 
            this.Controls.Add(this.ulbBeforeRunInstructions);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.pnReportContext);
            this.Name = "ManagementPlanExecutionReportUC";
            this.Size = new System.Drawing.Size(761, 652);
            this.Load += new System.EventHandler(this.ManagementPlanExecutionReportUC_Load);
            this.pnReportContext.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx pnReportContext;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboPlans;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton ubnRunReport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ulbBeforeRunInstructions;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
