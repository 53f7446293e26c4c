/*
 * Runs the synchronization step of a maintenance plan between a loaded source and target schema.
 * RunSubPlan records an execution history detail and checks that both schemas are present. It
 * refuses automatic synchronization when a snapshot source is older than version 3.0 and the
 * target is not. It then compares the schemas, saves the comparison, and hands the pre-sync,
 * generated sync and post-sync scripts to the schema manager. Every failure after the detail
 * exists updates it with a status code and message, raises error alerts and returns that code.
 * SetupPlanSource decides whether the source is an archived schema or a live database.
 */
using System;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Xml.Serialization;
using mibeDex.mibeDexShared;
using mibeDex.ObjectSchema;
using mibeDex.ObjectSchema.Extension;
using mibeDex.SchemaCompare;

namespace SchemaManager
{
    /// <summary>
	/// Synchronization plan combines schema capture and synchronization in a single plan	
	/// </summary>
    public class SynchronizationPlan : MaintenancePlan
    {
        public SynchronizationPlan()
            : base()
        {
        }

        public SynchronizationPlan(SQLSchemaPlan plan)
            : base(plan)
        {
        }

        /// <summary>
        /// Clears both indices first so that only the one matching the chosen source type is
        /// nonzero. Example: m_sourceManagedDatabaseIndex 0 and m_sourceSchemaMapIndex 17 give
        /// SM_ARCHIVED_SCHEMA with m_archiveIndex 17 and m_liveDBIndex 0;
        /// m_sourceManagedDatabaseIndex 5 gives SM_LIVE_DB with m_liveDBIndex 5 and m_archiveIndex
        /// 0.
        /// </summary>
        public override void SetupPlanSource(SQLSchemaPlan plan)
        {
            m_source.m_archiveIndex = 0;
            m_source.m_liveDBIndex = 0;

            if (plan.m_sourceManagedDatabaseIndex == 0)
            {
                m_source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
                m_source.m_archiveIndex = plan.m_sourceSchemaMapIndex;
            }
            else
            {
                m_source.m_sourceType = SQLSourceType.SM_LIVE_DB;
                m_source.m_liveDBIndex = plan.m_sourceManagedDatabaseIndex;
            }
        }

        /// <summary>
        /// The execution history detail is added before any check, because every later failure path
        /// writes its status and message into that detail by index; if adding it fails, the method
        /// returns at once without alerts.
        /// </summary>
        public override int RunSubPlan(RunPlanContext runContext, SQLSchemaManager schemaManager)
        {
            // if pre-sync or post-sync objects, turn on the option for calling SP tolerance fotr sync
            if (((m_preSyncScript != null) && (m_preSyncScript.Trim().Length > 0)) ||
                ((m_postSyncScript != null) && (m_postSyncScript.Trim().Length > 0)))
            {
                // Sets bit 26 on the instance field before AddExecutionHistoryDetail records the
                // options; nothing in this method clears it, so it stays set for later calls on
                // the same plan object.
                m_compareSyncOptions |= 0x0000000004000000;
            }

            int executionHistoryDetailIndex = 0;
            int iResult = schemaManager.AddExecutionHistoryDetail(runContext.m_executionHistoryIndex, runContext.m_sourceSchemaMapIndex, runContext.m_targetSchemaMapIndex,
                                                                  m_compareSyncOptions, m_compareSyncObjectTypes, runContext.FullSourcePath(), runContext.FullTargetPath(), ref executionHistoryDetailIndex);
            if (iResult != SQLSchemaStatusCodes.SM_SUCCESS)
            {
                return iResult;
            }

            // A missing loaded schema is reported as SM_SERVERNOTREGISTERED when
            // m_bTargetNotRegistered is set, otherwise as SM_DATABASENOTFOUND with the
            // server.database name, e.g. "SRV1.Sales".
            if (runContext.m_sourceDB == null)
            {
                // this case should be handled by pre-checks
                if (runContext.m_bTargetNotRegistered == true)
                {
                    string strMsg = "Schema synchronization failed. " + runContext.m_sourceServer + " not registered";
                    schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED, strMsg, 0);
                    GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg);
                    return SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED;
                }

                string strMsg1 = "Schema synchronization failed. Database schema not loaded: " + runContext.m_sourceServer + "." + runContext.m_sourceDatabase;
                schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, SQLSchemaStatusCodes.SM_DATABASENOTFOUND, strMsg1, 0);
                GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg1);
                return SQLSchemaStatusCodes.SM_DATABASENOTFOUND;
            }

            if (runContext.m_targetDB == null)
            {
                // this case should be handled by pre-checks
                if (runContext.m_bTargetNotRegistered == true)
                {
                    string strMsg = "Schema synchronization failed. " + runContext.m_targetServer + " not registered";
                    schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED, strMsg, 0);
                    GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg);
                    return SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED;
                }

                string strMsg1 = "Schema synchronization failed. Database schema not loaded: " + runContext.m_targetServer + "." + runContext.m_targetDatabase;
                schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, SQLSchemaStatusCodes.SM_DATABASENOTFOUND, strMsg1, 0);
                GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg1);
                return SQLSchemaStatusCodes.SM_DATABASENOTFOUND;
            }

            // check for a SQL Server source loaded from a snapshot
            if (runContext.m_sourceDB.IsLoadedFromSnapshot == true && runContext.m_sourceDB.SqlObjectType == ObjectType.ObjectType_Database)
            {
                // for now, just hard code to SQL change manager 3.0
                System.Version minVersion = new System.Version(3, 0);
                // Runs only for a database-level source loaded from a snapshot, and also reads the
                // target's snapshot file; any exception, such as a missing file or an unparsable
                // version, is logged and the compare goes ahead as if both versions were
                // compatible.
                try
                {
                    // read only from file in order to avoid versioning incompatabilities
                    SnapshotHelper snapshotDB = new SnapshotHelper(runContext.m_sourceDB.SnapshotFilename);
                    SnapshotHelper snapshotDB2 = new SnapshotHelper(runContext.m_targetDB.SnapshotFilename);
                    snapshotDB.ReadAttributes();
                    snapshotDB2.ReadAttributes();
                    // if either is less than 3.0, deny automatic synchronization
                    System.Version sourceVersion = new System.Version(snapshotDB.Version);
                    System.Version targetVersion = new System.Version(snapshotDB2.Version);
                    // Only an older source against a newer target blocks: source 2.5 with target
                    // 3.0 returns SM_INCOMPATIBLENSNAPSHOTVERSIONS, while 3.0 with 2.5, or 2.5
                    // with 2.5, go on to the compare.
                    if (targetVersion >= minVersion && sourceVersion < minVersion)
                    {
                        string strMsg1 = "A schema difference has been detected. "
                                       + "Because the previous snapshot is from an earlier version"
                                       + " of SQL change manager, automatic synchronization will not be"
                                       + " performed.";
                        Utility.SCMLog.Log.Error("SynchronizationPlan.RunSubPlan: " + strMsg1);
                        schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, SQLSchemaStatusCodes.SM_INCOMPATIBLENSNAPSHOTVERSIONS, strMsg1, 0);
                        GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg1);
                        return SQLSchemaStatusCodes.SM_INCOMPATIBLENSNAPSHOTVERSIONS;
                    }
                }
                catch (Exception e)
                {
                    Utility.SCMLog.Log.Error("SynchronizationPlan.RunSubPlan: Failed to compare old and new snapshot versions, "
                                   + "assuming both are valid for comparison.  Error message: " + e.Message);
                }
            }

            // compare source and target schemas
            SchemaCompare schemaCompare = null;
            // schemaCompare is filled through ref and is used only after SM_SUCCESS is returned.
            iResult = CompareDatabaseSchemas(runContext.m_sourceDB, runContext.m_targetDB, ref schemaCompare);
            if (iResult != SQLSchemaStatusCodes.SM_SUCCESS)
            {
                string strMsg = "Schema compare failed.";
                schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, iResult, strMsg, 0);
                GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg);
                return iResult;
            }

            // save comparison results
            iResult = schemaManager.SaveComparisonResults(executionHistoryDetailIndex, schemaCompare);
            // Results are saved before any script runs, so they stay stored even when
            // synchronization later fails.
            if (iResult != SQLSchemaStatusCodes.SM_SUCCESS)
            {
                string strMsg = "Save Comparison Results Failed.";
                schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, iResult, strMsg, 0);
                GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg);
                return iResult;
            }

            // Get Sync Details from compare results
            string strSyncSchema = schemaCompare.RightAsLeftSchemaScript.GetScript();
            schemaCompare.RightAsLeftSchemaScript.GetWarnings();
            // Run pre-sync sp, sync sp, post-sync sp
            int iSyncScriptExecutionIndex = 0;
            // The generated sync script is passed between the plan's pre-sync and post-sync
            // scripts; iSyncScriptExecutionIndex comes back by ref and is written to the history
            // detail on both failure and success.
            iResult = schemaManager.RunSyncScripts(runContext.m_sourceSchemaMapIndex, runContext.m_targetSchemaMapIndex, m_preSyncScript, 
                                                   strSyncSchema, m_postSyncScript, ref iSyncScriptExecutionIndex);

            if (iResult != SQLSchemaStatusCodes.SM_SUCCESS)
            {
                string strMsg = "Synchronization failed.";
                schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, iResult, strMsg, iSyncScriptExecutionIndex);
                GenerateErrorAlerts(executionHistoryDetailIndex, schemaManager, strMsg);
                return iResult;
            }

            // Here iResult is SM_SUCCESS, so the detail records the success code together with the
            // script execution index.
            schemaManager.UpdateExecutionHistoryDetail(executionHistoryDetailIndex, iResult, "Synchronization successful.", iSyncScriptExecutionIndex);
            return SQLSchemaStatusCodes.SM_SUCCESS;
        }
    }
}
