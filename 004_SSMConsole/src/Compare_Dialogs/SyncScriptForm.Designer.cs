namespace SSMConsole.Compare_Dialogs
{
    partial class SyncScriptForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncScriptForm));
            this.rbRightToLeft = new System.Windows.Forms.RadioButton();
            this.rbLeftToRight = new System.Windows.Forms.RadioButton();
            this.gbSyncDirection = new System.Windows.Forms.GroupBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnRunScript = new DevComponents.DotNetBar.ButtonX();
            this.bnSaveScript = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.syntaxEditLog = new QWhale.Editor.SyntaxEdit(this.components);
            this.MSSqlParser = new QWhale.Syntax.Parser();
            this.tabSummary = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.syntaxEditWarnings = new QWhale.Editor.SyntaxEdit(this.components);
            this.tabWarnings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.syntaxEditScript = new QWhale.Editor.SyntaxEdit(this.components);
            this.tabScript = new DevComponents.DotNetBar.TabItem(this.components);
            this.SaveScriptCommonDlg = new System.Windows.Forms.SaveFileDialog();
            this.gbSyncDirection.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbRightToLeft
            // 
            this.rbRightToLeft.AutoSize = true;
            this.rbRightToLeft.Location = new System.Drawing.Point(22, 42);
            this.rbRightToLeft.Name = "rbRightToLeft";
            this.rbRightToLeft.Size = new System.Drawing.Size(331, 17);
            this.rbRightToLeft.TabIndex = 0;
            this.rbRightToLeft.Text = "Make changes to Database 1 to make it the same as database 2";
            this.rbRightToLeft.UseVisualStyleBackColor = true;
            // 
            // rbLeftToRight
            // 
            this.rbLeftToRight.AutoSize = true;
            this.rbLeftToRight.Checked = true;
            this.rbLeftToRight.Location = new System.Drawing.Point(22, 19);
            this.rbLeftToRight.Name = "rbLeftToRight";
            this.rbLeftToRight.Size = new System.Drawing.Size(333, 17);
            this.rbLeftToRight.TabIndex = 1;
            this.rbLeftToRight.TabStop = true;
            this.rbLeftToRight.Text = "Make changes to Database 2 to make it the same as Database 1";
            this.rbLeftToRight.UseVisualStyleBackColor = true;
            this.rbLeftToRight.CheckedChanged += new System.EventHandler(this.rbLeftToRight_CheckedChanged);
            // 
            // gbSyncDirection
            // 
            this.gbSyncDirection.Controls.Add(this.rbLeftToRight);
            this.gbSyncDirection.Controls.Add(this.rbRightToLeft);
            this.gbSyncDirection.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSyncDirection.Location = new System.Drawing.Point(0, 0);
            this.gbSyncDirection.Name = "gbSyncDirection";
            this.gbSyncDirection.Size = new System.Drawing.Size(785, 69);
            this.gbSyncDirection.TabIndex = 0;
            this.gbSyncDirection.TabStop = false;
            this.gbSyncDirection.Text = "Synchronization Direction";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.bnRunScript);
            this.panelEx1.Controls.Add(this.bnSaveScript);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 541);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(785, 48);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // bnRunScript
            // 
            this.bnRunScript.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.bnRunScript.Location = new System.Drawing.Point(688, 13);
            this.bnRunScript.Name = "bnRunScript";
            this.bnRunScript.Size = new System.Drawing.Size(75, 23);
            this.bnRunScript.TabIndex = 1;
            this.bnRunScript.Text = "Run Script";
            this.bnRunScript.Click += new System.EventHandler(this.bnRunScript_Click);
            // 
            // bnSaveScript
            // 
            this.bnSaveScript.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.bnSaveScript.Location = new System.Drawing.Point(22, 13);
            this.bnSaveScript.Name = "bnSaveScript";
            this.bnSaveScript.Size = new System.Drawing.Size(113, 23);
            this.bnSaveScript.TabIndex = 0;
            this.bnSaveScript.Text = "Save Script";
            this.bnSaveScript.Click += new System.EventHandler(this.bnSaveScript_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 69);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(785, 472);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabSummary);
            this.tabControl1.Tabs.Add(this.tabScript);
            this.tabControl1.Tabs.Add(this.tabWarnings);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.ThemeAware = true;
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.syntaxEditLog);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(785, 445);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabSummary;
            this.tabControlPanel2.ThemeAware = true;
            // 
            // syntaxEditLog
            // 
            this.syntaxEditLog.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditLog.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEditLog.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEditLog.Lexer = this.MSSqlParser;
            this.syntaxEditLog.Location = new System.Drawing.Point(1, 1);
            this.syntaxEditLog.Name = "syntaxEditLog";
            this.syntaxEditLog.Readonly = true;
            this.syntaxEditLog.Size = new System.Drawing.Size(783, 443);
            this.syntaxEditLog.TabIndex = 0;
            this.syntaxEditLog.Text = "";
            // 
            // MSSqlParser
            // 
            this.MSSqlParser.DefaultState = 0;
            this.MSSqlParser.XmlScheme = resources.GetString("MSSqlParser.XmlScheme");
            // 
            // tabSummary
            // 
            this.tabSummary.AttachedControl = this.tabControlPanel2;
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Text = "Summary";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.syntaxEditWarnings);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(785, 445);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabWarnings;
            this.tabControlPanel3.ThemeAware = true;
            // 
            // syntaxEditWarnings
            // 
            this.syntaxEditWarnings.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditWarnings.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEditWarnings.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEditWarnings.Lexer = this.MSSqlParser;
            this.syntaxEditWarnings.Location = new System.Drawing.Point(1, 1);
            this.syntaxEditWarnings.Name = "syntaxEditWarnings";
            this.syntaxEditWarnings.Readonly = true;
            this.syntaxEditWarnings.Size = new System.Drawing.Size(783, 443);
            this.syntaxEditWarnings.TabIndex = 0;
            this.syntaxEditWarnings.Text = "";
            // 
            // tabWarnings
            // 
            this.tabWarnings.AttachedControl = this.tabControlPanel3;
            this.tabWarnings.Name = "tabWarnings";
            this.tabWarnings.Text = "Warnings";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.syntaxEditScript);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(785, 445);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabScript;
            this.tabControlPanel1.ThemeAware = true;
            // 
            // syntaxEditScript
            // 
            this.syntaxEditScript.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEditScript.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEditScript.Lexer = this.MSSqlParser;
            this.syntaxEditScript.Location = new System.Drawing.Point(1, 1);
            this.syntaxEditScript.Name = "syntaxEditScript";
            this.syntaxEditScript.Size = new System.Drawing.Size(783, 443);
            this.syntaxEditScript.TabIndex = 0;
            this.syntaxEditScript.Text = "";
            // 
            // tabScript
            // 
            this.tabScript.AttachedControl = this.tabControlPanel1;
            this.tabScript.Name = "tabScript";
            this.tabScript.Text = "Script";
            // 
            // SaveScriptCommonDlg
            // 
            this.SaveScriptCommonDlg.DefaultExt = "sql";
            this.SaveScriptCommonDlg.FileName = "SyncScript.sql";
            this.SaveScriptCommonDlg.Filter = "T-SQL files | *.sql|All Files|*.*";
            this.SaveScriptCommonDlg.Title = "Save Script to File";
            // 
            // SyncScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 589);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.gbSyncDirection);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SyncScriptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Synchronization Scripts";
            this.Load += new System.EventHandler(this.SyncScriptForm_Load);
            this.gbSyncDirection.ResumeLayout(false);
            this.gbSyncDirection.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbRightToLeft;
        private System.Windows.Forms.RadioButton rbLeftToRight;
        private System.Windows.Forms.GroupBox gbSyncDirection;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnRunScript;
        private DevComponents.DotNetBar.ButtonX bnSaveScript;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabSummary;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabWarnings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabScript;
        private QWhale.Editor.SyntaxEdit syntaxEditScript;
        private QWhale.Editor.SyntaxEdit syntaxEditWarnings;
        private QWhale.Editor.SyntaxEdit syntaxEditLog;
        private QWhale.Syntax.Parser MSSqlParser;
        private System.Windows.Forms.SaveFileDialog SaveScriptCommonDlg;
    }
}
