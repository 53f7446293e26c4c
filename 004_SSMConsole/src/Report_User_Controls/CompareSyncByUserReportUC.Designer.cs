namespace SSMConsole.Report_User_Controls
{
    partial class CompareSyncByUserReportUC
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.rbAllUsers = new System.Windows.Forms.RadioButton();
            this.rbSelectedUser = new System.Windows.Forms.RadioButton();
            this.comboUsers = new System.Windows.Forms.ComboBox();
            this.pnReportContext = new DevComponents.DotNetBar.PanelEx();
            this.ubnRunReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulbBeforeRunInstructions = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnReportContext.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource3.Name = "SSMReports_SP_SynchronizationReport";
            reportDataSource3.Value = null;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "SSMConsole.RDLs.CompareSyncByUserReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 102);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(761, 589);
            this.reportViewer.TabIndex = 14;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            this.reportViewer.Print += new System.ComponentModel.CancelEventHandler(this.reportViewer_Print);
            // 
            // rbAllUsers
            // 
            this.rbAllUsers.AutoSize = true;
            this.rbAllUsers.Checked = true;
            this.rbAllUsers.Location = new System.Drawing.Point(21, 14);
            this.rbAllUsers.Name = "rbAllUsers";
            this.rbAllUsers.Size = new System.Drawing.Size(66, 17);
            this.rbAllUsers.TabIndex = 0;
            this.rbAllUsers.TabStop = true;
            this.rbAllUsers.Text = "All Users";
            this.rbAllUsers.UseVisualStyleBackColor = true;
            this.rbAllUsers.CheckedChanged += new System.EventHandler(this.rbAllUsers_CheckedChanged);
            // 
            // rbSelectedUser
            // 
            this.rbSelectedUser.AutoSize = true;
            this.rbSelectedUser.Location = new System.Drawing.Point(105, 14);
            this.rbSelectedUser.Name = "rbSelectedUser";
            this.rbSelectedUser.Size = new System.Drawing.Size(92, 17);
            this.rbSelectedUser.TabIndex = 1;
            this.rbSelectedUser.Text = "Selected User";
            this.rbSelectedUser.UseVisualStyleBackColor = true;
            this.rbSelectedUser.CheckedChanged += new System.EventHandler(this.rbSelectedUser_CheckedChanged);
            // 
            // comboUsers
            // 
            this.comboUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUsers.FormattingEnabled = true;
            this.comboUsers.Location = new System.Drawing.Point(203, 12);
            this.comboUsers.Name = "comboUsers";
            this.comboUsers.Size = new System.Drawing.Size(413, 21);
            this.comboUsers.TabIndex = 2;
            this.comboUsers.SelectedIndexChanged += new System.EventHandler(this.comboUsers_SelectedIndexChanged);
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
            this.pnReportContext.TabIndex = 13;
            this.pnReportContext.ThemeAware = true;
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
            this.ultraLabel1.Text = "Compare/Synchronization by User";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(17, 28);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(720, 20);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Lists the timestamp, source database, target database, and result of comparisons" +
                " and synchronizations run by a specific user.";
            // 
            // ulbBeforeRunInstructions
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.BackColor2 = System.Drawing.Color.Transparent;
            this.ulbBeforeRunInstructions.Appearance = appearance28;
            this.ulbBeforeRunInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulbBeforeRunInstructions.Location = new System.Drawing.Point(20, 138);
            this.ulbBeforeRunInstructions.Name = "ulbBeforeRunInstructions";
            this.ulbBeforeRunInstructions.Size = new System.Drawing.Size(684, 23);
            this.ulbBeforeRunInstructions.TabIndex = 15;
            this.ulbBeforeRunInstructions.Text = "To run this report, suppy the necessary parameters listed above, and select Run R" +
                "eport";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboUsers);
            this.groupBox1.Controls.Add(this.rbSelectedUser);
            this.groupBox1.Controls.Add(this.rbAllUsers);
            this.groupBox1.Location = new System.Drawing.Point(10, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(637, 38);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report Parameters";
            // 
            // CompareSyncByUserReportUC
            // 
            this.Controls.Add(this.ulbBeforeRunInstructions);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.pnReportContext);
            this.Name = "CompareSyncByUserReportUC";
            this.Size = new System.Drawing.Size(761, 691);
            this.Load += new System.EventHandler(this.CompareSyncByUserReportUC_Load);
            this.pnReportContext.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.RadioButton rbAllUsers;
        private System.Windows.Forms.RadioButton rbSelectedUser;
        private System.Windows.Forms.ComboBox comboUsers;
        private DevComponents.DotNetBar.PanelEx pnReportContext;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubnRunReport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ulbBeforeRunInstructions;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
