namespace SSMConsole.Report_User_Controls
{
    partial class DatabaseCompareExecutionHistoryReportUC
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.pnReportContext = new DevComponents.DotNetBar.PanelEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboDB1ArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboDB1ArchivedServer = new SSMConsole.SavedSchemaServersComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.pnReportContext.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnReportContext.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.pnReportContext.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnReportContext.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.pnReportContext.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnReportContext.Style.GradientAngle = 90;
            this.pnReportContext.TabIndex = 13;
            this.pnReportContext.ThemeAware = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboDB1ArchivedDatabase);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.comboDB1ArchivedServer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(637, 41);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report Parameters";
            // 
            // comboDB1ArchivedDatabase
            // 
            this.comboDB1ArchivedDatabase.FormattingEnabled = true;
            this.comboDB1ArchivedDatabase.Location = new System.Drawing.Point(347, 14);
            this.comboDB1ArchivedDatabase.Name = "comboDB1ArchivedDatabase";
            this.comboDB1ArchivedDatabase.Size = new System.Drawing.Size(282, 21);
            this.comboDB1ArchivedDatabase.TabIndex = 22;
            this.comboDB1ArchivedDatabase.SelectedIndexChanged += new System.EventHandler(this.comboDB1ArchivedDatabase_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(287, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 21;
            this.label21.Text = "Database";
            // 
            // comboDB1ArchivedServer
            // 
            this.comboDB1ArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDB1ArchivedServer.FormattingEnabled = true;
            this.comboDB1ArchivedServer.Location = new System.Drawing.Point(53, 14);
            this.comboDB1ArchivedServer.Name = "comboDB1ArchivedServer";
            this.comboDB1ArchivedServer.Size = new System.Drawing.Size(228, 21);
            this.comboDB1ArchivedServer.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Server";
            // 
            // ultraLabel2
            // 

            this.ultraLabel2.Location = new System.Drawing.Point(20, 29);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(720, 32);
            this.ultraLabel2.TabIndex = 25;
            this.ultraLabel2.Text = "Provides a detailed execution history of comparisons run on a specific SQL Server" + 
                " database.";
            // 
            // ubnRunReport
            // 
            this.ubnRunReport.Location = new System.Drawing.Point(653, 69);
            this.ubnRunReport.Name = "ubnRunReport";
            this.ubnRunReport.Size = new System.Drawing.Size(97, 23);
            this.ubnRunReport.TabIndex = 24;
            this.ubnRunReport.Text = "Run Report";
            this.ubnRunReport.Click += new System.EventHandler(this.ubnRunReport_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(361, 23);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Text = "Database Comparison Execution History";
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "SSMReports_SP_DatabaseCompareExecutionHistoryReport";
            reportDataSource1.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "SSMConsole.RDLs.DatabaseCompareExecutionHistoryReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 102);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(761, 550);
            this.reportViewer.TabIndex = 14;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer.Print += new System.ComponentModel.CancelEventHandler(this.reportViewer_Print);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ulbBeforeRunInstructions
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            this.ulbBeforeRunInstructions.Appearance = appearance7;

            this.ulbBeforeRunInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulbBeforeRunInstructions.Location = new System.Drawing.Point(20, 141);
            this.ulbBeforeRunInstructions.Name = "ulbBeforeRunInstructions";
            this.ulbBeforeRunInstructions.Size = new System.Drawing.Size(684, 23);
            this.ulbBeforeRunInstructions.TabIndex = 16;
            this.ulbBeforeRunInstructions.Text = "To run this report, suppy the necessary parameters listed above, and select Run R" + 
                "eport";
            // 
            // DatabaseCompareExecutionHistoryReportUC
            // 
            this.Controls.Add(this.ulbBeforeRunInstructions);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.pnReportContext);
            this.Name = "DatabaseCompareExecutionHistoryReportUC";
            this.Size = new System.Drawing.Size(761, 652);
            this.Load += new System.EventHandler(this.DatabaseCompareExecutionHistoryReportUC_Load);
            this.pnReportContext.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnReportContext;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Label label1;
        private SavedSchemaServersComboBox comboDB1ArchivedServer;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboDB1ArchivedDatabase;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton ubnRunReport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ulbBeforeRunInstructions;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
