namespace SSMConsole.Compare_Dialogs
{
    partial class PickDatabasesDlg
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptureTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptureTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickDatabasesDlg));
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnDB1Archive = new System.Windows.Forms.Panel();
            this.bnDB1ShowSchema = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.comboDB1ArchivedServer = new SSMConsole.SavedSchemaServersComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboDB1ArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.pnDB1Live = new System.Windows.Forms.Panel();
            this.comboDB1RunningServer = new SSMConsole.RegistredServersComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboDB1RunningDatabase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uComboDB1Label = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rbDB1ArchivedSchema = new System.Windows.Forms.RadioButton();
            this.rbDB1RunningServer = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnDB2Archive = new System.Windows.Forms.Panel();
            this.bnDB2ShowSchema = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboDB2ArchivedServer = new SSMConsole.SavedSchemaServersComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.uComboDB2Label = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.comboDB2ArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.rbDB2ArchivedSchema = new System.Windows.Forms.RadioButton();
            this.pnDB2Live = new System.Windows.Forms.Panel();
            this.comboDB2RunningServer = new SSMConsole.RegistredServersComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboDB2RunningDatabase = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rbDB2RunningServer = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.pnDB1Archive.SuspendLayout();
            this.pnDB1Live.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB1Label)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.pnDB2Archive.SuspendLayout();
            this.pnDB2Live.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB2Label)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(582, 245);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 18;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(500, 245);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 19;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnDB1Archive);
            this.groupBox1.Controls.Add(this.pnDB1Live);
            this.groupBox1.Controls.Add(this.rbDB1ArchivedSchema);
            this.groupBox1.Controls.Add(this.rbDB1RunningServer);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 227);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database 1";
            // 
            // pnDB1Archive
            // 
            this.pnDB1Archive.BackColor = System.Drawing.Color.Transparent;
            this.pnDB1Archive.Controls.Add(this.uComboDB1Label);
            this.pnDB1Archive.Controls.Add(this.bnDB1ShowSchema);
            this.pnDB1Archive.Controls.Add(this.label16);
            this.pnDB1Archive.Controls.Add(this.comboDB1ArchivedServer);
            this.pnDB1Archive.Controls.Add(this.label21);
            this.pnDB1Archive.Controls.Add(this.label22);
            this.pnDB1Archive.Controls.Add(this.comboDB1ArchivedDatabase);
            this.pnDB1Archive.Location = new System.Drawing.Point(23, 119);
            this.pnDB1Archive.Name = "pnDB1Archive";
            this.pnDB1Archive.Size = new System.Drawing.Size(292, 105);
            this.pnDB1Archive.TabIndex = 17;
            // 
            // bnDB1ShowSchema
            // 
            this.bnDB1ShowSchema.Location = new System.Drawing.Point(61, 79);
            this.bnDB1ShowSchema.Name = "bnDB1ShowSchema";
            this.bnDB1ShowSchema.Size = new System.Drawing.Size(228, 21);
            this.bnDB1ShowSchema.TabIndex = 12;
            this.bnDB1ShowSchema.Text = "View archived schema";
            this.bnDB1ShowSchema.UseVisualStyleBackColor = true;
            this.bnDB1ShowSchema.Click += new System.EventHandler(this.bnDB1ShowSchema_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(16, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Server";
            // 
            // comboDB1ArchivedServer
            // 
            this.comboDB1ArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDB1ArchivedServer.FormattingEnabled = true;
            this.comboDB1ArchivedServer.Location = new System.Drawing.Point(61, 5);
            this.comboDB1ArchivedServer.Name = "comboDB1ArchivedServer";
            this.comboDB1ArchivedServer.Size = new System.Drawing.Size(228, 21);
            this.comboDB1ArchivedServer.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(1, 34);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Database";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(21, 58);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Label";
            // 
            // comboDB1ArchivedDatabase
            // 
            this.comboDB1ArchivedDatabase.FormattingEnabled = true;
            this.comboDB1ArchivedDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboDB1ArchivedDatabase.Name = "comboDB1ArchivedDatabase";
            this.comboDB1ArchivedDatabase.Size = new System.Drawing.Size(228, 21);
            this.comboDB1ArchivedDatabase.TabIndex = 9;
            // 
            // pnDB1Live
            // 
            this.pnDB1Live.BackColor = System.Drawing.Color.Transparent;
            this.pnDB1Live.Controls.Add(this.comboDB1RunningServer);
            this.pnDB1Live.Controls.Add(this.label4);
            this.pnDB1Live.Controls.Add(this.comboDB1RunningDatabase);
            this.pnDB1Live.Controls.Add(this.label2);
            this.pnDB1Live.Location = new System.Drawing.Point(23, 36);
            this.pnDB1Live.Name = "pnDB1Live";
            this.pnDB1Live.Size = new System.Drawing.Size(292, 60);
            this.pnDB1Live.TabIndex = 16;
            // 
            // comboDB1RunningServer
            // 
            this.comboDB1RunningServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDB1RunningServer.FormattingEnabled = true;
            this.comboDB1RunningServer.Location = new System.Drawing.Point(61, 5);
            this.comboDB1RunningServer.Name = "comboDB1RunningServer";
            this.comboDB1RunningServer.Size = new System.Drawing.Size(228, 21);
            this.comboDB1RunningServer.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Server";
            // 
            // comboDB1RunningDatabase
            // 
            this.comboDB1RunningDatabase.FormattingEnabled = true;
            this.comboDB1RunningDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboDB1RunningDatabase.Name = "comboDB1RunningDatabase";
            this.comboDB1RunningDatabase.Size = new System.Drawing.Size(228, 21);
            this.comboDB1RunningDatabase.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(1, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Database";
            // 
            // uComboDB1Label
            // 
            this.uComboDB1Label.AutoEdit = false;
            this.uComboDB1Label.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uComboDB1Label.DisplayLayout.Appearance = appearance1;
            this.uComboDB1Label.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 400;
            ultraGridColumn2.Format = "g";
            ultraGridColumn2.Header.Caption = "Capture Time";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 110;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.Header.Caption = "Status";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.uComboDB1Label.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uComboDB1Label.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uComboDB1Label.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB1Label.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.uComboDB1Label.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB1Label.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uComboDB1Label.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uComboDB1Label.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.uComboDB1Label.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uComboDB1Label.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uComboDB1Label.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uComboDB1Label.DisplayLayout.Override.CellAppearance = appearance9;
            this.uComboDB1Label.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uComboDB1Label.DisplayLayout.Override.CellPadding = 0;
            this.uComboDB1Label.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.uComboDB1Label.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.uComboDB1Label.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uComboDB1Label.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.uComboDB1Label.DisplayLayout.Override.RowAppearance = appearance12;
            this.uComboDB1Label.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uComboDB1Label.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uComboDB1Label.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uComboDB1Label.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uComboDB1Label.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.uComboDB1Label.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uComboDB1Label.DisplayMember = "Label";
            this.uComboDB1Label.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.uComboDB1Label.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.uComboDB1Label.DropDownWidth = 600;
            this.uComboDB1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uComboDB1Label.LimitToList = true;
            this.uComboDB1Label.Location = new System.Drawing.Point(61, 54);
            this.uComboDB1Label.MaxDropDownItems = 20;
            this.uComboDB1Label.Name = "uComboDB1Label";
            this.uComboDB1Label.Size = new System.Drawing.Size(228, 22);
            this.uComboDB1Label.TabIndex = 16;
            this.uComboDB1Label.ValueMember = "recno";
            // 
            // rbDB1ArchivedSchema
            // 
            this.rbDB1ArchivedSchema.AutoSize = true;
            this.rbDB1ArchivedSchema.BackColor = System.Drawing.Color.Transparent;
            this.rbDB1ArchivedSchema.Location = new System.Drawing.Point(6, 100);
            this.rbDB1ArchivedSchema.Name = "rbDB1ArchivedSchema";
            this.rbDB1ArchivedSchema.Size = new System.Drawing.Size(107, 17);
            this.rbDB1ArchivedSchema.TabIndex = 16;
            this.rbDB1ArchivedSchema.Text = "Archived schema";
            this.rbDB1ArchivedSchema.UseVisualStyleBackColor = false;
            // 
            // rbDB1RunningServer
            // 
            this.rbDB1RunningServer.AutoSize = true;
            this.rbDB1RunningServer.BackColor = System.Drawing.Color.Transparent;
            this.rbDB1RunningServer.Checked = true;
            this.rbDB1RunningServer.Location = new System.Drawing.Point(6, 17);
            this.rbDB1RunningServer.Name = "rbDB1RunningServer";
            this.rbDB1RunningServer.Size = new System.Drawing.Size(92, 17);
            this.rbDB1RunningServer.TabIndex = 15;
            this.rbDB1RunningServer.TabStop = true;
            this.rbDB1RunningServer.Text = "Live database";
            this.rbDB1RunningServer.UseVisualStyleBackColor = false;
            this.rbDB1RunningServer.CheckedChanged += new System.EventHandler(this.rbDB1RunningServer_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnDB2Archive);
            this.groupBox2.Controls.Add(this.rbDB2ArchivedSchema);
            this.groupBox2.Controls.Add(this.pnDB2Live);
            this.groupBox2.Controls.Add(this.rbDB2RunningServer);
            this.groupBox2.Location = new System.Drawing.Point(339, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(321, 227);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database 2";
            // 
            // pnDB2Archive
            // 
            this.pnDB2Archive.BackColor = System.Drawing.Color.Transparent;
            this.pnDB2Archive.Controls.Add(this.uComboDB2Label);
            this.pnDB2Archive.Controls.Add(this.bnDB2ShowSchema);
            this.pnDB2Archive.Controls.Add(this.label6);
            this.pnDB2Archive.Controls.Add(this.comboDB2ArchivedServer);
            this.pnDB2Archive.Controls.Add(this.label7);
            this.pnDB2Archive.Controls.Add(this.label8);
            this.pnDB2Archive.Controls.Add(this.comboDB2ArchivedDatabase);
            this.pnDB2Archive.Location = new System.Drawing.Point(23, 119);
            this.pnDB2Archive.Name = "pnDB2Archive";
            this.pnDB2Archive.Size = new System.Drawing.Size(292, 105);
            this.pnDB2Archive.TabIndex = 19;
            // 
            // bnDB2ShowSchema
            // 
            this.bnDB2ShowSchema.Location = new System.Drawing.Point(61, 79);
            this.bnDB2ShowSchema.Name = "bnDB2ShowSchema";
            this.bnDB2ShowSchema.Size = new System.Drawing.Size(228, 21);
            this.bnDB2ShowSchema.TabIndex = 13;
            this.bnDB2ShowSchema.Text = "View archived schema";
            this.bnDB2ShowSchema.UseVisualStyleBackColor = true;
            this.bnDB2ShowSchema.Click += new System.EventHandler(this.bnDB2ShowSchema_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(18, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Server";
            // 
            // comboDB2ArchivedServer
            // 
            this.comboDB2ArchivedServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDB2ArchivedServer.FormattingEnabled = true;
            this.comboDB2ArchivedServer.Location = new System.Drawing.Point(61, 5);
            this.comboDB2ArchivedServer.Name = "comboDB2ArchivedServer";
            this.comboDB2ArchivedServer.Size = new System.Drawing.Size(228, 21);
            this.comboDB2ArchivedServer.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(3, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Database";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(23, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Label";
            // 
            // uComboDB2Label
            // 
            this.uComboDB2Label.AutoEdit = false;
            this.uComboDB2Label.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uComboDB2Label.DisplayLayout.Appearance = appearance14;
            this.uComboDB2Label.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn5.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 400;
            ultraGridColumn6.Format = "g";
            ultraGridColumn6.Header.Caption = "Capture Time";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 110;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn8.Header.Caption = "Status";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 86;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.uComboDB2Label.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uComboDB2Label.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uComboDB2Label.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB2Label.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.uComboDB2Label.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB2Label.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uComboDB2Label.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uComboDB2Label.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.uComboDB2Label.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uComboDB2Label.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uComboDB2Label.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uComboDB2Label.DisplayLayout.Override.CellAppearance = appearance21;
            this.uComboDB2Label.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uComboDB2Label.DisplayLayout.Override.CellPadding = 0;
            this.uComboDB2Label.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.uComboDB2Label.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.uComboDB2Label.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uComboDB2Label.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.uComboDB2Label.DisplayLayout.Override.RowAppearance = appearance24;
            this.uComboDB2Label.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uComboDB2Label.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.uComboDB2Label.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uComboDB2Label.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uComboDB2Label.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.uComboDB2Label.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uComboDB2Label.DisplayMember = "Label";
            this.uComboDB2Label.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.uComboDB2Label.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.uComboDB2Label.DropDownWidth = 600;
            this.uComboDB2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uComboDB2Label.LimitToList = true;
            this.uComboDB2Label.Location = new System.Drawing.Point(61, 54);
            this.uComboDB2Label.MaxDropDownItems = 20;
            this.uComboDB2Label.Name = "uComboDB2Label";
            this.uComboDB2Label.Size = new System.Drawing.Size(228, 22);
            this.uComboDB2Label.TabIndex = 17;
            this.uComboDB2Label.ValueMember = "recno";
            // 
            // comboDB2ArchivedDatabase
            // 
            this.comboDB2ArchivedDatabase.FormattingEnabled = true;
            this.comboDB2ArchivedDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboDB2ArchivedDatabase.Name = "comboDB2ArchivedDatabase";
            this.comboDB2ArchivedDatabase.Size = new System.Drawing.Size(228, 21);
            this.comboDB2ArchivedDatabase.TabIndex = 9;
            // 
            // rbDB2ArchivedSchema
            // 
            this.rbDB2ArchivedSchema.AutoSize = true;
            this.rbDB2ArchivedSchema.BackColor = System.Drawing.Color.Transparent;
            this.rbDB2ArchivedSchema.Location = new System.Drawing.Point(8, 100);
            this.rbDB2ArchivedSchema.Name = "rbDB2ArchivedSchema";
            this.rbDB2ArchivedSchema.Size = new System.Drawing.Size(107, 17);
            this.rbDB2ArchivedSchema.TabIndex = 18;
            this.rbDB2ArchivedSchema.Text = "Archived schema";
            this.rbDB2ArchivedSchema.UseVisualStyleBackColor = false;
            // 
            // pnDB2Live
            // 
            this.pnDB2Live.BackColor = System.Drawing.Color.Transparent;
            this.pnDB2Live.Controls.Add(this.comboDB2RunningServer);
            this.pnDB2Live.Controls.Add(this.label12);
            this.pnDB2Live.Controls.Add(this.comboDB2RunningDatabase);
            this.pnDB2Live.Controls.Add(this.label13);
            this.pnDB2Live.Location = new System.Drawing.Point(23, 36);
            this.pnDB2Live.Name = "pnDB2Live";
            this.pnDB2Live.Size = new System.Drawing.Size(292, 60);
            this.pnDB2Live.TabIndex = 17;
            // 
            // comboDB2RunningServer
            // 
            this.comboDB2RunningServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDB2RunningServer.FormattingEnabled = true;
            this.comboDB2RunningServer.Location = new System.Drawing.Point(61, 5);
            this.comboDB2RunningServer.Name = "comboDB2RunningServer";
            this.comboDB2RunningServer.Size = new System.Drawing.Size(228, 21);
            this.comboDB2RunningServer.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(18, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Server";
            // 
            // comboDB2RunningDatabase
            // 
            this.comboDB2RunningDatabase.FormattingEnabled = true;
            this.comboDB2RunningDatabase.Location = new System.Drawing.Point(61, 30);
            this.comboDB2RunningDatabase.Name = "comboDB2RunningDatabase";
            this.comboDB2RunningDatabase.Size = new System.Drawing.Size(228, 21);
            this.comboDB2RunningDatabase.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(3, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Database";
            // 
            // rbDB2RunningServer
            // 
            this.rbDB2RunningServer.AutoSize = true;
            this.rbDB2RunningServer.Checked = true;
            this.rbDB2RunningServer.Location = new System.Drawing.Point(8, 17);
            this.rbDB2RunningServer.Name = "rbDB2RunningServer";
            this.rbDB2RunningServer.Size = new System.Drawing.Size(94, 17);
            this.rbDB2RunningServer.TabIndex = 2;
            this.rbDB2RunningServer.TabStop = true;
            this.rbDB2RunningServer.Text = "Live Database";
            this.rbDB2RunningServer.UseVisualStyleBackColor = true;
            this.rbDB2RunningServer.CheckedChanged += new System.EventHandler(this.rbDB2RunningServer_CheckedChanged);
            // 
            // PickDatabasesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 274);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PickDatabasesDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Source and Target Databases";
            this.Load += new System.EventHandler(this.PickDatabasesDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnDB1Archive.ResumeLayout(false);
            this.pnDB1Archive.PerformLayout();
            this.pnDB1Live.ResumeLayout(false);
            this.pnDB1Live.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB1Label)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnDB2Archive.ResumeLayout(false);
            this.pnDB2Archive.PerformLayout();
            this.pnDB2Live.ResumeLayout(false);
            this.pnDB2Live.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB2Label)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
