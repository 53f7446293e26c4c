namespace SSMConsole
{
    partial class SSMConsoleMainUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSMConsoleMainUI));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Synchronize Development to BVT");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Synchronize Development to Test");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Synchronize Test to Production");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Synchronization templates", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Version Control Northwind");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Version Control Master");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Dana's templates", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Monitor Northwind");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Monitor Master");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Monitor SAP");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Rowan's Monitoring templates", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10});
            this.ConsoleMenu = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.tmServerTreeRefresh = new System.Windows.Forms.Timer(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.mainmenu = new DevComponents.DotNetBar.Bar();
            this.ButtonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.bnConnectToServer = new DevComponents.DotNetBar.ButtonItem();
            this.bnManageLicenses = new DevComponents.DotNetBar.ButtonItem();
            this.bnExit = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.bnViewRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.bnViewRefreshServers = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.bnConfigure = new DevComponents.DotNetBar.ButtonItem();
            this.bnAlerts = new DevComponents.DotNetBar.ButtonItem();
            this.bnConfigureSMTP = new DevComponents.DotNetBar.ButtonItem();
            this.bnAlertLog = new DevComponents.DotNetBar.ButtonItem();
            this.bnTools = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpThisWindow = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpHowDoICompareSchema = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpHowDoIUseManagementPlans = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpHowDoIEnforceVersionControl = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpSearch = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpContents = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpIndex = new DevComponents.DotNetBar.ButtonItem();
            this.bnCheckForUpdates = new DevComponents.DotNetBar.ButtonItem();
            this.bnHelpContactSupport = new DevComponents.DotNetBar.ButtonItem();
            this.bnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.barMainMenu = new DevComponents.DotNetBar.DockSite();
            this.MainNavigationPane = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel1 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.tvReports = new System.Windows.Forms.TreeView();
            this.bnReports = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel3 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.tvAdmin = new System.Windows.Forms.TreeView();
            this.imglistServers = new System.Windows.Forms.ImageList(this.components);
            this.navigationPanePanel8 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.navigationPanePanel6 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.navigationPanePanel7 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel5 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.bnLicenseServerOnMonitoringPlansPane = new DevComponents.DotNetBar.ButtonItem();
            this.bnNewMonitoringPlanOnMonitoringPlansPane = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel4 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.bnLicenseServerOnVersionControlPlansPane = new DevComponents.DotNetBar.ButtonItem();
            this.bnVersionControlPlanOnVersionControlPlansPane = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel2 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.bnLicenseServerOnSQLServerGroupsPane = new DevComponents.DotNetBar.ButtonItem();
            this.bnCompareSyncOnSQLServerGroupsPane = new DevComponents.DotNetBar.ButtonItem();
            this.ManagementPlansPanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.tvManagementPlans = new System.Windows.Forms.TreeView();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.bnAddPlan = new DevComponents.DotNetBar.ButtonItem();
            this.bnDeletePlan = new DevComponents.DotNetBar.ButtonItem();
            this.bnManagementPlans = new DevComponents.DotNetBar.ButtonItem();
            this.ServerPanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.tvServerGroups = new System.Windows.Forms.TreeView();
            this.cmServerTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.registerServerViToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rolloutDatabaseSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repairDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSchemaHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeServerLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bnServers = new DevComponents.DotNetBar.ButtonItem();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2 = new System.Windows.Forms.Panel();
            this.bubbleButton1 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton2 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton3 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton4 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton5 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton6 = new DevComponents.DotNetBar.BubbleButton();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainmenu)).BeginInit();
            this.MainNavigationPane.SuspendLayout();
            this.navigationPanePanel1.SuspendLayout();
            this.navigationPanePanel3.SuspendLayout();
            this.navigationPanePanel8.SuspendLayout();
            this.navigationPanePanel6.SuspendLayout();
            this.navigationPanePanel7.SuspendLayout();
            this.navigationPanePanel5.SuspendLayout();
            this.navigationPanePanel4.SuspendLayout();
            this.navigationPanePanel2.SuspendLayout();
            this.ManagementPlansPanel.SuspendLayout();
            this.ServerPanel.SuspendLayout();
            this.cmServerTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConsoleMenu
            // 
            this.ConsoleMenu.AllowUserBarCustomize = false;
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.ConsoleMenu.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.ConsoleMenu.BottomDockSite = this.barBottomDockSite;
            this.ConsoleMenu.DefinitionName = "";
            this.ConsoleMenu.LeftDockSite = this.barLeftDockSite;
            this.ConsoleMenu.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ConsoleMenu.ParentForm = this;
            this.ConsoleMenu.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.Random;
            this.ConsoleMenu.RightDockSite = this.barRightDockSite;
            this.ConsoleMenu.ShowCustomizeContextMenu = false;
            this.ConsoleMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ConsoleMenu.ThemeAware = true;
            this.ConsoleMenu.ToolbarBottomDockSite = this.dockSite4;
            this.ConsoleMenu.ToolbarLeftDockSite = this.dockSite1;
            this.ConsoleMenu.ToolbarRightDockSite = this.dockSite2;
            this.ConsoleMenu.ToolbarTopDockSite = this.dockSite3;
            this.ConsoleMenu.TopDockSite = this.barMainMenu;
            this.ConsoleMenu.ItemClick += new System.EventHandler(this.ContextMenu_ItemClick);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 716);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(992, 0);
            this.barBottomDockSite.TabIndex = 3;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 25);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 691);
            this.barLeftDockSite.TabIndex = 0;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(992, 25);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 691);
            this.barRightDockSite.TabIndex = 1;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 716);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(992, 0);
            this.dockSite4.TabIndex = 11;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 25);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 691);
            this.dockSite1.TabIndex = 8;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(992, 25);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 691);
            this.dockSite2.TabIndex = 9;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.mainmenu);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(992, 25);
            this.dockSite3.TabIndex = 10;
            this.dockSite3.TabStop = false;
            // 
            // mainmenu
            // 
            this.mainmenu.AccessibleDescription = "DotNetBar Bar (mainmenu)";
            this.mainmenu.AccessibleName = "DotNetBar Bar";
            this.mainmenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.mainmenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.mainmenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ButtonItem1,
            this.ButtonItem4,
            this.ButtonItem6,
            this.bnAlerts,
            this.bnTools,
            this.ButtonItem5});
            this.mainmenu.Location = new System.Drawing.Point(0, 0);
            this.mainmenu.MenuBar = true;
            this.mainmenu.Name = "mainmenu";
            this.mainmenu.Size = new System.Drawing.Size(992, 24);
            this.mainmenu.Stretch = true;
            this.mainmenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainmenu.TabIndex = 0;
            this.mainmenu.TabStop = false;
            this.mainmenu.Text = "Main Menu";
            this.mainmenu.ThemeAware = true;
            // 
            // ButtonItem1
            // 
            this.ButtonItem1.GlobalName = "ButtonItem1";
            this.ButtonItem1.Name = "ButtonItem1";
            this.ButtonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnConnectToServer,
            this.bnManageLicenses,
            this.bnExit});
            this.ButtonItem1.Text = "File";
            this.ButtonItem1.ThemeAware = true;
            // 
            // bnConnectToServer
            // 
            this.bnConnectToServer.GlobalName = "bnConnectToServer";
            this.bnConnectToServer.Name = "bnConnectToServer";
            this.bnConnectToServer.Text = "Connect to SQL change manager server...";
            this.bnConnectToServer.ThemeAware = true;
            // 
            // bnManageLicenses
            // 
            this.bnManageLicenses.BeginGroup = true;
            this.bnManageLicenses.GlobalName = "bnManageLicenses";
            this.bnManageLicenses.Name = "bnManageLicenses";
            this.bnManageLicenses.Text = "Manage Licenses";
            this.bnManageLicenses.ThemeAware = true;
            // 
            // bnExit
            // 
            this.bnExit.BeginGroup = true;
            this.bnExit.GlobalName = "bnExit";
            this.bnExit.Name = "bnExit";
            this.bnExit.Text = "Exit";
            this.bnExit.ThemeAware = true;
            // 
            // ButtonItem4
            // 
            this.ButtonItem4.GlobalName = "ButtonItem4";
            this.ButtonItem4.Name = "ButtonItem4";
            this.ButtonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnViewRefresh,
            this.bnViewRefreshServers});
            this.ButtonItem4.Text = "View";
            this.ButtonItem4.ThemeAware = true;
            // 
            // bnViewRefresh
            // 
            this.bnViewRefresh.GlobalName = "bnViewRefresh";
            this.bnViewRefresh.Name = "bnViewRefresh";
            this.bnViewRefresh.Text = "Refresh";
            this.bnViewRefresh.ThemeAware = true;
            // 
            // bnViewRefreshServers
            // 
            this.bnViewRefreshServers.GlobalName = "bnViewRefreshServers";
            this.bnViewRefreshServers.Name = "bnViewRefreshServers";
            this.bnViewRefreshServers.Text = "Requery Registered Servers";
            this.bnViewRefreshServers.ThemeAware = true;
            // 
            // ButtonItem6
            // 
            this.ButtonItem6.GlobalName = "ButtonItem6";
            this.ButtonItem6.Name = "ButtonItem6";
            this.ButtonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnConfigure});
            this.ButtonItem6.Text = "Options";
            this.ButtonItem6.ThemeAware = true;
            this.ButtonItem6.Visible = false;
            // 
            // bnConfigure
            // 
            this.bnConfigure.GlobalName = "bnConfigure";
            this.bnConfigure.Image = ((System.Drawing.Image)(resources.GetObject("bnConfigure.Image")));
            this.bnConfigure.Name = "bnConfigure";
            this.bnConfigure.Text = "Configure";
            this.bnConfigure.ThemeAware = true;
            // 
            // bnAlerts
            // 
            this.bnAlerts.Name = "bnAlerts";
            this.bnAlerts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnConfigureSMTP,
            this.bnAlertLog});
            this.bnAlerts.Text = "Alerts";
            this.bnAlerts.ThemeAware = true;
            // 
            // bnConfigureSMTP
            // 
            this.bnConfigureSMTP.Name = "bnConfigureSMTP";
            this.bnConfigureSMTP.Text = "Configure SMTP";
            this.bnConfigureSMTP.ThemeAware = true;
            this.bnConfigureSMTP.Click += new System.EventHandler(this.bnConfigureSMTP_Click);
            // 
            // bnAlertLog
            // 
            this.bnAlertLog.Name = "bnAlertLog";
            this.bnAlertLog.Text = "View Alert Log";
            this.bnAlertLog.ThemeAware = true;
            this.bnAlertLog.Click += new System.EventHandler(this.bnAlertLog_Click);
            // 
            // bnTools
            // 
            this.bnTools.GlobalName = "bnTools";
            this.bnTools.Name = "bnTools";
            this.bnTools.Text = "Tools";
            this.bnTools.ThemeAware = true;
            // 
            // ButtonItem5
            // 
            this.ButtonItem5.GlobalName = "ButtonItem5";
            this.ButtonItem5.Name = "ButtonItem5";
            this.ButtonItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnHelpThisWindow,
            this.ButtonItem3,
            this.bnHelpSearch,
            this.bnHelpContents,
            this.bnHelpIndex,
            this.bnCheckForUpdates,
            this.bnHelpContactSupport,
            this.bnAbout});
            this.ButtonItem5.Text = "Help";
            this.ButtonItem5.ThemeAware = true;
            // 
            // bnHelpThisWindow
            // 
            this.bnHelpThisWindow.GlobalName = "bnHelpThisWindow";
            this.bnHelpThisWindow.Name = "bnHelpThisWindow";
            this.bnHelpThisWindow.Text = "Help on &this Window";
            this.bnHelpThisWindow.ThemeAware = true;
            // 
            // ButtonItem3
            // 
            this.ButtonItem3.GlobalName = "ButtonItem3";
            this.ButtonItem3.Name = "ButtonItem3";
            this.ButtonItem3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnHelpHowDoICompareSchema,
            this.bnHelpHowDoIUseManagementPlans,
            this.bnHelpHowDoIEnforceVersionControl});
            this.ButtonItem3.Text = "How &Do I";
            this.ButtonItem3.ThemeAware = true;
            // 
            // bnHelpHowDoICompareSchema
            // 
            this.bnHelpHowDoICompareSchema.GlobalName = "bnHelpHowDoICompareSchema";
            this.bnHelpHowDoICompareSchema.Name = "bnHelpHowDoICompareSchema";
            this.bnHelpHowDoICompareSchema.Text = "&Compare Schemas";
            this.bnHelpHowDoICompareSchema.ThemeAware = true;
            // 
            // bnHelpHowDoIUseManagementPlans
            // 
            this.bnHelpHowDoIUseManagementPlans.GlobalName = "bnHelpHowDoIUseManagementPlans";
            this.bnHelpHowDoIUseManagementPlans.Name = "bnHelpHowDoIUseManagementPlans";
            this.bnHelpHowDoIUseManagementPlans.Text = "Use &Management Plans";
            this.bnHelpHowDoIUseManagementPlans.ThemeAware = true;
            // 
            // bnHelpHowDoIEnforceVersionControl
            // 
            this.bnHelpHowDoIEnforceVersionControl.GlobalName = "bnHelpHowDoIEnforceVersionControl";
            this.bnHelpHowDoIEnforceVersionControl.Name = "bnHelpHowDoIEnforceVersionControl";
            this.bnHelpHowDoIEnforceVersionControl.Text = "Enforce &Version Control";
            this.bnHelpHowDoIEnforceVersionControl.ThemeAware = true;
            // 
            // bnHelpSearch
            // 
            this.bnHelpSearch.GlobalName = "bnHelpSearch";
            this.bnHelpSearch.Name = "bnHelpSearch";
            this.bnHelpSearch.Text = "&Search";
            this.bnHelpSearch.ThemeAware = true;
            // 
            // bnHelpContents
            // 
            this.bnHelpContents.GlobalName = "bnHelpContents";
            this.bnHelpContents.Name = "bnHelpContents";
            this.bnHelpContents.Text = "&Contents";
            this.bnHelpContents.ThemeAware = true;
            // 
            // bnHelpIndex
            // 
            this.bnHelpIndex.GlobalName = "bnHelpIndex";
            this.bnHelpIndex.Name = "bnHelpIndex";
            this.bnHelpIndex.Text = "&Index";
            this.bnHelpIndex.ThemeAware = true;
            this.bnHelpIndex.Visible = false;
            // 
            // bnCheckForUpdates
            // 
            this.bnCheckForUpdates.BeginGroup = true;
            this.bnCheckForUpdates.GlobalName = "bnCheckForUpdates";
            this.bnCheckForUpdates.Name = "bnCheckForUpdates";
            this.bnCheckForUpdates.Text = "Check for Updates";
            this.bnCheckForUpdates.ThemeAware = true;
            // 
            // bnHelpContactSupport
            // 
            this.bnHelpContactSupport.GlobalName = "bnHelpContactSupport";
            this.bnHelpContactSupport.Name = "bnHelpContactSupport";
            this.bnHelpContactSupport.Text = "Contact Melretro Support";
            this.bnHelpContactSupport.ThemeAware = true;
            // 
            // bnAbout
            // 
            this.bnAbout.BeginGroup = true;
            this.bnAbout.GlobalName = "bnAbout";
            this.bnAbout.Name = "bnAbout";
            this.bnAbout.Text = "About";
            this.bnAbout.ThemeAware = true;
            // 
            // barMainMenu
            // 
            this.barMainMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barMainMenu.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMainMenu.Location = new System.Drawing.Point(0, 25);
            this.barMainMenu.Name = "barMainMenu";
            this.barMainMenu.Size = new System.Drawing.Size(992, 0);
            this.barMainMenu.TabIndex = 2;
            this.barMainMenu.TabStop = false;
            // 
            // MainNavigationPane
            // 
            this.MainNavigationPane.Controls.Add(this.ServerPanel);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel3);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel8);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel6);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel7);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel5);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel4);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel2);
            this.MainNavigationPane.Controls.Add(this.ManagementPlansPanel);
            this.MainNavigationPane.Controls.Add(this.navigationPanePanel1);
            this.MainNavigationPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.MainNavigationPane.ItemPaddingBottom = 2;
            this.MainNavigationPane.ItemPaddingTop = 2;
            this.MainNavigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnServers,
            this.bnManagementPlans,
            this.bnReports});
            this.MainNavigationPane.Location = new System.Drawing.Point(0, 25);
            this.MainNavigationPane.Name = "MainNavigationPane";
            this.MainNavigationPane.NavigationBarHeight = 137;
            this.MainNavigationPane.Padding = new System.Windows.Forms.Padding(1);
            this.MainNavigationPane.Size = new System.Drawing.Size(222, 691);
            this.MainNavigationPane.TabIndex = 4;
            // 
            // MainNavigationPane.TitlePanel
            // 
            this.MainNavigationPane.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainNavigationPane.TitlePanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainNavigationPane.TitlePanel.Location = new System.Drawing.Point(1, 1);
            this.MainNavigationPane.TitlePanel.Name = "panelEx1";
            this.MainNavigationPane.TitlePanel.Size = new System.Drawing.Size(220, 24);
            this.MainNavigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.MainNavigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.MainNavigationPane.TitlePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.MainNavigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.MainNavigationPane.TitlePanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.MainNavigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.MainNavigationPane.TitlePanel.Style.GradientAngle = 90;
            this.MainNavigationPane.TitlePanel.Style.MarginLeft = 4;
            this.MainNavigationPane.TitlePanel.TabIndex = 0;
            this.MainNavigationPane.TitlePanel.Text = "Servers";
            // 
            // navigationPanePanel1
            // 
            this.navigationPanePanel1.Controls.Add(this.tvReports);
            this.navigationPanePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel1.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel1.Name = "navigationPanePanel1";
            this.navigationPanePanel1.ParentItem = this.bnReports;
            this.navigationPanePanel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel1.Size = new System.Drawing.Size(220, 689);
            this.navigationPanePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel1.Style.GradientAngle = 90;
            this.navigationPanePanel1.TabIndex = 10;
            // 
            // tvReports
            // 
            this.tvReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvReports.HideSelection = false;
            this.tvReports.Location = new System.Drawing.Point(1, 1);
            this.tvReports.Name = "tvReports";
            this.tvReports.Size = new System.Drawing.Size(218, 688);
            this.tvReports.TabIndex = 0;
            this.tvReports.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvReports_AfterSelect);
            // 
            // bnReports
            // 
            this.bnReports.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bnReports.Image = global::SSMConsole.Properties.Resources.Report_24_hot;
            this.bnReports.Name = "bnReports";
            this.bnReports.OptionGroup = "navBar";
            this.bnReports.Text = "Reports";
            this.bnReports.Click += new System.EventHandler(this.bnReports_Click);
            // 
            // navigationPanePanel3
            // 
            this.navigationPanePanel3.Controls.Add(this.tvAdmin);
            this.navigationPanePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel3.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel3.Name = "navigationPanePanel3";
            this.navigationPanePanel3.ParentItem = null;
            this.navigationPanePanel3.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel3.Style.GradientAngle = 90;
            this.navigationPanePanel3.TabIndex = 11;
            // 
            // tvAdmin
            // 
            this.tvAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAdmin.ImageIndex = 0;
            this.tvAdmin.ImageList = this.imglistServers;
            this.tvAdmin.Location = new System.Drawing.Point(0, 0);
            this.tvAdmin.Name = "tvAdmin";
            this.tvAdmin.SelectedImageIndex = 0;
            this.tvAdmin.Size = new System.Drawing.Size(220, 552);
            this.tvAdmin.TabIndex = 0;
            // 
            // imglistServers
            // 
            this.imglistServers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistServers.ImageStream")));
            this.imglistServers.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistServers.Images.SetKeyName(0, "SQLschemaManager_forTree.png");
            this.imglistServers.Images.SetKeyName(1, "DB2_16.png");
            this.imglistServers.Images.SetKeyName(2, "SQLschemaManager_16.png");
            // 
            // navigationPanePanel8
            // 
            this.navigationPanePanel8.Controls.Add(this.listBox1);
            this.navigationPanePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel8.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel8.Name = "navigationPanePanel8";
            this.navigationPanePanel8.ParentItem = null;
            this.navigationPanePanel8.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel8.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel8.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel8.Style.GradientAngle = 90;
            this.navigationPanePanel8.TabIndex = 9;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.Items.AddRange(new object[] {
            "Report A",
            "Report B",
            "Report C",
            "Report D",
            "Report E",
            "Report F",
            "Report G",
            "Report H",
            "Report I",
            "Report J",
            "Report K"});
            this.listBox1.Location = new System.Drawing.Point(1, 1);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(218, 551);
            this.listBox1.TabIndex = 2;
            // 
            // navigationPanePanel6
            // 
            this.navigationPanePanel6.Controls.Add(this.listBox5);
            this.navigationPanePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel6.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel6.Name = "navigationPanePanel6";
            this.navigationPanePanel6.ParentItem = null;
            this.navigationPanePanel6.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel6.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel6.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel6.Style.GradientAngle = 90;
            this.navigationPanePanel6.TabIndex = 7;
            // 
            // listBox5
            // 
            this.listBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox5.FormattingEnabled = true;
            this.listBox5.IntegralHeight = false;
            this.listBox5.Items.AddRange(new object[] {
            "System Activity on 2006.03.09",
            "System Activity on 2006.03.08",
            "System Activity on 2006.03.07",
            "System Activity on 2006.03.06",
            "System Activity on 2006.03.05",
            "System Activity on 2006.03.04",
            "System Activity on 2006.03.03",
            "System Activity on 2006.03.02",
            "System Activity on 2006.03.01",
            "System Activity on 2006.02.28"});
            this.listBox5.Location = new System.Drawing.Point(1, 1);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(218, 551);
            this.listBox5.TabIndex = 1;
            // 
            // navigationPanePanel7
            // 
            this.navigationPanePanel7.Controls.Add(this.treeView2);
            this.navigationPanePanel7.Controls.Add(this.ribbonBar6);
            this.navigationPanePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel7.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel7.Name = "navigationPanePanel7";
            this.navigationPanePanel7.ParentItem = null;
            this.navigationPanePanel7.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel7.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel7.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel7.Style.GradientAngle = 90;
            this.navigationPanePanel7.TabIndex = 8;
            // 
            // treeView2
            // 
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.Location = new System.Drawing.Point(1, 46);
            this.treeView2.Name = "treeView2";
            treeNode1.Name = "Node4";
            treeNode1.Text = "Synchronize Development to BVT";
            treeNode2.Name = "Node5";
            treeNode2.Text = "Synchronize Development to Test";
            treeNode3.Name = "Node0";
            treeNode3.Text = "Synchronize Test to Production";
            treeNode4.Name = "Node0";
            treeNode4.Text = "Synchronization templates";
            treeNode5.Name = "Node6";
            treeNode5.Text = "Version Control Northwind";
            treeNode6.Name = "Node7";
            treeNode6.Text = "Version Control Master";
            treeNode7.Name = "Node1";
            treeNode7.Text = "Dana\'s templates";
            treeNode8.Name = "Node8";
            treeNode8.Text = "Monitor Northwind";
            treeNode9.Name = "Node1";
            treeNode9.Text = "Monitor Master";
            treeNode10.Name = "Node2";
            treeNode10.Text = "Monitor SAP";
            treeNode11.Name = "Node2";
            treeNode11.Text = "Rowan\'s Monitoring templates";
            this.treeView2.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode7,
            treeNode11});
            this.treeView2.Size = new System.Drawing.Size(218, 506);
            this.treeView2.TabIndex = 4;
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem9,
            this.buttonItem11,
            this.buttonItem10});
            this.ribbonBar6.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar6.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(218, 45);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar6.TabIndex = 3;
            this.ribbonBar6.Text = "Common Tasks";
            this.ribbonBar6.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar6.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar6.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar6.TitleStyle.PaddingBottom = 2;
            this.ribbonBar6.TitleStyle.PaddingLeft = 2;
            this.ribbonBar6.TitleStyle.PaddingRight = 2;
            this.ribbonBar6.TitleStyle.PaddingTop = 3;
            this.ribbonBar6.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar6.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar6.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar6.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar6.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            // 
            // buttonItem9
            // 
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "Add Group";
            // 
            // buttonItem11
            // 
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "Add Template";
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "Delete";
            // 
            // navigationPanePanel5
            // 
            this.navigationPanePanel5.Controls.Add(this.listBox4);
            this.navigationPanePanel5.Controls.Add(this.ribbonBar5);
            this.navigationPanePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel5.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel5.Name = "navigationPanePanel5";
            this.navigationPanePanel5.ParentItem = null;
            this.navigationPanePanel5.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel5.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel5.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel5.Style.GradientAngle = 90;
            this.navigationPanePanel5.TabIndex = 6;
            // 
            // listBox4
            // 
            this.listBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox4.FormattingEnabled = true;
            this.listBox4.IntegralHeight = false;
            this.listBox4.Items.AddRange(new object[] {
            "Monitor Northwind",
            "Monitor Master",
            "Monitor SAP"});
            this.listBox4.Location = new System.Drawing.Point(1, 46);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(218, 506);
            this.listBox4.TabIndex = 5;
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnLicenseServerOnMonitoringPlansPane,
            this.bnNewMonitoringPlanOnMonitoringPlansPane});
            this.ribbonBar5.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar5.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(218, 45);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar5.TabIndex = 4;
            this.ribbonBar5.Text = "Common Tasks";
            this.ribbonBar5.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar5.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar5.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar5.TitleStyle.PaddingBottom = 2;
            this.ribbonBar5.TitleStyle.PaddingLeft = 2;
            this.ribbonBar5.TitleStyle.PaddingRight = 2;
            this.ribbonBar5.TitleStyle.PaddingTop = 3;
            this.ribbonBar5.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar5.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar5.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar5.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar5.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            // 
            // bnLicenseServerOnMonitoringPlansPane
            // 
            this.bnLicenseServerOnMonitoringPlansPane.Name = "bnLicenseServerOnMonitoringPlansPane";
            this.bnLicenseServerOnMonitoringPlansPane.Text = "License Server";
            // 
            // bnNewMonitoringPlanOnMonitoringPlansPane
            // 
            this.bnNewMonitoringPlanOnMonitoringPlansPane.Name = "bnNewMonitoringPlanOnMonitoringPlansPane";
            this.bnNewMonitoringPlanOnMonitoringPlansPane.Text = "New Monitoring Plan";
            // 
            // navigationPanePanel4
            // 
            this.navigationPanePanel4.Controls.Add(this.listBox3);
            this.navigationPanePanel4.Controls.Add(this.ribbonBar4);
            this.navigationPanePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel4.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel4.Name = "navigationPanePanel4";
            this.navigationPanePanel4.ParentItem = null;
            this.navigationPanePanel4.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel4.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel4.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel4.Style.GradientAngle = 90;
            this.navigationPanePanel4.TabIndex = 5;
            // 
            // listBox3
            // 
            this.listBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox3.FormattingEnabled = true;
            this.listBox3.IntegralHeight = false;
            this.listBox3.Items.AddRange(new object[] {
            "Version Control Northwind",
            "Version Control Master"});
            this.listBox3.Location = new System.Drawing.Point(1, 46);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(218, 506);
            this.listBox3.TabIndex = 4;
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnLicenseServerOnVersionControlPlansPane,
            this.bnVersionControlPlanOnVersionControlPlansPane});
            this.ribbonBar4.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar4.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(218, 45);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar4.TabIndex = 3;
            this.ribbonBar4.Text = "Common Tasks";
            this.ribbonBar4.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar4.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar4.TitleStyle.PaddingBottom = 2;
            this.ribbonBar4.TitleStyle.PaddingLeft = 2;
            this.ribbonBar4.TitleStyle.PaddingRight = 2;
            this.ribbonBar4.TitleStyle.PaddingTop = 3;
            this.ribbonBar4.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar4.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar4.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar4.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar4.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            // 
            // bnLicenseServerOnVersionControlPlansPane
            // 
            this.bnLicenseServerOnVersionControlPlansPane.Name = "bnLicenseServerOnVersionControlPlansPane";
            this.bnLicenseServerOnVersionControlPlansPane.Text = "License Server";
            // 
            // bnVersionControlPlanOnVersionControlPlansPane
            // 
            this.bnVersionControlPlanOnVersionControlPlansPane.Name = "bnVersionControlPlanOnVersionControlPlansPane";
            this.bnVersionControlPlanOnVersionControlPlansPane.Text = "New Version Control Plan";
            // 
            // navigationPanePanel2
            // 
            this.navigationPanePanel2.Controls.Add(this.ribbonBar1);
            this.navigationPanePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel2.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel2.Name = "navigationPanePanel2";
            this.navigationPanePanel2.ParentItem = null;
            this.navigationPanePanel2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.navigationPanePanel2.Size = new System.Drawing.Size(220, 552);
            this.navigationPanePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.navigationPanePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel2.Style.GradientAngle = 90;
            this.navigationPanePanel2.TabIndex = 3;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnLicenseServerOnSQLServerGroupsPane,
            this.bnCompareSyncOnSQLServerGroupsPane});
            this.ribbonBar1.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(218, 45);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Common Tasks";
            this.ribbonBar1.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar1.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar1.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar1.TitleStyle.PaddingBottom = 2;
            this.ribbonBar1.TitleStyle.PaddingLeft = 2;
            this.ribbonBar1.TitleStyle.PaddingRight = 2;
            this.ribbonBar1.TitleStyle.PaddingTop = 3;
            this.ribbonBar1.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar1.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar1.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar1.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar1.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            // 
            // bnLicenseServerOnSQLServerGroupsPane
            // 
            this.bnLicenseServerOnSQLServerGroupsPane.Name = "bnLicenseServerOnSQLServerGroupsPane";
            this.bnLicenseServerOnSQLServerGroupsPane.Text = "License Server";
            // 
            // bnCompareSyncOnSQLServerGroupsPane
            // 
            this.bnCompareSyncOnSQLServerGroupsPane.Name = "bnCompareSyncOnSQLServerGroupsPane";
            this.bnCompareSyncOnSQLServerGroupsPane.Text = "Compare/Synchronize";
            // 
            // ManagementPlansPanel
            // 
            this.ManagementPlansPanel.Controls.Add(this.tvManagementPlans);
            this.ManagementPlansPanel.Controls.Add(this.ribbonBar3);
            this.ManagementPlansPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ManagementPlansPanel.Location = new System.Drawing.Point(1, 1);
            this.ManagementPlansPanel.Name = "ManagementPlansPanel";
            this.ManagementPlansPanel.ParentItem = this.bnManagementPlans;
            this.ManagementPlansPanel.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ManagementPlansPanel.Size = new System.Drawing.Size(220, 552);
            this.ManagementPlansPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ManagementPlansPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ManagementPlansPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ManagementPlansPanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.ManagementPlansPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ManagementPlansPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ManagementPlansPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ManagementPlansPanel.Style.GradientAngle = 90;
            this.ManagementPlansPanel.TabIndex = 4;
            // 
            // tvManagementPlans
            // 
            this.tvManagementPlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvManagementPlans.HideSelection = false;
            this.tvManagementPlans.Location = new System.Drawing.Point(1, 30);
            this.tvManagementPlans.Name = "tvManagementPlans";
            this.tvManagementPlans.Size = new System.Drawing.Size(218, 522);
            this.tvManagementPlans.TabIndex = 4;
            this.tvManagementPlans.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvManagementPlans_AfterSelect);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnAddPlan,
            this.bnDeletePlan});
            this.ribbonBar3.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar3.Location = new System.Drawing.Point(1, 1);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(218, 29);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 2;
            this.ribbonBar3.Text = "Common Tasks";
            this.ribbonBar3.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(112)))), ((int)(((byte)(128)))));
            this.ribbonBar3.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(178)))), ((int)(((byte)(204)))));
            this.ribbonBar3.TitleStyle.BackColorGradientAngle = 90;
            this.ribbonBar3.TitleStyle.PaddingBottom = 2;
            this.ribbonBar3.TitleStyle.PaddingLeft = 2;
            this.ribbonBar3.TitleStyle.PaddingRight = 2;
            this.ribbonBar3.TitleStyle.PaddingTop = 3;
            this.ribbonBar3.TitleStyle.TextColor = System.Drawing.Color.White;
            this.ribbonBar3.TitleStyle.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonBar3.TitleStyle.TextShadowOffset = new System.Drawing.Point(1, 1);
            this.ribbonBar3.TitleStyleMouseOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(96)))), ((int)(((byte)(125)))));
            this.ribbonBar3.TitleStyleMouseOver.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(161)))), ((int)(((byte)(202)))));
            this.ribbonBar3.TitleVisible = false;
            // 
            // bnAddPlan
            // 
            this.bnAddPlan.Name = "bnAddPlan";
            this.bnAddPlan.Text = "Add Plan";
            this.bnAddPlan.Click += new System.EventHandler(this.bnAddPlan_Click);
            // 
            // bnDeletePlan
            // 
            this.bnDeletePlan.Name = "bnDeletePlan";
            this.bnDeletePlan.Text = "Delete Plan";
            this.bnDeletePlan.Click += new System.EventHandler(this.bnDeletePlan_Click);
            // 
            // bnManagementPlans
            // 
            this.bnManagementPlans.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bnManagementPlans.Image = global::SSMConsole.Properties.Resources.ManagementPlan_24;
            this.bnManagementPlans.Name = "bnManagementPlans";
            this.bnManagementPlans.OptionGroup = "navBar";
            this.bnManagementPlans.Text = "Management Plans";
            this.bnManagementPlans.Click += new System.EventHandler(this.bnManagementPlans_Click);
            // 
            // ServerPanel
            // 
            this.ServerPanel.Controls.Add(this.tvServerGroups);
            this.ServerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServerPanel.Location = new System.Drawing.Point(1, 25);
            this.ServerPanel.Name = "ServerPanel";
            this.ServerPanel.ParentItem = this.bnServers;
            this.ServerPanel.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ServerPanel.Size = new System.Drawing.Size(220, 528);
            this.ServerPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ServerPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ServerPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ServerPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ServerPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ServerPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ServerPanel.Style.GradientAngle = 90;
            this.ServerPanel.TabIndex = 2;
            // 
            // tvServerGroups
            // 
            this.tvServerGroups.AllowDrop = true;
            this.tvServerGroups.ContextMenuStrip = this.cmServerTree;
            this.tvServerGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvServerGroups.HideSelection = false;
            this.tvServerGroups.ImageIndex = 0;
            this.tvServerGroups.ImageList = this.imglistServers;
            this.tvServerGroups.Location = new System.Drawing.Point(1, 1);
            this.tvServerGroups.Name = "tvServerGroups";
            this.tvServerGroups.SelectedImageIndex = 0;
            this.tvServerGroups.Size = new System.Drawing.Size(218, 527);
            this.tvServerGroups.TabIndex = 2;
            this.tvServerGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvServerGroups_DragDrop);
            this.tvServerGroups.DragOver += new System.Windows.Forms.DragEventHandler(this.tvServerGroups_DragOver);
            this.tvServerGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvServerGroups_AfterSelect);
            this.tvServerGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvServerGroups_KeyDown);
            this.tvServerGroups.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvServerGroups_ItemDrag);
            this.tvServerGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvServerGroups_MouseDown);
            // 
            // cmServerTree
            // 
            this.cmServerTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerServerViToolStripMenuItem,
            this.captureSchemaToolStripMenuItem,
            this.rolloutDatabaseSchemaToolStripMenuItem,
            this.monitorDatabaseToolStripMenuItem,
            this.repairDatabaseToolStripMenuItem,
            this.compareDatabaseToolStripMenuItem,
            this.viewSchemaHistoryToolStripMenuItem,
            this.changeServerLoginToolStripMenuItem,
            this.deleteServerToolStripMenuItem});
            this.cmServerTree.Name = "cmDatabase";
            this.cmServerTree.Size = new System.Drawing.Size(207, 202);
            this.cmServerTree.Opening += new System.ComponentModel.CancelEventHandler(this.cmDatabase_Opening);
            // 
            // registerServerViToolStripMenuItem
            // 
            this.registerServerViToolStripMenuItem.Name = "registerServerViToolStripMenuItem";
            this.registerServerViToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.registerServerViToolStripMenuItem.Text = "Register SQL Server";
            this.registerServerViToolStripMenuItem.Click += new System.EventHandler(this.registerServerViToolStripMenuItem_Click);
            // 
            // captureSchemaToolStripMenuItem
            // 
            this.captureSchemaToolStripMenuItem.Name = "captureSchemaToolStripMenuItem";
            this.captureSchemaToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.captureSchemaToolStripMenuItem.Text = "Capture Snapshot";
            this.captureSchemaToolStripMenuItem.Click += new System.EventHandler(this.captureSchemaToolStripMenuItem_Click);
            // 
            // rolloutDatabaseSchemaToolStripMenuItem
            // 
            this.rolloutDatabaseSchemaToolStripMenuItem.Name = "rolloutDatabaseSchemaToolStripMenuItem";
            this.rolloutDatabaseSchemaToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.rolloutDatabaseSchemaToolStripMenuItem.Text = "Roll-out";
            this.rolloutDatabaseSchemaToolStripMenuItem.Click += new System.EventHandler(this.rolloutDatabaseSchemaToolStripMenuItem_Click);
            // 
            // monitorDatabaseToolStripMenuItem
            // 
            this.monitorDatabaseToolStripMenuItem.Name = "monitorDatabaseToolStripMenuItem";
            this.monitorDatabaseToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.monitorDatabaseToolStripMenuItem.Text = "Monitor Compliance ";
            this.monitorDatabaseToolStripMenuItem.Click += new System.EventHandler(this.monitorDatabaseToolStripMenuItem_Click);
            // 
            // repairDatabaseToolStripMenuItem
            // 
            this.repairDatabaseToolStripMenuItem.Name = "repairDatabaseToolStripMenuItem";
            this.repairDatabaseToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.repairDatabaseToolStripMenuItem.Text = "Restore Objects";
            this.repairDatabaseToolStripMenuItem.Click += new System.EventHandler(this.repairDatabaseToolStripMenuItem_Click);
            // 
            // compareDatabaseToolStripMenuItem
            // 
            this.compareDatabaseToolStripMenuItem.Name = "compareDatabaseToolStripMenuItem";
            this.compareDatabaseToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.compareDatabaseToolStripMenuItem.Text = "Compare && Synchronize ";
            this.compareDatabaseToolStripMenuItem.Click += new System.EventHandler(this.compareDatabaseToolStripMenuItem_Click);
            // 
            // viewSchemaHistoryToolStripMenuItem
            // 
            this.viewSchemaHistoryToolStripMenuItem.Name = "viewSchemaHistoryToolStripMenuItem";
            this.viewSchemaHistoryToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.viewSchemaHistoryToolStripMenuItem.Text = "View Schema History";
            this.viewSchemaHistoryToolStripMenuItem.Click += new System.EventHandler(this.viewSchemaHistoryToolStripMenuItem_Click);
            // 
            // changeServerLoginToolStripMenuItem
            // 
            this.changeServerLoginToolStripMenuItem.Name = "changeServerLoginToolStripMenuItem";
            this.changeServerLoginToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.changeServerLoginToolStripMenuItem.Text = "Change Server Login";
            this.changeServerLoginToolStripMenuItem.Click += new System.EventHandler(this.changeServerLoginToolStripMenuItem_Click);
            // 
            // deleteServerToolStripMenuItem
            // 
            this.deleteServerToolStripMenuItem.Name = "deleteServerToolStripMenuItem";
            this.deleteServerToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.deleteServerToolStripMenuItem.Text = "Unregister Server";
            this.deleteServerToolStripMenuItem.Click += new System.EventHandler(this.deleteServerToolStripMenuItem_Click);
            // 
            // bnServers
            // 
            this.bnServers.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bnServers.Checked = true;
            this.bnServers.Image = global::SSMConsole.Properties.Resources.server_24x24;
            this.bnServers.Name = "bnServers";
            this.bnServers.OptionGroup = "navBar";
            this.bnServers.Text = "Servers";
            this.bnServers.Click += new System.EventHandler(this.bnServers_Click);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.SystemColors.ControlDarkDark;
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandActionDoubleClick = true;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.SystemColors.ControlDarkDark;
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.SystemColors.ControlDarkDark;
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(222, 25);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(5, 691);
            this.expandableSplitter1.TabIndex = 5;
            this.expandableSplitter1.TabStop = false;
            // 
            // labelItem1
            // 
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(51)))), ((int)(((byte)(66)))));
            this.labelItem1.Text = "labelItem1";
            // 
            // itemContainer1
            // 
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer1.Name = "itemContainer1";
            // 
            // itemContainer2
            // 
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer2.Name = "itemContainer2";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "buttonItem2";
            // 
            // panelEx2
            // 
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(227, 25);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(765, 691);
            this.panelEx2.TabIndex = 7;
            this.panelEx2.SizeChanged += new System.EventHandler(this.panelEx2_ClientSizeChanged);
            // 
            // bubbleButton1
            // 
            this.bubbleButton1.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton1.Image")));
            this.bubbleButton1.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton1.ImageLarge")));
            this.bubbleButton1.Name = "bubbleButton1";
            this.bubbleButton1.TooltipText = "Register New Server";
            // 
            // bubbleButton2
            // 
            this.bubbleButton2.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton2.Image")));
            this.bubbleButton2.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton2.ImageLarge")));
            this.bubbleButton2.Name = "bubbleButton2";
            // 
            // bubbleButton3
            // 
            this.bubbleButton3.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton3.Image")));
            this.bubbleButton3.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton3.ImageLarge")));
            this.bubbleButton3.Name = "bubbleButton3";
            // 
            // bubbleButton4
            // 
            this.bubbleButton4.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton4.Image")));
            this.bubbleButton4.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton4.ImageLarge")));
            this.bubbleButton4.Name = "bubbleButton4";
            // 
            // bubbleButton5
            // 
            this.bubbleButton5.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton5.Image")));
            this.bubbleButton5.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton5.ImageLarge")));
            this.bubbleButton5.Name = "bubbleButton5";
            // 
            // bubbleButton6
            // 
            this.bubbleButton6.Image = ((System.Drawing.Image)(resources.GetObject("bubbleButton6.Image")));
            this.bubbleButton6.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bubbleButton6.ImageLarge")));
            this.bubbleButton6.Name = "bubbleButton6";
            // 
            // tmServerTreeRefresh
            // 
            this.tmServerTreeRefresh.Enabled = true;
            this.tmServerTreeRefresh.Interval = 10000;
            this.tmServerTreeRefresh.Tick += new System.EventHandler(this.tmServerTreeRefresh_Tick);
            // 
            // SSMConsoleMainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 716);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.MainNavigationPane);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barMainMenu);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(780, 580);
            this.Name = "SSMConsoleMainUI";
            this.Text = "SQL change manager ";
            this.Shown += new System.EventHandler(this.SSMConsoleMainUI_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SSMConsole_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SSMConsoleMainUI_HelpRequested);
            this.Load += new System.EventHandler(this.SSMConsole_Load);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainmenu)).EndInit();
            this.MainNavigationPane.ResumeLayout(false);
            this.navigationPanePanel1.ResumeLayout(false);
            this.navigationPanePanel3.ResumeLayout(false);
            this.navigationPanePanel8.ResumeLayout(false);
            this.navigationPanePanel6.ResumeLayout(false);
            this.navigationPanePanel7.ResumeLayout(false);
            this.navigationPanePanel5.ResumeLayout(false);
            this.navigationPanePanel4.ResumeLayout(false);
            this.navigationPanePanel2.ResumeLayout(false);
            this.ManagementPlansPanel.ResumeLayout(false);
            this.ServerPanel.ResumeLayout(false);
            this.cmServerTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.DotNetBarManager ConsoleMenu;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barMainMenu;
        private DevComponents.DotNetBar.NavigationPane MainNavigationPane;
        private DevComponents.DotNetBar.NavigationPanePanel ServerPanel;
        private DevComponents.DotNetBar.ButtonItem bnServers;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel2;
        private DevComponents.DotNetBar.NavigationPanePanel ManagementPlansPanel;
        private DevComponents.DotNetBar.ButtonItem bnManagementPlans;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel4;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel7;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel6;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel5;
        private System.Windows.Forms.ListBox listBox5;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton3;
        private DevComponents.DotNetBar.BubbleButton bubbleButton4;
        private DevComponents.DotNetBar.BubbleButton bubbleButton5;
        private DevComponents.DotNetBar.BubbleButton bubbleButton6;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem bnLicenseServerOnSQLServerGroupsPane;
        private DevComponents.DotNetBar.ButtonItem bnCompareSyncOnSQLServerGroupsPane;
        private System.Windows.Forms.ListBox listBox4;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonItem bnLicenseServerOnMonitoringPlansPane;
        private DevComponents.DotNetBar.ButtonItem bnNewMonitoringPlanOnMonitoringPlansPane;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private System.Windows.Forms.ListBox listBox3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem bnLicenseServerOnVersionControlPlansPane;
        private DevComponents.DotNetBar.ButtonItem bnVersionControlPlanOnVersionControlPlansPane;
        private System.Windows.Forms.TreeView tvServerGroups;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel8;
        private System.Windows.Forms.ImageList imglistServers;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private System.Windows.Forms.TreeView treeView2;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem bnAddPlan;
        private DevComponents.DotNetBar.ButtonItem bnDeletePlan;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TreeView tvManagementPlans;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel1;
        private DevComponents.DotNetBar.ButtonItem bnReports;
        private System.Windows.Forms.Panel panelEx2;
        private System.Windows.Forms.ContextMenuStrip cmServerTree;
        private System.Windows.Forms.ToolStripMenuItem registerServerViToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewSchemaHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeServerLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureSchemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem repairDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rolloutDatabaseSchemaToolStripMenuItem;
        private System.Windows.Forms.TreeView tvReports;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel3;
        private System.Windows.Forms.TreeView tvAdmin;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar mainmenu;
        private DevComponents.DotNetBar.ButtonItem ButtonItem1;
        private DevComponents.DotNetBar.ButtonItem bnConnectToServer;
        private DevComponents.DotNetBar.ButtonItem bnManageLicenses;
        private DevComponents.DotNetBar.ButtonItem bnExit;
        private DevComponents.DotNetBar.ButtonItem ButtonItem4;
        private DevComponents.DotNetBar.ButtonItem bnViewRefresh;
        private DevComponents.DotNetBar.ButtonItem bnViewRefreshServers;
        private DevComponents.DotNetBar.ButtonItem ButtonItem6;
        private DevComponents.DotNetBar.ButtonItem bnConfigure;
        private DevComponents.DotNetBar.ButtonItem bnTools;
        private DevComponents.DotNetBar.ButtonItem ButtonItem5;
        private DevComponents.DotNetBar.ButtonItem bnHelpThisWindow;
        private DevComponents.DotNetBar.ButtonItem ButtonItem3;
        private DevComponents.DotNetBar.ButtonItem bnHelpHowDoICompareSchema;
        private DevComponents.DotNetBar.ButtonItem bnHelpHowDoIUseManagementPlans;
        private DevComponents.DotNetBar.ButtonItem bnHelpHowDoIEnforceVersionControl;
        private DevComponents.DotNetBar.ButtonItem bnHelpSearch;
        private DevComponents.DotNetBar.ButtonItem bnHelpContents;
        private DevComponents.DotNetBar.ButtonItem bnHelpIndex;
        private DevComponents.DotNetBar.ButtonItem bnCheckForUpdates;
        private DevComponents.DotNetBar.ButtonItem bnHelpContactSupport;
        private DevComponents.DotNetBar.ButtonItem bnAbout;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.ButtonItem bnAlerts;
        private DevComponents.DotNetBar.ButtonItem bnConfigureSMTP;
        private DevComponents.DotNetBar.ButtonItem bnAlertLog;
        private System.Windows.Forms.Timer tmServerTreeRefresh;
    }
}
