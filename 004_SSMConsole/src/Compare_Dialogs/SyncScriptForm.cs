/*
 * Shows the schema synchronization or restore script for one of two directions and lets the user
 * edit, save or run it. On load the captions and which direction buttons are shown come from the
 * compare parameters, and both generated scripts are copied into fields. When the direction
 * changes, the edited text of the direction being left is stored back into its field and HandleUI
 * reloads the script, summary and warnings editors for the new direction. Running sends the
 * current editor text to the service with the map indexes ordered by direction, saves the
 * comparison results and closes the dialog with OK.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using mibeDex.ObjectSchema;

using mibeDex.SchemaCompare;

#endregion Using Directives

namespace SSMConsole.Compare_Dialogs
{
    public partial class SyncScriptForm : Form
    {
        private SSMContext m_context;
        private SchemaCompare m_schemaCompare;
        private CompareParameters m_compareParameters;
        /// <summary>
        /// Holds the left-to-right script, first from RightAsLeftSchemaScript and later the user's
        /// edited text whenever the direction is switched away from left-to-right.
        /// </summary>
        private string m_leftToRightScript;
        private string m_rightToLeftScript;

        #region Constructor
        /// <summary>
        /// Only stores the arguments; Load reads compareParameters and schemaCompare, and the Run
        /// button uses context.
        /// </summary>
        public SyncScriptForm(SSMContext context, CompareParameters compareParameters, SchemaCompare schemaCompare)
        {
            InitializeComponent();
            m_context = context;
            m_compareParameters = compareParameters;
            m_schemaCompare = schemaCompare;
        }
        #endregion

        #region GUI Event Handlers
        private void SyncScriptForm_Load(object sender, EventArgs e)
        {
            // Was this a request to generate repair scripts?
            if (m_compareParameters.m_bIsRepair)
            {
                gbSyncDirection.Text = "Restore Direction";
                this.Text = "Object Restore Scripts";

                // Builds a "server.database" label, for example server SRV1 and full name Sales
                // give "SRV1.Sales".
                string leftTableName = string.Format("{0}.{1}",
                    m_schemaCompare.LeftDatabase.DBConnection.SQLServer,
                    m_schemaCompare.LeftDatabase.FullName);

                string rightTableName = string.Format("{0}.{1}", 
                    m_schemaCompare.RightDatabase.DBConnection.SQLServer,
                    m_schemaCompare.RightDatabase.FullName);

                rbLeftToRight.Text = string.Format("Restore objects in {0} from {1}", rightTableName, leftTableName);
                rbRightToLeft.Text = string.Format("Restore objects in {0} from {1}", leftTableName, rightTableName);

                // Right-to-left writes into the source side, so that option is hidden and disabled
                // when the source is an archived schema or not updateable.
                if ((SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA == m_compareParameters.m_source.m_sourceType) ||
                    (m_compareParameters.m_source.m_bIsUpdateable == false))
                {
                    rbRightToLeft.Enabled = false;
                    rbRightToLeft.Visible = false;
                }
                else
                {
                    rbRightToLeft.Enabled = true;
                    rbRightToLeft.Visible = true;
                }
            }
            // Could be syncing where parameters are used and database has to be created first
            else if (m_schemaCompare.RightDatabase == null)
            {
                // With no right database only the left label is built; button visibility and the
                // rbRightToLeft caption keep their designer defaults.
                string leftTableName = string.Format("{0}.{1}",
                    m_schemaCompare.LeftDatabase.DBConnection.SQLServer,
                    m_schemaCompare.LeftDatabase.FullName);
                rbLeftToRight.Text = string.Format("Create {0} on target server", leftTableName);
            }
            else
            {
                if ((SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA == m_compareParameters.m_source.m_sourceType) ||
                    (m_compareParameters.m_source.m_bIsUpdateable == false))
                {
                    rbRightToLeft.Enabled = false;
                    rbRightToLeft.Visible = false;
                }
                else
                {
                    rbRightToLeft.Enabled = true;
                    rbRightToLeft.Visible = true;
                }

                // Left-to-right changes the target side, so it is hidden when the target is
                // archived or not updateable.
                if ((SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA == m_compareParameters.m_target.m_sourceType) ||
                    (m_compareParameters.m_target.m_bIsUpdateable == false))
                {
                    rbLeftToRight.Enabled = false;
                    rbLeftToRight.Visible = false;
                }
                else
                {
                    rbLeftToRight.Enabled = true;
                    rbLeftToRight.Visible = true;
                }

                string leftName = string.Format("{0}.{1}",
                    m_schemaCompare.LeftDatabase.DBConnection.SQLServer,
                    m_schemaCompare.LeftDatabase.FullName);

                string rightName = string.Format("{0}.{1}",
                    m_schemaCompare.RightDatabase.DBConnection.SQLServer,
                    m_schemaCompare.RightDatabase.FullName);

                // Left-to-right makes the right database match the left, so the right name comes
                // first in its caption.
                rbLeftToRight.Text = string.Format("Make {0} have the same schema as {1}", rightName, leftName);
                rbRightToLeft.Text = string.Format("Make {0} have the same schema as {1}", leftName, rightName);
            }

            // Make sure their correct one is check
            if (m_compareParameters.m_bSyncLeftToRight)
                rbLeftToRight.Checked = true;
            else
                rbRightToLeft.Checked = true;

            // Get the scripts
            m_leftToRightScript = m_schemaCompare.RightAsLeftSchemaScript.GetScript();
            // The scripts are fetched only after the check state is set, because checking
            // rbRightToLeft above unchecks rbLeftToRight and fires its handler, which stores the
            // still-empty editor text into m_leftToRightScript; these assignments overwrite that.
            m_rightToLeftScript = m_schemaCompare.LeftAsRightSchemaScript.GetScript();
            HandleUI();
        }

        private void rbLeftToRight_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share one group box, so this handler runs on every switch; Checked
            // already shows the new direction while the editor still holds the old one's text,
            // which is saved into the other direction's field.
            if (rbLeftToRight.Checked)
            {
                // Save away other version before switching
                m_rightToLeftScript = syntaxEditScript.Text;
            }
            else
            {
                // Save away other version before switching
                m_leftToRightScript = syntaxEditScript.Text;
            }
            // HandleUI then loads the stored text for the new direction, so edits survive
            // switching back and forth.
            HandleUI();
        }

        private void bnSaveScript_Click(object sender, EventArgs e)
        {
            // SaveFile reports failure through its return value rather than an exception, so a
            // false result gets its own message.
            if (SaveScriptCommonDlg.ShowDialog() == DialogResult.OK)
            {
                bool bSave = syntaxEditScript.SaveFile(SaveScriptCommonDlg.FileName);
                if (!bSave)
                {
                    MessageBox.Show("Unable to save to file " + SaveScriptCommonDlg.FileName + ".\n Please make sure that the file is not in use or is not read only.");
                }
            }
        }

        private void bnRunScript_Click(object sender, EventArgs e)
        {

    
            // Passed by ref so RunAdhocSyncScript can set it; the value after the call is what
            // SaveComparisonResults receives.
            int sessionId = 0;

            // The exclude lists from the compare parameters are wrapped for the service call and
            // shared by both directions.
            SchemaManager.MovableObjectExcludeLists lists = new SchemaManager.MovableObjectExcludeLists(m_compareParameters.m_excludeLists);

            if (rbLeftToRight.Checked)
            {

                // Don't allow running when the dialog to connect to non-repository source
                // is up.
                if ( m_context.m_bInReconnectDialog ) 
                { 
                    // A run is ignored while the reconnect dialog is open.
                    return;
                }
                
                // We have to do this hear because is this case we are acting on the left schema and have
                // to ensure that we are still connected.
                if ( !m_context.TestAndReconnect() ) 
                { 
                    // If the connection cannot be re-established the whole application exits, not
                    // only this dialog.
                    Application.Exit(); 
                    return;
                }

                // Left-to-right passes the source map index first and the target second; the
                // right-to-left branch reverses them. The editor text is sent, so user edits are
                // what runs.
                m_context.m_SSMService.RunAdhocSyncScript(m_compareParameters.m_sourceSchemaMapIndex,
                                                          m_compareParameters.m_targetSchemaMapIndex,
                                                          syntaxEditScript.Text,
                                                          m_compareParameters.m_compareOptions,
                                                          m_compareParameters.m_objectsToCompare,
                                                          lists,
                                                          ref sessionId);
            }
            else
            {
                // Don't allow running when the dialog to connect to non-repository source
                // is up.
                if ( m_context.m_bInReconnectDialog ) 
                { 
                    return;
                }                
                
                // We have to do this hear because is this case we are acting on the left schema and have
                // to make sure that we are still connected.
                if ( !m_context.TestAndReconnect() ) 
                { 
                    Application.Exit(); 
                    return;
                }

                // Same call with source and target indexes swapped for the right-to-left
                // direction.
                m_context.m_SSMService.RunAdhocSyncScript(m_compareParameters.m_targetSchemaMapIndex,
                                                          m_compareParameters.m_sourceSchemaMapIndex,
                                                          syntaxEditScript.Text,
                                                          m_compareParameters.m_compareOptions,
                                                          m_compareParameters.m_objectsToCompare,
                                                          lists,
                                                          ref sessionId);
            }

            // Save away the comparison results that we just created
            m_context.m_schemaManager.SaveComparisonResults(sessionId, m_schemaCompare);

            // The completion message wording follows the repair flag, matching the captions set in
            // Load.
            if (m_compareParameters.m_bIsRepair)
                MessageBox.Show("Restore Complete");
            else
                MessageBox.Show("Synchronization complete");

            // Setting DialogResult before Close lets the caller of ShowDialog see that the script
            // ran.
            this.DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region UI Methods
        private void HandleUI()
        {
            // Only the script comes from the stored fields; summary and warnings are read again
            // from the schema compare objects, so they describe the generated script, not user
            // edits.
            string errWarningBuilder;
            string logBuilder;

            if (rbLeftToRight.Checked)
            {
                // The left-to-right script pairs with RightAsLeftSchemaScript's log and warnings,
                // the same object its text was taken from in Load.
                syntaxEditScript.Text = m_leftToRightScript;

                // Generate the log script
                logBuilder = m_schemaCompare.RightAsLeftSchemaScript.GetLog();
                syntaxEditLog.Text = logBuilder;

                // Generate the warning scripts
                errWarningBuilder = m_schemaCompare.RightAsLeftSchemaScript.GetWarnings();
                syntaxEditWarnings.Text = errWarningBuilder;
            }
            else
            {
                // The right-to-left branch mirrors this with LeftAsRightSchemaScript.
                syntaxEditScript.Text = m_rightToLeftScript;

                // Generate the log script
                logBuilder = m_schemaCompare.LeftAsRightSchemaScript.GetLog();
                syntaxEditLog.Text = logBuilder;

                // Generate the warning scripts
                errWarningBuilder = m_schemaCompare.LeftAsRightSchemaScript.GetWarnings();
                syntaxEditWarnings.Text = errWarningBuilder;
            }
        }
        #endregion UI Methods

    }
}
