namespace SSMConsole
{
	partial class SchemaBrowserDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchemaBrowserDlg));
			this.MS_SQLParser = new QWhale.Syntax.Parser();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.lbVersionLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.bnClose = new System.Windows.Forms.Button();
			this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.tvObjectTypes = new System.Windows.Forms.TreeView();
			this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
			this.label1 = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
			this.synEditCreationScript = new QWhale.Editor.SyntaxEdit(this.components);
			this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
			this.label3 = new System.Windows.Forms.Label();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
			this.lbObjects = new System.Windows.Forms.ListBox();
			this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
			this.label2 = new System.Windows.Forms.Label();
			this.panelEx1.SuspendLayout();
			this.panelEx2.SuspendLayout();
			this.panelEx5.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.panelEx7.SuspendLayout();
			this.panelEx4.SuspendLayout();
			this.panelEx6.SuspendLayout();
			this.SuspendLayout();
			// 
			// MS_SQLParser
			// 
			this.MS_SQLParser.DefaultState = 0;
			this.MS_SQLParser.XmlScheme = resources.GetString("MS_SQLParser.XmlScheme");
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.Controls.Add(this.lbVersionLabel);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.bnClose);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Location = new System.Drawing.Point(0, 436);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(815, 35);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 10;
			this.panelEx1.ThemeAware = true;
			// 
			// lbVersionLabel
			// 
			this.lbVersionLabel.AutoSize = true;
			this.lbVersionLabel.Location = new System.Drawing.Point(90, 10);
			this.lbVersionLabel.Name = "lbVersionLabel";
			this.lbVersionLabel.Size = new System.Drawing.Size(35, 13);
			this.lbVersionLabel.TabIndex = 2;
			this.lbVersionLabel.Text = "label5";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Version label:";
			// 
			// bnClose
			// 
			this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnClose.Location = new System.Drawing.Point(728, 6);
			this.bnClose.Name = "bnClose";
			this.bnClose.Size = new System.Drawing.Size(75, 23);
			this.bnClose.TabIndex = 0;
			this.bnClose.Text = "Close";
			this.bnClose.UseVisualStyleBackColor = true;
			this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
			// 
			// panelEx2
			// 
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx2.Controls.Add(this.tvObjectTypes);
			this.panelEx2.Controls.Add(this.panelEx5);
			this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelEx2.Location = new System.Drawing.Point(0, 0);
			this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(288, 436);
			this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 16;
			this.panelEx2.ThemeAware = true;
			// 
			// tvObjectTypes
			// 
			this.tvObjectTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvObjectTypes.HideSelection = false;
			this.tvObjectTypes.Location = new System.Drawing.Point(0, 25);
			this.tvObjectTypes.Name = "tvObjectTypes";
			this.tvObjectTypes.Size = new System.Drawing.Size(288, 411);
			this.tvObjectTypes.TabIndex = 13;
			this.tvObjectTypes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvObjectTypes_AfterSelect);
			// 
			// panelEx5
			// 
			this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx5.Controls.Add(this.label1);
			this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx5.Location = new System.Drawing.Point(0, 0);
			this.panelEx5.Name = "panelEx5";
			this.panelEx5.Size = new System.Drawing.Size(288, 25);
			this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx5.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)51;
			this.panelEx5.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)52;
			this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx5.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
			this.panelEx5.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
			this.panelEx5.Style.GradientAngle = 90;
			this.panelEx5.TabIndex = 0;
			this.panelEx5.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Database Schema";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(288, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 436);
			this.splitter1.TabIndex = 17;
			this.splitter1.TabStop = false;
			// 
			// panelEx3
			// 
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx3.Controls.Add(this.synEditCreationScript);
			this.panelEx3.Controls.Add(this.panelEx7);
			this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx3.Location = new System.Drawing.Point(291, 204);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(524, 232);
			this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx3.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)51;
			this.panelEx3.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)52;
			this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx3.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
			this.panelEx3.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 18;
			this.panelEx3.Text = "panelEx3";
			// 
			// synEditCreationScript
			// 
			this.synEditCreationScript.BackColor = System.Drawing.SystemColors.Window;
			this.synEditCreationScript.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.synEditCreationScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.synEditCreationScript.Font = new System.Drawing.Font("Courier New", 10F);
			this.synEditCreationScript.Gutter.Visible = false;
			this.synEditCreationScript.Lexer = this.MS_SQLParser;
			this.synEditCreationScript.Location = new System.Drawing.Point(0, 26);
			this.synEditCreationScript.Name = "synEditCreationScript";
			this.synEditCreationScript.Size = new System.Drawing.Size(524, 206);
			this.synEditCreationScript.TabIndex = 21;
			this.synEditCreationScript.Text = "";
			// 
			// panelEx7
			// 
			this.panelEx7.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx7.Controls.Add(this.label3);
			this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx7.Location = new System.Drawing.Point(0, 0);
			this.panelEx7.Name = "panelEx7";
			this.panelEx7.Size = new System.Drawing.Size(524, 26);
			this.panelEx7.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx7.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)51;
			this.panelEx7.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)52;
			this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx7.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
			this.panelEx7.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
			this.panelEx7.Style.GradientAngle = 90;
			this.panelEx7.TabIndex = 0;
			this.panelEx7.ThemeAware = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Creation Script";
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(291, 201);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(524, 3);
			this.splitter2.TabIndex = 19;
			this.splitter2.TabStop = false;
			// 
			// panelEx4
			// 
			this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx4.Controls.Add(this.lbObjects);
			this.panelEx4.Controls.Add(this.panelEx6);
			this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx4.Location = new System.Drawing.Point(291, 0);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(524, 201);
			this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx4.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)51;
			this.panelEx4.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)52;
			this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx4.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
			this.panelEx4.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
			this.panelEx4.Style.GradientAngle = 90;
			this.panelEx4.TabIndex = 21;
			this.panelEx4.Text = "panelEx4";
			// 
			// lbObjects
			// 
			this.lbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbObjects.FormattingEnabled = true;
			this.lbObjects.HorizontalScrollbar = true;
			this.lbObjects.IntegralHeight = false;
			this.lbObjects.Location = new System.Drawing.Point(0, 25);
			this.lbObjects.Name = "lbObjects";
			this.lbObjects.Size = new System.Drawing.Size(524, 176);
			this.lbObjects.TabIndex = 17;
			this.lbObjects.SelectedIndexChanged += new System.EventHandler(this.lbObjects_SelectedIndexChanged);
			// 
			// panelEx6
			// 
			this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx6.Controls.Add(this.label2);
			this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx6.Location = new System.Drawing.Point(0, 0);
			this.panelEx6.Name = "panelEx6";
			this.panelEx6.Size = new System.Drawing.Size(524, 25);
			this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx6.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)51;
			this.panelEx6.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)52;
			this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx6.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)53;
			this.panelEx6.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
			this.panelEx6.Style.GradientAngle = 90;
			this.panelEx6.TabIndex = 0;
			this.panelEx6.ThemeAware = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Objects";
			// 
			// SchemaBrowserDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(815, 471);
			this.Controls.Add(this.panelEx4);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panelEx3);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelEx2);
			this.Controls.Add(this.panelEx1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SchemaBrowserDlg";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Browse Schema";
			this.Load += new System.EventHandler(this.SchemaBrowserDlg_Load);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.panelEx2.ResumeLayout(false);
			this.panelEx5.ResumeLayout(false);
			this.panelEx5.PerformLayout();
			this.panelEx3.ResumeLayout(false);
			this.panelEx7.ResumeLayout(false);
			this.panelEx7.PerformLayout();
			this.panelEx4.ResumeLayout(false);
			this.panelEx6.ResumeLayout(false);
			this.panelEx6.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private QWhale.Syntax.Parser MS_SQLParser;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.Windows.Forms.Button bnClose;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private System.Windows.Forms.Splitter splitter1;
		private DevComponents.DotNetBar.PanelEx panelEx3;
		private System.Windows.Forms.Splitter splitter2;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private System.Windows.Forms.TreeView tvObjectTypes;
		private DevComponents.DotNetBar.PanelEx panelEx5;
		private QWhale.Editor.SyntaxEdit synEditCreationScript;
		private DevComponents.DotNetBar.PanelEx panelEx7;
		private System.Windows.Forms.ListBox lbObjects;
		private DevComponents.DotNetBar.PanelEx panelEx6;
		private System.Windows.Forms.Label lbVersionLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
	}
}
