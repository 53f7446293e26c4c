/*
 * Drives a five-page wizard that collects a source and a target schema, each either a live
 * database or a saved snapshot, plus object-type and comparison-option bit masks, and returns them
 * to the caller through public fields. The constructor links each server combo to its database and
 * label combos and caches the existing plan short names. On Load the form either restores saved
 * control state or picks quick-start servers, then applies any preselected source, resets both
 * masks to their defaults and calls HandleGrayItems. Nearly every control change routes back into
 * HandleGrayItems, which keeps panel enabling, the plan-name warning and the Finish button
 * consistent. Next on the database page is cancelled for invalid or identical choices. Finish
 * fills CompareParameters, saves control state, optionally builds a SynchronizationPlan with
 * scheduling disabled, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SchemaManager;
using System.Security.Principal;

namespace SSMConsole.Wizard_Pages
{
    public partial class AdhocCompare : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared context used for settings storage, plan-name lookup through the schema manager,
        /// registered-server queries, reconnecting, help and snapshot browsing.
        /// </summary>
        private SSMContext m_context;
        private List<string> m_shortNames; // All SQL Maintenance plan names, all in lower case
        /// <summary>
        /// Optional hint naming a server and database for the source side; null or a blank server
        /// name means nothing is preselected (see HandlePreSelects).
        /// </summary>
        private WizardPreselects m_preselects;
        /// <summary>
        /// Selects, in AdhocWizard_Load, between restoring saved settings and
        /// SetupForQuickStartAdhoc. Only the three-argument constructor sets it, after the chained
        /// constructor has run; that is early enough because the flag is first read on Load.
        /// </summary>
        private bool m_bFromQuickstart;

        // Public variables

        public CompareParameters m_compareSettings;
        /// <summary>
        /// Stays null unless "Create synchronization plan" was checked when Finish was clicked.
        /// </summary>
        public SynchronizationPlan m_plan;

        private DevComponents.DotNetBar.Wizard AdhocWizard;
        private DevComponents.DotNetBar.WizardPage Welcome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.WizardPage SelectDatabases;
        private System.Windows.Forms.GroupBox gbSource;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbDB2RunningServer;
        private DevComponents.DotNetBar.WizardPage SelectObjects;
        private DevComponents.DotNetBar.WizardPage SelectOptions;
        private DevComponents.DotNetBar.WizardPage AllDone;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbComments;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.TextBox tbPlanName;
        private System.Windows.Forms.Label lbPlanName;
        private System.Windows.Forms.CheckBox cbCreateSyncPlan;
        private System.Windows.Forms.CheckBox cbRunCompareSyncNow;
        private System.Windows.Forms.Panel pnDB1Live;
        private RegistredServersComboBox comboDB1RunningServer;
        private System.Windows.Forms.Label label4;
        private ComboBox comboDB1RunningDatabase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbDB1RunningServer;
        private Panel pnDB2Live;
        private RegistredServersComboBox comboDB2RunningServer;
        private System.Windows.Forms.Label label12;
        private ComboBox comboDB2RunningDatabase;
        private System.Windows.Forms.Label label13;
        private Panel pnDB1Archive;
        private Label label16;
        private SavedSchemaServersComboBox comboDB1ArchivedServer;
        private Label label21;
        private Label label22;
        private ComboBox comboDB1ArchivedDatabase;
        private RadioButton rbDB1ArchivedSchema;
        private Panel pnDB2Archive;
        private Label label6;
        private SavedSchemaServersComboBox comboDB2ArchivedServer;
        private Label label7;
        private Label label8;
        private ComboBox comboDB2ArchivedDatabase;
        private RadioButton rbDB2ArchivedSchema;
        private Label label15;
        private Button bnAllOptions;
        private Button bnDefaultOptions;
        private MibeDexOptionsCheckedListBox clbCompareOptions;
        private GroupBox gbExclusionFilter;
        private Button bnEditExclusionFilter;
        private ListBox lbExclusionFilters;
        private Button bnAddExclusionFilter;
        private Button bnRemoveExclusionSelected;
        private Button bnSelectAll;
        private Label label14;
        private Button bnDefaults;
        private MibeDexObjectsCheckedListBox clbObjects;
        private Button bnDB1ShowSchema;
        private Button bnDB2ShowSchema;
        private Button bnClearAll;
        private Button bnUnSelectAllOptions;
        /// <summary>
        /// Grid combo of saved snapshots. It displays the Label column, and its value member is the
        /// hidden recno column, which the code reads as the archive index of the chosen snapshot.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo uComboDB1Label;
        private Infragistics.Win.Misc.UltraButton ubnShowCurrentPlans;
        private Label lbWarning;
        private Infragistics.Win.UltraWinGrid.UltraCombo uComboDB2Label;

        public AdhocCompare(SSMContext context, WizardPreselects preselects)
        {
            m_context = context;
            m_preselects = preselects;
            m_bFromQuickstart = false;
            // Must run before the SetUpControl calls, because it creates the combos those calls
            // link together.
            InitializeComponent();

            comboDB1RunningServer.SetUpControl(m_context, comboDB1RunningDatabase);
            comboDB1ArchivedServer.SetUpControl(m_context, comboDB1ArchivedDatabase, uComboDB1Label);
            // The snapshot radio is enabled only when the archived server combo reports schemas,
            // so snapshot mode cannot be chosen with nothing to pick from.
            rbDB1ArchivedSchema.Enabled = comboDB1ArchivedServer.m_bHasSchemas;

            comboDB2RunningServer.SetUpControl(m_context, comboDB2RunningDatabase);
            comboDB2ArchivedServer.SetUpControl(m_context, comboDB2ArchivedDatabase, uComboDB2Label);
            rbDB2ArchivedSchema.Enabled = comboDB2ArchivedServer.m_bHasSchemas;

            // Binds the object list to the exclusion-filter list box, so the add, edit and remove
            // buttons further down can act through clbObjects alone.
            clbObjects.SetUpControl(lbExclusionFilters);

            m_shortNames = new List<string>();

            // Names are trimmed and lowered so HandleGrayItems can compare them against a plan
            // name that is trimmed and lowered the same way. For example, a stored " Nightly "
            // becomes "nightly", so a typed "NIGHTLY" is flagged as a duplicate.
            List<string> shortNames = new List<string>();
            m_context.m_schemaManager.EnumPlanShortNames(ref shortNames);
            foreach (string pname in shortNames)
            {
                m_shortNames.Add(pname.Trim().ToLower());
            }

        }

        /// <summary>
        /// Quick-start variant. It runs the main constructor first, then sets the flag that
        /// switches Load from saved settings to SetupForQuickStartAdhoc.
        /// </summary>
        public AdhocCompare(SSMContext context, WizardPreselects preselects, bool bFromQuickstart)
            : this(context, preselects)
        {
            m_bFromQuickstart = bFromQuickstart;
        }

        /// <summary>
        /// Restores each control's last state, keyed by the form's Name. On each side the mode
        /// radio is set first, and the server is set before the database combo the constructor
        /// linked to it. HandleBadValues is called only after the snapshot server, database and
        /// label have all been restored.
        /// </summary>
        private void LoadSettings()
        {
            SSMSupport.LoadSetting(m_context, Name, ref rbDB1RunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB1RunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB1RunningDatabase);

            SSMSupport.LoadSetting(m_context, Name, ref rbDB1ArchivedSchema);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB1ArchivedServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB1ArchivedDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref uComboDB1Label);
            comboDB1ArchivedServer.HandleBadValues();

            SSMSupport.LoadSetting(m_context, Name, ref rbDB2RunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB2RunningServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB2RunningDatabase);

            SSMSupport.LoadSetting(m_context, Name, ref rbDB2ArchivedSchema);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB2ArchivedServer);
            SSMSupport.LoadSetting(m_context, Name, ref comboDB2ArchivedDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref uComboDB2Label);
            comboDB2ArchivedServer.HandleBadValues();
        }

        /// <summary>
        /// Persists the same controls LoadSettings restores, in the same order and under the same
        /// Name key. The casts on the server combos make the ComboBox overload of SaveSetting be
        /// chosen.
        /// </summary>
        private void SaveSettings()
        {
            // While the reconnect dialog is open, nothing is saved.
            if (m_context.m_bInReconnectDialog)
            {
                return;
            }
            // If the connection cannot be re-established, the application is told to exit and no
            // settings are written.
            if (!m_context.TestAndReconnect())
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            // Called before any setting is written; its return value is not used here.
            m_context.GetRepositoryPath();

            SSMSupport.SaveSetting(m_context, Name, rbDB1RunningServer);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboDB1RunningServer);
            SSMSupport.SaveSetting(m_context, Name, comboDB1RunningDatabase);

            SSMSupport.SaveSetting(m_context, Name, rbDB1ArchivedSchema);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboDB1ArchivedServer);
            SSMSupport.SaveSetting(m_context, Name, comboDB1ArchivedDatabase);
            SSMSupport.SaveSetting(m_context, Name, uComboDB1Label);

            SSMSupport.SaveSetting(m_context, Name, rbDB2RunningServer);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboDB2RunningServer);
            SSMSupport.SaveSetting(m_context, Name, comboDB2RunningDatabase);

            SSMSupport.SaveSetting(m_context, Name, rbDB2ArchivedSchema);
            SSMSupport.SaveSetting(m_context, Name, (ComboBox)comboDB2ArchivedServer);
            SSMSupport.SaveSetting(m_context, Name, comboDB2ArchivedDatabase);
            SSMSupport.SaveSetting(m_context, Name, uComboDB2Label);
        }

        /// <summary>
        /// Applies a preselection to the source side only and forces live mode there. Load calls it
        /// after LoadSettings or the quick-start setup, so it overrides whatever those chose for
        /// the source.
        /// </summary>
        private void HandlePreSelects()
        {
            // If the preselect stuff has nothing to tell us, don't process it
            if (m_preselects == null)
            {
                return;
            }

            // A blank server name makes the whole preselection be ignored, including any database
            // name.
            if (m_preselects.m_serverName.Trim().Length == 0)
            {
                return;
            }

            comboDB1RunningServer.Text = m_preselects.m_serverName;
            // The database name is optional; without one, the database combo keeps its restored or
            // quick-start text.
            if (m_preselects.m_databaseName.Trim().Length != 0)
            {
                comboDB1RunningDatabase.Text = m_preselects.m_databaseName.Trim();
            }
            rbDB1RunningServer.Checked = true;
        }

        /// <summary>
        /// Picks the first two registered servers that have at least one database. With servers A
        /// (no databases), B (databases x, y) and C (database z), the source becomes B.x and the
        /// target C.z. With only B, both sides use B, with x as the source and y as the target.
        /// With only a one-database server, both sides use the same database.
        /// </summary>
        private void SetupForQuickStartAdhoc()
        {
            rbDB1RunningServer.Checked = true;
            rbDB2RunningServer.Checked = true;

            List<ServerNameIndex> servers = m_context.m_SSMService.GetRegisteredServerTree();
            SchemaManager.ServerNameIndex firstServer = null;
            SchemaManager.ServerNameIndex secondServer = null;
            foreach (ServerNameIndex onServer in servers)
            {
                if (onServer.m_databases.Count > 0)
                {
                    if (firstServer == null)
                    {
                        firstServer = onServer; 
                    }
                    else
                    {
                        secondServer = onServer;
                        break;
                    }
                }
            }
            // No registered server has a database, so the combos are left as they are, with both
            // sides in live mode.
            if (secondServer == null && firstServer == null)
            {
                return;
            }

            // If there is only one server with databases, just use it for both source and target
            if (secondServer == null)
            {
                secondServer = firstServer;
            }
            // The source always uses the first database of the first qualifying server.
            comboDB1RunningServer.Text = firstServer.m_name;
            comboDB1RunningDatabase.Text = (firstServer.m_databases[0]).m_name;
            comboDB2RunningServer.Text = secondServer.m_name;

            // If there is only one server with one database, just use it for both source and target
            if (firstServer != secondServer)
            {
                // Straight forward situation
                comboDB2RunningDatabase.Text = (secondServer.m_databases[0]).m_name;
            }
            else
            {
                // Same server in two candidates: 
                // if it meets this condition, means it has more then one databases
                if (firstServer.m_databases.Count > 1)
                {
                    // Same server with at least two databases: the target takes the second
                    // database so the two sides differ.
                    comboDB2RunningDatabase.Text = (secondServer.m_databases[1]).m_name;
                }
                else
                {
                    // the only option left
                    comboDB2RunningDatabase.Text = (secondServer.m_databases[0]).m_name;
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the AdhocWizard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AdhocWizard_Load(object sender, System.EventArgs e)
        {
            // Saved settings and quick start are exclusive; in quick-start mode the last saved
            // choices are not loaded.
            if (!m_bFromQuickstart)
            {
                LoadSettings();
            }
            else
            {
                SetupForQuickStartAdhoc();
            }

            // Runs after either path so a caller-supplied source wins over restored or quick-start
            // values.
            HandlePreSelects();

            // Both masks are reset to their defaults on every Load. LoadSettings and SaveSettings
            // do not cover these lists, so checked items do not carry over between runs.
            clbCompareOptions.m_checkedMask = 620958809971;
            clbObjects.m_checkedMask = 4502496833044476;

            // Brings panel enabling and the Finish state in line with the radios and checkboxes
            // just restored.
            HandleGrayItems();
        }

        private void bnDefaults_Click(object sender, System.EventArgs e)
        {
            // Same default object mask that Load applies; setting the mask replaces every
            // individual check at once.
            clbObjects.m_checkedMask = 4502496833044476;
        }

        private void bnSelectAll_Click(object sender, System.EventArgs e)
        {
            // Replaces the object mask with a value that checks every listed object type.
            clbObjects.m_checkedMask = 1152921504606846975;
        }

        private void bnDefaultOptions_Click(object sender, System.EventArgs e)
        {
            // Same default options mask that Load applies.
            clbCompareOptions.m_checkedMask = 620958809971;
        }

        private void bnAllOptions_Click(object sender, System.EventArgs e)
        {
            // Replaces the options mask with a value that checks every listed comparison option.
            clbCompareOptions.m_checkedMask = 281474976710655;
        }

        /// <summary>
        /// Builds the source description from the left group box, choosing the fields by which
        /// radio is checked.
        /// </summary>
        private DatabaseSource FigureOutSource()
        {
            DatabaseSource source = new DatabaseSource();
            if (rbDB1RunningServer.Checked)
            {
                source.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
                source.m_fullServerName = comboDB1RunningServer.Text.Trim();

                // Only live databases can be updateable
                DBWithUpdateAbility theDB = (DBWithUpdateAbility)comboDB1RunningDatabase.SelectedItem;
                if (theDB != null)
                {
                    source.m_bIsUpdateable = theDB.IsUpdateable();
                    source.m_databaseName = comboDB1RunningDatabase.Text.Trim();
                }
                else
                {
                    source.m_bIsUpdateable = false;
                    source.m_databaseName = "";
                }
                return source;
            }

            // Snapshot mode: the server, database and label are taken from the combo texts, and
            // the archive index from the hidden recno cell.
            source.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
            source.m_fullServerName = comboDB1ArchivedServer.Text.Trim();
            source.m_databaseName = comboDB1ArchivedDatabase.Text.Trim();
            source.m_savedSchemaLabel = uComboDB1Label.Text.Trim();

            // If there is no active selection in combo, I wish there would be a helper function, but ...
            if (uComboDB1Label.ActiveRow != null)
            {
                // With no active row, m_archiveIndex keeps whatever value a new DatabaseSource
                // starts with.
                source.m_archiveIndex = (int)uComboDB1Label.ActiveRow.Cells["recno"].Value;
            }

            return source;
        }

        /// <summary>
        /// Mirrors FigureOutSource for the right-hand Target group box.
        /// </summary>
        private DatabaseSource FigureOutTarget()
        {
            DatabaseSource theTarget = new DatabaseSource();
            if (rbDB2RunningServer.Checked)
            {
                theTarget.m_sourceType = SchemaManager.SQLSourceType.SM_LIVE_DB;
                theTarget.m_fullServerName = comboDB2RunningServer.Text.Trim();

                DBWithUpdateAbility theDB = (DBWithUpdateAbility)comboDB2RunningDatabase.SelectedItem;
                if (theDB != null)
                {
                    // Only running databases which are updateable are listed for the target choices.
                    theTarget.m_bIsUpdateable = theDB.IsUpdateable();
                    theTarget.m_databaseName = comboDB2RunningDatabase.Text.Trim();
                }
                else
                {
                    // If there is not selection in the combo, the selection must be invalid
                    // since no live and updateable database was listed
                    theTarget.m_bIsUpdateable = false;
                    theTarget.m_databaseName = "";
                }
                return theTarget;
            }

            theTarget.m_sourceType = SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA;
            theTarget.m_fullServerName = comboDB2ArchivedServer.Text.Trim();
            theTarget.m_databaseName = comboDB2ArchivedDatabase.Text.Trim();
            theTarget.m_savedSchemaLabel = uComboDB2Label.Text.Trim();

            // If there is no active selection in combo, I wish there would be a helper function, but ...
            if (uComboDB2Label.ActiveRow != null)
            {
                theTarget.m_archiveIndex = (int)uComboDB2Label.ActiveRow.Cells["recno"].Value;
            }
            return theTarget;
        }

        /// <summary>
        /// Runs when Finish is clicked; HandleGrayItems enables the button only for a valid plan
        /// name, or for run-now when no plan is requested.
        /// </summary>
        private void wizard1_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_compareSettings = new CompareParameters(m_context);
            m_compareSettings.m_source = FigureOutSource();
            m_compareSettings.m_target = FigureOutTarget();
            m_compareSettings.m_compareOptions = clbCompareOptions.m_checkedMask;
            m_compareSettings.m_objectsToCompare = clbObjects.m_checkedMask;
            m_compareSettings.m_excludeLists = clbObjects.GetObjectExcludes();
            // The view filters receive the same object-type mask as m_objectsToCompare.
            m_compareSettings.m_viewObjectFilters = clbObjects.m_checkedMask;

            // Runs before the plan is built. It returns without saving while the reconnect dialog
            // is open, and asks the application to exit if reconnecting fails.
            SaveSettings();

            // Build a synchronization plan based on the compare plan, if that option is checked.

            m_plan = null;
            // This box can be checked only while the target is live, because HandleGrayItems
            // clears and disables it for a snapshot target. That is why the target location below
            // is read from the running-server combos.
            if (cbCreateSyncPlan.Checked)
            {
                m_plan = new SchemaManager.SynchronizationPlan();
                m_plan.m_bActive = true;
                // Short and long names are the same trimmed text. Finish stays disabled unless
                // that name is nonblank, has no space and is absent from m_shortNames, so these
                // are the only names that reach this line.
                m_plan.m_shortName = tbPlanName.Text.Trim();
                m_plan.m_longName = tbPlanName.Text.Trim();
                m_plan.m_comments = tbComments.Text.Trim();
                m_plan.m_planType = SchemaManager.SQLPlanType.SM_SYNCHRONIZATION;

                m_plan.m_compareSyncOptions = clbCompareOptions.m_checkedMask;
                m_plan.m_compareSyncObjectTypes = clbObjects.m_checkedMask;
                m_plan.m_excludeLists = clbObjects.GetObjectExcludes();

                m_plan.m_source = FigureOutSource();

                // This will be the currently selected row in the grid
                if (m_plan.m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA)
                {
                    // For a snapshot source the index is read again from the source label grid's
                    // active row, the same cell FigureOutSource reads.
                    m_plan.m_source.m_archiveIndex = (int)uComboDB1Label.ActiveRow.Cells["recno"].Value; 
                }

                m_plan.m_targetDatabases = new List<DatabaseLocation>();
                // The plan gets exactly one target, formatted from the running-server and database
                // combo texts.
                string location = SSMSupport.FormatServerDatabase(
                    comboDB2RunningServer.Text, comboDB2RunningDatabase.Text);
                m_plan.m_targetDatabases.Add(new SchemaManager.DatabaseLocation(location));

                m_plan.m_schedule = new ScheduleDetails();
                // The plan is stored with scheduling disabled and empty pre- and post-sync
                // scripts.
                m_plan.m_schedule.m_scheduleType = ScheduleDetails.SCHEDULETYPE.SCHEDULETYPE_DISABLED;
                m_plan.m_preSyncScript = "";
                m_plan.m_postSyncScript = "";

                // Creation time is now 
                m_plan.m_createdByUserName = WindowsIdentity.GetCurrent().Name;
                m_plan.m_creationTime = DateTime.Now;
                m_plan.m_lastModifiedByUserName = WindowsIdentity.GetCurrent().Name;
                m_plan.m_lastModifiedTime = DateTime.Now;
            }

            // Note, if the user elects the option to both create a new plan and run an update, the
            // update plan will remain the currently selected plan. It may be necessary for the 
            // user to select a different plan after the finish click in the primary dlg.
            // Note, it is assumed that the primary window will keep its position, so the showdialog options
            // do not center the dialog.

            DialogResult = System.Windows.Forms.DialogResult.OK;
            // DialogResult is set first, so the caller's ShowDialog returns OK and it can read
            // m_compareSettings and m_plan.
            Close();
        }

        /// <summary>
        /// Recomputes every enabled, checked and visible state that depends on other controls;
        /// nearly all change handlers call it.
        /// </summary>
        private void HandleGrayItems()
        {
            // When "Use a live database" is checked, the live panel is enabled and the snapshot
            // panel is disabled; otherwise the reverse. The same is then done for the target side.
            bool bItemCheck = rbDB1RunningServer.Checked;
            pnDB1Live.Enabled = bItemCheck;
            pnDB1Archive.Enabled = !bItemCheck;

            bItemCheck = rbDB2RunningServer.Checked;
            pnDB2Live.Enabled = bItemCheck;
            pnDB2Archive.Enabled = !bItemCheck;

            // Create a synchronization plan is only allowed if the target is not from a snapshot
            if (bItemCheck)
            {
                cbCreateSyncPlan.Enabled = true;
            }
            else
            {
                // Unchecking here raises cbCreateSyncPlan_CheckedChanged, which re-enters this
                // method once; the nested call reaches the same state.
                cbCreateSyncPlan.Checked = false;
                cbCreateSyncPlan.Enabled = false;
            }

            gbExclusionFilter.Enabled = clbObjects.SelectedIndices.Count > 0;

            // The exclusion-filter group is enabled only when clbObjects reports that the
            // currently selected object type supports excludes.
            bool objectTypeSupportsExcludes = clbObjects.SelectedIndexSupportsExcludes();
            gbExclusionFilter.Enabled = objectTypeSupportsExcludes;
            if (objectTypeSupportsExcludes && clbObjects.SelectedIndices.Count > 0)
            {
                // Remove and Edit need at least one filter selected in the multi-select list.
                bnRemoveExclusionSelected.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
                bnEditExclusionFilter.Enabled = (lbExclusionFilters.SelectedIndices.Count > 0);
            }

            // Page 5: Execution options

            tbPlanName.Enabled = cbCreateSyncPlan.Checked;
            // All the plan-name and comment fields, and the button listing existing names, follow
            // the create-plan checkbox.
            lbPlanName.Enabled = cbCreateSyncPlan.Checked;
            tbComments.Enabled = cbCreateSyncPlan.Checked;
            lbComments.Enabled = cbCreateSyncPlan.Checked;
            ubnShowCurrentPlans.Enabled = cbCreateSyncPlan.Checked;

            if (cbCreateSyncPlan.Checked)
            {
                // Lowered and trimmed to match the m_shortNames entries. Because of the trim, a
                // space can never sit at index 0, so "> 0" catches every inner space: "my plan"
                // gives index 2 and shows the warning.
                string planName = tbPlanName.Text.Trim().ToLower();
                int iIndex = planName.IndexOf(" ");
                if (iIndex > 0)
                {
                    lbWarning.Text = "Spaces are not allowed in plan names.";
                    lbWarning.Visible = true;
                    AllDone.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                }
                else if (planName.Length > 0 && m_shortNames.IndexOf(planName) == -1)
                {
                    // Reached for a nonblank name without spaces that is not already used, e.g.
                    // "weekly_sync" when only "nightly" exists; the warning is hidden and Finish
                    // is enabled.
                    lbWarning.Visible = false;
                    AllDone.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                }
                else
                {
                    // Either the name is blank, or it matches an existing name regardless of case
                    // or surrounding spaces.
                    if (planName.Length == 0)
                    {
                        lbWarning.Text = "Blank plan names are not allowed";
                    }
                    else
                    {
                        lbWarning.Text = "Plan names must be unique. Do not specify a name previously assigned to a plan.";
                    }
                    lbWarning.Visible = true;
                    AllDone.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                }
            }
            else
            {
                // Note the finish is not enabled if the execute checkbox is not checked,
                // because in that case, the new synchronize plan would not be created and
                // there would be nothing to do.
                if (cbRunCompareSyncNow.Checked)
                {
                    // Without a plan, Finish is enabled only if the comparison is to run now.
                    AllDone.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                }
                else
                {
                    AllDone.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                }
                lbWarning.Visible = false;
            }
        }

        /// <summary>
        /// Each group box holds a pair of radios, and only the live one has a handler. Checking
        /// "Use a snapshot" unchecks the live radio in the same container, so this handler fires
        /// for either choice.
        /// </summary>
        private void rbDB1RunningServer_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        private void rbDB2RunningServer_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        private void clbCompareOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// A different selected object type can change whether the exclusion filters apply to it.
        /// </summary>
        private void clbObjects_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        private void lbExclusionFilters_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        private void bnAddExclusionFilter_Click(object sender, System.EventArgs e)
        {
            // clbObjects acts on the lbExclusionFilters list it was bound to in the constructor.
            clbObjects.AddStringClicked();
        }

        private void bnEditExclusionFilter_Click(object sender, System.EventArgs e)
        {
            clbObjects.EditStringClicked();
        }

        private void bnRemoveExclusionSelected_Click(object sender, System.EventArgs e)
        {
            clbObjects.RemoveSelectedClicked();
        }

        private void bnClearAll_Click(object sender, System.EventArgs e)
        {
            // A zero mask unchecks every object type.
            clbObjects.m_checkedMask = 0;
        }

        private void bnUnSelectAllOptions_Click(object sender, System.EventArgs e)
        {
            clbCompareOptions.m_checkedMask = 0;
        }

        private void cbCreateSyncPlan_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// Opens the snapshot chosen in the source label grid, identified by its recno value; does
        /// nothing if no row is active.
        /// </summary>
        private void bnShowSchema_Click(object sender, System.EventArgs e)
        {
            int index;

            // If there is no active selection in combo, there is nothing to show
            if (uComboDB1Label.ActiveRow == null)
            {
                return;
            }
            index = (int)uComboDB1Label.ActiveRow.Cells["recno"].Value;

            SSMSupport.BrowseSavedSchema(m_context, index);
        }

        /// <summary>
        /// Same as bnShowSchema_Click, for the target label grid.
        /// </summary>
        private void bnDB2ShowSchema_Click(object sender, System.EventArgs e)
        {
            int index;

            // If there is no active selection in combo, there is nothing to show
            if (uComboDB2Label.ActiveRow == null)
            {
                return;
            }
            index = (int)uComboDB2Label.ActiveRow.Cells["recno"].Value;

            SSMSupport.BrowseSavedSchema(m_context, index);
        }

        /// <summary>
        /// Cancelling the event keeps the wizard on the database page, so each failed check both
        /// shows a message and sets e.Cancel.
        /// </summary>
        private void SelectDatabases_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Bad database selections can occur as a result of databases being deleted
            // since the selection happened. Catch these and don't let the user continue
            // on a bad selection

            DatabaseSource srcSource = FigureOutSource();

            if (!srcSource.IsValid())
            {
                MessageBox.Show("Invalid source database. Please try again.", "Cannot proceed.");
                e.Cancel = true;
                return;
            }

            DatabaseSource dstSource = FigureOutTarget();
            if (!dstSource.IsValid())
            {
                MessageBox.Show("Invalid target database. Please try again.", "Cannot proceed.");
                e.Cancel = true;
                return;
            }

            // Both descriptions are rebuilt from the controls. If they compare equal with ==, the
            // user must pick two different schemas.
            if (srcSource == dstSource)
            {
                MessageBox.Show("Source and target cannot be the same.\nPlease select two different schemas.", "Cannot proceed.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each edit revalidates the plan name, which updates the warning text and the Finish
        /// state.
        /// </summary>
        private void tbPlanName_TextChanged(object sender, System.EventArgs e)
        {
            HandleGrayItems();
        }

        /// <summary>
        /// Opens a modal list of existing plans so the user can choose an unused name; the dialog's
        /// result is ignored.
        /// </summary>
        private void ubnShowCurrentPlans_Click(object sender, System.EventArgs e)
        {
            ShowCurrentPlansDlg theDlg = new ShowCurrentPlansDlg(m_context);
            theDlg.ShowDialog();
        }

        /// <summary>
        /// Moves focus to the main control of each page when that page is shown.
        /// </summary>
        private void AdhocWizard_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            if (e.NewPage == SelectDatabases)
            {
                rbDB1RunningServer.Focus();
            }
            if (e.NewPage == SelectObjects)
            {
                clbObjects.Focus();
            }
            if (e.NewPage == SelectOptions)
            {
                clbCompareOptions.Focus();
            }
            if (e.NewPage == AllDone)
            {
                cbCreateSyncPlan.Focus();
            }
        }

        private void LaunchHelp()
        {
            // Each page's Tag is set in InitializeComponent to the name of its help topic page.
            string tag = (string)AdhocWizard.SelectedPage.Tag;
            SSMSupport.LaunchHelp(this, tag);
        }

        private void AdhocWizard_HelpButtonClick(object sender, CancelEventArgs e)
        {
            LaunchHelp();
        }

        /// <summary>
        /// F1 and the wizard's Help button both open the topic for the page that is currently
        /// shown.
        /// </summary>
        private void AdhocWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            LaunchHelp();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbRunCompareSyncNow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbRunCompareSyncNow_CheckedChanged(object sender, EventArgs e)
        {
            // With no plan requested, this checkbox alone decides whether Finish is enabled.
            HandleGrayItems();
        }

    }
}
