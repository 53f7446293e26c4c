namespace SSMConsole.Wizard_Pages
{
    partial class AdhocCompare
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn288 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn289 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptureTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn292 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("recno");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn293 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaStatus");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdhocCompare));
            this.AdhocWizard = new DevComponents.DotNetBar.Wizard();
            this.Welcome = new DevComponents.DotNetBar.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SelectDatabases = new DevComponents.DotNetBar.WizardPage();
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.pnDB1Archive = new System.Windows.Forms.Panel();
            this.uComboDB1Label = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.bnDB1ShowSchema = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.comboDB1ArchivedServer = new SavedSchemaServersComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboDB1ArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.pnDB1Live = new System.Windows.Forms.Panel();
            this.comboDB1RunningServer = new RegistredServersComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboDB1RunningDatabase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbDB1ArchivedSchema = new System.Windows.Forms.RadioButton();
            this.rbDB1RunningServer = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnDB2Archive = new System.Windows.Forms.Panel();
            this.uComboDB2Label = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.bnDB2ShowSchema = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboDB2ArchivedServer = new SavedSchemaServersComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboDB2ArchivedDatabase = new System.Windows.Forms.ComboBox();
            this.rbDB2ArchivedSchema = new System.Windows.Forms.RadioButton();
            this.pnDB2Live = new System.Windows.Forms.Panel();
            this.comboDB2RunningServer = new RegistredServersComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboDB2RunningDatabase = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rbDB2RunningServer = new System.Windows.Forms.RadioButton();
            this.SelectObjects = new DevComponents.DotNetBar.WizardPage();
            this.bnClearAll = new System.Windows.Forms.Button();
            this.gbExclusionFilter = new System.Windows.Forms.GroupBox();
            this.bnEditExclusionFilter = new System.Windows.Forms.Button();
            this.lbExclusionFilters = new System.Windows.Forms.ListBox();
            this.bnAddExclusionFilter = new System.Windows.Forms.Button();
            this.bnRemoveExclusionSelected = new System.Windows.Forms.Button();
            this.bnSelectAll = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.bnDefaults = new System.Windows.Forms.Button();
            this.clbObjects = new MibeDexObjectsCheckedListBox();
            this.SelectOptions = new DevComponents.DotNetBar.WizardPage();
            this.bnUnSelectAllOptions = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.bnAllOptions = new System.Windows.Forms.Button();
            this.bnDefaultOptions = new System.Windows.Forms.Button();
            this.clbCompareOptions = new MibeDexOptionsCheckedListBox();
            this.AllDone = new DevComponents.DotNetBar.WizardPage();
            this.ubnShowCurrentPlans = new Infragistics.Win.Misc.UltraButton();
            this.lbWarning = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbComments = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.tbPlanName = new System.Windows.Forms.TextBox();
            this.lbPlanName = new System.Windows.Forms.Label();
            this.cbCreateSyncPlan = new System.Windows.Forms.CheckBox();
            this.cbRunCompareSyncNow = new System.Windows.Forms.CheckBox();
            this.AdhocWizard.SuspendLayout();
            this.Welcome.SuspendLayout();
            this.SelectDatabases.SuspendLayout();
            this.gbSource.SuspendLayout();
            this.pnDB1Archive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB1Label)).BeginInit();
            this.pnDB1Live.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnDB2Archive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB2Label)).BeginInit();
            this.pnDB2Live.SuspendLayout();
            this.SelectObjects.SuspendLayout();
            this.gbExclusionFilter.SuspendLayout();
            this.SelectOptions.SuspendLayout();
            this.AllDone.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdhocWizard
            // 
            this.AdhocWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.AdhocWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdhocWizard.FinishButtonTabIndex = 3;
            // 
            // 
            // 
            this.AdhocWizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.AdhocWizard.FooterStyle.BackColorGradientAngle = 90;
            this.AdhocWizard.FooterStyle.BorderBottomWidth = 1;
            this.AdhocWizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.AdhocWizard.FooterStyle.BorderLeftWidth = 1;
            this.AdhocWizard.FooterStyle.BorderRightWidth = 1;
            this.AdhocWizard.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.AdhocWizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.AdhocWizard.FooterStyle.BorderTopWidth = 1;
            this.AdhocWizard.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.AdhocWizard.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            // 
            // 
            // 
            this.AdhocWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.AdhocWizard.HeaderStyle.BackColorGradientAngle = 90;
            this.AdhocWizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.AdhocWizard.HeaderStyle.BorderBottomWidth = 1;
            this.AdhocWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.AdhocWizard.HeaderStyle.BorderLeftWidth = 1;
            this.AdhocWizard.HeaderStyle.BorderRightWidth = 1;
            this.AdhocWizard.HeaderStyle.BorderTopWidth = 1;
            this.AdhocWizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.AdhocWizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.AdhocWizard.HeaderDescriptionIndent = 56;
            this.AdhocWizard.HeaderImageSize = new System.Drawing.Size(48, 48);
            this.AdhocWizard.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.AdhocWizard.Location = new System.Drawing.Point(0, 0);
            this.AdhocWizard.Name = "AdhocWizard";
            this.AdhocWizard.Size = new System.Drawing.Size(694, 357);
            this.AdhocWizard.TabIndex = 0;
            this.AdhocWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.Welcome,
            this.SelectDatabases,
            this.SelectObjects,
            this.SelectOptions,
            this.AllDone});
            this.AdhocWizard.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.AdhocWizard_WizardPageChanged);
            this.AdhocWizard.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.AdhocWizard.Load += new System.EventHandler(this.AdhocWizard_Load);
            this.AdhocWizard.HelpButtonClick += new System.ComponentModel.CancelEventHandler(this.AdhocWizard_HelpButtonClick);
            this.AdhocWizard.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AdhocWizard_HelpRequested);
            // 
            // Welcome
            // 
            this.Welcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Welcome.Controls.Add(this.label5);
            this.Welcome.Controls.Add(this.label1);
            this.Welcome.Controls.Add(this.label3);
            this.Welcome.InteriorPage = false;
            this.Welcome.Location = new System.Drawing.Point(0, 0);
            this.Welcome.Name = "Welcome";
            // 
            // 
            // 
            this.Welcome.Style.BackColor = System.Drawing.Color.White;
            this.Welcome.Style.BackgroundImage = SSMConsole.Properties.Resources.WizardBitmap;
            this.Welcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.Welcome.Size = new System.Drawing.Size(694, 311);
            this.Welcome.TabIndex = 7;
            this.Welcome.Tag = "F1_using_the_compare_and_synchronize_wizard.html";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(203, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(477, 157);
            this.label5.TabIndex = 4;
            this.label5.Text = "This wizard will guide you through the process of comparing and synchronizing SQL" +
                " Server database schemas.";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new System.Drawing.Point(210, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(470, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the Compare and Synchronize Wizard";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(210, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // SelectDatabases
            // 
            this.SelectDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectDatabases.AntiAlias = false;
            this.SelectDatabases.Controls.Add(this.gbSource);
            this.SelectDatabases.Controls.Add(this.groupBox2);
            this.SelectDatabases.Location = new System.Drawing.Point(7, 72);
            this.SelectDatabases.Name = "SelectDatabases";
            this.SelectDatabases.PageDescription = "Select the locations and names of two databases whose schemas you want to compare." +
                "";
            this.SelectDatabases.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.SelectDatabases.PageTitle = "Select Databases";
            this.SelectDatabases.Size = new System.Drawing.Size(680, 227);
            this.SelectDatabases.TabIndex = 8;
            this.SelectDatabases.Tag = "F1_compare_and_synch_select_database_schemas_window.html";
            this.SelectDatabases.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.SelectDatabases_NextButtonClick);
            // 
            // gbSource
            // 
            this.gbSource.Controls.Add(this.pnDB1Archive);
            this.gbSource.Controls.Add(this.pnDB1Live);
            this.gbSource.Controls.Add(this.rbDB1ArchivedSchema);
            this.gbSource.Controls.Add(this.rbDB1RunningServer);
            this.gbSource.Location = new System.Drawing.Point(5, 0);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(321, 227);
            this.gbSource.TabIndex = 15;
            this.gbSource.TabStop = false;
            this.gbSource.Text = "Source";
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
            ultraGridColumn288.Header.VisiblePosition = 2;
            ultraGridColumn288.Hidden = true;
            ultraGridColumn289.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn289.Header.Caption = "Status";
            ultraGridColumn289.Header.VisiblePosition = 3;
            ultraGridColumn289.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn288,
            ultraGridColumn289});
            this.uComboDB1Label.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uComboDB1Label.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uComboDB1Label.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB1Label.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uComboDB1Label.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB1Label.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uComboDB1Label.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uComboDB1Label.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uComboDB1Label.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uComboDB1Label.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uComboDB1Label.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uComboDB1Label.DisplayLayout.Override.CellAppearance = appearance8;
            this.uComboDB1Label.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uComboDB1Label.DisplayLayout.Override.CellPadding = 0;
            this.uComboDB1Label.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB1Label.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.uComboDB1Label.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uComboDB1Label.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uComboDB1Label.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uComboDB1Label.DisplayLayout.Override.RowAppearance = appearance11;
            this.uComboDB1Label.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB1Label.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uComboDB1Label.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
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
            this.uComboDB1Label.TabIndex = 15;
            this.uComboDB1Label.ValueMember = "recno";
            // 
            // bnDB1ShowSchema
            // 
            this.bnDB1ShowSchema.Location = new System.Drawing.Point(61, 79);
            this.bnDB1ShowSchema.Name = "bnDB1ShowSchema";
            this.bnDB1ShowSchema.Size = new System.Drawing.Size(228, 21);
            this.bnDB1ShowSchema.TabIndex = 12;
            this.bnDB1ShowSchema.Text = "View archived schema";
            this.bnDB1ShowSchema.UseVisualStyleBackColor = true;
            this.bnDB1ShowSchema.Click += new System.EventHandler(this.bnShowSchema_Click);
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
            // rbDB1ArchivedSchema
            // 
            this.rbDB1ArchivedSchema.AutoSize = true;
            this.rbDB1ArchivedSchema.BackColor = System.Drawing.Color.Transparent;
            this.rbDB1ArchivedSchema.Location = new System.Drawing.Point(6, 100);
            this.rbDB1ArchivedSchema.Name = "rbDB1ArchivedSchema";
            this.rbDB1ArchivedSchema.Size = new System.Drawing.Size(99, 17);
            this.rbDB1ArchivedSchema.TabIndex = 16;
            this.rbDB1ArchivedSchema.Text = "Use a snapshot";
            this.rbDB1ArchivedSchema.UseVisualStyleBackColor = false;
            // 
            // rbDB1RunningServer
            // 
            this.rbDB1RunningServer.AutoSize = true;
            this.rbDB1RunningServer.BackColor = System.Drawing.Color.Transparent;
            this.rbDB1RunningServer.Checked = true;
            this.rbDB1RunningServer.Location = new System.Drawing.Point(6, 17);
            this.rbDB1RunningServer.Name = "rbDB1RunningServer";
            this.rbDB1RunningServer.Size = new System.Drawing.Size(119, 17);
            this.rbDB1RunningServer.TabIndex = 15;
            this.rbDB1RunningServer.TabStop = true;
            this.rbDB1RunningServer.Text = "Use a live database";
            this.rbDB1RunningServer.UseVisualStyleBackColor = false;
            this.rbDB1RunningServer.CheckedChanged += new System.EventHandler(this.rbDB1RunningServer_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnDB2Archive);
            this.groupBox2.Controls.Add(this.rbDB2ArchivedSchema);
            this.groupBox2.Controls.Add(this.pnDB2Live);
            this.groupBox2.Controls.Add(this.rbDB2RunningServer);
            this.groupBox2.Location = new System.Drawing.Point(332, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(321, 227);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Target";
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
            // uComboDB2Label
            // 
            this.uComboDB2Label.AutoEdit = false;
            this.uComboDB2Label.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uComboDB2Label.DisplayLayout.Appearance = appearance13;
            this.uComboDB2Label.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Width = 400;
            ultraGridColumn9.Format = "g";
            ultraGridColumn9.Header.Caption = "Capture Time";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 110;
            ultraGridColumn292.Header.VisiblePosition = 2;
            ultraGridColumn292.Hidden = true;
            ultraGridColumn293.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn293.Header.Caption = "Status";
            ultraGridColumn293.Header.VisiblePosition = 3;
            ultraGridColumn293.Width = 86;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn292,
            ultraGridColumn293});
            this.uComboDB2Label.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uComboDB2Label.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uComboDB2Label.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB2Label.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.uComboDB2Label.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uComboDB2Label.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uComboDB2Label.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uComboDB2Label.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.uComboDB2Label.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uComboDB2Label.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uComboDB2Label.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uComboDB2Label.DisplayLayout.Override.CellAppearance = appearance20;
            this.uComboDB2Label.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uComboDB2Label.DisplayLayout.Override.CellPadding = 0;
            this.uComboDB2Label.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.uComboDB2Label.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.uComboDB2Label.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.uComboDB2Label.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uComboDB2Label.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.uComboDB2Label.DisplayLayout.Override.RowAppearance = appearance23;
            this.uComboDB2Label.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uComboDB2Label.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uComboDB2Label.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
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
            this.uComboDB2Label.TabIndex = 16;
            this.uComboDB2Label.ValueMember = "recno";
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
            this.rbDB2ArchivedSchema.Size = new System.Drawing.Size(99, 17);
            this.rbDB2ArchivedSchema.TabIndex = 18;
            this.rbDB2ArchivedSchema.Text = "Use a snapshot";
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
            this.rbDB2RunningServer.Size = new System.Drawing.Size(119, 17);
            this.rbDB2RunningServer.TabIndex = 2;
            this.rbDB2RunningServer.TabStop = true;
            this.rbDB2RunningServer.Text = "Use a live database";
            this.rbDB2RunningServer.UseVisualStyleBackColor = true;
            this.rbDB2RunningServer.CheckedChanged += new System.EventHandler(this.rbDB2RunningServer_CheckedChanged);
            // 
            // SelectObjects
            // 
            this.SelectObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectObjects.AntiAlias = false;
            this.SelectObjects.Controls.Add(this.bnClearAll);
            this.SelectObjects.Controls.Add(this.gbExclusionFilter);
            this.SelectObjects.Controls.Add(this.bnSelectAll);
            this.SelectObjects.Controls.Add(this.label14);
            this.SelectObjects.Controls.Add(this.bnDefaults);
            this.SelectObjects.Controls.Add(this.clbObjects);
            this.SelectObjects.Location = new System.Drawing.Point(7, 72);
            this.SelectObjects.Name = "SelectObjects";
            this.SelectObjects.PageDescription = "Select the schema objects to compare.";
            this.SelectObjects.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.SelectObjects.PageTitle = "Select Objects";
            this.SelectObjects.Size = new System.Drawing.Size(680, 227);
            this.SelectObjects.TabIndex = 9;
            this.SelectObjects.Tag = "F1_Compare_and_synch_select_objects_window.html";
            // 
            // bnClearAll
            // 
            this.bnClearAll.Location = new System.Drawing.Point(-1, 124);
            this.bnClearAll.Name = "bnClearAll";
            this.bnClearAll.Size = new System.Drawing.Size(59, 48);
            this.bnClearAll.TabIndex = 41;
            this.bnClearAll.Text = "Unselect All Objects";
            this.bnClearAll.UseVisualStyleBackColor = true;
            this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
            // 
            // gbExclusionFilter
            // 
            this.gbExclusionFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbExclusionFilter.Controls.Add(this.bnEditExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.lbExclusionFilters);
            this.gbExclusionFilter.Controls.Add(this.bnAddExclusionFilter);
            this.gbExclusionFilter.Controls.Add(this.bnRemoveExclusionSelected);
            this.gbExclusionFilter.Location = new System.Drawing.Point(352, 1);
            this.gbExclusionFilter.Name = "gbExclusionFilter";
            this.gbExclusionFilter.Size = new System.Drawing.Size(327, 225);
            this.gbExclusionFilter.TabIndex = 40;
            this.gbExclusionFilter.TabStop = false;
            this.gbExclusionFilter.Text = "Object Exclusion Filters";
            // 
            // bnEditExclusionFilter
            // 
            this.bnEditExclusionFilter.Location = new System.Drawing.Point(256, 76);
            this.bnEditExclusionFilter.Name = "bnEditExclusionFilter";
            this.bnEditExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnEditExclusionFilter.TabIndex = 36;
            this.bnEditExclusionFilter.Text = "Edit Exclusion Filter";
            this.bnEditExclusionFilter.UseVisualStyleBackColor = true;
            this.bnEditExclusionFilter.Click += new System.EventHandler(this.bnEditExclusionFilter_Click);
            // 
            // lbExclusionFilters
            // 
            this.lbExclusionFilters.FormattingEnabled = true;
            this.lbExclusionFilters.Location = new System.Drawing.Point(7, 18);
            this.lbExclusionFilters.Name = "lbExclusionFilters";
            this.lbExclusionFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbExclusionFilters.Size = new System.Drawing.Size(243, 199);
            this.lbExclusionFilters.TabIndex = 35;
            this.lbExclusionFilters.SelectedIndexChanged += new System.EventHandler(this.lbExclusionFilters_SelectedIndexChanged);
            // 
            // bnAddExclusionFilter
            // 
            this.bnAddExclusionFilter.Location = new System.Drawing.Point(256, 18);
            this.bnAddExclusionFilter.Name = "bnAddExclusionFilter";
            this.bnAddExclusionFilter.Size = new System.Drawing.Size(65, 54);
            this.bnAddExclusionFilter.TabIndex = 33;
            this.bnAddExclusionFilter.Text = "Add Exclusion Filter";
            this.bnAddExclusionFilter.UseVisualStyleBackColor = true;
            this.bnAddExclusionFilter.Click += new System.EventHandler(this.bnAddExclusionFilter_Click);
            // 
            // bnRemoveExclusionSelected
            // 
            this.bnRemoveExclusionSelected.Location = new System.Drawing.Point(256, 169);
            this.bnRemoveExclusionSelected.Name = "bnRemoveExclusionSelected";
            this.bnRemoveExclusionSelected.Size = new System.Drawing.Size(65, 48);
            this.bnRemoveExclusionSelected.TabIndex = 34;
            this.bnRemoveExclusionSelected.Text = "Remove Selected Filter";
            this.bnRemoveExclusionSelected.UseVisualStyleBackColor = true;
            this.bnRemoveExclusionSelected.Click += new System.EventHandler(this.bnRemoveExclusionSelected_Click);
            // 
            // bnSelectAll
            // 
            this.bnSelectAll.Location = new System.Drawing.Point(-1, 70);
            this.bnSelectAll.Name = "bnSelectAll";
            this.bnSelectAll.Size = new System.Drawing.Size(59, 48);
            this.bnSelectAll.TabIndex = 37;
            this.bnSelectAll.Text = "Select All Objects";
            this.bnSelectAll.UseVisualStyleBackColor = true;
            this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(66, -2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Object to compare";
            // 
            // bnDefaults
            // 
            this.bnDefaults.Location = new System.Drawing.Point(-1, 12);
            this.bnDefaults.Name = "bnDefaults";
            this.bnDefaults.Size = new System.Drawing.Size(59, 52);
            this.bnDefaults.TabIndex = 36;
            this.bnDefaults.Text = "Select Default Objects";
            this.bnDefaults.UseVisualStyleBackColor = true;
            this.bnDefaults.Click += new System.EventHandler(this.bnDefaults_Click);
            // 
            // clbObjects
            // 
            this.clbObjects.CheckOnClick = true;
            this.clbObjects.FormattingEnabled = true;
            this.clbObjects.HorizontalScrollbar = true;
            this.clbObjects.Items.AddRange(new object[] {
            "Table",
            "View",
            "Stored procedure",
            "User-defined data type",
            "User-defined function",
            "Database user",
            "Database role",
            "Primary key constraint",
            "Unique key constraint",
            "Index",
            "Foreign key constraint",
            "Default constraint",
            "Check constraint",
            "Trigger",
            "Default",
            "Rule",
            "Permission",
            "Extended property",
            "Full-text catalog",
            "2005 Schema",
            "2005 certificate",
            "2005 asymmetric key",
            "2005 symmetric key",
            "2005 partition function",
            "2005 partition scheme",
            "2005 synonym",
            "2005 assembly",
            "2005 user-defined aggregate",
            "2005 user-defined type",
            "2005 xml schema collection",
            "2005 message type for Service Broker",
            "2005 contract for Service Broker",
            "2005 queue for Service Broker",
            "2005 Service Broker route",
            "2005 Service Broker service",
            "2005 database DDL trigger"});
            this.clbObjects.Location = new System.Drawing.Point(64, 12);
            this.clbObjects.m_checkedMask = ((ulong)(0ul));
            this.clbObjects.Name = "clbObjects";
            this.clbObjects.Size = new System.Drawing.Size(279, 214);
            this.clbObjects.TabIndex = 38;
            this.clbObjects.SelectedIndexChanged += new System.EventHandler(this.clbObjects_SelectedIndexChanged);
            // 
            // SelectOptions
            // 
            this.SelectOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectOptions.AntiAlias = false;
            this.SelectOptions.Controls.Add(this.bnUnSelectAllOptions);
            this.SelectOptions.Controls.Add(this.label15);
            this.SelectOptions.Controls.Add(this.bnAllOptions);
            this.SelectOptions.Controls.Add(this.bnDefaultOptions);
            this.SelectOptions.Controls.Add(this.clbCompareOptions);
            this.SelectOptions.Location = new System.Drawing.Point(7, 72);
            this.SelectOptions.Name = "SelectOptions";
            this.SelectOptions.PageDescription = "Select options to use in the comparison.";
            this.SelectOptions.PageHeaderImage = global::SSMConsole.Properties.Resources.header;
            this.SelectOptions.PageTitle = "Select Comparison Options";
            this.SelectOptions.Size = new System.Drawing.Size(680, 227);
            this.SelectOptions.TabIndex = 10;
            this.SelectOptions.Tag = "F1_compare_and_synch_select_comparison_options_window.html";
            // 
            // bnUnSelectAllOptions
            // 
            this.bnUnSelectAllOptions.Location = new System.Drawing.Point(0, 126);
            this.bnUnSelectAllOptions.Name = "bnUnSelectAllOptions";
            this.bnUnSelectAllOptions.Size = new System.Drawing.Size(59, 48);
            this.bnUnSelectAllOptions.TabIndex = 39;
            this.bnUnSelectAllOptions.Text = "Unselect All Options";
            this.bnUnSelectAllOptions.UseVisualStyleBackColor = true;
            this.bnUnSelectAllOptions.Click += new System.EventHandler(this.bnUnSelectAllOptions_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(67, -2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 13);
            this.label15.TabIndex = 38;
            this.label15.Text = "Comparison options";
            // 
            // bnAllOptions
            // 
            this.bnAllOptions.Location = new System.Drawing.Point(0, 72);
            this.bnAllOptions.Name = "bnAllOptions";
            this.bnAllOptions.Size = new System.Drawing.Size(59, 48);
            this.bnAllOptions.TabIndex = 36;
            this.bnAllOptions.Text = "Select All Options";
            this.bnAllOptions.UseVisualStyleBackColor = true;
            this.bnAllOptions.Click += new System.EventHandler(this.bnAllOptions_Click);
            // 
            // bnDefaultOptions
            // 
            this.bnDefaultOptions.Location = new System.Drawing.Point(0, 14);
            this.bnDefaultOptions.Name = "bnDefaultOptions";
            this.bnDefaultOptions.Size = new System.Drawing.Size(59, 52);
            this.bnDefaultOptions.TabIndex = 35;
            this.bnDefaultOptions.Text = "Select Default Options";
            this.bnDefaultOptions.UseVisualStyleBackColor = true;
            this.bnDefaultOptions.Click += new System.EventHandler(this.bnDefaultOptions_Click);
            // 
            // clbCompareOptions
            // 
            this.clbCompareOptions.CheckOnClick = true;
            this.clbCompareOptions.FormattingEnabled = true;
            this.clbCompareOptions.HorizontalScrollbar = true;
            this.clbCompareOptions.Items.AddRange(new object[] {
            "Ignore spaces, tabs, and line breaks when evaluating object statements.",
            "Ignore character case when evaluating object statements.",
            "Compare FILLFACTOR property of primary keys, unique constraints and indexes.",
            "Compare PAD_INDEX property of indexes..",
            "Compare STATISTICS_NORECOMPUTE property of indexes.",
            "Generate commands to bind rules to columns.",
            "Generate commands to bind rules to user-defined data types.",
            "Bind rule to columns or user-defined data types with futureonly option.",
            "Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part" +
                " of the comparison.",
            "Generate commands to bind defaults to columns.",
            "Generate commands to bind defaults to user-defined data types.",
            "Bind defaults to columns and user-defined data types with futureonly option.",
            "Ignore SQL Server comments on views.",
            "Ignore SQL Server comments on stored procedures.",
            "Ignore SQL Server comments on user-defined functions.",
            "Ignore SQL Server comments on triggers.",
            "Wrap the synchronization script with a SQL Server transaction.",
            "Compare and synchronize objects with invalid dependencies.",
            "Compare and synchronize encrypted objects.",
            "Ignore ANSI_NULL settings when evaluating views, stored procedures, functions a" +
                "nd triggers.",
            "Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, func" +
                "tions and triggers.",
            "Compare both name and the default constraint text.",
            "Compare and synchronize column ordinal which is the order a column appears in a" +
                " table."});
            this.clbCompareOptions.Location = new System.Drawing.Point(65, 14);
            this.clbCompareOptions.m_checkedMask = ((ulong)(0ul));
            this.clbCompareOptions.Name = "clbCompareOptions";
            this.clbCompareOptions.Size = new System.Drawing.Size(610, 214);
            this.clbCompareOptions.TabIndex = 37;
            // 
            // AllDone
            // 
            this.AllDone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AllDone.AntiAlias = false;
            this.AllDone.Controls.Add(this.ubnShowCurrentPlans);
            this.AllDone.Controls.Add(this.lbWarning);
            this.AllDone.Controls.Add(this.label20);
            this.AllDone.Controls.Add(this.label19);
            this.AllDone.Controls.Add(this.lbComments);
            this.AllDone.Controls.Add(this.tbComments);
            this.AllDone.Controls.Add(this.tbPlanName);
            this.AllDone.Controls.Add(this.lbPlanName);
            this.AllDone.Controls.Add(this.cbCreateSyncPlan);
            this.AllDone.Controls.Add(this.cbRunCompareSyncNow);
            this.AllDone.InteriorPage = false;
            this.AllDone.Location = new System.Drawing.Point(0, 0);
            this.AllDone.Name = "AllDone";
            // 
            // 
            // 
            this.AllDone.Style.BackColor = System.Drawing.Color.White;
            this.AllDone.Size = new System.Drawing.Size(694, 311);
            this.AllDone.TabIndex = 11;
            this.AllDone.Tag = "F1_compare_and_synch_execution_options_window.html";
            // 
            // ubnShowCurrentPlans
            // 
            this.ubnShowCurrentPlans.Location = new System.Drawing.Point(521, 76);
            this.ubnShowCurrentPlans.Name = "ubnShowCurrentPlans";
            this.ubnShowCurrentPlans.Size = new System.Drawing.Size(161, 23);
            this.ubnShowCurrentPlans.TabIndex = 26;
            this.ubnShowCurrentPlans.Text = "Previously Assigned Names";
            this.ubnShowCurrentPlans.Click += new System.EventHandler(this.ubnShowCurrentPlans_Click);
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.BackColor = System.Drawing.Color.Transparent;
            this.lbWarning.ForeColor = System.Drawing.Color.Red;
            this.lbWarning.Location = new System.Drawing.Point(185, 100);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(275, 13);
            this.lbWarning.TabIndex = 25;
            this.lbWarning.Text = "Plan names must be unique and can not contain spaces.";
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(83, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(581, 13);
            this.label20.TabIndex = 21;
            this.label20.Text = "Select whether to store and schedule a synchronization plan and whether to run th" +
                "e comparison and synchronization now.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(25, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(188, 24);
            this.label19.TabIndex = 20;
            this.label19.Text = "Execution Options ";
            // 
            // lbComments
            // 
            this.lbComments.AutoSize = true;
            this.lbComments.BackColor = System.Drawing.Color.Transparent;
            this.lbComments.Location = new System.Drawing.Point(122, 119);
            this.lbComments.Name = "lbComments";
            this.lbComments.Size = new System.Drawing.Size(59, 13);
            this.lbComments.TabIndex = 19;
            this.lbComments.Text = "Comments:";
            // 
            // tbComments
            // 
            this.tbComments.Location = new System.Drawing.Point(185, 119);
            this.tbComments.MaxLength = 1000;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(497, 96);
            this.tbComments.TabIndex = 18;
            // 
            // tbPlanName
            // 
            this.tbPlanName.Location = new System.Drawing.Point(185, 79);
            this.tbPlanName.MaxLength = 128;
            this.tbPlanName.Name = "tbPlanName";
            this.tbPlanName.Size = new System.Drawing.Size(330, 20);
            this.tbPlanName.TabIndex = 17;
            this.tbPlanName.TextChanged += new System.EventHandler(this.tbPlanName_TextChanged);
            // 
            // lbPlanName
            // 
            this.lbPlanName.AutoSize = true;
            this.lbPlanName.BackColor = System.Drawing.Color.Transparent;
            this.lbPlanName.Location = new System.Drawing.Point(121, 82);
            this.lbPlanName.Name = "lbPlanName";
            this.lbPlanName.Size = new System.Drawing.Size(60, 13);
            this.lbPlanName.TabIndex = 16;
            this.lbPlanName.Text = "Plan name:";
            // 
            // cbCreateSyncPlan
            // 
            this.cbCreateSyncPlan.AutoSize = true;
            this.cbCreateSyncPlan.BackColor = System.Drawing.Color.Transparent;
            this.cbCreateSyncPlan.Location = new System.Drawing.Point(86, 58);
            this.cbCreateSyncPlan.Name = "cbCreateSyncPlan";
            this.cbCreateSyncPlan.Size = new System.Drawing.Size(156, 17);
            this.cbCreateSyncPlan.TabIndex = 15;
            this.cbCreateSyncPlan.Text = "Create synchronization plan";
            this.cbCreateSyncPlan.UseVisualStyleBackColor = false;
            this.cbCreateSyncPlan.CheckedChanged += new System.EventHandler(this.cbCreateSyncPlan_CheckedChanged);
            // 
            // cbRunCompareSyncNow
            // 
            this.cbRunCompareSyncNow.AutoSize = true;
            this.cbRunCompareSyncNow.BackColor = System.Drawing.Color.Transparent;
            this.cbRunCompareSyncNow.Checked = true;
            this.cbRunCompareSyncNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRunCompareSyncNow.Location = new System.Drawing.Point(86, 229);
            this.cbRunCompareSyncNow.Name = "cbRunCompareSyncNow";
            this.cbRunCompareSyncNow.Size = new System.Drawing.Size(332, 17);
            this.cbRunCompareSyncNow.TabIndex = 14;
            this.cbRunCompareSyncNow.Text = "Run comparison now with option to synchronize after comparison";
            this.cbRunCompareSyncNow.UseVisualStyleBackColor = false;
            this.cbRunCompareSyncNow.CheckedChanged += new System.EventHandler(this.cbRunCompareSyncNow_CheckedChanged);
            // 
            // AdhocCompare
            // 
            this.ClientSize = new System.Drawing.Size(694, 357);
            this.Controls.Add(this.AdhocWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdhocCompare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare & Synchronize ";
            this.AdhocWizard.ResumeLayout(false);
            this.Welcome.ResumeLayout(false);
            this.SelectDatabases.ResumeLayout(false);
            this.gbSource.ResumeLayout(false);
            this.gbSource.PerformLayout();
            this.pnDB1Archive.ResumeLayout(false);
            this.pnDB1Archive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB1Label)).EndInit();
            this.pnDB1Live.ResumeLayout(false);
            this.pnDB1Live.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnDB2Archive.ResumeLayout(false);
            this.pnDB2Archive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uComboDB2Label)).EndInit();
            this.pnDB2Live.ResumeLayout(false);
            this.pnDB2Live.PerformLayout();
            this.SelectObjects.ResumeLayout(false);
            this.SelectObjects.PerformLayout();
            this.gbExclusionFilter.ResumeLayout(false);
            this.SelectOptions.ResumeLayout(false);
            this.SelectOptions.PerformLayout();
            this.AllDone.ResumeLayout(false);
            this.AllDone.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
