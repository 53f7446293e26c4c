/*
 * Holds the console's shared helpers. It opens a remoting proxy to the service over TCP and checks
 * that it answers, splits and joins server, instance and database names, and keeps per-form
 * settings under one registry key of the current user, with layout files in application data. It
 * also writes grids to files. The wizard launchers each show a modal wizard, save its plan through
 * SaveAndMaybeRun when asked, and may open the compare screen through ShowCompare, which loads
 * both schemas behind the shared status window first. A status code of 1 means success throughout;
 * other codes become text through ErrorCodeToString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using mibeDex.ObjectSchema;
using SchemaManager;
using Utility;

namespace SSMConsole
{
    /// <summary>
    /// Shared console helpers: the connection to the service, names, settings kept per form, and
    /// the launchers of the wizards.
    /// </summary>
    public static class SSMSupport
    {
        /// <summary>
        /// Each form's settings live in a subkey of this path, named after the form, under
        /// HKEY_CURRENT_USER.
        /// </summary>
        private const string SettingsKey = "Software\\Melretro\\SQLChangeManager\\Settings\\";
        /// <summary>
        /// Created and registered once per process, on the first connect; registering a second TCP
        /// channel of the same name would throw, so later connects reuse this one.
        /// </summary>
        private static TcpClientChannel s_channel;

        #region Service and repository

        /// <summary>Connects to the service on a host as SSMCMD does; null with the reason when it does not answer.</summary>
        public static ExposedServiceRoutines ConnectToService(string servicePath, ref string message)
        {
            if (s_channel == null)
            {
                IDictionary properties = new Hashtable();
                properties.Add("port", 8085);
                properties.Add("secure", false);
                s_channel = new TcpClientChannel(properties, null);
                ChannelServices.RegisterChannel(s_channel, false);
            }

            string location = "tcp://" + servicePath.Trim() + ":8085/SQLSchemaManagerService";
            try
            {
                // GetObject only builds a proxy and does not contact the host; failures surface on
                // the first call below.
                ExposedServiceRoutines service = (ExposedServiceRoutines)Activator.GetObject(typeof(ExposedServiceRoutines), location);
                // the first call proves that the service answers
                service.GetServerTime();
                return service;
            }
            catch (Exception e)
            {
                // message is written only on failure; on success it keeps whatever the caller
                // passed in.
                message = e.Message;
                SCMLog.Log.Error("Unable to connect to the service on " + servicePath + ": " + e.Message);
                return null;
            }
        }

        public static bool ValidRepositoryConnection(SSMContext context)
        {
            // The reconnect test runs only when a schema manager exists; a null manager fails
            // without calling it.
            return context.m_schemaManager != null && context.TestAndReconnect();
        }

        public static List<string> GetRegisteredServersList(SSMContext context)
        {
            List<string> servers = new List<string>();
            // Reads the FullName column of the first returned table, keeping the order the schema
            // manager returns.
            foreach (DataRow row in context.m_schemaManager.GetRegisteredServers(SQLEventSourceClass.SM_EVENTCLASS_UI).Tables[0].Rows)
                servers.Add((string)row["FullName"]);
            return servers;
        }

        #endregion

        #region Names

        /// <summary>"server\instance" (or "server/instance") into its parts; true when an instance is named.</summary>
        public static bool SplitSQLName(string fullName, ref string serverName, ref string instanceName)
        {
            // With 'srv/inst' this gives srv, inst and true; with 'srv' it gives srv, an empty
            // instance and false; with 'a\b\c' the extra backslash is dropped, giving a and bc.
            fullName = fullName.Replace('/', '\\');
            int i = fullName.IndexOf('\\');
            serverName = (i < 0 ? fullName : fullName.Substring(0, i)).Trim();
            instanceName = (i < 0 ? "" : fullName.Substring(i + 1).Replace("\\", "")).Trim();
            return i >= 0;
        }

        /// <summary>"server.database" into its parts; the last dot separates, as server names may hold dots.</summary>
        public static bool SplitSQLDBName(string serverDotDatabase, ref string serverName, ref string databaseName)
        {
            // 'srv\inst.db' splits into srv\inst and db, and 'a.b.db' into a.b and db. No dot, or
            // a dot only at the start, returns false and leaves both outputs untouched; 'srv.'
            // gives an empty database name and true.
            int i = serverDotDatabase.LastIndexOf('.');
            if (i <= 0)
                return false;
            serverName = serverDotDatabase.Substring(0, i).Trim();
            databaseName = serverDotDatabase.Substring(i + 1).Trim();
            return true;
        }

        /// <summary>
        /// Joins with the dot that SplitSQLDBName splits on, so the two round-trip as long as the
        /// database name holds no dot.
        /// </summary>
        public static string FormatServerDatabase(string fullServerName, string databaseName)
        {
            return fullServerName + "." + databaseName;
        }

        /// <summary>Hides the grid's columns of these names (the indexes behind its rows).</summary>
        public static void HideColumns(DataGridView grid, params string[] columns)
        {
            // Names the grid lacks are skipped, so one list can serve grids with different
            // columns.
            foreach (string c in columns)
                if (grid.Columns.Contains(c)) grid.Columns[c].Visible = false;
        }

        public static string YesOrNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>The object kinds the console offers, with their masks.</summary>
        public static List<BitMaskWithName> GenerateObjectMaskList()
        {
            // Each kind's mask is its ObjectType value cast to ulong; the list keeps the order
            // written below.
            List<BitMaskWithName> list = new List<BitMaskWithName>();
            foreach (KeyValuePair<string, ObjectType> kind in new[]
            {
                new KeyValuePair<string, ObjectType>("Table", ObjectType.ObjectType_Table),
                new KeyValuePair<string, ObjectType>("View", ObjectType.ObjectType_View),
                new KeyValuePair<string, ObjectType>("Stored Procedure", ObjectType.ObjectType_Procedure),
                new KeyValuePair<string, ObjectType>("User Defined Function", ObjectType.ObjectType_UserDefinedFunction),
                new KeyValuePair<string, ObjectType>("User", ObjectType.ObjectType_User),
                new KeyValuePair<string, ObjectType>("Role", ObjectType.ObjectType_Role),
                new KeyValuePair<string, ObjectType>("Schema", ObjectType.ObjectType_Schema),
                new KeyValuePair<string, ObjectType>("Synonym", ObjectType.ObjectType_Synonym),
                new KeyValuePair<string, ObjectType>("Defaults", ObjectType.ObjectType_DefaultDefinition),
                new KeyValuePair<string, ObjectType>("Rule", ObjectType.ObjectType_Rule),
                new KeyValuePair<string, ObjectType>("User Defined Data Type", ObjectType.ObjectType_UserDefinedDataType),
                new KeyValuePair<string, ObjectType>("User Defined Type", ObjectType.ObjectType_UserDefinedType),
                new KeyValuePair<string, ObjectType>("User Defined Aggregate", ObjectType.ObjectType_UserDefinedAggregate),
                new KeyValuePair<string, ObjectType>("Database Trigger", ObjectType.ObjectType_DatabaseTrigger),
                new KeyValuePair<string, ObjectType>("Full Text Catalog", ObjectType.ObjectType_FullTextCatalog),
                new KeyValuePair<string, ObjectType>("Managed Assembly", ObjectType.ObjectType_ManagedAssembly),
                new KeyValuePair<string, ObjectType>("Partition Function", ObjectType.ObjectType_PartitionFunction),
                new KeyValuePair<string, ObjectType>("Partition Scheme", ObjectType.ObjectType_PartitionSchema),
                new KeyValuePair<string, ObjectType>("XML Schema", ObjectType.ObjectType_SqlXmlSchema),
                new KeyValuePair<string, ObjectType>("Certificate", ObjectType.ObjectType_Certificate),
                new KeyValuePair<string, ObjectType>("Asymmetric Key", ObjectType.ObjectType_AsymmetricKey),
                new KeyValuePair<string, ObjectType>("Symmetric Key", ObjectType.ObjectType_SymmetricKey),
                new KeyValuePair<string, ObjectType>("Service Message Type", ObjectType.ObjectType_ServiceMessageType),
                new KeyValuePair<string, ObjectType>("Service Contract", ObjectType.ObjectType_ServiceContract),
                new KeyValuePair<string, ObjectType>("Service Queue", ObjectType.ObjectType_ServiceQueue),
                new KeyValuePair<string, ObjectType>("Service Route", ObjectType.ObjectType_ServiceRoute),
                new KeyValuePair<string, ObjectType>("Service Instance", ObjectType.ObjectType_ServiceInstance),
                new KeyValuePair<string, ObjectType>("Extended Property", ObjectType.ObjectType_ExtendedProperty),
                new KeyValuePair<string, ObjectType>("Permission", ObjectType.ObjectType_Permission),
                new KeyValuePair<string, ObjectType>("Server Trigger", ObjectType.ObjectType_ServerTrigger)
            })
                list.Add(new BitMaskWithName(kind.Key, (ulong)kind.Value));
            return list;
        }

        #endregion

        #region Settings kept per form (HKEY_CURRENT_USER)

        private static RegistryKey FormKey(SSMContext context, string formName)
        {
            // Opens the subkey, creating it when absent; every caller disposes the returned key
            // through using.
            return Registry.CurrentUser.CreateSubKey(SettingsKey + formName);
        }

        public static int LoadSetting(SSMContext context, string formName, string key, int defaultValue)
        {
            using (RegistryKey k = FormKey(context, formName))
            {
                // Only a DWORD value comes back as int; a missing value, or one of another type
                // such as a string, gives defaultValue.
                object v = k.GetValue(key);
                return v is int ? (int)v : defaultValue;
            }
        }

        public static bool LoadSetting(SSMContext context, string formName, string key, bool defaultValue)
        {
            // Stored as 1 or 0; any non-zero DWORD reads back as true.
            return LoadSetting(context, formName, key, defaultValue ? 1 : 0) != 0;
        }

        public static void SaveSetting(SSMContext context, string formName, string key, int value)
        {
            using (RegistryKey k = FormKey(context, formName)) k.SetValue(key, value);
        }

        public static void SaveSetting(SSMContext context, string formName, string key, bool value)
        {
            SaveSetting(context, formName, key, value ? 1 : 0);
        }

        /// <summary>A control's saved choice: the text of a list, the check of a radio button.</summary>
        public static void LoadSetting<T>(SSMContext context, string formName, ref T control) where T : Control
        {
            using (RegistryKey k = FormKey(context, formName))
            {
                // The value is named after the control, so controls saved for one form need
                // distinct names.
                object v = k.GetValue(control.Name);
                if (v == null)
                    return;
                RadioButton radio = control as RadioButton;
                if (radio != null)
                {
                    // SaveSetting stores radio buttons as 1 or 0.
                    radio.Checked = (int)v != 0;
                    return;
                }
                ComboBox combo = control as ComboBox;
                if (combo != null)
                {
                    // Only an exact match of a list entry selects it; text no longer in the list
                    // leaves the current selection as it is.
                    int i = combo.FindStringExact((string)v);
                    if (i >= 0) combo.SelectedIndex = i;
                    return;
                }
                // Any other control gets the saved string as its text.
                control.Text = (string)v;
            }
        }

        public static void SaveSetting(SSMContext context, string formName, Control control)
        {
            using (RegistryKey k = FormKey(context, formName))
            {
                RadioButton radio = control as RadioButton;
                // A radio button saves its check as 1 or 0; every other control saves its Text,
                // which for a list is the selected entry's text, with null saved as an empty
                // string.
                if (radio != null) k.SetValue(control.Name, radio.Checked ? 1 : 0);
                else k.SetValue(control.Name, control.Text ?? "");
            }
        }

        public static void LoadDisplayLayout(SSMContext context, UltraGrid grid)
        {
            // The grid's current setting is the default, so with nothing saved it keeps its
            // designed state; the grid's Name serves as the form name of the subkey.
            bool hidden = LoadSetting(context, grid.Name, "GroupByBoxHidden", grid.DisplayLayout.GroupByBox.Hidden);
            grid.DisplayLayout.GroupByBox.Hidden = hidden;
        }

        public static void SaveDisplayLayout(SSMContext context, UltraGrid grid)
        {
            SaveSetting(context, grid.Name, "GroupByBoxHidden", grid.DisplayLayout.GroupByBox.Hidden);
        }

        /// <summary>The file that keeps a form's layout, in the user's application data.</summary>
        public static string GenerateXMLFileName(SSMContext context, Form form)
        {
            // CreateDirectory returns quietly when the folder exists, so the folder is ensured on
            // every call; a form named MainForm gets MainForm.xml inside it.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLChangeManager");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, form.Name + ".xml");
        }

        #endregion

        #region UI helpers

        /// <summary>Opens a page of the product's help file.</summary>
        public static void LaunchHelp(Control owner, string helpPageName)
        {
            string helpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL change manager Help.chm");
            // Failures to open the page are only logged; the user sees no message.
            try
            {
                Help.ShowHelp(owner, helpFile, HelpNavigator.Topic, helpPageName);
            }
            catch (Exception e)
            {
                SCMLog.Log.Error("Unable to show help page " + helpPageName + ": " + e.Message);
            }
        }

        public static Control FindFormParent(Control control)
        {
            Control c = control;
            while (c != null && !(c is Form)) c = c.Parent;
            return c;
        }

        /// <summary>Saves the grid's rows as a tab-separated file that a spreadsheet opens.</summary>
        public static void SaveToExcelFile(UltraGrid grid, string defaultFileName)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = defaultFileName + ".xls";
                dlg.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // A DataTable source is used as it is and a DataSet gives its first table; any
                // other source leaves table null and writes an empty file.
                DataTable table = grid.DataSource as DataTable;
                if (grid.DataSource is DataSet) table = ((DataSet)grid.DataSource).Tables[0];
                StringBuilder text = new StringBuilder();
                if (table != null)
                {
                    List<string> cells = new List<string>();
                    foreach (DataColumn c in table.Columns) cells.Add(c.ColumnName);
                    text.AppendLine(string.Join("\t", cells.ToArray()));
                    foreach (DataRow r in table.Rows)
                    {
                        cells.Clear();
                        // Tabs and line feeds inside a cell become spaces so each row stays one
                        // line of tab-separated cells, e.g. 'a\tb' is written as 'a b'; null and
                        // DBNull become empty text.
                        foreach (object v in r.ItemArray) cells.Add(Convert.ToString(v).Replace('\t', ' ').Replace('\n', ' '));
                        text.AppendLine(string.Join("\t", cells.ToArray()));
                    }
                }
                File.WriteAllText(dlg.FileName, text.ToString());
            }
        }

        /// <summary>Opens a saved schema in the schema browser.</summary>
        public static void BrowseSavedSchema(SSMContext context, int schemaMapIndex)
        {
            SSMDatabase database = null;
            string label = "";
            // Fills database and label from the saved schema in the repository; the browser opens
            // only when this returns 1.
            int result = context.m_schemaManager.BuildDatabaseSchemaFromRepository(schemaMapIndex, ref database, ref label);
            if (result != 1)
            {
                MessageBox.Show("Unable to load the saved schema. " + context.m_schemaManager.ErrorCodeToString(result), Properties.Resources.ProductName);
                return;
            }
            new SchemaBrowserDlg(context, database, label).ShowDialog();
        }

        #endregion

        #region Wizard launchers

        /// <summary>
        /// Saves first, then runs only after a successful save and a passing connection test.
        /// SavePlan takes the plan by ref, and the run names the plan by the m_shortName it has
        /// after saving.
        /// </summary>
        private static void SaveAndMaybeRun(SSMContext context, MaintenancePlan plan, bool runNow)
        {
            int result = context.m_schemaManager.SavePlan(ref plan);
            if (result != 1)
            {
                MessageBox.Show("Unable to save the plan " + plan.m_shortName + ". " + context.m_schemaManager.ErrorCodeToString(result), Properties.Resources.ProductName);
                return;
            }
            if (!runNow || !context.TestAndReconnect())
                return;
            result = context.m_SSMService.RunPlan(plan.m_shortName);
            if (result != 1)
                MessageBox.Show("Running the plan " + plan.m_shortName + " failed. " + context.m_SSMService.ErrorCodeToString(result), Properties.Resources.ProductName);
        }

        public static DialogResult RunRegisterServerWizard(SSMContext context)
        {
            using (SSMConsole.Wizard_Dialogs.RegisterServerWizard wizard = new SSMConsole.Wizard_Dialogs.RegisterServerWizard(context))
                return wizard.ShowDialog();
        }

        /// <returns>1 when the plan was saved, 3 when the wizard was cancelled</returns>
        private static int SavePlanFromWizard<T>(SSMContext context, T wizard, Func<T, MaintenancePlan> plan) where T : Form
        {
            // The wizard is disposed when this block ends, so the plan delegate runs inside it.
            // Returns 1 once the wizard ends with OK; a failed save is reported by message box,
            // not by this return value.
            using (wizard)
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                    return SQLSchemaStatusCodes.SM_PLANCREATIONCANCELLED;
                SaveAndMaybeRun(context, plan(wizard), false);
                return 1;
            }
        }

        public static int RunMonitoringPlanWizard(SSMContext context)
        {
            // The monitoring wizard starts with no server or database preselected.
            return SavePlanFromWizard(context, new CreateMonitoringPlanWizard(context, new WizardPreselects("", "")), w => w.m_plan);
        }

        public static int RunSynchronizationPlanWizard(SSMContext context)
        {
            return SavePlanFromWizard(context, new CreateSynchronizationPlanWizard(context), w => w.m_plan);
        }

        public static int RunVersionControlPlanWizard(SSMContext context)
        {
            return SavePlanFromWizard(context, new CreateVersionControlPlanWizard(context), w => w.m_plan);
        }

        public static bool RunCaptureSchemaWizard(SSMContext context, string serverName, string databaseName)
        {
            using (CaptureSchemasToRepositoryWizard wizard = new CaptureSchemasToRepositoryWizard(context, new WizardPreselects(serverName, databaseName)))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                    return false;
                // Saving the plan and running now are separate choices; the run below reads its
                // targets from m_plan even when the plan was not saved.
                if (wizard.m_saveAsPlan)
                    SaveAndMaybeRun(context, wizard.m_plan, false);
                // Run now captures each database with the wizard's label, plan or not.
                if (!wizard.m_bRunNow || !context.TestAndReconnect())
                    return true;
                foreach (DatabaseLocation target in wizard.m_plan.m_targetDatabases)
                {
                    string server = "", instance = "";
                    // The service takes server and instance separately: srv\inst becomes srv and
                    // inst, and a plain srv gives an empty instance.
                    SplitSQLName(target.m_fullServerName, ref server, ref instance);
                    int result = context.m_SSMService.SnapshotSchema(server, instance, target.m_databaseName, wizard.tbSchemaLabel.Text.Trim());
                    // A failure on one target is reported, and the loop goes on with the next.
                    if (result != 1)
                        MessageBox.Show("Unable to capture the schema of " + target + ". " + context.m_SSMService.ErrorCodeToString(result), Properties.Resources.ProductName);
                }
                // True means only that the wizard ended with OK, whatever the capture results
                // were.
                return true;
            }
        }

        public static void RunMonitorComplianceWizard(SSMContext context, string serverName, string databaseName)
        {
            using (MonitorComplianceWizard wizard = new MonitorComplianceWizard(context, new WizardPreselects(serverName, databaseName)))
            {
                if (wizard.ShowDialog() == DialogResult.OK)
                    SaveAndMaybeRun(context, wizard.m_plan, false);
            }
        }

        public static bool RunRollOutWizard(SSMContext context, string serverName, string databaseName)
        {
            using (RollOutWizard wizard = new RollOutWizard(context, new WizardPreselects(serverName, databaseName)))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                    return false;
                if (wizard.m_saveAsPlan)
                    SaveAndMaybeRun(context, wizard.m_plan, false);
                // Run now compares the source with each target in the compare screen, a new database
                // being created first.
                if (!wizard.m_bRunNow)
                    return true;
                // Each target opens its own modal compare screen in turn; the next opens only
                // after the previous one closes.
                foreach (DatabaseLocation target in wizard.m_plan.m_targetDatabases)
                {
                    CompareParameters compare = new CompareParameters(context);
                    compare.m_source = wizard.m_plan.m_source;
                    compare.m_target.m_sourceType = SQLSourceType.SM_LIVE_DB;
                    compare.m_target.m_fullServerName = target.m_fullServerName;
                    compare.m_target.m_databaseName = target.m_databaseName;
                    // The target is a live database that the compare screen may write to.
                    compare.m_target.m_bIsUpdateable = true;
                    // One object type selection drives both what is compared and what the view
                    // shows.
                    compare.m_objectsToCompare = compare.m_viewObjectFilters = wizard.m_plan.m_compareSyncObjectTypes;
                    compare.m_excludeLists = wizard.m_plan.m_excludeLists;
                    // createTarget makes ShowCompare load the target through
                    // SnapshotAndLoadTargetWithCreate.
                    ShowCompare(context, compare, false, true);
                }
                return true;
            }
        }

        /// <summary>Restores objects of a database from one of its saved schemas, ending in the compare screen in repair mode.</summary>
        public static void RunRepairWizard(SSMContext context, string serverName, string databaseName)
        {
            using (SSMConsole.Wizard_Dialogs.RestoreObjectsWizard wizard = new SSMConsole.Wizard_Dialogs.RestoreObjectsWizard(context, new WizardPreselects(serverName, databaseName)))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                    return;
                // The compare screen opens on the settings the wizard built, with its options
                // shown.
                ShowCompare(context, wizard.m_compareSettings, false);
            }
        }

        public static void RunAdhocCompareWizard(SSMContext context, string serverName, string databaseName)
        {
            RunAdhocCompareWizard(context, serverName, databaseName, false);
        }

        public static void RunAdhocCompareWizard(SSMContext context, string serverName, string databaseName, bool fromQuickStart)
        {
            using (SSMConsole.Wizard_Pages.AdhocCompare wizard = new SSMConsole.Wizard_Pages.AdhocCompare(context, new WizardPreselects(serverName, databaseName), fromQuickStart))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                    return;
                // Either result may be set; when both are, the plan is saved before the compare
                // screen opens.
                if (wizard.m_plan != null)
                    SaveAndMaybeRun(context, wizard.m_plan, false);
                if (wizard.m_compareSettings != null)
                    ShowCompare(context, wizard.m_compareSettings, false);
            }
        }

        /// <summary>Compares two managed databases, live, with the default objects and options.</summary>
        public static void RunAdhocCompareWithDefaults(SSMContext context, int sourceManagedDbIndex, int targetManagedDbIndex)
        {
            CompareParameters compare = new CompareParameters(context);
            // Source and target are filled the same way from their managed database indexes.
            foreach (KeyValuePair<int, DatabaseSource> side in new[]
            {
                new KeyValuePair<int, DatabaseSource>(sourceManagedDbIndex, compare.m_source),
                new KeyValuePair<int, DatabaseSource>(targetManagedDbIndex, compare.m_target)
            })
            {
                DatabaseLocation location = null;
                // If either lookup fails, the method returns without a message and no compare
                // screen opens; a source already filled is dropped.
                if (context.m_schemaManager.GetDatabaseLocationFromManagedDBIndex(side.Key, ref location) != 1)
                    return;
                side.Value.m_sourceType = SQLSourceType.SM_LIVE_DB;
                side.Value.m_fullServerName = location.m_fullServerName;
                side.Value.m_databaseName = location.m_databaseName;
                side.Value.m_liveDBIndex = side.Key;
                side.Value.m_bIsUpdateable = true;
            }
            ShowCompare(context, compare, false);
        }

        /// <summary>Loads both schemas, as the compare screen does before it compares again, then opens it.</summary>
        private static void ShowCompare(SSMContext context, CompareParameters compare, bool hideOptions, bool createTarget = false)
        {
            // False means a status window was already open; it is then left for whoever opened it
            // to close.
            bool bWindowOpen = StatusForm.ShowStatusWindow();
            StatusForm.SetStatusText("Loading schemas...");
            bool bWasCreated = false;
            // The target loads only when the source returned 1, so the status reported below is
            // the first one that is not 1.
            int status = compare.SnapshotAndLoadSource();
            if (status == 1)
                status = createTarget ? compare.SnapshotAndLoadTargetWithCreate(ref bWasCreated) : compare.SnapshotAndLoadTarget();
            if (bWindowOpen)
                StatusForm.CloseStatusWindow();
            if (status != 1)
            {
                MessageBox.Show("Unable to load the schemas to compare. " + context.m_schemaManager.ErrorCodeToString(status), Properties.Resources.ProductName);
                return;
            }
            // The compare screen is modal and is disposed as soon as it closes.
            using (CompareSyncUI ui = new CompareSyncUI(compare, context, hideOptions))
                ui.ShowDialog();
        }

        #endregion
    }
}
