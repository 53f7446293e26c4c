/*
 * Small console dialogs built on SimpleDialog, each adding labelled rows or full-width controls in
 * its constructor. Most override ValidateInput, which checks the entered values and either returns
 * Refuse with a message or copies the values out and returns true. Values are copied into public
 * fields, a shared SSMContext, an AlertConfiguration or the registry. Two public fields,
 * m_servicePath and m_sInfo, are read by Load handlers, so they must be set before the dialog
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SchemaManager;
using Utility;

namespace SSMConsole.Console_Dialogs
{
    /// <summary>
    /// Asks for the host of the service and the SQL login of its repository. The service must
    /// answer and the login must open the repository; both are kept for the user
    /// (HKEY_CURRENT_USER\Software\Melretro\SQLChangeManager).
    /// </summary>
    public class ConnectToServiceDlg : SimpleDialog
    {
        /// <summary>
        /// Registry.SetValue takes a full path that begins with the hive name. Values for each
        /// repository go in a subkey named after the repository path.
        /// </summary>
        private const string UserKey = "HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager";
        private readonly SSMContext m_context;
        private readonly TextBox m_host = new TextBox(), m_user = new TextBox(), m_password = new TextBox { UseSystemPasswordChar = true };
        public string m_servicePath = "";

        public ConnectToServiceDlg(SSMContext context) : base("Connect to the " + Properties.Resources.ProductName + " service")
        {
            m_context = context;
            ClientSize = new Size(460, 170);
            AddRow("Service host:", m_host);
            AddRow("Repository login:", m_user);
            AddRow("Password:", m_password);
            // The host box is filled at Load rather than in the constructor, so a value put in
            // m_servicePath after construction is still shown.
            Load += (s, e) => m_host.Text = m_servicePath;
        }

        /// <summary>
        /// Checks run in order: a non-empty host, then a service that answers on it, then a
        /// repository login that ConnectAndCreateRepository accepts with result 1. Only when all
        /// three pass are the registry and the context written, so a refused attempt leaves the
        /// saved settings unchanged.
        /// </summary>
        protected override bool ValidateInput()
        {
            string host = m_host.Text.Trim();
            if (host.Length == 0) return Refuse("Enter the computer where the service runs.");
            string message = "";
            // ConnectToService signals failure by returning null and can put the reason in
            // message, which is appended to the refusal.
            ExposedServiceRoutines service = SSMSupport.ConnectToService(host, ref message);
            if (service == null) return Refuse("Unable to connect to the service on " + host + ".\n" + message);
            string repository = service.GetRepositoryPath(12);
            SQLSchemaManager manager = new SQLSchemaManager();
            int result = manager.ConnectAndCreateRepository(repository, m_user.Text.Trim(), m_password.Text, false);
            if (result != 1) return Refuse("Unable to open the repository on " + repository + ". " + manager.ErrorCodeToString(result));
            // The connection only tests the login; it is closed before anything is saved.
            manager.DisconnectFromRepository();

            // The repository path becomes part of the key name, so each repository keeps its own
            // login; a path such as server\instance makes two nested subkeys.
            string repositoryKey = UserKey + "\\" + repository;
            Registry.SetValue(UserKey, "ServiceLocation", host);
            // LoginType is always 1 here, and the login and password are stored through
            // UsefulFunctions.EncryptString with one key string, which
            // GetEncryptedStringFromRegistry reverses given the same key.
            Registry.SetValue(repositoryKey, "LoginType", 1);
            Registry.SetValue(repositoryKey, "username", UsefulFunctions.EncryptString(m_user.Text.Trim(), "Schema Manager"));
            Registry.SetValue(repositoryKey, "password", UsefulFunctions.EncryptString(m_password.Text, "Schema Manager"));
            m_servicePath = host;
            // The context gets both the host and the service object just checked, so later calls
            // through m_context.m_SSMService use this connection.
            m_context.m_servicePath = host;
            m_context.m_SSMService = service;
            return true;
        }
    }

    /// <summary>Shows the licence in use and takes a new key, which the service checks.</summary>
    public class EnterLicenseDlg : SimpleDialog
    {
        private readonly SSMContext m_context;
        private readonly TextBox m_key = new TextBox { Multiline = true, Height = 60 };

        public EnterLicenseDlg(SSMContext context) : base("License")
        {
            m_context = context;
            ClientSize = new Size(480, 200);
            m_ok.Text = "Apply";
            // Licence details come from the service while the dialog is built. Any exception from
            // that call becomes the label text, so building the dialog does not fail.
            string details = "";
            try
            {
                details = context.m_SSMService.IsLicenseValid() ? context.m_SSMService.GetLicenseDetails() : "The license is not valid.";
            }
            catch (Exception e)
            {
                details = e.Message;
            }
            AddWide(new Label { Text = details, AutoSize = true });
            AddRow("License key:", m_key);
        }

        /// <summary>
        /// An empty key is refused here; otherwise the service decides, and a false from
        /// ApplyLicense is refused with a message.
        /// </summary>
        protected override bool ValidateInput()
        {
            string key = m_key.Text.Trim();
            if (key.Length == 0) return Refuse("Enter a license key.");
            if (!m_context.m_SSMService.ApplyLicense(key)) return Refuse("The license key is not valid.");
            return true;
        }
    }

    /// <summary>The product, its version and the schema engine's version.</summary>
    public class AboutDlg : SimpleDialog
    {
        public AboutDlg(SSMContext context) : base("About " + Properties.Resources.ProductName)
        {
            // Hiding OK leaves Close as the only button; ValidateInput is not overridden.
            m_ok.Visible = false;
            m_cancel.Text = "Close";
            string engine = "";
            // VersionInformation fills engine through its ref argument; if the service call
            // throws, the exception message is shown in its place.
            try { context.m_SSMService.VersionInformation(ref engine); }
            catch (Exception e) { engine = e.Message; }
            AddWide(new Label { Text = Properties.Resources.ProductName, AutoSize = true, Font = new Font(Font.FontFamily, 12, FontStyle.Bold) });
            // The console's version comes from the executing assembly and the engine's from the
            // service, so the two can differ.
            AddRow("Version:", new Label { Text = Assembly.GetExecutingAssembly().GetName().Version.ToString(), AutoSize = true });
            AddRow("Schema engine:", new Label { Text = engine, AutoSize = true });
        }
    }

    /// <summary>Picks one item of a list.</summary>
    public class SelectFromListboxDlg : SimpleDialog
    {
        private readonly ListBox m_list = new ListBox { Height = 160 };
        public string m_selectedString = "";

        public SelectFromListboxDlg(string title, string prompt, List<string> items, string preselect) : base(title)
        {
            ClientSize = new Size(400, 250);
            AddWide(new Label { Text = prompt, AutoSize = true });
            foreach (string i in items) m_list.Items.Add(i);
            // The preselection matches an item by equality; when nothing ends up selected,
            // ValidateInput refuses.
            m_list.SelectedItem = preselect;
            AddWide(m_list);
            // A double-click clicks OK through PerformClick, so it takes the same path as pressing
            // the button.
            m_list.DoubleClick += (s, e) => m_ok.PerformClick();
        }

        protected override bool ValidateInput()
        {
            if (m_list.SelectedItem == null) return Refuse("Select an item.");
            // Only strings are added to the list, so this cast holds.
            m_selectedString = (string)m_list.SelectedItem;
            return true;
        }
    }

    /// <summary>Chooses the kind of plan to add.</summary>
    public class SelectPlanToAdd : SimpleDialog
    {
        private readonly RadioButton m_monitoring = new RadioButton { Text = "Compliance monitoring plan", Checked = true, AutoSize = true };
        private readonly RadioButton m_sync = new RadioButton { Text = "Synchronization plan", AutoSize = true };
        private readonly RadioButton m_version = new RadioButton { Text = "Version control plan", AutoSize = true };
        public PlanTreeViewNodes m_result = PlanTreeViewNodes.Monitoring;

        public SelectPlanToAdd() : base("Add a management plan")
        {
            AddWide(m_monitoring);
            AddWide(m_sync);
            AddWide(m_version);
        }

        protected override bool ValidateInput()
        {
            // Sync is tested first, then version control, with Monitoring as the fallback,
            // matching the radio button checked by default. m_result keeps its default until
            // ValidateInput runs.
            m_result = m_sync.Checked ? PlanTreeViewNodes.Synchronization : m_version.Checked ? PlanTreeViewNodes.VersionControl : PlanTreeViewNodes.Monitoring;
            return true;
        }
    }

    /// <summary>The saved schemas of a database; a double-click opens one in the schema browser.</summary>
    public class SchemaHistoryDlg : SimpleDialog
    {
        public SchemaHistoryDlg(SSMContext context, int managedDatabaseIndex) : base("Schema history")
        {
            ClientSize = new Size(560, 360);
            m_ok.Text = "Browse";
            m_cancel.Text = "Close";
            DataGridView grid = AddWide(new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Height = 290,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false });
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Only the first table of the DataSet is shown. The index columns are hidden on
            // DataBindingComplete, once binding has created the columns.
            grid.DataSource = context.m_schemaManager.EnumSavedSchema(SQLEventSourceClass.SM_EVENTCLASS_UI, managedDatabaseIndex).Tables[0];
            grid.DataBindingComplete += (s, e) => SSMSupport.HideColumns(grid, "RawSchemaIndex", "ManagedDatabaseIndex", "recno");
            Action browse = () =>
            {
                if (grid.CurrentRow != null)
                    SSMSupport.BrowseSavedSchema(context, (int)((DataRowView)grid.CurrentRow.DataBoundItem)["recno"]);
            };
            grid.CellDoubleClick += (s, e) => browse();
            // Browse does its work in this Click handler, because ValidateInput returns false for
            // every input.
            m_ok.Click += (s, e) => browse();
        }

        protected override bool ValidateInput()
        {
            return false;
        }
    }

    /// <summary>Changes the login with which the service reaches a registered server; the login is tried first.</summary>
    public class ChangeRegisterServerLoginDlg : SimpleDialog
    {
        private readonly SSMContext m_context;
        private readonly string m_fullServerName;
        private readonly CheckBox m_windows = new CheckBox { Text = "Windows authentication", AutoSize = true };
        private readonly TextBox m_user = new TextBox(), m_password = new TextBox { UseSystemPasswordChar = true };
        public SQLServerInfo m_sInfo;

        public ChangeRegisterServerLoginDlg(SSMContext context, string fullServerName) : base("Change the login of " + fullServerName)
        {
            m_context = context;
            m_fullServerName = fullServerName;
            AddWide(m_windows);
            AddRow("Login:", m_user);
            AddRow("Password:", m_password);
            // With Windows authentication on, the login and password boxes are disabled and
            // ValidateInput ignores them.
            m_windows.CheckedChanged += (s, e) => m_user.Enabled = m_password.Enabled = !m_windows.Checked;
            Load += (s, e) =>
            {
                // m_sInfo is never assigned in this class; when it is null at Load, the boxes keep
                // their defaults. A login type of 0 is shown as Windows authentication.
                if (m_sInfo == null) return;
                m_windows.Checked = m_sInfo.m_loginType == 0;
                m_user.Text = m_sInfo.m_loginUserName;
            };
        }

        protected override bool ValidateInput()
        {
            string user = m_windows.Checked ? "" : m_user.Text.Trim();
            if (!m_windows.Checked && user.Length == 0) return Refuse("Enter the login.");
            // The service tries the login through CanConnectToServer before anything is stored;
            // for Windows authentication it gets an empty user and password.
            if (!m_context.m_SSMService.CanConnectToServer(m_fullServerName, user, m_windows.Checked ? "" : m_password.Text))
                return Refuse("Unable to connect to " + m_fullServerName + " with this login.");
            // m_sInfo is changed in place. It gets type 0 with an empty user and password for
            // Windows authentication, or type 1 with the entered login.
            m_sInfo.m_loginType = m_windows.Checked ? 0 : 1;
            m_sInfo.m_loginUserName = user;
            m_sInfo.m_password = m_windows.Checked ? "" : m_password.Text;
            return true;
        }
    }

    /// <summary>The SMTP server and sender of alert e-mail.</summary>
    public class ConfigureSMTPDlg : SimpleDialog
    {
        private readonly AlertConfiguration m_config;
        private readonly TextBox m_server = new TextBox(), m_user = new TextBox(), m_password = new TextBox { UseSystemPasswordChar = true },
            m_from = new TextBox(), m_fromName = new TextBox(), m_port = new TextBox();

        public ConfigureSMTPDlg(SSMContext context, ref AlertConfiguration alertConfiguration) : base("Configure SMTP")
        {
            m_config = alertConfiguration;
            ClientSize = new Size(460, 240);
            AddRow("SMTP server:", m_server).Text = m_config.m_SMTPServer;
            // A stored port of zero or less is shown as 25.
            AddRow("Port:", m_port).Text = (m_config.m_SMTPPort > 0 ? m_config.m_SMTPPort : 25).ToString();
            AddRow("User name:", m_user).Text = m_config.m_userName;
            AddRow("Password:", m_password).Text = m_config.m_password;
            AddRow("Send from e-mail:", m_from).Text = m_config.m_sendFromEmail;
            AddRow("Send from name:", m_fromName).Text = m_config.m_sendFromName;
        }

        protected override bool ValidateInput()
        {
            if (m_server.Text.Trim().Length == 0) return Refuse("Enter the SMTP server.");
            int port;
            // The port must parse as an int from 1 to 65535; for example, "0", "70000" and "abc"
            // are all refused.
            if (!int.TryParse(m_port.Text.Trim(), out port) || port < 1 || port > 65535) return Refuse("The SMTP port must be a number from 1 to 65535.");
            // The MailAddress object is discarded; its constructor only checks the format of the
            // sender's address.
            try { new System.Net.Mail.MailAddress(m_from.Text.Trim()); }
            catch (FormatException) { return Refuse("Enter a valid e-mail address to send from."); }
            // m_config is written only after every check passes, so a refusal changes none of its
            // fields.
            m_config.m_SMTPServer = m_server.Text.Trim();
            m_config.m_SMTPPort = port;
            m_config.m_userName = m_user.Text.Trim();
            m_config.m_password = m_password.Text;
            m_config.m_sendFromEmail = m_from.Text.Trim();
            m_config.m_sendFromName = m_fromName.Text.Trim();
            return true;
        }
    }

    /// <summary>The alerts sent by plans, newest first.</summary>
    public class AlertLogDlg : SimpleDialog
    {
        public AlertLogDlg(SSMContext context) : base("Alert log")
        {
            ClientSize = new Size(700, 380);
            m_ok.Visible = false;
            m_cancel.Text = "Close";
            DataSet log = null;
            // GetAlertLog fills log through a ref argument; if it stays null, the grid is left
            // unbound.
            context.m_schemaManager.GetAlertLog(ref log);
            DataGridView grid = AddWide(new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Height = 320 });
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (log != null) grid.DataSource = log.Tables[0];
        }
    }

    /// <summary>Several servers at once, separated by semicolons, with the one login they share.</summary>
    public class BulkServerListDlg : SimpleDialog
    {
        private readonly TextBox m_servers = new TextBox { Multiline = true, Height = 80 }, m_user = new TextBox(),
            m_passwordBox = new TextBox { UseSystemPasswordChar = true };
        public string m_serverStrs = "";
        public string m_userName = "";
        public string m_password = "";

        public BulkServerListDlg(SSMContext context) : base("Add servers")
        {
            ClientSize = new Size(460, 220);
            AddRow("Servers (a;b;c):", m_servers);
            AddRow("Login:", m_user);
            AddRow("Password:", m_passwordBox);
        }

        protected override bool ValidateInput()
        {
            if (m_servers.Text.Trim().Length == 0) return Refuse("Enter at least one server.");
            // Line breaks become separators too: each \r is dropped and each \n becomes ";", so
            // "a\r\nb;c" gives "a;b;c". Empty entries from blank lines are not removed here.
            m_serverStrs = m_servers.Text.Replace("\r", "").Replace("\n", ";");
            m_userName = m_user.Text.Trim();
            // Unlike the login, the password is not trimmed, so leading and trailing spaces stay
            // part of it.
            m_password = m_passwordBox.Text;
            return true;
        }
    }
}
