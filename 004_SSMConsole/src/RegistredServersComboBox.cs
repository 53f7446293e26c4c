/*
 * A drop-down of registered servers that fills a companion database combo box or list box whenever
 * the chosen server changes, and can copy chosen databases into a target list box. One
 * SetUpControl overload must run first: it stores the context and the companion controls, then
 * binds the server table, and that binding raises OnSelectedIndexChanged, which asks the service
 * for the server's databases and loads them. Which companion gets loaded depends on whether
 * m_databaseComboBox is null, so only one of the two load paths runs for a given setup. The name
 * getters prefix each database with the server text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;


namespace SSMConsole
{
    public class RegistredServersComboBox : ComboBox
    {
        /// <summary>
        /// Set by SetUpControl; every load goes through it, so it must be assigned before
        /// DataSource is bound.
        /// </summary>
        SSMContext m_context;
        private ComboBox m_databaseComboBox;
        private ListBox m_databaseListBox;
        ListBox m_targetListBox;
        public List<string> m_foundDatabases;
        /// <summary>
        /// Holds the full list returned by the service, including servers left out of the drop-down
        /// because IsAvailable was false; replaced on each refresh.
        /// </summary>
        public List<SchemaManager.ServerNameIndex> m_serverList;
        /// <summary>
        /// When true, an empty database list returns right after clearing; it defaults to true and
        /// only the four-argument list-box overload changes it.
        /// </summary>
        bool m_bShowWarning;
        /// <summary>
        /// When true, the combo path keeps only databases whose IsUpdateable is true; the list-box
        /// path ignores it.
        /// </summary>
        bool m_hideReadonlyDBs;
        public RegistredServersComboBox()
            : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_bShowWarning = true;
            m_hideReadonlyDBs = false;
        }
        #region INTERFACE
        /// <summary>
        /// Returns a usable datatable of the combo box
        /// </summary>
        /// <returns></returns>
        private DataTable GetAvailableRegisteredServer()
        {
            // If the connection cannot be restored, the application is told to exit and null is
            // bound, so the drop-down has no rows.
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return null;
            }
            m_serverList = m_context.m_SSMService.GetRegisteredServerTree();     // cache the known list of servers
            DataTable recTable = new DataTable("GoodServers");
            recTable.Columns.Clear();
            recTable.Rows.Clear();
            recTable.Columns.Add("FullName", typeof(string));
            // recno carries the server's m_index; as the ValueMember, it is what both load methods
            // cast to int as the server index for EnumDatabases.
            recTable.Columns.Add("recno", typeof(int));
            foreach (SchemaManager.ServerNameIndex sni in m_serverList)
            {
                // Unavailable servers stay in m_serverList but get no row, so they cannot be
                // picked.
                if (sni.IsAvailable())
                {
                    recTable.Rows.Add(new object[] { sni.m_name, sni.m_index });
                }
            }
            return recTable;
        }

        /// <summary>
        /// Called on the empty selection to force a refresh.
        /// </summary>
        public void RefreshServerList()
        {
            // Rebuilds the table from a fresh service call, so servers that became available or
            // unavailable since the last load are reflected.
            DataSource = GetAvailableRegisteredServer(); ;
        }

        public void SetUpControl(SSMContext context, ComboBox databaseBox)
        {
            m_databaseComboBox = databaseBox;
            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // The context and member names are set before DataSource because binding the table
            // raises OnSelectedIndexChanged, which needs m_context and reads SelectedValue as the
            // recno int.
            m_context = context;
            DisplayMember = "FullName";
            ValueMember = "recno";
            DataSource = GetAvailableRegisteredServer(); ;
        }

        /// <summary>
        /// The flag is set before the base overload binds and loads, so it filters the first load
        /// as well as the ones that follow.
        /// </summary>
        public void SetUpControl(SSMContext context, ComboBox databaseBox, bool hideReadOnly)
        {
            m_hideReadonlyDBs = hideReadOnly;
            SetUpControl(context, databaseBox);
        }
        public void SetUpControl(SSMContext context, ListBox databaseListBox)
        {
            // Clearing the combo reference sends OnSelectedIndexChanged to LoadDatabaseListbox
            // instead.
            m_databaseComboBox = null;
            m_databaseListBox = databaseListBox;
            // MultiExtended lets GetSelectedDatabaseNames return several databases at once.
            m_databaseListBox.SelectionMode = SelectionMode.MultiExtended;

            m_context = context;
            DisplayMember = "FullName";
            ValueMember = "recno";
            DataSource = GetAvailableRegisteredServer(); ;
        }
        private void AddTarget()
        {
            // The names arrive already prefixed with the server text, so the same database on two
            // servers counts as two targets.
            List<string> selDBs = GetSelectedDatabaseNames();
            // each can be added
            int index;
            foreach (string dbName in selDBs)
            {
                // does it exist?
                index = m_targetListBox.FindStringExact(dbName);
                // FindStringExact returns -1 when the name is absent, so a name is added only
                // once; an existing entry is just reselected.
                if (index == -1)
                {
                    index = m_targetListBox.Items.Add(dbName);
                    m_targetListBox.TopIndex = index;
                }
                m_targetListBox.SelectedIndex = index;
            }
        }
        private void RemoveSelected()
        {
            // Each removal updates SelectedItems, so the loop re-reads the count until nothing is
            // selected.
            while (m_targetListBox.SelectedItems.Count > 0)
            {
                m_targetListBox.Items.Remove(m_targetListBox.SelectedItem);
            }
        }
        private void lbDatabases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddTarget();
        }

        private void lbTargetDatabases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RemoveSelected();
        }
        /// <summary>
        /// this version allows three list boxes and a mode where you add the selected databases to the target list
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseListBox"></param>
        /// <param name="targetListbox"></param>
        public void SetUpControl(SSMContext context, ListBox databaseListBox, ListBox targetListbox, bool showWarning)
        {
            m_bShowWarning = showWarning;
            m_databaseComboBox = null;
            m_databaseListBox = databaseListBox;
            // A double-click on the source list adds its selected databases to the target, and a
            // double-click on the target removes its selected entries. Only this overload wires
            // these handlers and sets m_targetListBox.
            m_databaseListBox.MouseDoubleClick += new MouseEventHandler(lbDatabases_MouseDoubleClick);
            m_targetListBox = targetListbox;
            m_targetListBox.MouseDoubleClick += new MouseEventHandler(lbTargetDatabases_MouseDoubleClick);
            m_databaseListBox.SelectionMode = SelectionMode.MultiExtended;

            m_context = context;
            DisplayMember = "FullName";
            ValueMember = "recno";
            DataSource = GetAvailableRegisteredServer(); ;
        }
        public void SetUpControl(SSMContext context, ListBox databaseListBox, ListBox targetListbox)
        {
            // Delegates with showWarning true, matching the constructor's default.
            SetUpControl(context, databaseListBox, targetListbox, true);
        }

        #endregion
        #region EVENT HANDLERS
        /// <summary>
        /// Responds to a server combo changing by updating the db combobox
        /// </summary>
        private void LoadDatabaseComboxBox()
        {
            Control parent = SSMSupport.FindFormParent(this);
            parent.Cursor = Cursors.WaitCursor;
            // With no selection the first server is picked; setting SelectedIndex raises
            // OnSelectedIndexChanged again, so a nested load runs before this call continues.
            if (SelectedIndex == -1)
            {
                if (Items.Count == 0)
                {
                    parent.Cursor = Cursors.Default;
                    return;
                }
                SelectedIndex = 0;
            }
            int serverDex = (int)SelectedValue;// get server index
            bool bIsRegulated = false;
            // While the context reports its reconnect dialog is open, nothing is loaded.
            if (m_context.m_bInReconnectDialog)
            {
                return;
            }
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }
            List<SchemaManager.DBWithUpdateAbility> dbList = m_context.m_SSMService.EnumDatabases(serverDex, ref bIsRegulated);
            parent.Cursor = Cursors.Default;
            // The old list is cleared before the empty check, so an empty result leaves the box
            // empty whether or not the warning flag returns early.
            m_databaseComboBox.Items.Clear();
            if (dbList.Count == 0 && m_bShowWarning)
            {
                return;
            }
            foreach (SchemaManager.DBWithUpdateAbility dbName in dbList)
            {
                // The items are the DBWithUpdateAbility objects themselves, so the box shows their
                // ToString, and GetSelectedDatabaseName reads that text.
                if (!m_hideReadonlyDBs || dbName.IsUpdateable())
                    m_databaseComboBox.Items.Add(dbName);
            }

            if (m_databaseComboBox.Items.Count > 0)
            {
                // Selecting the first entry gives GetSelectedDatabaseName a value straight away.
                m_databaseComboBox.SelectedIndex = 0;
            }
        }
        private void LoadDatabaseListbox()
        {
            Control parent = SSMSupport.FindFormParent(this);
            parent.Cursor = Cursors.WaitCursor;
            // Unlike the combo path, nothing is auto-selected here; a null value restores the
            // cursor and leaves the list unchanged.
            if (SelectedValue == null)
            {
                parent.Cursor = Cursors.Default;
                return;
            }
            int serverDex = (int)SelectedValue;// get server index
            bool bIsRegulated = false;
            if (m_context.m_bInReconnectDialog)
            {
                return;
            }
            if (!m_context.TestAndReconnect())
            {
                Application.Exit();
                return;
            }
            List<SchemaManager.DBWithUpdateAbility> dbList = m_context.m_SSMService.EnumDatabases(serverDex, ref bIsRegulated);
            parent.Cursor = Cursors.Default;
            m_databaseListBox.Items.Clear();
            if (dbList.Count == 0 && m_bShowWarning)
            {
                return;
            }
            foreach (SchemaManager.DBWithUpdateAbility dbName in dbList)
            {
                // Only plain name strings go in, which GetSelectedDatabaseNames and
                // GetAllDatabaseNames cast back to string; the read-only filter is not applied on
                // this path.
                m_databaseListBox.Items.Add(dbName.m_DatabaseName);
            }

            if (m_databaseListBox.Items.Count > 0)
            {
                m_databaseListBox.SelectedIndex = 0;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // base.OnSelectedIndexChanged is not called, so handlers attached to this control's
            // own SelectedIndexChanged event are not raised.
            if (m_databaseComboBox != null)
            {
                LoadDatabaseComboxBox();
            }
            else
            {
                LoadDatabaseListbox();
            }
        }
        #endregion
        #region Support
        public string GetSelectedDatabaseName()
        {
            if (m_databaseComboBox != null)
            {
                return SSMSupport.FormatServerDatabase(Text, m_databaseComboBox.Text);
            }
            // In list mode, Text is the list box's current item, so the result is one database
            // even when several are selected.
            return SSMSupport.FormatServerDatabase(Text, m_databaseListBox.Text);
        }
        /// <summary>
        /// returns list of full database names from selected database indices
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectedDatabaseNames()
        {
            List<string> dbNames = new List<string>();
            // Without a list box, the combo's single name is returned; with one, the result is
            // empty when nothing is selected.
            if (m_databaseListBox == null)
            {
                dbNames.Add(GetSelectedDatabaseName());
            }
            else
            {
                foreach (int dbIndex in m_databaseListBox.SelectedIndices)
                {
                    dbNames.Add(SSMSupport.FormatServerDatabase(Text, (string)m_databaseListBox.Items[dbIndex]));
                }
            }
            return dbNames;
        }
        /// <summary>
        /// returns all database names
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllDatabaseNames()
        {
            List<string> dbNames = new List<string>();
            // Returns an empty list in combo mode.
            if (m_databaseListBox != null)
            {
                for (int i = 0; i < m_databaseListBox.Items.Count; i++)
                {
                    dbNames.Add(SSMSupport.FormatServerDatabase(Text, (string)m_databaseListBox.Items[i]));
                }
            }
            return dbNames;
        }
        #endregion
    }
}
