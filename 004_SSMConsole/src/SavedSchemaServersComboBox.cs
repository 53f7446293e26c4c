/*
 * A drop-down of servers that have saved schemas, chained to a database combo box and then to one
 * of four kinds of schema viewer: combo box, list box, grid or UltraCombo. A SetUpControl overload
 * stores the context and viewer, wires the database combo's change events, and binds the server
 * table. Binding raises OnSelectedIndexChanged, which binds that server's databases, and the
 * database combo's change event then runs LoadSchemaControls. LoadSchemaControls refreshes only
 * the viewer fields that are non-null. The grid and UltraCombo get a translated table that marks
 * each schema as Same or Changed against the row before it, and they start filtered to Changed
 * rows.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace SSMConsole
{
    public class SavedSchemaServersComboBox : ComboBox
    {
        SSMContext m_context;
        /// <summary>
        /// The last server result bound here; its first table supplies ServerName and recno.
        /// </summary>
        DataSet m_servers;
        /// <summary>
        /// Holds the databases for the current server; LoadSchemaComboxBox falls back to its first
        /// row when nothing is selected.
        /// </summary>
        DataSet m_databases;
        /// <summary>
        /// The last saved-schema result; HandleBadValues scans its ManagedDatabaseIndex column.
        /// </summary>
        DataSet m_savedSchemas;
        private ComboBox m_databaseComboBox;
        private ComboBox m_archivedSchemas;
        private ListBox m_archivedSchemasLB;
        private UltraGrid m_archivedSchemasGrid;
        private UltraCombo m_archivedSchemasUltraCombo;
        public List<string> m_foundDatabases;
        /// <summary>
        /// True when at least one server has saved schemas; recomputed on each setup and on
        /// RefreshData.
        /// </summary>
        public bool m_bHasSchemas;

        public SavedSchemaServersComboBox()
            : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_archivedSchemas = null;
            m_archivedSchemasLB = null;
            m_archivedSchemasGrid = null;
            m_archivedSchemasUltraCombo = null;
            m_bHasSchemas = false;
        }

        public void RefreshData()
        {
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            // The display and value members are set before DataSource so that SelectedValue is the
            // recno int as soon as the table binds.
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// Standard single combo.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseBox"></param>
        /// <param name="archiveSchemas"></param>
        public void SetUpControl(SSMContext context, ComboBox databaseBox, ComboBox archiveSchemas)
        {
            m_databaseComboBox = databaseBox;
            m_archivedSchemas = archiveSchemas;
            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_archivedSchemas.DropDownStyle = ComboBoxStyle.DropDownList;

            // Both change events run the same handler, so one database change can load the schema
            // combo twice.
            m_databaseComboBox.SelectedIndexChanged += new EventHandler(cbDatabase_SelectedIndexChanged);
            m_databaseComboBox.SelectedValueChanged += new EventHandler(cbDatabase_SelectedIndexChanged);

            m_context = context;
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// combo with list
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseBox"></param>
        /// <param name="archiveSchemas"></param>
        public void SetUpControl(SSMContext context, ComboBox databaseBox, ListBox archiveSchemas)
        {
            m_databaseComboBox = databaseBox;
            m_archivedSchemasLB = archiveSchemas;
            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            m_databaseComboBox.SelectedIndexChanged += new EventHandler(cbDatabase_SelectedIndexChanged);

            m_context = context;
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// This version has a combo box and and grid for a single selection
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseBox"></param>
        /// <param name="archiveSchemas"></param>
        public void SetUpControl(SSMContext context, ComboBox databaseBox, UltraGrid archiveSchemas)
        {
            m_databaseComboBox = databaseBox;
            m_archivedSchemasGrid = archiveSchemas;

            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_databaseComboBox.SelectedIndexChanged += new EventHandler(cbDatabase_SelectedIndexChanged);
            // These are the grid filter hooks; the same two handlers also serve the UltraCombo
            // overload.
            m_archivedSchemasGrid.BeforeRowFilterDropDownPopulate += new BeforeRowFilterDropDownPopulateEventHandler(BeforeRowFilterDropDownPopulate);
            m_archivedSchemasGrid.InitializeLayout += new InitializeLayoutEventHandler(InitializeLayout);

            m_context = context;
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// Limits the filter drop down choices of the schema status column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            // Only the SchemaStatus column's filter list is trimmed; other columns keep their
            // default choices.
            if (e.Column.Key == "SchemaStatus")
            {
                e.ValueList.ValueListItems.Remove(1);
                e.ValueList.ValueListItems.Remove(1);
                e.ValueList.ValueListItems.Remove(1);
            }
        }
        /// <summary>
        /// At this time the single version mode is the default so "one" must be allowed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Starting with an Equals Changed filter hides rows whose raw schema matches the row
            // before, so by default only versions that differ are listed.
            e.Layout.Bands[0].ColumnFilters["SchemaStatus"].FilterConditions.Add(FilterComparisionOperator.Equals, "Changed");
        }
        /// <summary>
        /// This version has a combo box and and Ultra Combo Grid for a single selection
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseBox"></param>
        /// <param name="archiveSchemas"></param>
        public void SetUpControl(SSMContext context, ComboBox databaseBox, UltraCombo archiveSchemas)
        {
            m_databaseComboBox = databaseBox;
            m_archivedSchemasUltraCombo = archiveSchemas;

            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_databaseComboBox.SelectedIndexChanged += new EventHandler(cbDatabase_SelectedIndexChanged);
            m_archivedSchemasUltraCombo.BeforeRowFilterDropDownPopulate += new BeforeRowFilterDropDownPopulateEventHandler(BeforeRowFilterDropDownPopulate);
            m_archivedSchemasUltraCombo.InitializeLayout += new InitializeLayoutEventHandler(InitializeLayout);

            m_context = context;
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// simple version correctly displaying the server names
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseBox"></param>
        public void SetUpControl(SSMContext context, ComboBox databaseBox)
        {
            // No schema viewer is stored and no database handler is wired, so only the database
            // combo follows the server.
            m_databaseComboBox = databaseBox;
            m_databaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_context = context;
            m_servers = m_context.m_schemaManager.EnumServersWithSchemas(1);
            m_bHasSchemas = (m_servers.Tables[0].Rows.Count > 0);
            DisplayMember = "ServerName";
            ValueMember = "recno";
            DataSource = m_servers.Tables[0];
        }
        /// <summary>
        /// manually set up the control even though it is not populated yet to the desired index
        /// </summary>
        /// <param name="managedDBIndex"></param>
        public void SetManagedDatabase(int managedDBIndex)
        {
            SchemaManager.DatabaseLocation location = new SchemaManager.DatabaseLocation();
            // location is filled by reference from the managed database index.
            m_context.m_schemaManager.GetDatabaseLocationFromManagedDBIndex(managedDBIndex, ref location);
            // When the text matches an item, setting it selects that server, which rebinds the
            // database combo; doing this first keeps the database text set next from being
            // replaced.
            Text = location.m_fullServerName;
            m_databaseComboBox.Text = location.m_databaseName;
            // Called directly so the schema viewers load even if setting the database text did not
            // change the selection.
            LoadSchemaControls();
        }
        #region EVENT HANDLERS
        /// <summary>
        /// Update the database combo box
        /// </summary>
        private void LoadDatabaseComboxBox()
        {
            // With no server chosen but rows present, the first row is selected, which raises this
            // override again; with no rows, nothing is bound.
            if (SelectedIndex < 0)
            {
                if (Items.Count == 0)
                {
                    return;
                }
                SelectedIndex = 0;
            }
            int serverDex = (int)SelectedValue;// get server index
            m_databases = m_context.m_schemaManager.EnumDatabasesWithSchemas(1, serverDex);
            m_databaseComboBox.DisplayMember = "Name";
            m_databaseComboBox.ValueMember = "recno";
            // Binding raises the database combo's SelectedIndexChanged, which runs
            // LoadSchemaControls when a setup overload wired that handler.
            m_databaseComboBox.DataSource = m_databases.Tables[0];
        }
        /// <summary>
        /// Update the schema combo box
        /// </summary>
        private void LoadSchemaComboxBox()
        {
            int databaseDex = 0;
            // With no database selected, the first row of m_databases is used, so that table must
            // have at least one row.
            if (m_databaseComboBox.SelectedIndex == -1)
            {
                databaseDex = (int)m_databases.Tables[0].Rows[0]["recno"];
            }
            else
            {
                databaseDex = (int)m_databaseComboBox.SelectedValue;  // get database index
            }
            m_savedSchemas = m_context.m_schemaManager.EnumSavedSchema(1, databaseDex);
            m_archivedSchemas.DisplayMember = "Label";
            m_archivedSchemas.ValueMember = "recno";
            m_archivedSchemas.DataSource = m_savedSchemas.Tables[0];
        }
        private void LoadSchemaListBox()
        {
            // Forcing index 0 raises the database combo's SelectedIndexChanged, which reruns
            // LoadSchemaControls before this call continues; it needs at least one database.
            if (m_databaseComboBox.SelectedIndex == -1)
            {
                m_databaseComboBox.SelectedIndex = 0;
            }
            int databaseDex = (int)m_databaseComboBox.SelectedValue;  // get database index
            m_savedSchemas = m_context.m_schemaManager.EnumSavedSchema(1, databaseDex);
            m_archivedSchemasLB.DisplayMember = "Label";
            m_archivedSchemasLB.ValueMember = "recno";
            m_archivedSchemasLB.DataSource = m_savedSchemas.Tables[0];
        }
        /// <summary>
        /// Builds a display table whose SchemaStatus compares each row's RawSchemaIndex with the
        /// previous row, in the order given. For indices 5, 5, 7 the statuses are Changed, Same,
        /// Changed.
        /// </summary>
        private DataTable TranslateRawTableIntoUsableDetails(DataTable ds)
        {
            DataTable recTable = new DataTable("translatedTable");
            recTable.Columns.Clear();
            recTable.Rows.Clear();
            recTable.Columns.Add("Label", typeof(string));
            recTable.Columns.Add("CaptureTime", typeof(DateTime));
            recTable.Columns.Add("SchemaStatus", typeof(string));
            recTable.Columns.Add("recno", typeof(int));
            // Starting at 0 means the first row reads Same only if its raw index is 0.
            int previousRSI = 0;

            foreach (DataRow row in ds.Rows)
            {
                DateTime captureTime = (DateTime)row["CaptureTime"];
                int rsIndex = (int)row["RawSchemaIndex"];
                string name = (string)row["Label"];
                int recno = (int)row["recno"];
                string schemaStatus = "";
                if (previousRSI == rsIndex)
                {
                    schemaStatus = "Same";
                }
                else
                {
                    schemaStatus = "Changed";
                }
                // Updated after every row, so each row is compared with its immediate predecessor
                // rather than the first row of a run.
                previousRSI = rsIndex;

                recTable.Rows.Add(new object[] { name, captureTime, schemaStatus, recno });
            }

            return recTable;
        }
        /// <summary>
        /// Update the archived schema grid
        /// </summary>
        private void LoadSchemaGrid()
        {
            if (m_databaseComboBox.SelectedIndex == -1)
            {
                m_databaseComboBox.SelectedIndex = 0;
            }
            int tableDex = (int)m_databaseComboBox.SelectedValue;  // get database index
            m_savedSchemas = m_context.m_schemaManager.EnumSavedSchema(1, tableDex);

            DataTable table = TranslateRawTableIntoUsableDetails(m_savedSchemas.Tables[0]);
            // The translated table is bound instead of the raw result, so the grid has the
            // SchemaStatus column that the InitializeLayout filter targets.
            m_archivedSchemasGrid.SetDataBinding(table, null, true);
        }
        /// <summary>
        /// Update the archived schema dropdown
        /// </summary>
        private void LoadUltraCombo()
        {
            if (m_databaseComboBox.SelectedIndex == -1)
            {
                m_databaseComboBox.SelectedIndex = 0;
            }
            int tableDex = (int)m_databaseComboBox.SelectedValue;  // get database index
            m_savedSchemas = m_context.m_schemaManager.EnumSavedSchema(1, tableDex);

            DataTable table = TranslateRawTableIntoUsableDetails(m_savedSchemas.Tables[0]);
            m_archivedSchemasUltraCombo.SetDataBinding(table, null, true);
            // Activating the first row preselects a schema; with no rows, nothing is activated.
            if (m_archivedSchemasUltraCombo.Rows.Count > 0)
            {
                m_archivedSchemasUltraCombo.ActiveRow = m_archivedSchemasUltraCombo.Rows[0];
            }
        }
        public void HandleBadValues()
        {
            // Reads m_archivedSchemasUltraCombo without a null check, so this needs the UltraCombo
            // setup overload.
            if (m_archivedSchemasUltraCombo.SelectedRow == null)
            {
                if (m_archivedSchemasUltraCombo.Rows.Count > 0)
                {
                    m_archivedSchemasUltraCombo.ActiveRow = m_archivedSchemasUltraCombo.Rows[0];
                }
            }
            // If no saved-schema row belongs to the selected database, the UltraCombo still holds
            // another database's schemas and is reloaded for the current one.
            if (m_savedSchemas != null)
            {
                bool foundArchivedEntry = false;
                foreach (DataRow row in m_savedSchemas.Tables[0].Rows)
                {
                    if ((int)row["ManagedDatabaseIndex"] == (int)m_databaseComboBox.SelectedValue)
                    {
                        foundArchivedEntry = true;
                    }
                }
                // validate last database
                if (!foundArchivedEntry)
                {
                    LoadUltraCombo();
                }
            }
        }
        /// <summary>
        /// base.OnSelectedIndexChanged is not called, so handlers on this control's own
        /// SelectedIndexChanged event are not raised; every server change reloads the database
        /// combo.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            LoadDatabaseComboxBox();
        }
        /// <summary>
        /// Refreshes each non-null viewer in turn; it is public so SetManagedDatabase and outside
        /// callers can force a reload.
        /// </summary>
        public void LoadSchemaControls()
        {
            if (m_archivedSchemas != null)
            {
                LoadSchemaComboxBox();
            }
            if (m_archivedSchemasLB != null)
            {
                LoadSchemaListBox();
            }
            if (m_archivedSchemasGrid != null)
            {
                LoadSchemaGrid();
            }
            if (m_archivedSchemasUltraCombo != null)
            {
                LoadUltraCombo();
            }
        }
        private void cbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSchemaControls();
        }
        #endregion
    }
}
