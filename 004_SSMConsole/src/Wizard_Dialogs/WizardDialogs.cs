/*
 * Builds the console's small dialogs and wizards on DotNetBar's Wizard control. SimpleWizard lays
 * out each page as caption and field pairs, and its finish sets DialogResult to OK and closes.
 * Each derived wizard validates in its last page's FinishButtonClick and sets e.Cancel when a
 * check fails. RegisterServerWizard registers the server through the service. RestoreObjectsWizard
 * only fills m_compareSettings, which the caller reads after the wizard returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SchemaManager;

namespace SSMConsole.Wizard_Dialogs
{
    /// <summary>Shows a list of lines, such as the servers that could not be registered.</summary>
    public class DisplayListDlg : SimpleDialog
    {
        private readonly ListBox m_list = new ListBox { Height = 180 };
        public List<string> m_listItems = new List<string>();

        public DisplayListDlg() : base(Properties.Resources.ProductName)
        {
            ClientSize = new Size(420, 240);
            m_cancel.Visible = false;
            AddWide(m_list);
            // The caller fills m_listItems before showing the dialog; items are copied into the
            // list box once, on Load, so later additions do not appear.
            Load += (s, e) => { foreach (string i in m_listItems) m_list.Items.Add(i); };
        }
    }

    /// <summary>A two-page wizard: which page is which, and the OK on finish.</summary>
    public class SimpleWizard : Form
    {
        protected readonly Wizard m_wizard = new Wizard { Dock = DockStyle.Fill };

        public SimpleWizard(string title, string helpPage)
        {
            Text = title;
            Tag = helpPage;
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(m_wizard);
            m_wizard.HelpButtonClick += (s, e) => SSMSupport.LaunchHelp(this, helpPage);
            // Finishing here applies to every wizard built on this class; the derived wizards'
            // page-level finish handlers do their checks and can set e.Cancel.
            m_wizard.FinishButtonClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
        }

        protected WizardPage AddPage(string title, string description, params Control[] rows)
        {
            WizardPage page = new WizardPage { PageTitle = title, PageDescription = description };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < rows.Length; i++)
            {
                Control c = rows[i];
                // A Label followed by a non-Label control forms a pair: the label in the first
                // column and the control filling the second. For example, Caption("Login:")
                // followed by m_user forms such a pair.
                if (c is Label && i + 1 < rows.Length && !(rows[i + 1] is Label))
                {
                    table.Controls.Add(c);
                    rows[i + 1].Dock = DockStyle.Fill;
                    table.Controls.Add(rows[i + 1]);
                    i++;
                }
                else
                {
                    // Anything else, such as the Windows authentication check box or a label
                    // followed by another label, spans both columns. The Dock of every control
                    // passed in is changed.
                    c.Dock = DockStyle.Fill;
                    table.Controls.Add(c);
                    table.SetColumnSpan(c, 2);
                }
            }
            page.Controls.Add(table);
            m_wizard.WizardPages.Add(page);
            return page;
        }

        protected static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        }
    }

    /// <summary>
    /// Registers a SQL Server with the service: its name and instance, then its login, which is
    /// tried before the server is registered.
    /// </summary>
    public class RegisterServerWizard : SimpleWizard
    {
        private readonly SSMContext m_context;
        private readonly TextBox m_server = new TextBox(), m_instance = new TextBox(), m_user = new TextBox(),
            m_password = new TextBox { UseSystemPasswordChar = true };
        private readonly CheckBox m_windows = new CheckBox { Text = "Windows authentication", AutoSize = true };

        public RegisterServerWizard(SSMContext context) : base("Register a SQL Server", "F1_using_the_register_sql_server_wizard.html")
        {
            m_context = context;
            WizardPage server = AddPage("SQL Server", "The server to register and its instance (empty for the default instance).",
                Caption("Server:"), m_server, Caption("Instance:"), m_instance);
            WizardPage login = AddPage("Login", "The login the service uses to read the server's databases.",
                m_windows, Caption("Login:"), m_user, Caption("Password:"), m_password);
            // With Windows authentication the login and password boxes are disabled, and OnFinish
            // then sends an empty login.
            m_windows.CheckedChanged += (s, e) => m_user.Enabled = m_password.Enabled = !m_windows.Checked;
            server.NextButtonClick += (s, e) =>
            {
                // A blank server name keeps the wizard on the first page.
                if (m_server.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "Enter the name of the server.", Text);
                    e.Cancel = true;
                }
            };
            login.FinishButtonClick += OnFinish;
        }

        private void OnFinish(object sender, CancelEventArgs e)
        {
            // The instance is appended after a backslash only when given, e.g. server DB1 with
            // instance SQL2 becomes "DB1\SQL2", and DB1 with no instance stays "DB1".
            string fullName = m_server.Text.Trim() + (m_instance.Text.Trim().Length > 0 ? "\\" + m_instance.Text.Trim() : "");
            string user = m_windows.Checked ? "" : m_user.Text.Trim();
            // The wait cursor is restored in the finally block, on early returns and exceptions
            // alike.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The checks run in order: the service connection, then a test login to the
                // server, then the registration. Each failure sets e.Cancel, so nothing later
                // runs.
                if (!m_context.TestAndReconnect())
                {
                    e.Cancel = true;
                    return;
                }
                if (!m_context.m_SSMService.CanConnectToServer(fullName, user, m_windows.Checked ? "" : m_password.Text))
                {
                    MessageBox.Show(this, "Unable to connect to " + fullName + " with this login. Check the server's name and the login.", Text);
                    e.Cancel = true;
                    return;
                }
                // Registration takes the server and instance separately, plus the authentication
                // flag, the login and the password text.
                int result = m_context.m_SSMService.RegisterServer(m_server.Text.Trim(), m_instance.Text.Trim(), m_windows.Checked, user, m_password.Text);
                if (result != 1)
                {
                    MessageBox.Show(this, "Unable to register " + fullName + ". " + m_context.m_SSMService.ErrorCodeToString(result), Text);
                    e.Cancel = true;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Restores objects of a database from one of its saved schemas: the saved schema is the
    /// source, the live database the target, and the compare screen opens in repair mode.
    /// </summary>
    public class RestoreObjectsWizard : SimpleWizard
    {
        private readonly SSMContext m_context;
        private readonly WizardPreselects m_preselects;
        private readonly DataGridView m_schemas = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Height = 220 };
        public CompareParameters m_compareSettings;

        public RestoreObjectsWizard(SSMContext context, WizardPreselects preselects)
            : base("Restore objects of " + SSMSupport.FormatServerDatabase(preselects.m_serverName, preselects.m_databaseName), "F1_Restore_Objects_Wizard_Comparison_Results_Window.html")
        {
            m_context = context;
            m_preselects = preselects;
            m_schemas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            WizardPage page = AddPage("Saved schema", "The saved schema whose objects are restored to the database.", m_schemas);
            int mdb = 0;
            // The grid is filled only when the managed database is found (result 1), with the
            // index returned through mdb; otherwise it stays empty and OnFinish asks for a
            // selection.
            if (context.m_schemaManager.AddSearchManagedDatabase(preselects.m_serverName, preselects.m_databaseName, false, ref mdb) == 1)
                m_schemas.DataSource = context.m_schemaManager.EnumSavedSchema(SQLEventSourceClass.SM_EVENTCLASS_UI, mdb).Tables[0];
            // The columns are hidden after each binding completes, because the grid creates its
            // columns only once it binds the source.
            m_schemas.DataBindingComplete += (s, e) => SSMSupport.HideColumns(m_schemas, "RawSchemaIndex", "ManagedDatabaseIndex", "recno");
            page.FinishButtonClick += OnFinish;
        }

        private void OnFinish(object sender, CancelEventArgs e)
        {
            // Without a selected saved schema the finish is cancelled and m_compareSettings stays
            // unset.
            if (m_schemas.CurrentRow == null)
            {
                MessageBox.Show(this, "Select the saved schema to restore from.", Text);
                e.Cancel = true;
                return;
            }
            DataRowView row = (DataRowView)m_schemas.CurrentRow.DataBoundItem;
            m_compareSettings = new CompareParameters(m_context);
            // Repair mode, together with an updateable target, lets the compare screen write the
            // saved schema's objects back to the live database.
            m_compareSettings.m_bIsRepair = true;
            m_compareSettings.m_source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
            // The saved schema is identified by the selected row's recno and labelled by its Label
            // column; the server and database come from the preselects.
            m_compareSettings.m_source.m_archiveIndex = (int)row["recno"];
            m_compareSettings.m_source.m_savedSchemaLabel = (string)row["Label"];
            m_compareSettings.m_source.m_fullServerName = m_preselects.m_serverName;
            m_compareSettings.m_source.m_databaseName = m_preselects.m_databaseName;
            // The target is the same server and database as the source, read live rather than from
            // a saved schema.
            m_compareSettings.m_target.m_sourceType = SQLSourceType.SM_LIVE_DB;
            m_compareSettings.m_target.m_fullServerName = m_preselects.m_serverName;
            m_compareSettings.m_target.m_databaseName = m_preselects.m_databaseName;
            m_compareSettings.m_target.m_bIsUpdateable = true;
        }
    }
}
