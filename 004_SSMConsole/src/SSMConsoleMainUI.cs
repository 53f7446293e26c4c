using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Utility;
using mibeDex.SchemaCompare;
using SSMConsole.User_Controls;
using SSMConsole.Console_Dialogs;
using SSMConsole.Wizard_Pages;


namespace SSMConsole
{
    public partial class SSMConsoleMainUI : Form
    {
        /// <summary>
        /// Connection state shared with every view and dialog: the service proxy, the repository
        /// manager and the reconnect flag all live here, and the repository manager is replaced in
        /// place when the user reconnects.
        /// </summary>
        SSMContext                                 m_context;
        /// <summary>
        /// One instance per view, created in SSMConsole_Load after the trees are loaded and kept
        /// for the life of the form; SwitchView moves them in and out of panelEx2.
        /// </summary>
        SSMConsole.User_Controls.ServerUC          m_serverUC;
        SSMConsole.User_Controls.DatabaseUC        m_databaseUC;
        SSMConsole.User_Controls.PlansUC           m_managementPlansUC;
        SSMConsole.User_Controls.HomePageUC        m_homePage;
        SSMConsole.User_Controls.ReportsUC         m_reportsUC;
        /// <summary>
        /// Holds the AlertsUC view, which bnAdministation_Click shows.
        /// </summary>
        SSMConsole.User_Controls.AlertsUC          m_rightsUC;

        /// <summary>
        /// Created in SSMConsole_Load and shown modally on its own thread; SSMConsoleMainUI_Shown
        /// closes it, and a null value tells Shown that Load ended before the splash existed.
        /// </summary>
        Splash m_splash;

        /// <summary>
        /// Parsed from the parenthesized suffix of a node's text by FigureOutDatabaseStatus; text
        /// with no suffix counts as ReadWrite.
        /// </summary>
        private enum DatabaseStatus { Online, Offline, ReadOnly, ReadWrite, Unknown};
        /// <summary>
        /// Derived only from a node's depth in the server tree, by FigureOutNodeType.
        /// </summary>
        private enum NodeType      { DatabaseNode, ServerNode, ServerGroup };

        /// <summary>
        /// Result of interpreting a drag in the server tree; tvServerGroups_DragDrop acts on it.
        /// </summary>
        public enum SSMDropOperation { None, AddServer, AddServerGroup, CompareDatabase, Wierdness };

        /// <summary>
        /// Filled in Load from the registry; each tool's Name is also the Name of its Tools menu
        /// item, so ContextMenu_ItemClick can match a click back to the tool.
        /// </summary>
        List<RegisteredTool> m_companyTools;

        /// <summary>
        /// View currently hosted in panelEx2; null until the first SwitchView installs one.
        /// </summary>
        private UserControlWithRefresh m_currentUC = null;

        /// <summary>
        /// Builds the designer controls; an exception there is shown in a message box and
        /// construction still completes with whatever controls were created before the failure.
        /// </summary>
        public SSMConsoleMainUI() 
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates m_context, then loops until a repository connection passes both the connect and
        /// the sysadmin check, or until the user cancels. A failed pass sets done to -1, which
        /// forces ConnectToServiceDlg on the next pass; cancelling that dialog clears m_SSMService
        /// and closes the form, which SSMConsole_Load detects through that null.
        /// </summary>
        private void SetupContext()
        {
            string message = "";

            m_context = new SSMContext();
            try
            {
                // Failure to create the schema application object is only logged; setup carries on
                // without it.
                m_context.m_SQLApp = new mibeDex.ObjectSchema.mibeDexApplication();
            }
            catch (System.Exception Exc1)
            {
                SCMLog.Log.Error(Exc1.Message);
            }

            m_context.m_servicePath = "";
            
            // Registry.GetValue returns null when the key is missing and the supplied default when
            // only the value is missing, so in both cases the service path stays an empty string.
            if(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager", "ServiceLocation", "") != null)
            {
                m_context.m_servicePath = (string) Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager", "ServiceLocation", "");
            }
 
            
            // A saved service location is tried silently first; the dialog appears only when it is
            // absent or the connection fails.
            if (m_context.m_servicePath != null && m_context.m_servicePath.Trim().Length > 0)
                m_context.m_SSMService = SSMSupport.ConnectToService(m_context.m_servicePath, ref message);

            // done stays 0 until a repository connect attempt; the loop ends only when it becomes
            // 1.
            int done = 0;
            bool firstTime = false;

            do
            {

                // Reached on the first pass when no service is connected, and on every pass after
                // a failure, because failures set done below zero.
                if (m_context.m_SSMService == null || done < 0)
                {
                    ConnectToServiceDlg dlg = new ConnectToServiceDlg(m_context);
                    dlg.m_servicePath = m_context.m_servicePath;

                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        m_context.m_SSMService = null;
                        this.Close();
                        return;
                    }
                    // Marks that the user picked a server during this call, which makes a
                    // repository connect failure show a message before the dialog reopens.
                    firstTime = true;
                }

                

                string repositoryPath = "";
                string userName = "";
                string password = "";

                // The reconnect dialog is already running elsewhere, so setup stops here without
                // connecting.
                if (m_context.m_bInReconnectDialog)
                    return;
                
                // If the service cannot be reached again, the whole application exits rather than
                // continuing without it.
                if(!(m_context.TestAndReconnect()))
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                

                repositoryPath = m_context.GetRepositoryPath();

                // Login settings are stored in a per-repository subkey of the current user's
                // settings, so switching repositories switches credentials.
                string regPath = "HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager\\" + repositoryPath;
  
                int loginType = 0;
                try
                {
                    // Unboxing a missing value (null) or a non-integer value throws, and the catch
                    // turns that into a failed pass; 0 selects Windows authentication and 1 reads
                    // a stored user name and password.
                    loginType = (int)Microsoft.Win32.Registry.GetValue(regPath, "LoginType", 0);


                    if (loginType == 1)
                    {
                        userName = UsefulFunctions.GetEncryptedStringFromRegistry(regPath, "username", "Schema Manager");
                        password = UsefulFunctions.GetEncryptedStringFromRegistry(regPath, "password", "Schema Manager");
                    }

                }
                catch (System.Exception)
                {
                    // continue in a do-while still evaluates the condition, and done != 1 holds,
                    // so the next pass opens the connection dialog.
                    done = -1;
                    continue;
                }


                // Any login type other than 0 uses the user name and password, which stay empty
                // unless the type was 1.
                bool windowsAuthentication = (loginType == 0) ? true : false;
                bool isSysAdmin = false;

                m_context.m_schemaManager = new SchemaManager.SQLSchemaManager();

                // ConnectAndCreateRepository returns 1 on success and -1 on a connection failure;
                // any other value repeats the pass, without a dialog while a service is connected.
                if (windowsAuthentication)
                    done = m_context.m_schemaManager.ConnectAndCreateRepository(repositoryPath, "", "", false);
                else
                    done = m_context.m_schemaManager.ConnectAndCreateRepository(repositoryPath, userName, password, false);

                // When no dialog was shown in this call, a -1 still reopens the dialog on the next
                // pass, only without this message.
                if (firstTime && done == -1)
                {
                    MessageBox.Show("Unable to connect to the " + Properties.Resources.ProductName + " repository.\nDid you select the correct " + Properties.Resources.ProductName + " server?", "Database connection failed.");
                    done = -1;
                }
                else if (done == 1)
                {
                    // With Windows authentication the current login is checked; otherwise the
                    // stored SQL user name is checked.
                    if (windowsAuthentication)
                        isSysAdmin = m_context.m_schemaManager.IsASysAdmin();
                    else
                        isSysAdmin = m_context.m_schemaManager.IsUserASysAdmin(userName);

                    // A connection that works but lacks sysadmin rights is rejected the same way
                    // as a failed connection.
                    if (!isSysAdmin)
                    {
                        MessageBox.Show("You are not a member of the sysadmin role on the " + Properties.Resources.ProductName + " repository.\nDid you select the correct " + Properties.Resources.ProductName + " server?", "Security check failed.");
                        done = -1;
                    }
                }
            } while (done != 1);
        }

        /// <summary>
        /// Thread body started from SSMConsole_Load; ShowDialog blocks this thread until
        /// SSMConsoleMainUI_Shown calls ForceClose on the splash.
        /// </summary>
        private void ShowSplashScreen()
        {
            m_splash.ShowDialog();
        }


        /// <summary>
        /// Restores the navigation pane layout from the per-user XML file named by
        /// SSMSupport.GenerateXMLFileName, then the saved window and pane sizes, each falling back
        /// to the current size when nothing is stored. It ends by opening the home page, so it must
        /// run after the views exist.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                MainNavigationPane.LoadLayout(SSMSupport.GenerateXMLFileName(m_context, this));
            }
            catch (System.Exception Exc)
            {
                // A missing or unreadable layout file is only logged, and the designer layout
                // stays in effect.
                SCMLog.Log.Error("Unable to load the Management panes layout" + Exc.Message);

            }
            int consoleWidth	= SSMSupport.LoadSetting(m_context, Name, "ConsoleWidth", Size.Width);
			int consoleHeight	= SSMSupport.LoadSetting(m_context, Name, "ConsoleHeight", Size.Height);
			Size				= new Size(consoleWidth, consoleHeight);

			consoleWidth	= SSMSupport.LoadSetting(m_context, Name, "MainNavigationPaneWidth", MainNavigationPane.Width);
			consoleHeight	= SSMSupport.LoadSetting(m_context, Name, "MainNavigationPaneHeight", MainNavigationPane.Height);
			MainNavigationPane.Size	= new Size(consoleWidth, consoleHeight);
    	    GotoHomePage();
        }


        /// <summary>
        /// Mirror of LoadSettings using the same setting names. Only the Exit menu item calls it;
        /// closing the window through FormClosing saves just the current view's settings.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                MainNavigationPane.SaveLayout(SSMSupport.GenerateXMLFileName(m_context, this));
            }
            catch (System.Exception Exc)
            {
                SCMLog.Log.Error("Unable to save the Management panes layout" + Exc.Message);
            }

            SSMSupport.SaveSetting(m_context, Name, "ConsoleWidth", Size.Width);
            SSMSupport.SaveSetting(m_context, Name, "ConsoleHeight", Size.Height);

            SSMSupport.SaveSetting(m_context, Name, "MainNavigationPaneWidth", MainNavigationPane.Width);
            SSMSupport.SaveSetting(m_context, Name, "MainNavigationPaneHeight", MainNavigationPane.Height);
        }

        /// <summary>
        /// Rebuilds the title bar from the plain product name on every call, so the license suffix
        /// never accumulates, and shows a reminder box only when bShowWarning is true. Example: a
        /// trial with 5 days left gets the suffix ' - Evaluation Version: Trial expires in 5 days.'
        /// and, with warnings on, a reminder because 5 &lt; 8.
        /// </summary>
        private void HandleLicenseMessaging(bool bShowWarning)
        {
            this.Text = Properties.Resources.ProductName;
            int days = m_context.m_SSMService.DaysLeftInLicense();

            string s;
            if (m_context.m_SSMService.IsTrialLicense())
            {
                if (days == 0)
                    s = "The trial license for SQL change manager has expired. Contact Melretro for assistance in getting a new license.";
                else
                    s = "Trial expires in " + days + " days.";

                this.Text = this.Text + " - Evaluation Version: " + s;

                // Trial reminders start in the last week, and zero days left (expired) also falls
                // in this range.
                if (days < 8)
                {
                    if(bShowWarning)
                        MessageBox.Show(s, "Reminder",MessageBoxButtons.OK);
                }
            }
            else
            {
                // A full license mentions expiry only from 45 days down to 0. Example: 30 days
                // gives ' - License expires in 30 days.', while -1 or 46 leaves the plain title.
                if (days > -1 && days < 46)
                {
                    if (days == 0)
                        s = "The license for SQL change manager has expired. Contact Melretro for assistance in getting a new license.";
                    else
                        s = "License expires in " + days + " days.";

                    this.Text = this.Text + " - " + s;

                    if (bShowWarning)
                        MessageBox.Show(s, "Reminder", MessageBoxButtons.OK);
                }
            }

        }

        /// <summary>
        /// Order matters here. The service and license must be settled before any tree or view
        /// queries the service. The views must exist before the root node is selected, because that
        /// selection calls HandleUISync and SwitchView. LoadSettings comes last because it opens
        /// the home page.
        /// </summary>
        private void SSMConsole_Load(object sender, EventArgs e)
        {
            SetupContext();

            // SetupContext cleared the service when the user cancelled and has already asked the
            // form to close.
            if(m_context.m_SSMService == null)
                return;
            
            // A license that fails the service's check needs a new one; cancelling the license
            // dialog closes the console.
            if(!m_context.m_SSMService.IsLicenseValidWithLimitCheck())
            {
                EnterLicenseDlg licenseDlg = new EnterLicenseDlg(m_context);
                if(licenseDlg.ShowDialog() == DialogResult.Cancel)
                {
                    Close();
                    return;
                }
            }

            HandleLicenseMessaging(true);


            // The splash runs on a separate thread, so the tree loading below can run on the UI
            // thread while it is up; SSMConsoleMainUI_Shown closes it.
            m_splash = new Splash();
            Thread oThread = new Thread(new ThreadStart(this.ShowSplashScreen));
            oThread.Start();

            LoadServerTreeView();
            LoadManagementTreeView();
            LoadAdminTreeView();

            // The Tools item is looked up by its designer Name in the manager's first bar. It is
            // hidden when no registered tools are found; otherwise it gets one sub-item per tool,
            // named after that tool.
            DevComponents.DotNetBar.BaseItem fileMenu = ConsoleMenu.Bars[0].GetItem("bnTools");
            m_companyTools = ToolFinder.GetRegisteredTools("SOFTWARE\\Melretro\\RegisteredProducts");
            if (m_companyTools.Count == 0)
            {
                fileMenu.Visible = false;
            }
            else
            {
                foreach (RegisteredTool regTool in m_companyTools)
                {
                    DevComponents.DotNetBar.ButtonItem subMenu = new DevComponents.DotNetBar.ButtonItem(regTool.Name, regTool.Name);
                    fileMenu.SubItems.Add(subMenu);
                }
            }


            // Each view gets this form and the shared context; they are created once here and kept
            // for the life of the form.
            m_serverUC = new SSMConsole.User_Controls.ServerUC(this, m_context);
            m_databaseUC = new SSMConsole.User_Controls.DatabaseUC(this, m_context);
            m_managementPlansUC = new SSMConsole.User_Controls.PlansUC(this, m_context);
            m_reportsUC = new SSMConsole.User_Controls.ReportsUC(this, m_context);
            m_homePage = new SSMConsole.User_Controls.HomePageUC(this, m_context);
            m_rightsUC = new SSMConsole.User_Controls.AlertsUC(this, m_context);

            // Selecting the root raises AfterSelect, which on the Servers panel switches to the
            // home page, so this line must follow the view creation above.
            tvServerGroups.SelectedNode = tvServerGroups.Nodes[0];


            // Needs m_reportsUC, whose report list fills the Reports tree.
            LoadReportsListBox();
            HandleUISync();

            LoadSettings();
        }

        /// <summary>
        /// The only place views change in panelEx2. Asking for the view already shown just
        /// refreshes it. Otherwise the outgoing view saves its settings before it is removed, and
        /// the incoming one is sized to the panel, refreshed and then given its saved settings.
        /// Nothing happens while the repository connection is invalid.
        /// </summary>
        private void SwitchView(UserControlWithRefresh newUC)
        {
            if (!SSMSupport.ValidRepositoryConnection(m_context))
                return;

            if (m_currentUC == newUC)
            {
                m_currentUC.RefreshView();
                return;
            }

            // The panel is empty only before the first switch, when m_currentUC is still null.
            if (panelEx2.Controls.Count > 0)
            {
                m_currentUC.SaveSettings();
                panelEx2.Controls.Remove(m_currentUC);
            }

            panelEx2.Controls.Add(newUC);
            m_currentUC = newUC;
            // The size is set here because panelEx2_ClientSizeChanged resizes the view only on
            // later panel size changes.
            m_currentUC.Size = new Size(panelEx2.Size.Width, panelEx2.Size.Height);
            
            m_currentUC.RefreshView();
            m_currentUC.LoadSettings();
            // HandleUISync may call back into SwitchView for the selected panel's node; when that
            // call picks the view just installed, it only refreshes it.
            HandleUISync();

        }

        /// <summary>
        /// Returning to the Servers panel re-derives the view from the server tree's current
        /// selection.
        /// </summary>
        private void bnServers_Click(object sender, EventArgs e)
        {
            HandleUISync();
        }

        /// <summary>
        /// Shows the plans view directly; the SwitchView call then runs HandleUISync, which reloads
        /// the plan list when the Management Plans panel is the selected one.
        /// </summary>
        private void bnManagementPlans_Click(object sender, EventArgs e)
        {
            SwitchView(m_managementPlansUC);
        }

        /// <summary>
        /// Single handler for every item of the DotNetBar manager, dispatched by item Name; each
        /// built-in branch returns once it has handled the click. Registered tools are matched by
        /// name first, and every tool with that name is launched.
        /// </summary>
        private void ContextMenu_ItemClick(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.BaseItem item = (DevComponents.DotNetBar.BaseItem) sender;
 
            if(item == null)
                return;

            foreach (RegisteredTool tool in m_companyTools)
            {
                if (tool.Name == item.Name)
                {
                    tool.Launch();
                }
            }

            // After the license dialog the title is refreshed without a reminder box.
            if (item.Name == "bnManageLicenses")
            {
                EnterLicenseDlg dlg = new EnterLicenseDlg(m_context);
                dlg.ShowDialog();
                HandleLicenseMessaging(false);
                return;
            }

            if (item.Name == "bnAbout")
            {
                AboutDlg aboutDlg = new AboutDlg(m_context);
                aboutDlg.ShowDialog();
                return;
            }

            if (item.Name == "bnConnectToServer")
            {
                // The old repository connection stays open until a new one passes the sysadmin
                // check, and it is disconnected only after the loop; a cancel puts it back.
                SchemaManager.SQLSchemaManager oldSchemaManager = null;
                if (m_context.m_schemaManager != null)
                {
                    oldSchemaManager = m_context.m_schemaManager;
                }
                
                // The same connect-and-verify loop as SetupContext, with three differences: every
                // pass shows the dialog, a connect failure always shows a message, and a failed
                // registry read falls back to Windows authentication.
                int done = 0;
                do
                {
                    ConnectToServiceDlg dlg = new ConnectToServiceDlg(m_context);

                    // On a second or later pass, m_schemaManager holds the manager created by the
                    // failed pass, so putting the old one back matters; with no old manager, the
                    // failed one is left in place.
                    if (dlg.ShowDialog() != DialogResult.OK)
                        if (oldSchemaManager != null)
                        {
                            m_context.m_schemaManager = oldSchemaManager;
                            return;
                        }
                        else
                            return;
                    
                    string repositoryPath = "";
                    string userName = "";
                    string password = "";


                    if (m_context.m_bInReconnectDialog)
                        return;

                    if (!(m_context.TestAndReconnect()))
                    {
                        System.Windows.Forms.Application.Exit();
                        return;
                    }

                    repositoryPath = m_context.GetRepositoryPath();

                    string regPath = "HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager\\" + repositoryPath;
 
                    int loginType = 0;
                    // An exception leaves loginType at 0, which means Windows authentication; the
                    // user name and password are read whatever the login type is.
                    try
                    {
                        loginType = (int)Microsoft.Win32.Registry.GetValue(regPath, "LoginType", 0);
                        userName = UsefulFunctions.GetEncryptedStringFromRegistry(regPath, "username", "Schema Manager");
                        password = UsefulFunctions.GetEncryptedStringFromRegistry(regPath, "password", "Schema Manager");
                    }
                    catch (System.Exception)
                    {
                        ;
                    }

                    bool windowsAuthentication = (loginType == 0) ? true : false;
                    bool isSysAdmin = false;

                    m_context.m_schemaManager = new SchemaManager.SQLSchemaManager();

                    if (windowsAuthentication)
                        done = m_context.m_schemaManager.ConnectAndCreateRepository(repositoryPath, "", "", false);
                    else
                        done = m_context.m_schemaManager.ConnectAndCreateRepository(repositoryPath, userName, password, false);

                    if (done == -1)
                    {
                        MessageBox.Show("Unable to connect to the " + Properties.Resources.ProductName + " repository.\nDid you select the correct " + Properties.Resources.ProductName + " server?", "Database connection failed.");
                        done = -1;
                    }
                    else if (done == 1)
                    {
                        if (windowsAuthentication)
                            isSysAdmin = m_context.m_schemaManager.IsASysAdmin();
                        else
                            isSysAdmin = m_context.m_schemaManager.IsUserASysAdmin(userName);

                        if (!isSysAdmin)
                        {
                            MessageBox.Show("You are not a member of the sysadmin role on the " + Properties.Resources.ProductName + " repository.\nDid you select the correct " + Properties.Resources.ProductName + " server?", "Security check failed.");
                            done = -1;
                        }
                    }
                } while (done != 1);


                // The old repository connection is dropped only now, after its replacement has
                // passed the checks.
                if (oldSchemaManager != null)
                    oldSchemaManager.DisconnectFromRepository();
                
                // The server tree and the home page are reloaded for the new repository.
                RefreshServers();
                GotoHomePage();

                return;
            }

            if (item.Name == "bnExit")
            {
                // Exit is the path that persists window and pane sizes before closing.
                SaveSettings();
                this.Close();
                return;
            }

            if (item.Name == "bnViewRefresh")
            {
                RefreshServers();
                HandleUISync();
                return;
            }

            // Asks the service to rebuild its server tree, then holds the UI thread for 10 seconds
            // behind a status window before rebuilding the local tree from scratch.
            if (item.Name == "bnViewRefreshServers")
            {
                this.Cursor = Cursors.WaitCursor;

                if (m_context.m_bInReconnectDialog)
                    return;

                if (!(m_context.TestAndReconnect()))
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                StatusForm.ShowStatusWindow();
                StatusForm.SetStatusText("Querying servers...please wait.");

                m_context.m_SSMService.ForceServerTreeRefresh();
                System.Threading.Thread.Sleep(10000);
                this.Cursor = Cursors.Default;
                StatusForm.CloseStatusWindow();
                LoadServerTreeView();
                HandleUISync();
                return;
            }

            if (item.Name == "bnCheckForUpdates")
            {
                // Opens the update check in the default browser through the shell, passing a fixed
                // product id and version as query parameters.
                string productID = "sqlchange";
                string version = "13500";
                string targetUrl = String.Format("http://www.melretro.example/webscripts/VersionCheck.aspx?productid={0}&v={1}", productID, version);
                System.Diagnostics.Process.Start(targetUrl);
                return;
            }


            if (item.Name == "bnHelpThisWindow")
            {
                // Each view keeps its help topic file name in Tag, so help follows whichever view
                // is showing.
                string nameOfHelpFile = (string) m_currentUC.Tag;
                SSMSupport.LaunchHelp(this, nameOfHelpFile);

                return;
            }

            // Search, Contents and Index open the same compiled help file at different navigators.
            if (item.Name == "bnHelpSearch") 
            {
                Help.ShowHelp(this, "SQL change manager Help.chm", HelpNavigator.Find, "");
                return;
            }

            if (item.Name == "bnHelpContents")
            {
                Help.ShowHelp(this, "SQL change manager Help.chm", HelpNavigator.TableOfContents);
                return;
            }
            if (item.Name == "bnHelpIndex")
            {
                Help.ShowHelp(this, "SQL change manager Help.chm", HelpNavigator.Index);
                return;
            }

            if (item.Name == "bnHelpContactSupport")
            {
                Process.Start("http://www.melretro.example/support");
                return;
            }
            
            if (item.Name == "bnHelpHowDoICompareSchema")
            {
                string nameOfHelpFile = "comparing_database_schemas.html";
                SSMSupport.LaunchHelp(this, nameOfHelpFile);

                return;
            }

            if (item.Name == "bnHelpHowDoIUseManagementPlans")
            {
                string nameOfHelpFile = "management_plan_types.html";
                SSMSupport.LaunchHelp(this, nameOfHelpFile);

                return;
            }

            if (item.Name == "bnHelpHowDoIEnforceVersionControl")
            {
                string nameOfHelpFile = "working_with_capture_snapshots.html";
                SSMSupport.LaunchHelp(this, nameOfHelpFile);

                return;
            }

        }
        /// <summary>
        /// Wired to the panel's SizeChanged event; keeps the hosted view the same size as the panel
        /// and only writes failures to the console.
        /// </summary>
        private void panelEx2_ClientSizeChanged(object sender, EventArgs e)
        {
            if (m_currentUC == null)
                return;

            try
            {
                m_currentUC.Size = new Size(panelEx2.Size.Width, panelEx2.Size.Height);
            }
            catch (Exception Exc )
            {
                System.Console.WriteLine(Exc.Message);
            }
        }

        /// <summary>
        /// Chooses what to show from the selected navigation panel. The Servers panel maps the
        /// selected server-tree node to a view, and the Management Plans panel reloads the plan
        /// list; any other panel leaves the current view as it is. Panels are told apart by their
        /// designer Name.
        /// </summary>
        private void HandleUISync()
        {
            DevComponents.DotNetBar.NavigationPanePanel aPanel = MainNavigationPane.SelectedPanel;

            if (aPanel == null)
                return;

            if (aPanel.Name == "ServerPanel")
            {
                HandleServersPane();
                return;
            }

            if (aPanel.Name == "ManagementPlansPanel")
            {
                HandleManagementPlansPane();
                return;
            }
        }

        /// <summary>
        /// A selection in either the server tree or the plan tree funnels into HandleUISync.
        /// </summary>
        private void tvServerGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            HandleUISync();
        }

        private void tvManagementPlans_AfterSelect(object sender, TreeViewEventArgs e)
        {
            HandleUISync();
        }

        /// <summary>
        /// Saves only the current view's settings (window sizes are saved by Exit) and closes the
        /// repository connection.
        /// </summary>
        private void SSMConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_currentUC != null)
                m_currentUC.SaveSettings();

            if(m_context.m_schemaManager != null)
                m_context.m_schemaManager.DisconnectFromRepository();
        }

        /// <summary>
        /// Finds a database child by name. The whole trimmed text is tried first, then the text cut
        /// at its first '(' so a status suffix is ignored; for example, a node 'Sales (OFFLINE)'
        /// gives 'Sales' and matches a database named 'Sales'. Both comparisons are case-sensitive,
        /// and null means no match.
        /// </summary>
        TreeNode FindMatchingDBNode(TreeNode parent, SchemaManager.NameIndex db)
        {
            foreach (TreeNode tn in parent.Nodes)
            {
                if(tn.Text.Trim() == db.m_orginialName.Trim())
                    return tn;
                
                int i = tn.Text.IndexOf("(");
                string t;

                if(i < 0)
                    t = tn.Text;
                else
                    t = tn.Text.Substring(0, i);

                if (t.Trim() == db.m_orginialName)
                    return tn;
            }

            return null;
        }

        /// <summary>
        /// Like FindMatchingDBNode, but it compares only the text before the first '(' and ignores
        /// case; for example, 'srv1 (x)' matches ' SRV1 '.
        /// </summary>
        private TreeNode FindServerNode(TreeNode parent, string str)
        {
            foreach (TreeNode tn in parent.Nodes)
            {
                int i = tn.Text.IndexOf("(");
                string t;

                if(i < 0)
                    t = tn.Text;
                else
                    t = tn.Text.Substring(0, i);

                if (t.Trim().ToLower() == str.Trim().ToLower())
                    return tn;
            }

            return null;
        }
        /// <summary>
        /// Merges one server from the service into the tree in place instead of rebuilding it, so
        /// surviving nodes keep their selection and expansion across timer refreshes. Servers and
        /// databases are found by original name but displayed and pruned by display name.
        /// </summary>
        private void RefreshServerNode(TreeNode parentNode, SchemaManager.ServerNameIndex server)
        {
            TreeNode serverTN = FindServerNode(parentNode, server.m_orginialName);

            // A server not yet in the tree is appended under the root.
            if (serverTN == null)
            {
                serverTN = new TreeNode();
                parentNode.Nodes.Add(serverTN);
            }

            // Node text becomes the display name; the next lookup finds this node again only when
            // that text, cut at its first '(', equals the original name ignoring case.
            serverTN.Text = server.m_name;
            // Tag carries the repository index that HandleServersPane, the context menu and drag
            // and drop read back.
            serverTN.Tag = server.m_index;
            // Image index 1 is used for servers and 0 for databases.
            serverTN.ImageIndex = 1;
            serverTN.SelectedImageIndex = 1;

            foreach (SchemaManager.NameIndex db in server.m_databases)
            {
                TreeNode newDBNode = FindMatchingDBNode(serverTN, db);

                if (newDBNode == null)
                {
                    newDBNode = new TreeNode();
                    serverTN.Nodes.Add(newDBNode);
                }
                newDBNode.Text = db.m_name;
                newDBNode.Tag = db.m_index;
                newDBNode.ImageIndex = 0;
                newDBNode.SelectedImageIndex = 0;
            }

            // Databases whose node text matches no current display name are collected first and
            // removed after the loop, because changing Nodes while enumerating it throws
            // InvalidOperationException.
            List<TreeNode> trashList = new List<TreeNode>();

            foreach (TreeNode nDB in serverTN.Nodes)
            {
                bool b = false;
                foreach (SchemaManager.NameIndex mDB in server.m_databases)
                {
                    if (mDB.m_name.Trim() == nDB.Text.Trim())
                    {
                        b = true;
                        break;
                    }
                }
                if (b == false)
                    trashList.Add(nDB);
            }

            foreach (TreeNode n in trashList)
                serverTN.Nodes.Remove(n);
        }

        /// <summary>
        /// Brings the root's server children in line with the service's registered server tree:
        /// servers the service no longer lists are removed, then each listed server is added or
        /// updated by RefreshServerNode. Runs from the 10-second timer as well as after most
        /// actions, and does nothing until the root exists or while a reconnect dialog is open.
        /// </summary>
        public void RefreshServers()
        {
            if (tvServerGroups.Nodes.Count == 0)
                return;

            TreeNode serverGroups = tvServerGroups.Nodes[0];

            List<SchemaManager.ServerNameIndex> regServers = null;

            if (m_context.m_bInReconnectDialog)
                return;

            if (!(m_context.TestAndReconnect()))
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            regServers = m_context.m_SSMService.GetRegisteredServerTree();

            List<TreeNode> trashList = new List<TreeNode>();

            // Server matching ignores case and anything from the first '(' onward, the same rule
            // FindServerNode uses.
            foreach (TreeNode tn in tvServerGroups.Nodes[0].Nodes)
            {
                int i = tn.Text.IndexOf("(");
                string t;

                if (i < 0)
                    t = tn.Text;
                else
                    t = tn.Text.Substring(0, i);

                bool bFound = false;
                foreach (SchemaManager.ServerNameIndex s in regServers)
                {
                    if (s.m_orginialName.Trim().ToLower() == t.Trim().ToLower())
                    {
                        bFound = true;
                        break;
                    }
                }
                if(bFound == false)
                    trashList.Add(tn);
            }

            foreach (TreeNode n in trashList)
                serverGroups.Nodes.Remove(n);

            foreach (SchemaManager.ServerNameIndex server in regServers)
            {
                RefreshServerNode(serverGroups, server);
            }
        }

        /// <summary>
        /// Rebuilds the server tree from scratch, losing selection and expansion. The root is
        /// tagged RootNode with image 2, and RefreshServers fills in its children.
        /// </summary>
        private void LoadServerTreeView()
        {
            tvServerGroups.Nodes.Clear();

            TreeNode serverGroups = new TreeNode(Properties.Resources.ProductName, 2, 2);
            serverGroups.Tag = ServerTreeViewNodes.RootNode;
            tvServerGroups.Nodes.Add(serverGroups);

            RefreshServers();

            serverGroups.Expand();
        }

        /// <summary>
        /// Walks up from tn until it reaches a node tagged MicrosoftProductNode,
        /// AllServersGroupNode or RootNode, and reports whether that node is the root.
        /// </summary>
        private bool IsEditableServerNode(TreeNode tn)
        {
            while ((ServerTreeViewNodes)tn.Tag != ServerTreeViewNodes.MicrosoftProductNode && (ServerTreeViewNodes)tn.Tag != ServerTreeViewNodes.AllServersGroupNode && (ServerTreeViewNodes)tn.Tag != ServerTreeViewNodes.RootNode)
            {
                tn = tn.Parent;
            }



            return ((ServerTreeViewNodes)tn.Tag == ServerTreeViewNodes.RootNode);
        }

        /// <summary>
        /// Returns the nearest node tagged ServerGroup or RootNode, tn itself included; group
        /// registry paths are built from it.
        /// </summary>
        private TreeNode GetGroupParent(TreeNode tn)
        {
            while ((ServerTreeViewNodes)tn.Tag != ServerTreeViewNodes.ServerGroup && (ServerTreeViewNodes)tn.Tag != ServerTreeViewNodes.RootNode)
            {
                tn = tn.Parent;
            }

            return tn;
        }

        /// <summary>
        /// Depth alone decides the node kind: level 0 is the root, level 1 a server and level 2 a
        /// database.
        /// </summary>
        private bool IsRootNode(TreeNode tn)
        {
            return (tn.Level == 0);
        }

        private bool IsAServerNode(TreeNode tn)
        {
            return tn.Level == 1;
        }

        private bool IsADatabaseNode(TreeNode tn)
        {
            return tn.Level == 2;
        }

        /// <summary>
        /// Maps the selected server-tree node to a view: the root shows the home page, a server
        /// node shows the server view and anything deeper shows the database view, each given the
        /// node's index tag and display text. With no selection the view stays unchanged.
        /// </summary>
        private void HandleServersPane()
        {
            TreeNode selectedTN = tvServerGroups.SelectedNode;
            if (selectedTN == null)
                return;

            ServerTreeViewNodes serverTN = (ServerTreeViewNodes)selectedTN.Tag;

            if (IsRootNode(selectedTN))
            {
                SwitchView(m_homePage);
                return;
            }

            int index = (int)selectedTN.Tag;

            if (IsAServerNode(selectedTN))
            {
                m_serverUC.SetServerIndexAndName(index, selectedTN.Text);
                SwitchView(m_serverUC);
                return;
            }

            // The database view also gets the parent server node's full text.
            m_databaseUC.SetServerNameDatabaseIndexAndName(selectedTN.Parent.Text, index, selectedTN.Text);
            SwitchView(m_databaseUC);
        }

        /// <summary>
        /// Level 2 is a database and level 1 a server; everything else, including the root at level
        /// 0, counts as a ServerGroup.
        /// </summary>
        private NodeType FigureOutNodeType(TreeNode tn)
        {
            if (IsADatabaseNode(tn))
                return NodeType.DatabaseNode;

            if (IsAServerNode(tn))
                return NodeType.ServerNode;

            return NodeType.ServerGroup;
        }

        /// <summary>
        /// Splits node text of the form 'name (status)' into the name, returned through dbName, and
        /// a status. Examples: 'Sales' gives Sales and ReadWrite; 'Sales (Read only)' gives
        /// ReadOnly because the status is upper-cased; 'Sales (OFFLINE)' gives Offline; any other
        /// word in parentheses gives Online. Text containing '(' needs a later ')', because the
        /// length passed to Substring is taken from that position.
        /// </summary>
        private DatabaseStatus FigureOutDatabaseStatus(TreeNode aNode, ref string dbName)
        {
            dbName = "";
            int o = aNode.Text.IndexOf("(");

            string sStatus;
            if (o < 0)
            {
                sStatus = "";
                dbName = aNode.Text;
            }
            else
            {
                int c = aNode.Text.IndexOf(")");
                dbName = aNode.Text.Substring(0, o).Trim();

                sStatus = aNode.Text.Substring(o + 1, c - (o + 1)).Trim().ToUpper();
            }

            if (sStatus.Length == 0)
                return DatabaseStatus.ReadWrite;

            switch (sStatus)
            {
                case "OFFLINE":
                    return DatabaseStatus.Offline;

                case "READ ONLY":
                    return DatabaseStatus.ReadOnly;
            }

            return DatabaseStatus.Online;
        }

        /// <summary>
        /// Decides the drag effect from the source and target nodes and returns only None, Move or
        /// All. Both nodes must parse as ReadWrite, meaning neither text has a parenthesized
        /// suffix, so dragging 'Sales' onto 'Sales (OFFLINE)' is refused. After that, a database
        /// dropped on a database gives Move, and a server or group dropped on a ServerGroup-type
        /// target in the editable part of the tree gives All, subject to the root checks below.
        /// </summary>
        private DragDropEffects FigureOutDragDropOperation(TreeNode sourceNode, TreeNode targetNode)
        {
            if (sourceNode == null || targetNode == null)
                return DragDropEffects.None;

            if (sourceNode == targetNode)
                return DragDropEffects.None;

            bool targetIsRoot = (targetNode.Level == 0);
            string statusStr = "";

            if (FigureOutDatabaseStatus(sourceNode, ref statusStr) != DatabaseStatus.ReadWrite || FigureOutDatabaseStatus(targetNode, ref statusStr) != DatabaseStatus.ReadWrite)
                return DragDropEffects.None;

            NodeType sourceType = FigureOutNodeType(sourceNode);
            NodeType targetType = FigureOutNodeType(targetNode);

            switch (sourceType)
            {
                case NodeType.DatabaseNode:
                    {
                        // A database can never be dropped on the root.
                        if (targetIsRoot)
                            return DragDropEffects.None;

                        switch (targetType)
                        {
                            case NodeType.DatabaseNode:
                                return ((ServerTreeViewNodes)targetNode.Tag == ServerTreeViewNodes.NotRegistered) ? DragDropEffects.Move : DragDropEffects.Move;

                            case NodeType.ServerNode:
                                return DragDropEffects.None;

                            case NodeType.ServerGroup:
                                return DragDropEffects.None;
                        }
                        return DragDropEffects.None;
                    }


                case NodeType.ServerNode:
                    {
                        if (IsEditableServerNode(targetNode) == false)
                            return DragDropEffects.None;

                        // A server cannot be dropped on the root itself, only on another
                        // ServerGroup-type node.
                        if (targetIsRoot)
                            return DragDropEffects.None;

                        switch (targetType)
                        {
                            case NodeType.DatabaseNode:
                                return DragDropEffects.None;

                            case NodeType.ServerNode:
                                return DragDropEffects.None;

                            case NodeType.ServerGroup:
                                return DragDropEffects.All;
                        }

                        return DragDropEffects.None;
                    }


                case NodeType.ServerGroup:
                    {
                        // Unlike servers, groups may be dropped on the root, which
                        // IsEditableServerNode always accepts because the root is tagged RootNode.
                        if (IsEditableServerNode(targetNode) == false)
                            return DragDropEffects.None;

                        switch (targetType)
                        {
                            case NodeType.DatabaseNode:
                                return DragDropEffects.None;

                            case NodeType.ServerNode:
                                return DragDropEffects.None;

                            case NodeType.ServerGroup:
                                return DragDropEffects.All;
                        }

                        return DragDropEffects.None;
                    }

            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// Turns the effect into the action tvServerGroups_DragDrop performs: Move means an ad-hoc
        /// database compare, and All means adding a server or a group depending on the source.
        /// FigureOutDragDropOperation returns only None, Move or All, so the Wierdness arm is not
        /// reached from it.
        /// </summary>
        private SSMDropOperation FigureOutDropOperation(TreeNode sourceNode, TreeNode targetNode)
        {
            DragDropEffects d = FigureOutDragDropOperation(sourceNode, targetNode);

            switch (d)
            {
                case DragDropEffects.None:
                    return SSMDropOperation.None;

                case DragDropEffects.Move:
                    return SSMDropOperation.CompareDatabase;

                case DragDropEffects.All:
                    if ((ServerTreeViewNodes)sourceNode.Tag == ServerTreeViewNodes.ServerGroup)
                        return SSMDropOperation.AddServerGroup;

                    return ((int)sourceNode.Tag > 7) ? SSMDropOperation.AddServer : SSMDropOperation.AddServerGroup;

                default:
                    return SSMDropOperation.Wierdness;
            }
        }

        /// <summary>
        /// Starts a drag that carries the TreeNode itself and allows every effect; DragOver then
        /// narrows it.
        /// </summary>
        private void tvServerGroups_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Set the drag node and initiate the DragDrop
            TreeNode draggingNode = (TreeNode)e.Item;
            tvServerGroups.DoDragDrop(draggingNode, DragDropEffects.All);
        }

        /// <summary>
        /// Recomputes the allowed effect on every move. e.X and e.Y are screen coordinates, hence
        /// PointToClient before hit-testing; when the data is not a TreeNode, GetData returns null
        /// and the effect becomes None.
        /// </summary>
        private void tvServerGroups_DragOver(object sender, DragEventArgs e)
        {
            e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode));


            // Retrieve the node at the drop location.
            TreeNode dragNode = (TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
            Point clientPoint = tvServerGroups.PointToClient(new Point(e.X, e.Y));
            TreeViewHitTestInfo tinfo = tvServerGroups.HitTest(clientPoint);
            TreeNode targetNode = tinfo.Node;

            e.Effect = FigureOutDragDropOperation(dragNode, targetNode);
        }

        /// <summary>
        /// Repeats DragOver's hit test at the drop point and derives the operation again, so a drop
        /// is acted on only where DragOver would have allowed it.
        /// </summary>
        private void tvServerGroups_DragDrop(object sender, DragEventArgs e)
        {
            e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode));

            // Retrieve the node at the drop location.
            TreeNode dragNode = (TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
            Point clientPoint = tvServerGroups.PointToClient(new Point(e.X, e.Y));
            TreeViewHitTestInfo tinfo = tvServerGroups.HitTest(clientPoint);
            TreeNode targetNode = tinfo.Node;

            SSMDropOperation op = FigureOutDropOperation(dragNode, targetNode);

            switch (op)
            {
                case SSMDropOperation.None:
                    return;

                case SSMDropOperation.AddServer:
                    // The dragged node's text is stored as the server name in the target's group
                    // key.
                    AddServerToGroup(targetNode, dragNode.Text);
                    return;

                case SSMDropOperation.AddServerGroup:
                    // A group drop only reports what would happen; nothing is stored.
                    MessageBox.Show("Add server group " + dragNode.Text + " to server group " + targetNode.Text);
                    return;

                case SSMDropOperation.CompareDatabase:
                    {
                        // A tag of 0 is treated as having no managed index yet, so the database is
                        // first added to the repository and the node is re-tagged with the new
                        // index, and a failure throws. Because the drag required ReadWrite status,
                        // the node text has no suffix and is the plain database name.
                        if ((int)dragNode.Tag == 0)
                        {
                            string serverName = dragNode.Parent.Text;
                            string databaseName = dragNode.Text;

                            int newIndex = 0;
                            int done = m_context.m_schemaManager.AddSearchManagedDatabase(serverName, databaseName, true, ref newIndex);
                            if (done != 1)
                                throw new Exception("Unable to add managed database for ad-hoc compare!");

                            dragNode.Tag = newIndex;
                        }

                        if ((int)targetNode.Tag == 0)
                        {
                            string serverName = targetNode.Parent.Text;
                            string databaseName = targetNode.Text;

                            int newIndex = 0;
                            int done = m_context.m_schemaManager.AddSearchManagedDatabase(serverName, databaseName, true, ref newIndex);
                            if (done != 1)
                                throw new Exception("Unable to add managed database for ad-hoc compare!");

                            targetNode.Tag = newIndex;
                        }
                        // Both indexes are now managed ones; the compare runs with default
                        // options, and the current view is refreshed to show any result.
                        SSMSupport.RunAdhocCompareWithDefaults(m_context, (int)dragNode.Tag, (int)targetNode.Tag);

                        m_currentUC.RefreshView();

                        return;
                    }

                case SSMDropOperation.Wierdness:     // Should never happen
                    throw new Exception("Drag and Drop Wierdness!");
            }
        }

        /// <summary>
        /// Selects the node under the pointer for any mouse button, so a right-click's context menu
        /// and the other handlers act on that node. Clicking empty space clears the selection, and
        /// the menu then refuses to open.
        /// </summary>
        private void tvServerGroups_MouseDown(object sender, MouseEventArgs e)
        {
            tvServerGroups.SelectedNode = tvServerGroups.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Shows only the menu items that fit the selected node. Every item is hidden first. The
        /// root then gets just Register; a server gets login change and unregister, plus the five
        /// database actions when it has databases; a database gets the actions unless it is
        /// offline. An offline database with index 0 cancels the menu entirely.
        /// </summary>
        private void cmDatabase_Opening(object sender, CancelEventArgs e)
        {
            TreeNode selectedNode = tvServerGroups.SelectedNode;

            if (selectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            // The cast holds because all nine items added in the designer are ToolStripMenuItem.
            foreach (ToolStripMenuItem menuItem in cmServerTree.Items)
                menuItem.Visible = false;

            if (IsRootNode(selectedNode))
            {
                cmServerTree.Items[cmServerTree.Items.IndexOf(registerServerViToolStripMenuItem)].Visible = true;
                return;
            }

            if (IsAServerNode(selectedNode))
            {
                cmServerTree.Items[cmServerTree.Items.IndexOf(changeServerLoginToolStripMenuItem)].Visible = true;
                cmServerTree.Items[cmServerTree.Items.IndexOf(deleteServerToolStripMenuItem)].Visible = true;
                
                if (selectedNode.Nodes.Count  > 0)
                {
                    cmServerTree.Items[cmServerTree.Items.IndexOf(captureSchemaToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(monitorDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(repairDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(compareDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(rolloutDatabaseSchemaToolStripMenuItem)].Visible = true;
                }
                return;
            }

            // For database nodes the Tag is an int index, and 0 marks a database with no managed
            // index.
            int databaseIndex = (int)selectedNode.Tag;

            if (IsADatabaseNode(selectedNode))
            {
                string databaseName = "";
                DatabaseStatus status = FigureOutDatabaseStatus(selectedNode, ref databaseName);


                if (status != DatabaseStatus.Offline)
                {
                    cmServerTree.Items[cmServerTree.Items.IndexOf(captureSchemaToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(monitorDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(repairDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(compareDatabaseToolStripMenuItem)].Visible = true;
                    cmServerTree.Items[cmServerTree.Items.IndexOf(rolloutDatabaseSchemaToolStripMenuItem)].Visible = true;
                }
                else 
                {
                    if(databaseIndex == 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                cmServerTree.Items[cmServerTree.Items.IndexOf(viewSchemaHistoryToolStripMenuItem)].Visible = true;

                // History stays visible for unmanaged databases but is disabled, since there is no
                // index to look it up by.
                if(databaseIndex != 0)
                    cmServerTree.Items[cmServerTree.Items.IndexOf(viewSchemaHistoryToolStripMenuItem)].Enabled = true;
                else
                    cmServerTree.Items[cmServerTree.Items.IndexOf(viewSchemaHistoryToolStripMenuItem)].Enabled = false;


                return;
            }
        }

        /// <summary>
        /// After the registration wizard, a half-second wait cursor comes before a full rebuild of
        /// the server tree.
        /// </summary>
        private void registerServerViToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SSMSupport.RunRegisterServerWizard(m_context);
            this.Cursor = Cursors.WaitCursor;
            System.Threading.Thread.Sleep(500);
            this.Cursor = Cursors.Default;
            LoadServerTreeView();
        }

        /// <summary>
        /// Joins node texts from tn up to, but not including, the root with backslashes to form a
        /// registry subkey path. Example: a node 'Prod' under 'East' under the root gives
        /// 'East\Prod'; the root itself gives an empty string.
        /// </summary>
        private string GenerateRegPathToRoot(TreeNode tn)
        {
            string s = "";

            while ((int)tn.Tag != (int)ServerTreeViewNodes.RootNode)
            {
                if (s.Trim().Length > 0)
                    s = "\\" + s;

                s = tn.Text + s;
                tn = tn.Parent;
            }

            return s;
        }

        /// <summary>
        /// Records group membership in the registry. The server becomes a value name with empty
        /// data under the target's group key, a per-repository subkey of the current user's
        /// settings, which CreateSubKey opens or creates. The tree is then rebuilt from scratch.
        /// </summary>
        private void AddServerToGroup(TreeNode targetNode, string serverName)
        {
            string groupPath = GenerateRegPathToRoot(GetGroupParent(targetNode));

            if (m_context.m_bInReconnectDialog)
                return;

            if (!(m_context.TestAndReconnect()))
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            string repositoryPath = m_context.GetRepositoryPath();

            string regPath = "Software\\Melretro\\SQLChangeManager\\" + repositoryPath + "\\Groups\\" + groupPath;

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath);

            rk.SetValue(serverName, "");

            rk.Close();

            LoadServerTreeView();
        }

        /// <summary>
        /// Asks for a new group name under the selected node's group, passing the existing child
        /// names as the exclude list. The name is created as a subkey of that group's registry key
        /// before the tree is rebuilt.
        /// </summary>
        private void bnServersAddGroup_Click(object sender, EventArgs e)
        {
            TreeNode selectedTN = tvServerGroups.SelectedNode;

            TreeNode parentNode = GetGroupParent(selectedTN);
            List<string> entryList = new List<string>();
            foreach (TreeNode node in parentNode.Nodes)
                entryList.Add(node.Text.Trim());

            AddStringDlg dlg = new AddStringDlg("Add Server Group", "Please enter the name of the group you wish to add.", "GroupName");
            dlg.m_excludeList = entryList;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string newGroupName = dlg.m_string.Trim();
                string groupPath = GenerateRegPathToRoot(parentNode);
                if (m_context.m_bInReconnectDialog)
                    return;

                if (!(m_context.TestAndReconnect()))
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                string repositoryPath = m_context.GetRepositoryPath();

                string regPath = "Software\\Melretro\\SQLChangeManager\\" + repositoryPath + "\\Groups\\" + groupPath;

                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath);

                rk.CreateSubKey(newGroupName);

                rk.Close();


                LoadServerTreeView();
            }
        }

        /// <summary>
        /// Lets the user pick one of the registered servers and adds it to the selected node's
        /// group through AddServerToGroup.
        /// </summary>
        private void bnServersAddServer_Click(object sender, EventArgs e)
        {
            List<string> regServers = SSMSupport.GetRegisteredServersList(m_context);
            
            SelectFromListboxDlg dlg = new SelectFromListboxDlg("Add Server", "Please select what server to add.", regServers, "");
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AddServerToGroup(tvServerGroups.SelectedNode, dlg.m_selectedString);
            }
        }

        /// <summary>
        /// Removes the selected entry from its parent's group key: a server node is a value,
        /// anything else is a whole subkey tree. Starting from the parent is needed because
        /// GetGroupParent on a group node returns that node itself.
        /// </summary>
        private void bnRemove_Click(object sender, EventArgs e)
        {
            TreeNode selectedTN = tvServerGroups.SelectedNode;
            TreeNode parentNode = GetGroupParent(selectedTN.Parent);

            string groupPath = GenerateRegPathToRoot(parentNode);
            if (m_context.m_bInReconnectDialog)
                return;

            if (!(m_context.TestAndReconnect()))
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            string repositoryPath = m_context.GetRepositoryPath();

            string regPath = "Software\\Melretro\\SQLChangeManager\\" + repositoryPath + "\\Groups\\" + groupPath;

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath);

            if (IsAServerNode(selectedTN))
            {
                rk.DeleteValue(selectedTN.Text.Trim());
            }
            else
            {
                rk.DeleteSubKeyTree(selectedTN.Text.Trim());
            }

            rk.Close();

            LoadServerTreeView();
        }

        private void bnServersRename_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the fixed plan tree: 'All plans' with one child per plan type, each tagged with
        /// its PlanTreeViewNodes value for HandleManagementPlansPane and bnAddPlan_Click.
        /// </summary>
        void LoadManagementTreeView()
        {
            tvManagementPlans.Nodes.Clear();
            TreeNode allPlans = new TreeNode("All plans");
            
            allPlans.Tag = PlanTreeViewNodes.AllPlans;
            TreeNode monitoringPlans = new TreeNode("Compliance Monitoring Plans");
            monitoringPlans.Tag = PlanTreeViewNodes.Monitoring;
            TreeNode syncPlans = new TreeNode("Synchronization Plans");
            syncPlans.Tag = PlanTreeViewNodes.Synchronization;
            TreeNode versionControlPlans = new TreeNode("Version Control Plans");
            versionControlPlans.Tag = PlanTreeViewNodes.VersionControl;

            allPlans.Nodes.Add(monitoringPlans);
            allPlans.Nodes.Add(syncPlans);
            allPlans.Nodes.Add(versionControlPlans);

            tvManagementPlans.Nodes.Add(allPlans);
            allPlans.Expand();
        }


        /// <summary>
        /// Loads the plan view filtered by the selected node's PlanTreeViewNodes tag read as an
        /// int, or by 0 when nothing is selected.
        /// </summary>
        private void HandleManagementPlansPane()
        {
            TreeNode selectedTN = tvManagementPlans.SelectedNode;
            if (selectedTN == null)
            {
                m_managementPlansUC.LoadPlanView(0);
                return;
            }

            m_managementPlansUC.LoadPlanView((int)selectedTN.Tag);
        }

        /// <summary>
        /// Runs the wizard and reloads the plan list only on success (1); any result other than
        /// success or the cancel code is logged.
        /// </summary>
        void CreateMonitoringPlan()
        {
            int done = SSMSupport.RunMonitoringPlanWizard(this.m_context);
            if (done == 3)  // user cancel
                return;

            if (done != 1)
            {
                SCMLog.Log.Error("Save Plan failed " + done.ToString());
                return;
            }

            HandleManagementPlansPane();
        }

        /// <summary>
        /// Same result handling as CreateMonitoringPlan, for synchronization plans.
        /// </summary>
        void CreateSynchronizationPlan()
        {
            int done = SSMSupport.RunSynchronizationPlanWizard(this.m_context);
            if (done == 3)  // user cancel
                return;

            if (done != 1)
            {
                SCMLog.Log.Error("Save Plan failed " + done.ToString());
                return;
            }

            HandleManagementPlansPane();
        }

        /// <summary>
        /// Same result handling as CreateMonitoringPlan, for version control plans.
        /// </summary>
        void CreateVersionControlPlan()
        {
            int done = SSMSupport.RunVersionControlPlanWizard(this.m_context);
            if (done == 3)  // user cancel
                return;

            if (done != 1)
            {
                SCMLog.Log.Error("Save Plan failed " + done.ToString());
                return;
            }

            HandleManagementPlansPane();
        }

        /// <summary>
        /// Deletion is handed to the plans view as a 'Delete' button command.
        /// </summary>
        private void bnDeletePlan_Click(object sender, EventArgs e)
        {
            m_managementPlansUC.OnButton("Delete");
        }

        /// <summary>
        /// Takes the plan type from the selected node. With no selection, or with 'All plans'
        /// selected, the user chooses in SelectPlanToAdd; a type with no matching case creates
        /// nothing.
        /// </summary>
        private void bnAddPlan_Click(object sender, EventArgs e)
        {
            TreeNode selectedTN = tvManagementPlans.SelectedNode;
            PlanTreeViewNodes planType = PlanTreeViewNodes.AllPlans;

            if (selectedTN != null)
                planType = (PlanTreeViewNodes)selectedTN.Tag;


             if (selectedTN == null || planType == PlanTreeViewNodes.AllPlans)
            {
                SelectPlanToAdd dlg = new SelectPlanToAdd();

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                planType = dlg.m_result;
            }

            switch (planType)
            {
                case PlanTreeViewNodes.Monitoring:
                    CreateMonitoringPlan();
                    return;
                case PlanTreeViewNodes.Synchronization:
                    CreateSynchronizationPlan();
                    return;
                case PlanTreeViewNodes.VersionControl:
                    CreateVersionControlPlan();
                    return;
            }

        }

        /// <summary>
        /// Fixed, untagged nodes.
        /// </summary>
        void LoadAdminTreeView()
        {
            tvAdmin.Nodes.Clear();
            TreeNode admin = tvAdmin.Nodes.Add("Administration");

            admin.Nodes.Add("Rights");
            admin.Nodes.Add("Alerts");
            admin.Nodes.Add("UI Configuration");
        }


        /// <summary>
        /// Opens the history for the selected database's index; the context menu enables this item
        /// only for a nonzero index.
        /// </summary>
        private void viewSchemaHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SchemaHistoryDlg dlg = new SchemaHistoryDlg(m_context, (int)tvServerGroups.SelectedNode.Tag);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Loads the selected server's info by its index, lets the dialog edit it and registers the
        /// server with the service again. A failed registration is only logged. The tree is
        /// refreshed either way, and SwitchView on the current view, being the same view, just
        /// refreshes it.
        /// </summary>
        private void changeServerLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = (int)tvServerGroups.SelectedNode.Tag;

            SchemaManager.SQLServerInfo sInfo = m_context.m_schemaManager.GetServerInfo(1, index);

            ChangeRegisterServerLoginDlg dlg = new ChangeRegisterServerLoginDlg(m_context, sInfo.GetFullName());
            dlg.m_sInfo = sInfo;

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            if (m_context.m_bInReconnectDialog)
                return;

            if (!(m_context.TestAndReconnect()))
            {
                Application.Exit();
                return;
            }
            int result = m_context.m_SSMService.RegisterServer(ref sInfo);

            if (result != 1)
            {
                SCMLog.Log.Error("Login change failed.");
            }

            RefreshServers();
            SwitchView(m_currentUC);
        }

        /// <summary>
        /// F5 in the server tree refreshes whichever view is showing.
        /// </summary>
        private void tvServerGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F5)
                m_currentUC.RefreshView();
        }

        /// <summary>
        /// Merges the server list and then rebuilds the tree from scratch, with LoadServerTreeView
        /// merging it once more.
        /// </summary>
        public void RefreshFromUserControl(UCPageType pType)
        {
            RefreshServers();
            LoadServerTreeView();
        }

        /// <summary>
        /// Lets a view jump to a report by name: the first report under the Reports root whose text
        /// equals infoStr exactly is selected, and tvReports_AfterSelect then shows it. Other page
        /// types are ignored.
        /// </summary>
        public void NavigateFromUserControl(UCPageType pType, string infoStr)
        {
            if (pType == UCPageType.Reports)
            {
                foreach (TreeNode tn in tvReports.Nodes[0].Nodes)
                {
                    if(tn.Text == infoStr)
                    {
                        tvReports.SelectedNode = tn;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fires every 10 seconds (Interval 10000, enabled from the designer) and merges service
        /// changes into the existing nodes.
        /// </summary>
        private void tmServerTreeRefresh_Tick(object sender, EventArgs e)
        {
            RefreshServers();
        }

        private void bnReports_Click(object sender, EventArgs e)
        {
            SwitchView(m_reportsUC);
        }

        /// <summary>
        /// Checks the Servers navigation button, selects the server root and shows the home page;
        /// the root node must already exist.
        /// </summary>
        private void GotoHomePage()
        {
            bnServers.Checked = true;
            tvServerGroups.SelectedNode = tvServerGroups.Nodes[0];
            SwitchView(m_homePage);
        }

        /// <summary>
        /// Double-click shortcut back to the home page.
        /// </summary>
        private void pbProductImage_DoubleClick(object sender, EventArgs e)
        {
            GotoHomePage();
        }

        /// <summary>
        /// Asks for confirmation with No as the default, then removes the registration in the
        /// service by the node's index. After a quarter-second pause, RefreshServers drops the node
        /// once the service no longer lists it.
        /// </summary>
        private void deleteServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = (int)tvServerGroups.SelectedNode.Tag;
            DialogResult result = MessageBox.Show(this, "SQL change manager cannot manage databases on an unregistered server. Do you want to continue?", "Unregister server?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                if (m_context.m_bInReconnectDialog)
                    return;

                if (!(m_context.TestAndReconnect()))
                {
                    Application.Exit();
                    return;
                }

                m_context.m_SSMService.DeleteRegisteredServer((uint)index);
                System.Threading.Thread.Sleep(250);
                RefreshServers();
            }
        }

        /// <summary>
        /// Derives the wizard arguments from the selection: a server node gives its text and an
        /// empty database name, and a database node gives its parent's text and its own name
        /// without the status suffix. For the root neither branch runs, so the caller's initial
        /// values are kept.
        /// </summary>
        private void FigureOutSelectedTreeContext(ref string serverName, ref string databaseName)
        {
            TreeNode selectedTN = tvServerGroups.SelectedNode;

            if (IsAServerNode(selectedTN))
            {
                serverName = selectedTN.Text;
                databaseName = "";
            }

            if(IsADatabaseNode(selectedTN))
            {
                serverName = selectedTN.Parent.Text;
                DatabaseStatus s = FigureOutDatabaseStatus(selectedTN, ref databaseName);
            }
        }

        /// <summary>
        /// The capture wizard reports whether it did something, and only then is the server tree
        /// merged again.
        /// </summary>
        private void captureSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string serverName = "";
            string databaseName = "";

            FigureOutSelectedTreeContext(ref serverName, ref databaseName);
            
            if(SSMSupport.RunCaptureSchemaWizard(m_context, serverName, databaseName))
                RefreshServers();
        }


        private void monitorDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string serverName = "";
            string databaseName = "";

            FigureOutSelectedTreeContext(ref serverName, ref databaseName);
            
            SSMSupport.RunMonitorComplianceWizard(m_context, serverName, databaseName);
        }

        private void repairDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string serverName = "";
            string databaseName = "";

            FigureOutSelectedTreeContext(ref serverName, ref databaseName);

            // The current view is refreshed after the wizard, whatever its outcome.
            SSMSupport.RunRepairWizard(m_context, serverName, databaseName);
            
            m_currentUC.RefreshView();
        }

        private void compareDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string serverName = "";
            string databaseName = "";

            FigureOutSelectedTreeContext(ref serverName, ref databaseName);

            SSMSupport.RunAdhocCompareWizard(m_context, serverName, databaseName);
            m_currentUC.RefreshView();
        }

        private void rolloutDatabaseSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string serverName = "";
            string databaseName = "";

            FigureOutSelectedTreeContext(ref serverName, ref databaseName);
            
            // A successful roll-out waits 5 seconds before merging the server tree; the current
            // view is refreshed either way.
            if(SSMSupport.RunRollOutWizard(m_context, serverName, databaseName))
            {
                System.Threading.Thread.Sleep(5000);
                RefreshServers();
            }

            m_currentUC.RefreshView();
        }

        /// <summary>
        /// Fills the Reports tree from the reports view: the root is tagged with that view's
        /// home-page object and each report node with its ReportInstance. Selecting the root at the
        /// end raises tvReports_AfterSelect.
        /// </summary>
        private void LoadReportsListBox()
        {
            tvReports.Nodes.Clear();

            TreeNode reportingRoot = tvReports.Nodes.Add("SQL change manager Reports");

            reportingRoot.Tag = m_reportsUC.m_ReportsHomePage;

            List<ReportInstance> reports = m_reportsUC.GetReportsList();

            foreach (ReportInstance report in reports)
            {
                TreeNode rootNode = reportingRoot.Nodes.Add(report.m_reportName);
                rootNode.Tag = report;  
            }

            reportingRoot.Expand();
            tvReports.SelectedNode = reportingRoot;
        }

        /// <summary>
        /// Every tag, the root's included, is cast to ReportInstance, and a null tag does nothing.
        /// The view is switched before ReportChanged so the report loads into the view that is
        /// showing.
        /// </summary>
        private void tvReports_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ReportInstance report = (ReportInstance)e.Node.Tag;

            if (report != null)
            {
                SwitchView(m_reportsUC);
                m_reportsUC.ReportChanged(report);
            }
        }

        /// <summary>
        /// F1 opens the help topic stored in the current view's Tag, the same lookup the Help on
        /// this Window item uses.
        /// </summary>
        private void SSMConsoleMainUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string nameOfHelpFile = (string) m_currentUC.Tag;
            SSMSupport.LaunchHelp(this, nameOfHelpFile);
        }

        /// <summary>
        /// Closes the splash once the form is visible. For a trial license with no registered
        /// servers yet, a quick-start wizard follows. Unless it is cancelled, it may launch the
        /// ad-hoc compare wizard; then the server tree is merged and expanded, and the title is
        /// refreshed without a reminder.
        /// </summary>
        private void SSMConsoleMainUI_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown even when Load has closed the form.
            if (m_splash == null)
                return;
            m_splash.ForceClose();

            if (!(m_context.m_SSMService.IsTrialLicense()))
                return;

            if (SSMSupport.GetRegisteredServersList(m_context).Count > 0)
                return;


            QuickStartWizard wizard = new QuickStartWizard(m_context);

            if (wizard.ShowDialog() == DialogResult.Cancel)
                return;

            if(wizard.m_bRunAdHoc)
                SSMSupport.RunAdhocCompareWizard(m_context, "", "", true);

            RefreshServers();
            tvServerGroups.Nodes[0].Expand();

            HandleLicenseMessaging(false);
            return;


        }

        /// <summary>
        /// Shows the AlertsUC view held in m_rightsUC.
        /// </summary>
        private void bnAdministation_Click(object sender, EventArgs e)
        {
            SwitchView(m_rightsUC);
        }

        /// <summary>
        /// Reads the current alert settings, lets the dialog edit them and writes them back only
        /// when the dialog returns OK.
        /// </summary>
        private void bnConfigureSMTP_Click(object sender, EventArgs e)
        {
            SchemaManager.AlertConfiguration alertConfiguration = new SchemaManager.AlertConfiguration();
  
            m_context.m_schemaManager.GetAlertConfiguation(ref alertConfiguration);

            ConfigureSMTPDlg dlg = new ConfigureSMTPDlg(m_context, ref alertConfiguration);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_context.m_schemaManager.SetAlertConfiguation(alertConfiguration);
            }

            return;
        }

        /// <summary>
        /// Shows the alert log modally.
        /// </summary>
        private void bnAlertLog_Click(object sender, EventArgs e)
        {
            AlertLogDlg dlg = new AlertLogDlg(m_context);
            dlg.ShowDialog();
        }
    }
}
