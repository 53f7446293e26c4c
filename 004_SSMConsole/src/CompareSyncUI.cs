/*
 * Shows the result of comparing two database schemas and lets the user choose which objects to
 * synchronize or restore. On load, the form works out the sync direction from the settings and
 * from whether each side can be written. DoCompareAndLoadGrid then runs RunCompare on a worker
 * thread, and LoadCompareGrid turns every compared pair into a row of a DataTable bound to the
 * grid, each row carrying a GridRow that points back to its entities. Activating a row scripts
 * both objects into the editors, and ProcessDifferences colors and aligns the lines that differ.
 * Running synchronization flags the included objects on the shared SchemaCompare and passes it to
 * a script dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Threading;

using DevComponents.DotNetBar;

using static Utility.SCMLog;

using mibeDex.mibeDexShared;

using mibeDex.ObjectSchema;
using mibeDex.ObjectSchema.Extension;

using mibeDex.SchemaCompare;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SchemaManager;
using SSMConsole.Compare_Dialogs;

namespace SSMConsole
{
	/// <summary>
	/// Handles the comparison and synchronization of 2 schemas
	/// </summary>
	public class CompareSyncUI : System.Windows.Forms.Form, IUIElementCreationFilter
	{
		#region Member Data

		/// <summary>
		/// The format used when scripting the selected objects
		/// </summary>
		private const long ScriptObjectFormat = 755641342L;

		/// <summary>
		/// The method of comparison (online/snapshot)
		/// </summary>
		private CompareParameters m_compareSetting = null;

		/// <summary>
		/// The SQL Server manager
		/// </summary>
		private SSMContext m_context = null;

		/// <summary>
		/// Whether or not synchronization is allowed
		/// </summary>
		private bool m_syncEnabled = false;
		/// <summary>
		/// When true, Load disables the Comparison Options menu, so the source, target, options and
		/// object selection cannot be changed from this window.
		/// </summary>
		private bool m_bHideComparisonOptions = false;
		/// <summary>
		/// Created anew by each RunCompare and shared with the grid rows, the script dialog and the
		/// snapshot check. It stays null until the first compare starts, which is why
		/// AfterRowActivate tests for null.
		/// </summary>
		private mibeDex.SchemaCompare.SchemaCompare m_schemaCompare = null;
		/// <summary>
		/// Backing table of the grid, rebuilt on each LoadCompareGrid; the Run Synchronization
		/// handler reads its Include and GridRow columns after committing pending grid edits.
		/// </summary>
		private DataTable m_syncDataTable = null;
		/// <summary>
		/// Written by RunCompare on the worker thread when a compare step throws, and read on the
		/// UI thread by DoCompareAndLoadGrid once that thread has ended; it is reset to null before
		/// each run.
		/// </summary>
		private Exception m_compareException = null;

		/// <summary>
		/// Owns the components created with it in InitializeComponent, such as the editors, tab
		/// items and bar manager, and disposes them in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx pnSyncDirection;
		private DevComponents.DotNetBar.TabControl tabControl1;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private DevComponents.DotNetBar.TabItem tabItem1;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
		private DevComponents.DotNetBar.TabItem tabSyncLeftToRight;
		private System.Windows.Forms.Splitter splitter1;
		private DevComponents.DotNetBar.ButtonItem buttonItem3;
		private DevComponents.DotNetBar.ButtonItem buttonItem4;
		private DevComponents.DotNetBar.ButtonItem buttonItem5;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		/// <summary>
		/// A single parser is the lexer for all four script editors.
		/// </summary>
		private QWhale.Syntax.Parser SyncMSSQLParser;
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// The left and right editors show the creation scripts of the active row's two objects.
		/// ProcessDifferences marks their lines with the three line styles set up in
		/// InitializeComponent: index 0 is red on white, 1 is orange on black and 2 is grey on
		/// white.
		/// </summary>
		private QWhale.Editor.SyntaxEdit tbLeftCreationScript;
		private QWhale.Editor.SyntaxEdit tbRightCreationScript;
		/// <summary>
		/// Receives the pair's right-as-left script and sits on the tab with the right-pointing
		/// arrow.
		/// </summary>
		private QWhale.Editor.SyntaxEdit tbMakeRightAsLeftScript;
		/// <summary>
		/// Rows come from m_syncDataTable, and the grid is grouped by the Status column;
		/// AfterCreateChildElements relies on this when it casts each group value to
		/// ObjectRelation.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid CompareResultsGrid;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
		/// <summary>
		/// Receives the pair's left-as-right script on the tab with the left-pointing arrow; Load
		/// hides that tab in repair mode.
		/// </summary>
		private QWhale.Editor.SyntaxEdit tbMakeLeftAsRightScript;
		private DevComponents.DotNetBar.TabItem tabSyncRightToLeft;
		private Infragistics.Win.Misc.UltraLabel ulDB2SummaryText;
		private Infragistics.Win.Misc.UltraLabel ulDB1DatabaseName;
		private Infragistics.Win.Misc.UltraLabel ulDB1ServerName;
		private Infragistics.Win.Misc.UltraLabel ulDB2DatabaseName;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox upSyncDirection;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox upbRightDatabase;
		private Infragistics.Win.Misc.UltraLabel ulDB2ServerName;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox upbLeftDatabase;
		private DevComponents.DotNetBar.DockSite dockSite1;
		private DevComponents.DotNetBar.DockSite dockSite2;
		private Infragistics.Win.Misc.UltraLabel ulDB1SummaryText;
		private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.DockSite dockSite3;
		private DevComponents.DotNetBar.DockSite dockSite4;
		private DevComponents.DotNetBar.DockSite dockSite5;
		/// <summary>
		/// Disabled while a compare runs, so menu actions cannot start a second compare or use a
		/// half-built SchemaCompare.
		/// </summary>
		private DevComponents.DotNetBar.Bar mainmenu;
		private DevComponents.DotNetBar.ButtonItem bnComparison;
		private DevComponents.DotNetBar.ButtonItem bnChangeSourceTarget;
		private DevComponents.DotNetBar.ButtonItem bnOptions;
		private DevComponents.DotNetBar.ButtonItem bnObjects;
		private DevComponents.DotNetBar.ButtonItem bnRunSynchronization;
		/// <summary>
		/// Hidden in InitializeComponent; its two sub-items save or load both schemas to or from
		/// fixed files.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem bnDebug;
		private DevComponents.DotNetBar.ButtonItem bnSaveSchemas;
		private DevComponents.DotNetBar.ButtonItem bnLoadSchemas;
		private DevComponents.DotNetBar.DockSite dockSite6;
		private DevComponents.DotNetBar.ButtonItem bnClose;

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Custom implementation that passes a handle to this schema compare
		/// window, for inquiring about the selected compare methods
		/// </summary>
		/// <param name="compare"></param>
		/// <param name="context"></param>
		public CompareSyncUI( CompareParameters compare, SSMContext context, bool bHideComparisonOptions )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			m_compareSetting = compare;
			// Overwrites whatever relation filter mask the caller passed, so every window starts
			// from the same mask.
			m_compareSetting.m_viewRelationFilters = 15;
			m_context = context;
			// Starts as true; Load may turn it off when neither side can be written.
			m_syncEnabled = true;
			m_bHideComparisonOptions = bHideComparisonOptions;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareSyncUI));
			QWhale.Editor.LineStyle lineStyle1 = new QWhale.Editor.LineStyle();
			QWhale.Editor.LineStyle lineStyle2 = new QWhale.Editor.LineStyle();
			QWhale.Editor.LineStyle lineStyle3 = new QWhale.Editor.LineStyle();
			QWhale.Editor.LineStyle lineStyle4 = new QWhale.Editor.LineStyle();
			QWhale.Editor.LineStyle lineStyle5 = new QWhale.Editor.LineStyle();
			QWhale.Editor.LineStyle lineStyle6 = new QWhale.Editor.LineStyle();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ObjectType", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceObjectName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Include");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TargetObjectName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GridRow");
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
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.pnSyncDirection = new DevComponents.DotNetBar.PanelEx();
			this.ulDB1SummaryText = new Infragistics.Win.Misc.UltraLabel();
			this.ulDB2SummaryText = new Infragistics.Win.Misc.UltraLabel();
			this.ulDB1DatabaseName = new Infragistics.Win.Misc.UltraLabel();
			this.ulDB1ServerName = new Infragistics.Win.Misc.UltraLabel();
			this.ulDB2DatabaseName = new Infragistics.Win.Misc.UltraLabel();
			this.upSyncDirection = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.upbRightDatabase = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ulDB2ServerName = new Infragistics.Win.Misc.UltraLabel();
			this.upbLeftDatabase = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.tabControl1 = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tbLeftCreationScript = new QWhale.Editor.SyntaxEdit(this.components);
			this.SyncMSSQLParser = new QWhale.Syntax.Parser();
			this.tbRightCreationScript = new QWhale.Editor.SyntaxEdit(this.components);
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.tbMakeLeftAsRightScript = new QWhale.Editor.SyntaxEdit(this.components);
			this.tabSyncRightToLeft = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.tbMakeRightAsLeftScript = new QWhale.Editor.SyntaxEdit(this.components);
			this.tabSyncLeftToRight = new DevComponents.DotNetBar.TabItem(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
			this.CompareResultsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dockSite1 = new DevComponents.DotNetBar.DockSite();
			this.dockSite2 = new DevComponents.DotNetBar.DockSite();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSite6 = new DevComponents.DotNetBar.DockSite();
			this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
			this.dockSite5 = new DevComponents.DotNetBar.DockSite();
			this.mainmenu = new DevComponents.DotNetBar.Bar();
			this.bnComparison = new DevComponents.DotNetBar.ButtonItem();
			this.bnChangeSourceTarget = new DevComponents.DotNetBar.ButtonItem();
			this.bnOptions = new DevComponents.DotNetBar.ButtonItem();
			this.bnObjects = new DevComponents.DotNetBar.ButtonItem();
			this.bnRunSynchronization = new DevComponents.DotNetBar.ButtonItem();
			this.bnDebug = new DevComponents.DotNetBar.ButtonItem();
			this.bnSaveSchemas = new DevComponents.DotNetBar.ButtonItem();
			this.bnLoadSchemas = new DevComponents.DotNetBar.ButtonItem();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.bnClose = new DevComponents.DotNetBar.ButtonItem();
			this.pnSyncDirection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControlPanel3.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CompareResultsGrid)).BeginInit();
			this.dockSite5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainmenu)).BeginInit();
			this.SuspendLayout();
			// 
			// pnSyncDirection
			// 
			this.pnSyncDirection.CanvasColor = System.Drawing.SystemColors.Control;
			this.pnSyncDirection.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.pnSyncDirection.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
			this.pnSyncDirection.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnSyncDirection.Controls.Add(this.ulDB1SummaryText);
			this.pnSyncDirection.Controls.Add(this.ulDB2SummaryText);
			this.pnSyncDirection.Controls.Add(this.ulDB1DatabaseName);
			this.pnSyncDirection.Controls.Add(this.ulDB1ServerName);
			this.pnSyncDirection.Controls.Add(this.ulDB2DatabaseName);
			this.pnSyncDirection.Controls.Add(this.upSyncDirection);
			this.pnSyncDirection.Controls.Add(this.upbRightDatabase);
			this.pnSyncDirection.Controls.Add(this.ulDB2ServerName);
			this.pnSyncDirection.Controls.Add(this.upbLeftDatabase);
			this.pnSyncDirection.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnSyncDirection.Location = new System.Drawing.Point(0, 25);
			this.pnSyncDirection.Name = "pnSyncDirection";
			this.pnSyncDirection.Size = new System.Drawing.Size(770, 64);
			this.pnSyncDirection.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnSyncDirection.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnSyncDirection.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnSyncDirection.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.pnSyncDirection.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnSyncDirection.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnSyncDirection.Style.GradientAngle = 90;
			this.pnSyncDirection.TabIndex = 1;
			// 
			// ulDB1SummaryText
			// 
			appearance1.TextHAlignAsString = "Right";
			this.ulDB1SummaryText.Appearance = appearance1;
			this.ulDB1SummaryText.Location = new System.Drawing.Point(74, 43);
			this.ulDB1SummaryText.Name = "ulDB1SummaryText";
			this.ulDB1SummaryText.Size = new System.Drawing.Size(239, 16);
			this.ulDB1SummaryText.TabIndex = 22;
			this.ulDB1SummaryText.Text = "Synchronization will change this database";
			// 
			// ulDB2SummaryText
			// 
			this.ulDB2SummaryText.Location = new System.Drawing.Point(458, 43);
			this.ulDB2SummaryText.Name = "ulDB2SummaryText";
			this.ulDB2SummaryText.Size = new System.Drawing.Size(239, 16);
			this.ulDB2SummaryText.TabIndex = 21;
			this.ulDB2SummaryText.Text = "Synchronization will change this database";
			// 
			// ulDB1DatabaseName
			// 
			appearance2.TextHAlignAsString = "Right";
			this.ulDB1DatabaseName.Appearance = appearance2;
			this.ulDB1DatabaseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulDB1DatabaseName.Location = new System.Drawing.Point(61, 25);
			this.ulDB1DatabaseName.Name = "ulDB1DatabaseName";
			this.ulDB1DatabaseName.Size = new System.Drawing.Size(252, 19);
			this.ulDB1DatabaseName.TabIndex = 20;
			this.ulDB1DatabaseName.Text = "SampleDb";
			// 
			// ulDB1ServerName
			// 
			appearance3.TextHAlignAsString = "Right";
			this.ulDB1ServerName.Appearance = appearance3;
			this.ulDB1ServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulDB1ServerName.Location = new System.Drawing.Point(61, 5);
			this.ulDB1ServerName.Name = "ulDB1ServerName";
			this.ulDB1ServerName.Size = new System.Drawing.Size(252, 16);
			this.ulDB1ServerName.TabIndex = 19;
			this.ulDB1ServerName.Text = "SAMPLESRV01";
			// 
			// ulDB2DatabaseName
			// 
			this.ulDB2DatabaseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulDB2DatabaseName.Location = new System.Drawing.Point(458, 24);
			this.ulDB2DatabaseName.Name = "ulDB2DatabaseName";
			this.ulDB2DatabaseName.Size = new System.Drawing.Size(252, 19);
			this.ulDB2DatabaseName.TabIndex = 18;
			this.ulDB2DatabaseName.Text = "SQLSchemaManager";
			// 
			// upSyncDirection
			// 
			this.upSyncDirection.BorderShadowColor = System.Drawing.Color.Empty;
			this.upSyncDirection.DefaultImage = ((System.Drawing.Image)(resources.GetObject("upSyncDirection.DefaultImage")));
			this.upSyncDirection.Location = new System.Drawing.Point(363, 6);
			this.upSyncDirection.Name = "upSyncDirection";
			this.upSyncDirection.Size = new System.Drawing.Size(42, 44);
			this.upSyncDirection.TabIndex = 17;
			this.upSyncDirection.Click += new System.EventHandler(this.upSyncDirection_Click);
			// 
			// upbRightDatabase
			// 
			this.upbRightDatabase.BorderShadowColor = System.Drawing.Color.Empty;
			this.upbRightDatabase.Image = resources.GetObject("upbRightDatabase.Image");
			this.upbRightDatabase.Location = new System.Drawing.Point(403, 6);
			this.upbRightDatabase.Name = "upbRightDatabase";
			this.upbRightDatabase.Size = new System.Drawing.Size(42, 44);
			this.upbRightDatabase.TabIndex = 16;
			// 
			// ulDB2ServerName
			// 
			this.ulDB2ServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulDB2ServerName.Location = new System.Drawing.Point(458, 5);
			this.ulDB2ServerName.Name = "ulDB2ServerName";
			this.ulDB2ServerName.Size = new System.Drawing.Size(252, 16);
			this.ulDB2ServerName.TabIndex = 15;
			this.ulDB2ServerName.Text = "SAMPLESRV01";
			// 
			// upbLeftDatabase
			// 
			this.upbLeftDatabase.BorderShadowColor = System.Drawing.Color.Empty;
			this.upbLeftDatabase.Image = resources.GetObject("upbLeftDatabase.Image");
			this.upbLeftDatabase.Location = new System.Drawing.Point(319, 6);
			this.upbLeftDatabase.Name = "upbLeftDatabase";
			this.upbLeftDatabase.Size = new System.Drawing.Size(42, 44);
			this.upbLeftDatabase.TabIndex = 14;
			// 
			// tabControl1
			// 
			this.tabControl1.CanReorderTabs = false;
			this.tabControl1.Controls.Add(this.tabControlPanel1);
			this.tabControl1.Controls.Add(this.tabControlPanel3);
			this.tabControl1.Controls.Add(this.tabControlPanel2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabControl1.Location = new System.Drawing.Point(0, 370);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl1.SelectedTabIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(770, 209);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl1.Tabs.Add(this.tabItem1);
			this.tabControl1.Tabs.Add(this.tabSyncLeftToRight);
			this.tabControl1.Tabs.Add(this.tabSyncRightToLeft);
			this.tabControl1.ThemeAware = true;
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.splitContainer1);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(770, 183);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
				| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.tabItem1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(1, 1);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tbLeftCreationScript);
			this.splitContainer1.Panel2.Controls.Add(this.tbRightCreationScript);
			this.splitContainer1.Size = new System.Drawing.Size(768, 181);
			this.splitContainer1.SplitterDistance = 362;
			this.splitContainer1.TabIndex = 1;
			// 
			// tbLeftCreationScript
			// 
			this.tbLeftCreationScript.BackColor = System.Drawing.SystemColors.Window;
			this.tbLeftCreationScript.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.tbLeftCreationScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLeftCreationScript.Font = new System.Drawing.Font("Courier New", 10F);
			this.tbLeftCreationScript.Lexer = this.SyncMSSQLParser;
			lineStyle1.BackColor = System.Drawing.Color.White;
			lineStyle1.ForeColor = System.Drawing.Color.Red;
			lineStyle1.Name = "";
			lineStyle1.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle1.PenColor = System.Drawing.Color.Empty;
			lineStyle2.BackColor = System.Drawing.Color.Black;
			lineStyle2.ForeColor = System.Drawing.Color.Orange;
			lineStyle2.Name = "";
			lineStyle2.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle2.PenColor = System.Drawing.Color.Empty;
			lineStyle3.BackColor = System.Drawing.Color.White;
			lineStyle3.ForeColor = System.Drawing.SystemColors.ControlDark;
			lineStyle3.Name = "";
			lineStyle3.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle3.PenColor = System.Drawing.Color.Empty;
			this.tbLeftCreationScript.LinesStyles.AddRange(new QWhale.Editor.LineStyle[] {
				lineStyle1,
				lineStyle2,
				lineStyle3});
			this.tbLeftCreationScript.Location = new System.Drawing.Point(0, 0);
			this.tbLeftCreationScript.Name = "tbLeftCreationScript";
			this.tbLeftCreationScript.Readonly = true;
			this.tbLeftCreationScript.Size = new System.Drawing.Size(362, 181);
			this.tbLeftCreationScript.TabIndex = 0;
			this.tbLeftCreationScript.Text = "";
			// 
			// SyncMSSQLParser
			// 
			this.SyncMSSQLParser.DefaultState = 0;
			this.SyncMSSQLParser.XmlScheme = resources.GetString("SyncMSSQLParser.XmlScheme");
			// 
			// tbRightCreationScript
			// 
			this.tbRightCreationScript.BackColor = System.Drawing.SystemColors.Window;
			this.tbRightCreationScript.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.tbRightCreationScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbRightCreationScript.Font = new System.Drawing.Font("Courier New", 10F);
			this.tbRightCreationScript.Lexer = this.SyncMSSQLParser;
			lineStyle4.BackColor = System.Drawing.Color.White;
			lineStyle4.ForeColor = System.Drawing.Color.Red;
			lineStyle4.Name = "";
			lineStyle4.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle4.PenColor = System.Drawing.Color.Empty;
			lineStyle5.BackColor = System.Drawing.Color.Black;
			lineStyle5.ForeColor = System.Drawing.Color.Orange;
			lineStyle5.Name = "";
			lineStyle5.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle5.PenColor = System.Drawing.Color.Empty;
			lineStyle6.BackColor = System.Drawing.Color.White;
			lineStyle6.ForeColor = System.Drawing.SystemColors.ControlDark;
			lineStyle6.Name = "";
			lineStyle6.Options = ((QWhale.Editor.LineStyleOptions)((QWhale.Editor.LineStyleOptions.BeyondEol | QWhale.Editor.LineStyleOptions.HideCursor)));
			lineStyle6.PenColor = System.Drawing.Color.Empty;
			this.tbRightCreationScript.LinesStyles.AddRange(new QWhale.Editor.LineStyle[] {
				lineStyle4,
				lineStyle5,
				lineStyle6});
			this.tbRightCreationScript.Location = new System.Drawing.Point(0, 0);
			this.tbRightCreationScript.Name = "tbRightCreationScript";
			this.tbRightCreationScript.Readonly = true;
			this.tbRightCreationScript.Size = new System.Drawing.Size(402, 181);
			this.tbRightCreationScript.TabIndex = 0;
			this.tbRightCreationScript.Text = "";
			// 
			// tabItem1
			// 
			this.tabItem1.AttachedControl = this.tabControlPanel1;
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "Creation SQL Differences";
			// 
			// tabControlPanel3
			// 
			this.tabControlPanel3.Controls.Add(this.tbMakeLeftAsRightScript);
			this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel3.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel3.Name = "tabControlPanel3";
			this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel3.Size = new System.Drawing.Size(770, 182);
			this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
			this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
			this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
			this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
				| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel3.Style.GradientAngle = 90;
			this.tabControlPanel3.TabIndex = 3;
			this.tabControlPanel3.TabItem = this.tabSyncRightToLeft;
			// 
			// tbMakeLeftAsRightScript
			// 
			this.tbMakeLeftAsRightScript.BackColor = System.Drawing.SystemColors.Window;
			this.tbMakeLeftAsRightScript.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.tbMakeLeftAsRightScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbMakeLeftAsRightScript.Font = new System.Drawing.Font("Courier New", 10F);
			this.tbMakeLeftAsRightScript.Lexer = this.SyncMSSQLParser;
			this.tbMakeLeftAsRightScript.Location = new System.Drawing.Point(1, 1);
			this.tbMakeLeftAsRightScript.Name = "tbMakeLeftAsRightScript";
			this.tbMakeLeftAsRightScript.Readonly = true;
			this.tbMakeLeftAsRightScript.Size = new System.Drawing.Size(768, 180);
			this.tbMakeLeftAsRightScript.TabIndex = 0;
			this.tbMakeLeftAsRightScript.Text = "";
			// 
			// tabSyncRightToLeft
			// 
			this.tabSyncRightToLeft.AttachedControl = this.tabControlPanel3;
			this.tabSyncRightToLeft.Image = SSMConsole.Properties.Resources.ArrowLeft16;
			this.tabSyncRightToLeft.Name = "tabSyncRightToLeft";
			this.tabSyncRightToLeft.Text = "Synchronization Script";
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.tbMakeRightAsLeftScript);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 27);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(770, 182);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(163, 209, 255);
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(234, 244, 255);
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
			this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
				| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 2;
			this.tabControlPanel2.TabItem = this.tabSyncLeftToRight;
			// 
			// tbMakeRightAsLeftScript
			// 
			this.tbMakeRightAsLeftScript.BackColor = System.Drawing.SystemColors.Window;
			this.tbMakeRightAsLeftScript.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.tbMakeRightAsLeftScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbMakeRightAsLeftScript.Font = new System.Drawing.Font("Courier New", 10F);
			this.tbMakeRightAsLeftScript.Lexer = this.SyncMSSQLParser;
			this.tbMakeRightAsLeftScript.Location = new System.Drawing.Point(1, 1);
			this.tbMakeRightAsLeftScript.Name = "tbMakeRightAsLeftScript";
			this.tbMakeRightAsLeftScript.Readonly = true;
			this.tbMakeRightAsLeftScript.Size = new System.Drawing.Size(768, 180);
			this.tbMakeRightAsLeftScript.TabIndex = 0;
			this.tbMakeRightAsLeftScript.Text = "";
			// 
			// tabSyncLeftToRight
			// 
			this.tabSyncLeftToRight.AttachedControl = this.tabControlPanel2;
			this.tabSyncLeftToRight.Image = SSMConsole.Properties.Resources.ArrowRight16;
			this.tabSyncLeftToRight.Name = "tabSyncLeftToRight";
			this.tabSyncLeftToRight.Text = "Synchronization Script";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 367);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(770, 3);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// buttonItem3
			// 
			this.buttonItem3.Name = "buttonItem3";
			this.buttonItem3.Text = "Defaults";
			// 
			// buttonItem4
			// 
			this.buttonItem4.Name = "buttonItem4";
			this.buttonItem4.Text = "buttonItem4";
			// 
			// buttonItem5
			// 
			this.buttonItem5.Name = "buttonItem5";
			this.buttonItem5.Text = "buttonItem5";
			// 
			// CompareResultsGrid
			// 
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.CompareResultsGrid.DisplayLayout.Appearance = appearance4;
			this.CompareResultsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.AutoEdit = false;
			ultraGridColumn1.Header.Fixed = true;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.HiddenWhenGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn2.AutoEdit = false;
			ultraGridColumn2.Header.Caption = "Type";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 130;
			ultraGridColumn3.AutoEdit = false;
			ultraGridColumn3.Header.Caption = "Object Name";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 147;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 60;
			ultraGridColumn5.AutoEdit = false;
			ultraGridColumn5.Header.Caption = "Object Name";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5,
				ultraGridColumn6});
			this.CompareResultsGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.CompareResultsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.CompareResultsGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.SystemColors.Window;
			this.CompareResultsGrid.DisplayLayout.GroupByBox.Appearance = appearance5;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CompareResultsGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
			this.CompareResultsGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.CompareResultsGrid.DisplayLayout.GroupByBox.Hidden = true;
			appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CompareResultsGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
			this.CompareResultsGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.CompareResultsGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CompareResultsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance8;
			appearance9.BackColor = System.Drawing.SystemColors.Highlight;
			appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.CompareResultsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance9;
			this.CompareResultsGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.CompareResultsGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.CompareResultsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			this.CompareResultsGrid.DisplayLayout.Override.CardAreaAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.CompareResultsGrid.DisplayLayout.Override.CellAppearance = appearance11;
			this.CompareResultsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.CompareResultsGrid.DisplayLayout.Override.CellPadding = 0;
			this.CompareResultsGrid.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			appearance12.Image = resources.GetObject("appearance12.Image");
			this.CompareResultsGrid.DisplayLayout.Override.GroupByColumnHeaderAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.Control;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.BorderColor = System.Drawing.SystemColors.Window;
			this.CompareResultsGrid.DisplayLayout.Override.GroupByRowAppearance = appearance13;
			appearance14.TextHAlignAsString = "Left";
			this.CompareResultsGrid.DisplayLayout.Override.HeaderAppearance = appearance14;
			this.CompareResultsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.CompareResultsGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.Silver;
			this.CompareResultsGrid.DisplayLayout.Override.RowAppearance = appearance15;
			this.CompareResultsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.CompareResultsGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CompareResultsGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
			this.CompareResultsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.CompareResultsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.CompareResultsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.CompareResultsGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.CompareResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompareResultsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CompareResultsGrid.Location = new System.Drawing.Point(0, 89);
			this.CompareResultsGrid.Name = "CompareResultsGrid";
			this.CompareResultsGrid.Size = new System.Drawing.Size(770, 278);
			this.CompareResultsGrid.TabIndex = 11;
			this.CompareResultsGrid.Text = "ultraGrid1";
			this.CompareResultsGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
			this.CompareResultsGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.CompareResultsGrid_CellChange);
			this.CompareResultsGrid.AfterRowActivate += new System.EventHandler(this.CompareResultsGrid_AfterRowActivate);
			// 
			// dockSite1
			// 
			this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite1.Location = new System.Drawing.Point(0, 25);
			this.dockSite1.Name = "dockSite1";
			this.dockSite1.Size = new System.Drawing.Size(770, 0);
			this.dockSite1.TabIndex = 12;
			this.dockSite1.TabStop = false;
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite2.Location = new System.Drawing.Point(0, 25);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(770, 0);
			this.dockSite2.TabIndex = 13;
			this.dockSite2.TabStop = false;
			// 
			// buttonItem1
			// 
			this.buttonItem1.Checked = true;
			this.buttonItem1.Image = SSMConsole.Properties.Resources.Book;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.Text = "Catalogs";
			this.buttonItem1.Tooltip = "Catalogs";
			// 
			// dotNetBarManager
			// 
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
			this.dotNetBarManager.BottomDockSite = this.barBottomDockSite;
			this.dotNetBarManager.DefinitionName = "";
			this.dotNetBarManager.LeftDockSite = this.barLeftDockSite;
			this.dotNetBarManager.LicenseKey = "00000000-0000-0000-0000-000000000000";
			this.dotNetBarManager.ParentForm = this;
			this.dotNetBarManager.RightDockSite = this.barRightDockSite;
			this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dotNetBarManager.ThemeAware = true;
			this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite6;
			this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite3;
			this.dotNetBarManager.ToolbarRightDockSite = this.dockSite4;
			this.dotNetBarManager.ToolbarTopDockSite = this.dockSite5;
			this.dotNetBarManager.TopDockSite = this.barTopDockSite;
			this.dotNetBarManager.ItemClick += new System.EventHandler(this.dotNetBarManager_ItemClick);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 579);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(770, 0);
			this.barBottomDockSite.TabIndex = 17;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 25);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 554);
			this.barLeftDockSite.TabIndex = 14;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barRightDockSite.Location = new System.Drawing.Point(770, 25);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 554);
			this.barRightDockSite.TabIndex = 15;
			this.barRightDockSite.TabStop = false;
			// 
			// dockSite6
			// 
			this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite6.Location = new System.Drawing.Point(0, 579);
			this.dockSite6.Name = "dockSite6";
			this.dockSite6.Size = new System.Drawing.Size(770, 0);
			this.dockSite6.TabIndex = 21;
			this.dockSite6.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite3.Location = new System.Drawing.Point(0, 25);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(0, 554);
			this.dockSite3.TabIndex = 18;
			this.dockSite3.TabStop = false;
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite4.Location = new System.Drawing.Point(770, 25);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(0, 554);
			this.dockSite4.TabIndex = 19;
			this.dockSite4.TabStop = false;
			// 
			// dockSite5
			// 
			this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite5.Controls.Add(this.mainmenu);
			this.dockSite5.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite5.Location = new System.Drawing.Point(0, 0);
			this.dockSite5.Name = "dockSite5";
			this.dockSite5.Size = new System.Drawing.Size(770, 25);
			this.dockSite5.TabIndex = 20;
			this.dockSite5.TabStop = false;
			// 
			// mainmenu
			// 
			this.mainmenu.AccessibleDescription = "DotNetBar Bar (mainmenu)";
			this.mainmenu.AccessibleName = "DotNetBar Bar";
			this.mainmenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
			this.mainmenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.mainmenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.bnComparison,
				this.bnRunSynchronization,
				this.bnClose,
				this.bnDebug});
			this.mainmenu.Location = new System.Drawing.Point(0, 0);
			this.mainmenu.MenuBar = true;
			this.mainmenu.Name = "mainmenu";
			this.mainmenu.Size = new System.Drawing.Size(770, 24);
			this.mainmenu.Stretch = true;
			this.mainmenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.mainmenu.TabIndex = 0;
			this.mainmenu.TabStop = false;
			this.mainmenu.Text = "Main Menu";
			this.mainmenu.ThemeAware = true;
			// 
			// bnComparison
			// 
			this.bnComparison.GlobalName = "bnComparison";
			this.bnComparison.Name = "bnComparison";
			this.bnComparison.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.bnChangeSourceTarget,
				this.bnOptions,
				this.bnObjects});
			this.bnComparison.Text = "Comparison Options";
			this.bnComparison.ThemeAware = true;
			// 
			// bnChangeSourceTarget
			// 
			this.bnChangeSourceTarget.GlobalName = "bnChangeSourceTarget";
			this.bnChangeSourceTarget.Name = "bnChangeSourceTarget";
			this.bnChangeSourceTarget.Text = "Change Source/Target";
			this.bnChangeSourceTarget.ThemeAware = true;
			// 
			// bnOptions
			// 
			this.bnOptions.GlobalName = "bnOptions";
			this.bnOptions.Name = "bnOptions";
			this.bnOptions.Text = "Change options";
			this.bnOptions.ThemeAware = true;
			// 
			// bnObjects
			// 
			this.bnObjects.GlobalName = "bnObjects";
			this.bnObjects.Name = "bnObjects";
			this.bnObjects.Text = "Change objects";
			this.bnObjects.ThemeAware = true;
			// 
			// bnRunSynchronization
			// 
			this.bnRunSynchronization.GlobalName = "bnRunSynchronization";
			this.bnRunSynchronization.Name = "bnRunSynchronization";
			this.bnRunSynchronization.ShowSubItems = false;
			this.bnRunSynchronization.Text = "Run Synchronization";
			this.bnRunSynchronization.ThemeAware = true;
			// 
			// bnDebug
			// 
			this.bnDebug.GlobalName = "bnDebug";
			this.bnDebug.Name = "bnDebug";
			this.bnDebug.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.bnSaveSchemas,
				this.bnLoadSchemas});
			this.bnDebug.Text = "Debug";
			this.bnDebug.ThemeAware = true;
			this.bnDebug.Visible = false;
			// 
			// bnSaveSchemas
			// 
			this.bnSaveSchemas.GlobalName = "bnSaveSchemas";
			this.bnSaveSchemas.Name = "bnSaveSchemas";
			this.bnSaveSchemas.Text = "Save Schemas";
			this.bnSaveSchemas.ThemeAware = true;
			// 
			// bnLoadSchemas
			// 
			this.bnLoadSchemas.GlobalName = "bnLoadSchemas";
			this.bnLoadSchemas.Name = "bnLoadSchemas";
			this.bnLoadSchemas.Text = "Load Schema";
			this.bnLoadSchemas.ThemeAware = true;
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barTopDockSite.Location = new System.Drawing.Point(0, 25);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(770, 0);
			this.barTopDockSite.TabIndex = 16;
			this.barTopDockSite.TabStop = false;
			// 
			// bnClose
			// 
			this.bnClose.Name = "bnClose";
			this.bnClose.Text = "Close";
			this.bnClose.ThemeAware = true;
			this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
			// 
			// CompareSyncUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(770, 579);
			this.Controls.Add(this.CompareResultsGrid);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pnSyncDirection);
			this.Controls.Add(this.dockSite1);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.dockSite3);
			this.Controls.Add(this.dockSite4);
			this.Controls.Add(this.dockSite5);
			this.Controls.Add(this.dockSite6);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CompareSyncUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compare/Synchronization";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CompareSyncUI_HelpRequested);
			this.Load += new System.EventHandler(this.CompareSyncUI_Load);
			this.pnSyncDirection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabControlPanel3.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CompareResultsGrid)).EndInit();
			this.dockSite5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainmenu)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Diffs the two creation scripts line by line, colors the lines of each differing block,
		/// and inserts grey read-only blank lines into the shorter side so matching lines sit side
		/// by side. AfterRowActivate must set both editors' text first, because the method pads
		/// that text in place.
		/// </summary>
		private void ProcessDifferences()
		{		
			bool bIgnoreCase;

			// The lowest option bit selects a case insensitive comparison
			if((m_compareSetting.m_compareOptions & 1ul)>0)
				bIgnoreCase=true;
			else
				bIgnoreCase=false;

			// The text is read before any padding is inserted, so the diff indices refer to the
			// unpadded scripts.
			string sLeft=this.tbLeftCreationScript.Lines.Text;
			string sRight=this.tbRightCreationScript.Lines.Text;

			// Each item describes one differing block: StartA and deletedA give its first line and
			// line count on the left, and StartB and insertedB do the same on the right.
			UsefulUtils.Diff.Item[] arrDiffs = UsefulUtils.Diff.DiffText(sLeft,sRight,bIgnoreCase,bIgnoreCase,false);

			int iStartB=0;
			int iLineOffsetA = -1;
			int currentLineA=0;
			int currentLineB=0;
			int lineToInsertA=-1;

			for (int i = 0; i < arrDiffs.Length; ++i)
			{
				UsefulUtils.Diff.Item n = arrDiffs[i];
				iLineOffsetA = 0;
				// Blocks with the same line count on both sides are treated as changed lines and
				// get style 0. Blocks with uneven counts get style 1. For example, 2 deleted and 2
				// inserted gives style 0, while 3 deleted and 1 inserted gives style 1.
				if(n.deletedA == n.insertedB)
					iLineOffsetA = 0;
				else
					iLineOffsetA=1;
		
				iStartB= n.StartB;

				for(int iLine =0; iLine< n.deletedA;iLine++)
				{
					// Left-side indices are shifted by the padding added to the left editor so
					// far.
					this.tbLeftCreationScript.Source.LineStyles.SetLineStyle(n.StartA+iLine+currentLineA,iLineOffsetA);
				}
				for(;iStartB< n.StartB + n.insertedB;iStartB++)
				{						
					// iStartB walks from StartB over insertedB lines, shifted by the right
					// editor's padding.
					this.tbRightCreationScript.Source.LineStyles.SetLineStyle(iStartB+currentLineB,iLineOffsetA);
				}

				if(n.deletedA>n.insertedB)
				{
					lineToInsertA=n.StartB+currentLineB;
					for(int ilineB=0;ilineB<n.deletedA-n.insertedB;ilineB++)
					{
						//insert empty line
						this.tbRightCreationScript.Lines.Insert(lineToInsertA,string.Empty);
						this.tbRightCreationScript.Source.LineStyles.SetLineStyle(lineToInsertA,2);
						// Padding lines are locked, and their grey style marks them as having no
						// counterpart.
						this.tbRightCreationScript.Source.SetLineReadonly(lineToInsertA,true);
						// Both counters advance so the next blank line goes below this one and
						// later blocks shift by one more line.
						currentLineB++;
						lineToInsertA++;
					}
				}
				// The mirror case: the right block is longer, so the left editor receives the
				// padding.
				if(n.insertedB>n.deletedA)
				{
					lineToInsertA=n.StartA+currentLineA;
					for(int ilineA=0;ilineA<n.insertedB - n.deletedA;ilineA++)
					{
						//insert empty line
						this.tbLeftCreationScript.Lines.Insert(lineToInsertA,string.Empty);
						this.tbLeftCreationScript.Source.LineStyles.SetLineStyle(lineToInsertA,2);
						this.tbLeftCreationScript.Source.SetLineReadonly(lineToInsertA,true);
						currentLineA++;
						lineToInsertA++;
					}
				}
			}
		}

		/// <summary>
		/// Order matters here. Direction and sync permission are settled before the compare.
		/// HandleGreyItems runs again after DoCompareAndLoadGrid so the arrow and labels match the
		/// settled direction. The snapshot check needs the m_schemaCompare that the compare
		/// creates.
		/// </summary>
		private void CompareSyncUI_Load(object sender, System.EventArgs e)
		{
			// Makes this form the grid's creation filter, so BeforeCreateChildElements and
			// AfterCreateChildElements run for every grid element it builds.
			this.CompareResultsGrid.CreationFilter = this;		
			// Repair mode always writes left to right, so the reverse script tab is hidden and the
			// captions speak of a restore. m_syncEnabled is forced on here even if a side is
			// read-only.
			if ( m_compareSetting.m_bIsRepair )
			{
				m_syncEnabled = true;
				m_compareSetting.m_bSyncLeftToRight = true;
				tabSyncRightToLeft.Visible = false;
				this.Text = "Restore Schema Objects";
				// Menu items are looked up by name through the bar manager, so these strings must
				// match the Name values set in InitializeComponent.
				dotNetBarManager.Bars["mainmenu"].Items["bnRunSynchronization"].Text = "Run restore";

				this.ulDB1SummaryText.Text = "The restore will change this database";
    			this.ulDB2SummaryText.Text = "The restore will change this database";
			}
			else
			{
				dotNetBarManager.Bars["mainmenu"].Items["bnRunSynchronization"].Text = "Run synchronization";
 		    	this.ulDB1SummaryText.Text = "Synchronization will change this database";
				this.ulDB2SummaryText.Text = "Synchronization will change this database";

				tabSyncRightToLeft.Visible = true;
      
				// If the source or target is a snapshot or is readonly (tried & failed to authenicate when loading databases) we'll only allow one-way synchronization
				bool bIsSourceReadyOnly = ( ( m_compareSetting.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA ) || !m_compareSetting.m_source.m_bIsUpdateable );
				// A side counts as read-only when it is a snapshot or when the user could not be
				// authenticated against it.
				bool bIsTargetReadyOnly = ( ( m_compareSetting.m_target.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA ) || !m_compareSetting.m_target.m_bIsUpdateable );
				if ( bIsSourceReadyOnly || bIsTargetReadyOnly )
				{
					// If both sides are read-only, synchronization is turned off. If only the
					// source is read-only, the direction is forced to left to right, which changes
					// the target. If only the target is read-only, it is forced to right to left,
					// which changes the source.
					if ( bIsSourceReadyOnly && bIsTargetReadyOnly )
						m_syncEnabled = false;
					else if ( bIsSourceReadyOnly )
						m_compareSetting.m_bSyncLeftToRight = true;
					else if ( bIsTargetReadyOnly )
						m_compareSetting.m_bSyncLeftToRight = false;
				}
			}

			// The menu item is disabled, not hidden, when comparison options are locked.
			dotNetBarManager.Bars["mainmenu"].Items["bnComparison"].Enabled = !m_bHideComparisonOptions;

			// The compare runs only after the direction and permission above are settled, because
			// DoCompareAndLoadGrid draws the direction arrow before comparing.
			DoCompareAndLoadGrid();

			// Called again after the compare so the arrow and labels match the settled state once
			// the grid is shown.
			HandleGreyItems();

			// Display a warning if the earlier snapshot version isn't compatible with the current SQL change manager version
			CheckForIncompatibleSnapshots();
		}

		/// <summary>
		/// Display a warning if the earlier snapshot version isn't compatible with the current SQL change manager version
		/// </summary>
		private void CheckForIncompatibleSnapshots()
		{
			// The check runs only when the left side came from a snapshot and is a whole database.
			// It reads m_schemaCompare, so it must follow a compare that created it.
			if ( m_schemaCompare.LeftDatabase.IsLoadedFromSnapshot && m_schemaCompare.LeftDatabase.SqlObjectType == ObjectType.ObjectType_Database )
			{
				// Snapshots are split at version 3.0: a warning is due only when the right
				// snapshot is at or above it and the left one is below it.
				System.Version incompatibleSnapshotVersion = new System.Version( "3.0" );

				try
				{
					SnapshotHelper leftSnapshotHelper = new SnapshotHelper( m_schemaCompare.LeftDatabase.SnapshotFilename );
					// The right database's snapshot file is read as well. If the right side did
					// not come from a snapshot, or a version string cannot be parsed, the
					// exception lands in the catch below.
					SnapshotHelper rightSnapshotHelper = new SnapshotHelper( m_schemaCompare.RightDatabase.SnapshotFilename );

					leftSnapshotHelper.ReadAttributes();
					rightSnapshotHelper.ReadAttributes();

					System.Version snapshotVersion = new System.Version( leftSnapshotHelper.Version );
					System.Version curVersion = new System.Version( rightSnapshotHelper.Version );

					// Example: a left version of "2.5" and a right version of "3.1" shows the
					// warning, while 3.0 against 3.2, or 2.5 against 2.9, does not.
					if ( curVersion >= incompatibleSnapshotVersion && snapshotVersion < incompatibleSnapshotVersion )
					{
						string Message = "A schema difference has been detected. Because the previous snapshot is from an earlier version of SQL change manager, synchronization should not be performed.";	
						MessageBox.Show( Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
				catch ( Exception Ex )
				{
					// A failed version check is only logged, and the comparison stays usable.
					Log.Error( "CompareSyncUI.CheckForIncompatibleSnapshots: Failed to compare old and new snapshot versions, assuming both are valid for comparison.  Error message: " + Ex.Message );
				}
			}
		}

		/// <summary>
		/// Prepare the synchronization table that displays data from the database
		/// </summary>
		/// <param name="syncDataTable"></param>
		private void SetupSyncTable( ref DataTable syncDataTable )
		{
			// The caller's reference is replaced with a fresh table, so the table LoadCompareGrid
			// creates is swapped for this one.
			syncDataTable = new DataTable( "SyncTable" );
			syncDataTable.Columns.Clear();
			syncDataTable.Rows.Clear();

			// The column order and keys must match the band set up in InitializeComponent, the
			// column indexes 0 to 4 used in LoadCompareGrid, and the "Include" and "GridRow"
			// lookups in the handlers.
			syncDataTable.Columns.Add( "Status", typeof( ObjectRelation ) );
			syncDataTable.Columns.Add( "ObjectType", typeof( string ) );
			syncDataTable.Columns.Add( "SourceObjectName", typeof( string ) );
			syncDataTable.Columns.Add( "Include", typeof( bool ) );
			syncDataTable.Columns.Add( "TargetObjectName", typeof( string ) );
			syncDataTable.Columns.Add( "GridRow", typeof( GridRow ) );
		}

		/// <summary>
		/// Add an entity (pair of entities, technically) to the
		/// synchronization grid
		/// </summary>
		/// <param name="syncDataTable">The table to add to</param>
		/// <param name="lObject">The left entity</param>
		/// <param name="rObject">The right entity</param>
		/// <param name="pair">The pair of the two objects</param>
		/// <param name="objectType">The flag-text mapping of the object</param>
		private void AddToTable( ref DataTable syncDataTable, Entity lObject, Entity rObject, EntityPairBase pair, BitMaskWithName objectType )
		{
			// Save time, don't add anything to the grid that we're not going to keep
			if ( pair.ObjectRelation == ObjectRelation.ObjectRelation_Unknown )
				return ;

			// In repair mode, pairs with no left object are dropped because there is nothing to
			// restore from. Include starts unchecked, so the user picks each object to restore.
			if ( m_compareSetting.m_bIsRepair )
			{
				if ( null == lObject )
					return;
				
				if(null == rObject )					
					syncDataTable.Rows.Add(	ObjectRelation.ObjectRelation_Missing, objectType.m_name, lObject.FullName, false, "", new GridRow( lObject, rObject, pair, objectType) );
				else
					syncDataTable.Rows.Add(	pair.ObjectRelation, objectType.m_name, lObject.FullName, false, rObject.FullName, new GridRow( lObject, rObject, pair, objectType) );
			}
			else
			{
				// Outside repair mode, every pair whose relation is neither non-comparable nor
				// equal starts as included. For example, a Different pair is checked and an Equal
				// pair is not.
				bool bDefaultIncludeValue = ( pair.ObjectRelation != ObjectRelation.ObjectRelation_NonComparable && pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal );
			
				// If the left is null, we know it's comparable and doesn't exist on the left
				if ( null == lObject )
					syncDataTable.Rows.Add(	ObjectRelation.ObjectRelation_New, objectType.m_name, "", bDefaultIncludeValue, rObject.FullName, new GridRow( lObject, rObject, pair, objectType) );
				else if ( null == rObject ) // If the right is null, we know the object doesn't exist in the right database and it's comparable
					syncDataTable.Rows.Add(	ObjectRelation.ObjectRelation_Missing, objectType.m_name, lObject.FullName, bDefaultIncludeValue, "", new GridRow( lObject, rObject, pair, objectType) );
				else
					syncDataTable.Rows.Add(	pair.ObjectRelation, objectType.m_name, lObject.FullName, bDefaultIncludeValue, rObject.FullName, new GridRow( lObject, rObject, pair, objectType) );
			}
		}

		/// <summary>
		/// Wrapper on AddToTable to handle permissions
		/// </summary>
		/// <param name="syncDataTable"></param>
		/// <param name="lObject"></param>
		/// <param name="rObject"></param>
		/// <param name="pair"></param>
		/// <param name="objectType"></param>
		private void AddPermissionToTable( ref DataTable syncDataTable, Permission lObject, Permission rObject, EntityPairBase pair, BitMaskWithName objectType )
		{
			// Permission pairs keep the pair's own relation even when one side is null, and they
			// are not skipped for an unknown relation. In repair mode, equal pairs with both sides
			// present are left out, and Include starts unchecked.
			if ( m_compareSetting.m_bIsRepair )
			{
				if ( null == lObject )
					return ;

				if ( null == rObject )
					syncDataTable.Rows.Add( pair.ObjectRelation, objectType.m_name, m_context.m_schemaManager.PermissionAsString( lObject ), false, "", new GridRow( lObject, rObject, pair, objectType ) );
				else
				{
					if ( pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal )
						syncDataTable.Rows.Add( pair.ObjectRelation, objectType.m_name, m_context.m_schemaManager.PermissionAsString( lObject ), false, m_context.m_schemaManager.PermissionAsString( rObject ), new GridRow( lObject, rObject, pair, objectType ) );
				}
			}
			else
			{
				// If the left is null, we know it's comparable and doesn't exist on the left
				if ( null == lObject )
					syncDataTable.Rows.Add( pair.ObjectRelation, objectType.m_name, "", pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal, m_context.m_schemaManager.PermissionAsString( rObject ), new GridRow( lObject, rObject, pair, objectType ) );
				else if ( null == rObject ) // If the right is null, we know the object doesn't exist in the right database and it's comparable
					syncDataTable.Rows.Add( pair.ObjectRelation, objectType.m_name, m_context.m_schemaManager.PermissionAsString( lObject ), pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal, "", new GridRow( lObject, rObject, pair, objectType ) );
				else
					syncDataTable.Rows.Add( pair.ObjectRelation, objectType.m_name, m_context.m_schemaManager.PermissionAsString( lObject ), pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal, m_context.m_schemaManager.PermissionAsString( rObject ), new GridRow( lObject, rObject, pair, objectType ) );
			}
		}

		/// <summary>
		/// Compare both databases and synchronize the comparison
		/// </summary>
		private void RunCompare()
		{
			// Runs on the worker thread started by DoCompareAndLoadGrid. It replaces
			// m_schemaCompare and may touch only the status window, not this form's controls.
			m_schemaCompare = new mibeDex.SchemaCompare.SchemaCompare( m_compareSetting.m_sourceDatabase, m_compareSetting.m_targetDatabase );
			m_schemaCompare.SchemaObjects = ( long )m_compareSetting.m_objectsToCompare;
			m_schemaCompare.SchemaOptions = ( long )m_compareSetting.m_compareOptions;

			// Ignore case in schema filters if neither database is case sensitive
			SchemaFilterCollection schemaFilters = new SchemaFilterCollection();

			// This is true only when neither database is case sensitive, and it becomes every
			// exclusion filter's IgnoreCase.
			bool bIsDatabaseCaseSensitive = !( m_compareSetting.m_sourceDatabase.DBOption.IsCaseSensitive || m_compareSetting.m_targetDatabase.DBOption.IsCaseSensitive);

			// Now specify exactly which objects to ignore, because of bugs with filters
			// that are parents of objects, not siblings
			foreach ( KeyValuePair< ulong, List<SchemaFilterItem> > excludedObject in m_compareSetting.m_excludeLists )
			{
				// Each key of the exclude lists is an object-type bit, and it gets one
				// identifier-list filter holding all names listed under that type.
				ObjectType excObjType = ( ObjectType )excludedObject.Key;
				SchemaFilter filterExcludeSchemas = new SchemaFilter( excObjType, SchemaFilterValidation.SchemaFilterValidation_IdentifierList );
				filterExcludeSchemas.IgnoreCase = bIsDatabaseCaseSensitive;

				foreach ( SchemaFilterItem excludedItem in excludedObject.Value )
				{
					filterExcludeSchemas.FilterItems.Add( excludedItem ); 
				}

				schemaFilters.Add( filterExcludeSchemas );
			}

			m_schemaCompare.SchemaFilters = schemaFilters;
			
			try
			{
				// Each step needs the previous one: schemas are read, then objects are paired
				// across the two sides, then compared, and scripts are generated last.
				StatusForm.SetStatusText("Reading Schemas");
				m_schemaCompare.ReadSchema();

				StatusForm.SetStatusText("Initializing comparable objects");
				m_schemaCompare.PairObjects();

				StatusForm.SetStatusText("Comparing Schemas");
				m_schemaCompare.CompareSchema();
            
				StatusForm.SetStatusText("Generating synchronization scripts");
				// The product name is set before the scripts are generated, and the
				// synchronization handler sets it again before regenerating them.
				SchemaScriptFormats.SetAPIDescription( SSMConsole.Properties.Resources.ProductName );
				m_schemaCompare.SynchronizeSchema();
			}
			catch ( Exception Ex )
			{
				Log.Error( "CompareSyncUI.RunCompare: Failed to compare schemas.  Error message: " + Ex.Message );
				// The exception is stored rather than thrown, because an exception on this thread
				// would not reach the UI. DoCompareAndLoadGrid reports it once the thread has
				// ended.
				m_compareException = Ex;
			}
		}

		/// <summary>
		/// Take the compared schemas and move them to the table which will be displayed in the UI
		/// </summary>
		private void LoadCompareGrid()
		{
			// Each call builds a new table, so the grid never mixes rows from two compares.
			m_syncDataTable = new DataTable( "SyncView" );
			SetupSyncTable( ref m_syncDataTable );

			// Now go through the comparison results and display them in the grid
			foreach ( AggregatePair pair in m_schemaCompare.AggregatePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "User Defined Aggregate", ( ulong )ObjectType.ObjectType_UserDefinedAggregate ) );

			// Each object category adds its pairs with the label shown in the Type column and that
			// category's ObjectType bit. A new category needs its own loop here.
			foreach (AsymmetricKeyPair pair in m_schemaCompare.AsymmetricKeyPairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Asymmetric Key", (ulong)ObjectType.ObjectType_AsymmetricKey));

			foreach ( CatalogPair pair in m_schemaCompare.CatalogPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Full Text Catalog", ( ulong )ObjectType.ObjectType_FullTextCatalog ) );

			foreach (CertificatePair pair in m_schemaCompare.CertificatePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Certificate", (ulong)ObjectType.ObjectType_Certificate));

			foreach ( DatabaseTriggerPair pair in m_schemaCompare.DatabaseTriggerPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Database Trigger", ( ulong )ObjectType.ObjectType_DatabaseTrigger ) );

			foreach( DataTypePair pair in m_schemaCompare.DataTypePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "User Defined Data Type", ( ulong )ObjectType.ObjectType_UserDefinedDataType ) );

			foreach ( DefaultPair pair in m_schemaCompare.DefaultPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Defaults", ( ulong )ObjectType.ObjectType_DefaultDefinition ) );

			foreach ( EntityPair pair in m_schemaCompare.ExtendedPropertyPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Extended Property", ( ulong )ObjectType.ObjectType_ExtendedProperty ) );

			foreach( FunctionPair pair in m_schemaCompare.FunctionPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "User Defined Function", ( ulong )ObjectType.ObjectType_UserDefinedFunction ) );

			foreach (ManagedAssemblyPair pair in m_schemaCompare.ManagedAssemblyPairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Managed Assembly", (ulong)ObjectType.ObjectType_ManagedAssembly));

			foreach ( PartitionFunctionPair pair in m_schemaCompare.PartitionFunctionPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Partition Function", ( ulong )ObjectType.ObjectType_PartitionFunction ) );

			foreach ( PartitionSchemePair pair in m_schemaCompare.PartitionSchemePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Partition Scheme", ( ulong )ObjectType.ObjectType_PartitionSchema ) );

			// Permissions go through AddPermissionToTable so their text comes from
			// PermissionAsString and not from an entity name.
			foreach ( EntityPair pair in m_schemaCompare.PermissionPairs )
				AddPermissionToTable( ref m_syncDataTable,( Permission ) pair.LeftEntity, ( Permission ) pair.RightEntity, pair, new BitMaskWithName( "Permission", ( ulong )ObjectType.ObjectType_Permission ) );
	
			foreach (ProcedurePair pair in m_schemaCompare.ProcedurePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Stored Procedure", (ulong)ObjectType.ObjectType_Procedure));

			foreach ( RolePair pair in m_schemaCompare.RolePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Role", ( ulong )ObjectType.ObjectType_Role ) );

			foreach( RulePair pair in m_schemaCompare.RulePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Rule", ( ulong )ObjectType.ObjectType_Rule ) );

			foreach( SchemaPair pair in m_schemaCompare.SchemaPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Schema", ( ulong )ObjectType.ObjectType_Schema ) );

			foreach ( ServerTriggerPair pair in m_schemaCompare.ServerTriggerPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Server Trigger", ( ulong )ObjectType.ObjectType_ServerTrigger ) );

			foreach (ServiceContractPair pair in m_schemaCompare.ServiceContractPairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Service Contract", (ulong)ObjectType.ObjectType_ServiceContract));

			foreach (ServiceInstancePair pair in m_schemaCompare.ServiceInstancePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Service Instance", (ulong)ObjectType.ObjectType_ServiceInstance));

			foreach (ServiceMessagePair pair in m_schemaCompare.ServiceMessagePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Service Message Type", (ulong)ObjectType.ObjectType_ServiceMessageType));

			foreach (ServiceQueuePair pair in m_schemaCompare.ServiceQueuePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Service Queue", (ulong)ObjectType.ObjectType_ServiceQueue));

			foreach (ServiceRoutePair pair in m_schemaCompare.ServiceRoutePairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Service Route", (ulong)ObjectType.ObjectType_ServiceRoute));

			foreach (SqlXmlSchemaPair pair in m_schemaCompare.SqlXmlSchemaPairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("XML Schema", (ulong)ObjectType.ObjectType_SqlXmlSchema));

			foreach (SymmetricKeyPair pair in m_schemaCompare.SymmetricKeyPairs)
				AddToTable(ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName("Symmetric Key", (ulong)ObjectType.ObjectType_SymmetricKey));

			foreach ( SynonymPair pair in m_schemaCompare.SynonymPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Synonym", ( ulong )ObjectType.ObjectType_Synonym ) );

			foreach( TablePair pair in m_schemaCompare.TablePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "Table", ( ulong )ObjectType.ObjectType_Table ) );
			
			foreach ( TypePair pair in m_schemaCompare.TypePairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "User Defined Type", ( ulong )ObjectType.ObjectType_UserDefinedType ) );

			foreach ( UserPair pair in m_schemaCompare.UserPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "User", ( ulong )ObjectType.ObjectType_User ) );
			
			foreach ( ViewPair pair in m_schemaCompare.ViewPairs )
				AddToTable( ref m_syncDataTable, pair.LeftEntity, pair.RightEntity, pair, new BitMaskWithName( "View", ( ulong )ObjectType.ObjectType_View ) );

			// An Infragistics hack to remove the dropdown icon, since set to NotAllowed doesn't work for BandHeaders
			this.CompareResultsGrid.DisplayLayout.Bands[0].Columns[0].CellClickAction = CellClickAction.RowSelect;
			// Indexes follow SetupSyncTable: 0 Status, 1 ObjectType, 2 SourceObjectName, 3
			// Include, 4 TargetObjectName. Only Include is editable by click; the others just
			// select the row.
			this.CompareResultsGrid.DisplayLayout.Bands[0].Columns[1].CellClickAction = CellClickAction.RowSelect;
			this.CompareResultsGrid.DisplayLayout.Bands[0].Columns[2].CellClickAction = CellClickAction.RowSelect;
			this.CompareResultsGrid.DisplayLayout.Bands[0].Columns[3].CellClickAction = CellClickAction.Edit;
			this.CompareResultsGrid.DisplayLayout.Bands[0].Columns[4].CellClickAction = CellClickAction.RowSelect;

			// Binding happens last, so the grid builds its rows once from the finished table.
			this.CompareResultsGrid.DataSource = m_syncDataTable;
		}

		/// <summary>
		/// Sets the button's check mark from the view object filter. For example, if the mask holds
		/// the table bit, the Table button is checked.
		/// </summary>
		private void CheckViewObjectMenuItem(string menuItemName, ButtonItem toolbarButton, ObjectType bitMask)
		{
			if (toolbarButton != null)
				toolbarButton.Checked = ( (m_compareSetting.m_viewObjectFilters & (ulong)bitMask) != 0 );
		}

		/// <summary>
		/// Same idea for relation bits, but only when a non-empty menu item name is given.
		/// </summary>
		private void CheckViewRelationMenuItem(string menuItemName, ButtonItem toolbarButton, ObjectRelation bitMask)
		{
			if (menuItemName.Length > 0)
			{
				if (toolbarButton != null)	
					toolbarButton.Checked = ( ((uint) m_compareSetting.m_viewRelationFilters & (uint)bitMask) != 0 );
			}
		}

		/// <summary>
		/// Refreshes the header labels, runs the compare in the background while keeping the UI
		/// painting, then reloads the grid. Load, the Comparison Options items and the debug load
		/// item all call it after changing m_compareSetting.
		/// </summary>
		private void DoCompareAndLoadGrid()
		{
			this.Cursor = Cursors.WaitCursor;

			this.ulDB1ServerName.Text       = m_compareSetting.m_source.m_fullServerName;
			this.ulDB2ServerName.Text       = m_compareSetting.m_target.m_fullServerName;

			// Snapshot sides get a suffix so the header shows which side is archived.
			if ( m_compareSetting.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA )
				this.ulDB1DatabaseName.Text     = m_compareSetting.m_source.m_databaseName + " (snapshot)";
			else
				this.ulDB1DatabaseName.Text     = m_compareSetting.m_source.m_databaseName;
			if ( m_compareSetting.m_target.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA )
				this.ulDB2DatabaseName.Text     = m_compareSetting.m_target.m_databaseName + " (snapshot)";
			else
				this.ulDB2DatabaseName.Text     = m_compareSetting.m_target.m_databaseName;

			// Shows the arrow for the current direction and sync permission.
			HandleGreyItems();

			// Compare
			StatusForm tempForm = new StatusForm();
			tempForm.Show();
			
			// RunCompare runs on a worker thread while this loop pumps messages every 50 ms so the
			// status window repaints. RunCompare must therefore not touch this form's controls.
			// DoEvents also lets grid events on this form run before the compare ends; the menu
			// stays disabled until it does.
			m_compareException = null;
			// The menu is disabled before the thread starts, because DoEvents below lets user
			// input reach this form while the compare is running.
			this.mainmenu.Enabled = false;
			Thread thread = new Thread( new ThreadStart( RunCompare ) );
			thread.Start();
			while( thread.IsAlive )
			{
				// This will prevent the thread from continuing until the event loop
				// has a chance to finish any paint operations
				System.Threading.Thread.Sleep( 50 );
				// Each pass sleeps 50 ms and then processes pending messages, so the status window
				// repaints about 20 times a second until RunCompare returns.
				Application.DoEvents();
			}
			this.mainmenu.Enabled = true;

			// On failure, the method returns before LoadCompareGrid, so the grid is not rebound.
			if ( m_compareException != null )
			{
				tempForm.Close();
				this.Cursor = Cursors.Default;
				MessageBox.Show( "The schema comparison failed: " + m_compareException.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
						
			StatusForm.SetStatusText("Loading data into view");
			// Load UI grid
			LoadCompareGrid();
			
			// Close status window
			StatusForm.SetStatusText("Filtering view");
			tempForm.Close();

			this.Cursor = Cursors.Default;

			// Clearing the active row avoids scripting an arbitrary row as soon as the grid is
			// bound.
			this.CompareResultsGrid.ActiveRow = null;

			// An empty result closes the window in repair mode because there is nothing to
			// restore; otherwise the window stays open so the user can change the selection.
			if ( this.CompareResultsGrid.Rows.Count == 0 )
			{
				if ( m_compareSetting.m_bIsRepair )
				{
					MessageBox.Show( "All objects are identical." );
					this.Close();
				}
				else
					MessageBox.Show( "No objects exist that satisfy the selection criteria." );
			}
		}

		#region UI Event Handlers

		private void dotNetBarManager_ItemClick(object sender, EventArgs e)
		{
			// Every bar item click arrives here, and the item's Name picks the action.
			DevComponents.DotNetBar.BaseItem button = (DevComponents.DotNetBar.BaseItem)sender;
			if (button != null)
			{
				Console.WriteLine(button.Name);
				switch (button.Name)
				{
					case "bnChangeSourceTarget":	
                        
						PickDatabasesDlg pickDatabaseForm = new PickDatabasesDlg(m_context);
						pickDatabaseForm.m_compareSettings = m_compareSetting;
		
						if (pickDatabaseForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							// The dialog's settings replace the current ones, and the schemas are
							// loaded again before the compare, because RunCompare reads the source
							// and target databases from these settings.
							m_compareSetting = pickDatabaseForm.m_compareSettings;
							bool bWindowOpen = StatusForm.ShowStatusWindow();
            
							StatusForm.SetStatusText("Loading schemas...");
							m_compareSetting.SnapshotAndLoadSchemas();

							
							// Close splash window if it wasn't opened by this call
							if ( bWindowOpen )
								StatusForm.CloseStatusWindow();

							DoCompareAndLoadGrid();
						}
						break;

					case "bnObjects":
						SSMConsole.Compare_Dialogs.SelectObjectsDlg selectDlg = new SSMConsole.Compare_Dialogs.SelectObjectsDlg( m_compareSetting.m_objectsToCompare, m_compareSetting.m_excludeLists );
						// A rerun happens only when the dialog was confirmed and the object mask
						// or exclude lists differ from the current ones.
						if (selectDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && ( m_compareSetting.m_objectsToCompare != selectDlg.m_objectsToCompare || m_compareSetting.m_excludeLists != selectDlg.m_excludeLists ) )
						{
							m_compareSetting.m_objectsToCompare = selectDlg.m_objectsToCompare;
							m_compareSetting.m_excludeLists = selectDlg.m_excludeLists;

							DoCompareAndLoadGrid();
						}
						break;

					case "bnOptions":
						SSMConsole.Compare_Dialogs.ChooseOptionsDlg optionsDlg = new SSMConsole.Compare_Dialogs.ChooseOptionsDlg();
						optionsDlg.m_checkedMask = m_compareSetting.m_compareOptions;

						if ( optionsDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
						{
							// Unchanged options skip the costly rerun.
							if ( m_compareSetting.m_compareOptions != optionsDlg.m_checkedMask )
							{
								m_compareSetting.m_compareOptions = optionsDlg.m_checkedMask;
								DoCompareAndLoadGrid();
							}
						}
					
						break;
			
					case "bnRunSynchronization":		                                                                
						// Commits pending grid edits to m_syncDataTable. The grid updates only on
						// request, so without this the last checkbox change could be missed.
						CompareResultsGrid.UpdateData();
						DBObjectCollection syncObjects = new DBObjectCollection();
						
						foreach( DataRow row in m_syncDataTable.Rows )
						{
							GridRow gridRow=(GridRow)row["GridRow"];

							if(gridRow==null)
								throw new Exception("we've got a null GridRow");

							// The Include column only ever holds bools, because every AddToTable
							// and AddPermissionToTable path writes one.
							bool bSync = (bool)row["Include"];

							if (bSync)
							{												
								// Each included object is identified by its left entity, or by its
								// right entity when it exists only on the right.
								if (gridRow.m_lObject != null)
								{									
									syncObjects.Add(new DBObject(gridRow.m_lObject.Owner, gridRow.m_lObject.Name, gridRow.m_lObject.SqlObjectType));
								}
								else
								{
									syncObjects.Add(new DBObject(gridRow.m_rObject.Owner, gridRow.m_rObject.Name, gridRow.m_rObject.SqlObjectType));
								}
                            
							}                                                       
						}
						// Only the flagged objects are synchronized, so the scripts generated by
						// RunCompare are rebuilt for this selection before the script dialog
						// opens.
						m_schemaCompare.FlagObjects(syncObjects, true);
						SchemaScriptFormats.SetAPIDescription( SSMConsole.Properties.Resources.ProductName );
						m_schemaCompare.SynchronizeSchema();

						SyncScriptForm syncScriptForm = new SyncScriptForm(m_context, m_compareSetting, m_schemaCompare);
						// The compare window closes only when the script dialog returns OK;
						// otherwise the user can change the selection and run again.
						if (syncScriptForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							this.Close();
						break;

					
					case "bnSaveSchemas":
						// Writes both loaded schemas to fixed files.
						m_schemaCompare.LeftDatabase.SaveDatabaseToFile( "c:\\temp\\leftdb.xsq" );
						m_schemaCompare.RightDatabase.SaveDatabaseToFile( "c:\\temp\\rightdb.xsq" );
						break;

					case "bnLoadSchemas":
						// Replaces both databases with schemas loaded from fixed files, then
						// reruns the compare on them.
						m_compareSetting.m_sourceDatabase = new SchemaManager.SSMDatabase();
						m_compareSetting.m_sourceDatabase.LoadDatabaseFromFile( "c:\\leftdb.mibedex" );
						m_compareSetting.m_targetDatabase = new SchemaManager.SSMDatabase();
						m_compareSetting.m_targetDatabase.LoadDatabaseFromFile( "c:\\rightdb.mibedex" );

						DoCompareAndLoadGrid();
						break;
				}	
			}
		}

		#endregion

		private void bnFilterTables_Click(object sender, System.EventArgs e)
		{
			// XOR toggles the table bit. For example, a filter of 0 gains the table bit, and a
			// second call clears it again.
			m_compareSetting.m_viewObjectFilters = m_compareSetting.m_viewObjectFilters ^ ( ( ulong )ObjectType.ObjectType_Table);
		}

		#region Event Handlers

		private void CompareResultsGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			// Row activation can fire before the first compare has created m_schemaCompare.
			if ( m_schemaCompare == null )
				return;

			// Returns when no row is active, which is what DoCompareAndLoadGrid sets, or when the
			// active row has no cells.
			if  ( this.CompareResultsGrid.ActiveRow == null || this.CompareResultsGrid.ActiveRow.Cells == null )
				return;

			GridRow gr = this.CompareResultsGrid.ActiveRow.Cells["GridRow"].Value as GridRow;
			string sLeft="";
			string sRight="";

			// A side with no object stays empty; the other side is still scripted.
			if ( gr.m_lObject != null )
				sLeft = gr.m_lObject.ScriptObject(ScriptObjectFormat);
				
			if ( gr.m_rObject != null )
				sRight = gr.m_rObject.ScriptObject(ScriptObjectFormat);
				
			// Empty scripts become a single space, so each editor always receives non-empty text.
			if ( sLeft.Length == 0 )
				sLeft = " ";

			if ( sRight.Length == 0 )
				sRight = " ";

			// Setting Text replaces the whole editor content, including padding lines left from
			// the previously active row.
			this.tbLeftCreationScript.Text = sLeft;
			this.tbRightCreationScript.Text = sRight;
			
			tbMakeRightAsLeftScript.Text = gr.m_pair.GetRightAsLeftScript();			
			tbMakeLeftAsRightScript.Text = gr.m_pair.GetLeftAsRightScript();
			
			// Must come after both texts are set, because ProcessDifferences reads and pads them.
			ProcessDifferences();
		}

		/// <summary>
		/// Shows the sync state in the header and menu. When sync is on, the arrow points toward
		/// the side that will be changed, only that side's summary label is visible, and the panel
		/// gradient is reversed to match. When sync is off, the run item and both labels are hidden
		/// and a neutral image replaces the arrow.
		/// </summary>
		private void HandleGreyItems()
		{
			if ( m_syncEnabled )
			{   
				dotNetBarManager.Bars["mainmenu"].Items["bnRunSynchronization"].Visible = true;
				
				// Left to right changes the target, so only the DB2 label is shown.
				if ( m_compareSetting.m_bSyncLeftToRight )
				{
					this.upSyncDirection.DefaultImage = SSMConsole.Properties.Resources.ArrowRight32;
					this.ulDB1SummaryText.Visible = false;
					this.ulDB2SummaryText.Visible = true;
					pnSyncDirection.Style.BackColor1.Color = Color.FromArgb(223, 237, 254);
					pnSyncDirection.Style.BackColor2.Color = Color.FromArgb(142, 179, 231);
				}
				else
				{
					this.upSyncDirection.DefaultImage = SSMConsole.Properties.Resources.ArrowLeft32;
					this.ulDB1SummaryText.Visible = true;
					this.ulDB2SummaryText.Visible = false;
					pnSyncDirection.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
					pnSyncDirection.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
				}
			}
			else 
			{
				dotNetBarManager.Bars["mainmenu"].Items["bnRunSynchronization"].Visible = false;			
				this.upSyncDirection.DefaultImage = SSMConsole.Properties.Resources.Zoom11;
				this.ulDB1SummaryText.Visible = false;
				this.ulDB2SummaryText.Visible = false;
			}
		}

		private void upSyncDirection_Click(object sender, System.EventArgs e)
		{
			// The direction can be switched only outside repair mode and only when both sides are
			// writable; in every other case Load has fixed it.
			if ( !m_compareSetting.m_bIsRepair )
			{
				// If the source or target is a snapshot or is readonly (tried & failed to authenicate when loading databases) we'll only allow one-way synchronization
				bool bIsSourceReadyOnly = ( ( m_compareSetting.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA ) || !m_compareSetting.m_source.m_bIsUpdateable );
				bool bIsTargetReadyOnly = ( ( m_compareSetting.m_target.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA ) || !m_compareSetting.m_target.m_bIsUpdateable );
				if ( !( bIsSourceReadyOnly || bIsTargetReadyOnly ) )
				{
					m_compareSetting.m_bSyncLeftToRight = !m_compareSetting.m_bSyncLeftToRight;
					HandleGreyItems();
				}
			}
		}

		/// <summary>
		/// Returning false lets the grid build each element's default children first, and
		/// AfterCreateChildElements then adds to them.
		/// </summary>
		public bool BeforeCreateChildElements( UIElement parent )
		{
			return false;
		}

		/// <summary>
		/// Decorates each group row, one per relation status, with an image, a summary of the rows
		/// in the group, an include count and All/None buttons. Example of the layout inside a 700
		/// pixel row starting at 0: image at 20 to 70, summary from 70, count at 500 to 580, All at
		/// 580 to 630, None at 630 to 680.
		/// </summary>
		public void AfterCreateChildElements( UIElement parent )
		{
			if ( !( parent is GroupByRowUIElement ) )
				return;

			GroupByRowUIElement groupByRowUI = (GroupByRowUIElement) parent;

			// Get the group by row object
			UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)parent.GetContext();

			string sSummaryText = "";
			ImageUIElement strategyUI = null;
			
			// Groups are formed on the Status column, so each group value is the ObjectRelation
			// stored by AddToTable.
			ObjectRelation objRelation = ( ObjectRelation ) groupByRow.Value;

			string sSourceDatabaseText = "";

			if ( m_compareSetting.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA )
				sSourceDatabaseText = " (snapshot)";

			string sTargetDatabaseText = "";

			if ( m_compareSetting.m_target.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA )
				sTargetDatabaseText = " (snapshot)";

			switch( objRelation )
			{
				// For known relationships, we'll add an image in the group bar that represents the relationship
				case ObjectRelation.ObjectRelation_Unknown:
					// FilteredInRowCount counts only the group's rows that pass the grid's current
					// row filters.
					sSummaryText = String.Format( "{0} objects are unknown.", groupByRow.Rows.FilteredInRowCount );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DBs_cant_compare );
					break;
                
				case ObjectRelation.ObjectRelation_Equal:
					sSummaryText = String.Format( "{0} objects are equal.", groupByRow.Rows.FilteredInRowCount );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DBs_equal_BlueGray );
					break;

				case ObjectRelation.ObjectRelation_Different:
					sSummaryText = String.Format( "{0} objects are different.", groupByRow.Rows.FilteredInRowCount );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DBs_not_equal );
					break;

				// Missing means the object exists only on the source, and New means it exists only
				// on the target, so each message names the matching server, database and snapshot
				// suffix.
				case ObjectRelation.ObjectRelation_Missing:
					sSummaryText = String.Format( "{0} objects only exist in {1}.", groupByRow.Rows.FilteredInRowCount, SSMSupport.FormatServerDatabase( m_compareSetting.m_source.m_fullServerName, m_compareSetting.m_source.m_databaseName ) + sSourceDatabaseText );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DB_left_gray );
					break;

				case ObjectRelation.ObjectRelation_New:
					sSummaryText = String.Format( "{0} objects only exist in {1}.", groupByRow.Rows.FilteredInRowCount, SSMSupport.FormatServerDatabase( m_compareSetting.m_target.m_fullServerName, m_compareSetting.m_target.m_databaseName )+sTargetDatabaseText );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DB_right_blue );
					break;

				case ObjectRelation.ObjectRelation_NonComparable:
					sSummaryText = String.Format( "{0} objects are non-comparable.", groupByRow.Rows.FilteredInRowCount );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DBs_cant_compare );
					break;

				case ObjectRelation.ObjectRelation_Inconsistent_Name:
				case ObjectRelation.ObjectRelation_Inconsistent_Side:
				case ObjectRelation.ObjectRelation_Inconsistent_Missing:
				case ObjectRelation.ObjectRelation_Inconsistent_Dependents:
				// Every inconsistent relation, and any value not listed above, is reported with
				// the same text and image.
				default:
					sSummaryText = String.Format( "{0} objects are inconsistent.", groupByRow.Rows.FilteredInRowCount );
					strategyUI      = new ImageUIElement( parent, SSMConsole.Properties.Resources.DBs_cant_compare );
					break;
			}

			Rectangle innerRect          = groupByRowUI.RectInsideBorders;
			innerRect.X                 = innerRect.Left + 20;
			innerRect.Width             = 50;					
			strategyUI.Rect             = innerRect;
			// A blank description stops the default group text from being drawn under the summary
			// added here.
			groupByRow.Description      = " ";

			TextUIElement summaryUI     = new TextUIElement( parent, sSummaryText);
			innerRect                   = groupByRowUI.RectInsideBorders;
			innerRect.X                 = innerRect.Left + 70;				
			summaryUI.Rect              = innerRect;
			summaryUI.TextVAlign        = Infragistics.Win.VAlign.Middle;

			// The initial text is replaced at once by UpdateIncludeCount below.
			TextUIElement includeUI     = new TextUIElement( parent, "Selected: 0");
			innerRect                   = groupByRowUI.RectInsideBorders;
			innerRect.X                 = innerRect.Right - 200;
			innerRect.Width             = 80;
			includeUI.Rect              = innerRect;
			includeUI.TextVAlign        = VAlign.Middle;

			ButtonUIElement includeAll  = new ButtonUIElement( parent );
			includeAll.Text             = "All";
			includeAll.ElementClick     += new Infragistics.Win.UIElementEventHandler( OnbnIncludeAllClick );
			innerRect                   = groupByRowUI.RectInsideBorders;
			innerRect.X                 = innerRect.Right - 120;
			innerRect.Width             = 50;		
			includeAll.Rect             = innerRect;

			ButtonUIElement includeNone = new ButtonUIElement( parent );
			includeNone.Text            = "None";
			includeNone.ElementClick    += new Infragistics.Win.UIElementEventHandler( OnbnIncludeNoneClick );
			innerRect                   = groupByRowUI.RectInsideBorders;
			innerRect.X                 = innerRect.Right - 70;
			innerRect.Width             = 50;		
			includeNone.Rect            = innerRect;

			// The count label is stored on the group row, so UpdateIncludeCount and
			// CompareResultsGrid_CellChange can find it later.
			groupByRow.Tag              = includeUI;

			parent.ChildElements.Add( strategyUI );
			parent.ChildElements.Add( summaryUI );
			parent.ChildElements.Add( includeUI );
			parent.ChildElements.Add( includeAll );
			parent.ChildElements.Add( includeNone );

			UpdateIncludeCount( groupByRow );
		}

		/// <summary>
		/// Go through the pre-defined 'Include' rows to determine supposedly which objects we'll be synchronizing
		/// </summary>
		/// <param name="groupByRow"></param>
		private void UpdateIncludeCount( UltraGridGroupByRow groupByRow )
		{
			// Counts the checked Include cells under the group and writes the total into the label
			// stored in the group row's Tag. For example, with 3 of 5 rows checked it shows
			// "Count: 3".
			int iCheckedItems = 0;
			foreach ( UltraGridRow row in groupByRow.Rows )
			{
				if ( ( bool )row.Cells["Include"].Value )
					iCheckedItems++;
			}

			TextUIElement includeUI     = (TextUIElement) groupByRow.Tag;
			includeUI.Text = "Count: " + iCheckedItems.ToString();
		}

		#region Selection UI

		private void OnbnIncludeAllClick(Object sender, UIElementEventArgs e)
		{
			// The clicked button's context leads back to the group row it was drawn on, so only
			// that group's rows are changed.
			UltraGridGroupByRow groupByRow  = e.Element.GetContext(typeof(UltraGridGroupByRow)) as UltraGridGroupByRow;

			foreach( UltraGridRow row in groupByRow.Rows )
			{
				row.Cells["Include"].Value = true;
			}

			UpdateIncludeCount( groupByRow );
		}

		private void OnbnIncludeNoneClick(Object sender, UIElementEventArgs e)
		{
			UltraGridGroupByRow groupByRow  = e.Element.GetContext(typeof(UltraGridGroupByRow)) as UltraGridGroupByRow;

			foreach( UltraGridRow row in groupByRow.Rows )
			{
				row.Cells["Include"].Value = false;
			}

			UpdateIncludeCount( groupByRow );
		}

		#endregion

		private void CompareResultsGrid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{	      			
			// Every data row's parent is taken as a group row, which holds only while the grid is
			// grouped by Status.
			UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)e.Cell.Row.ParentRow;

			int iCheckedItems = 0;
	
			foreach ( UltraGridRow row in groupByRow.Rows )
			{
				if ( ( bool )row.Cells["Include"].Value )
					iCheckedItems++;
			}

			// The loop counts the value the cell held before the edit, so the result is moved by
			// one to reflect the toggle. For example, 2 checked rows with this cell going from
			// checked to unchecked shows "Count: 1".
			if ( (bool) e.Cell.Value == true )
				iCheckedItems--;
			else
				iCheckedItems++;

			TextUIElement includeUI = (TextUIElement) groupByRow.Tag;
			includeUI.Text = "Count: " + iCheckedItems.ToString();
		}

		private void CompareSyncUI_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// The help topic depends on whether the window is in compare or restore mode.
			if ( !m_compareSetting.m_bIsRepair )
				SSMSupport.LaunchHelp( this, "F1_Compare_and Synchronization_Comparison_Results_Window.html" );
			else
				SSMSupport.LaunchHelp( this, "F1_Restore_Objects_Wizard_Comparison_Results_Window.html" );
		}
		#endregion

		private void bnClose_Click(object sender, System.EventArgs e)
		{
			// The window is closed with an OK result.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// This wraps the actual UI display element
		/// with the necessary reference points back to the comparison
		/// and the filter. 
		/// Probably not the best way to do this, but it works fine.
		/// </summary>
		private class GridRow
		{			
			/// <summary>
			/// Stored in the hidden GridRow column so a grid or table row leads back to its
			/// entities and pair. At most one of the two entities is null: the left one for objects
			/// that exist only on the target, the right one for objects that exist only on the
			/// source.
			/// </summary>
			public Entity m_lObject = null;			
			public Entity m_rObject = null;		
			public EntityPairBase m_pair = null;
			public BitMaskWithName m_objectType = null;			
			
			public GridRow( Entity lObject, Entity rObject, EntityPairBase pair, BitMaskWithName objectType )
			{
				this.m_lObject = lObject;
				this.m_rObject = rObject;
				this.m_pair = pair;
				this.m_objectType = objectType;
			}
		}
	}
}
