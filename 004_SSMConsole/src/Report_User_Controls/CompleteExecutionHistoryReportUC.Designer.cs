namespace SSMConsole.Report_User_Controls
{
    partial class CompleteExecutionHistoryReportUC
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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnReportContext = new DevComponents.DotNetBar.PanelEx();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ubnRunReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ulbBeforeRunInstructions = new Infragistics.Win.Misc.UltraLabel();
            this.pnReportContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnReportContext
            // 
            this.pnReportContext.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnReportContext.Controls.Add(this.ultraLabel2);
            this.pnReportContext.Controls.Add(this.ubnRunReport);
            this.pnReportContext.Controls.Add(this.ultraLabel1);
            this.pnReportContext.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnReportContext.Location = new System.Drawing.Point(0, 0);
            this.pnReportContext.Name = "pnReportContext";
            this.pnReportContext.Size = new System.Drawing.Size(761, 102);
            // 
            // 
            // 
            this.pnReportContext.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnReportContext.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnReportContext.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnReportContext.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnReportContext.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnReportContext.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnReportContext.Style.GradientAngle = 90;
            this.pnReportContext.TabIndex = 15;
            this.pnReportContext.ThemeAware = true;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(17, 28);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(720, 32);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Provides a detailed execution history of all synchronizations and comparisons.";
            // 
            // ubnRunReport
            // 
            this.ubnRunReport.Location = new System.Drawing.Point(653, 69);
            this.ubnRunReport.Name = "ubnRunReport";
            this.ubnRunReport.Size = new System.Drawing.Size(97, 23);
            this.ubnRunReport.TabIndex = 4;
            this.ubnRunReport.Text = "Run Report";
            this.ubnRunReport.Click += new System.EventHandler(this.ubnRunReport_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(312, 23);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Complete Execution History";
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource2.Name = "SSMReports_SP_CompleteExecutionHistoryReport";
            reportDataSource2.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "SSMConsole.RDLs.CompleteExecutionHistoryReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 102);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(761, 550);
            this.reportViewer.TabIndex = 16;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            this.reportViewer.Print += new System.ComponentModel.CancelEventHandler(this.reportViewer_Print);
            // 
            // ulbBeforeRunInstructions
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            this.ulbBeforeRunInstructions.Appearance = appearance7;
            this.ulbBeforeRunInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulbBeforeRunInstructions.Location = new System.Drawing.Point(17, 138);
            this.ulbBeforeRunInstructions.Name = "ulbBeforeRunInstructions";
            this.ulbBeforeRunInstructions.Size = new System.Drawing.Size(684, 23);
            this.ulbBeforeRunInstructions.TabIndex = 17;
            this.ulbBeforeRunInstructions.Text = "To run this report; select Run Report button above.";
            // 
            // CompleteExecutionHistoryReportUC
            // 
            this.Controls.Add(this.ulbBeforeRunInstructions);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.pnReportContext);
            this.Name = "CompleteExecutionHistoryReportUC";
            this.Size = new System.Drawing.Size(761, 652);
            this.Load += new System.EventHandler(this.CompleteExecutionHistoryReportUC_Load);
            this.pnReportContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.PanelEx pnReportContext;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton ubnRunReport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Infragistics.Win.Misc.UltraLabel ulbBeforeRunInstructions;
    }
}
