using mibeDex.ObjectSchema;
using mibeDex.SchemaCompare;
using Utility;

namespace SchemaManager
{
    /// <summary>
    /// Records a saved snapshot of a single target schema. There is no source and no comparison.
    /// </summary>
    public class VersionControlPlan : MaintenancePlan
    {
        #region Constructors
        public VersionControlPlan()
            : base()
        {
        }
        public VersionControlPlan(SQLSchemaPlan plan)
            : base(plan)
        {
        }
        #endregion

        #region Methods
        // Set the source properties
        public override void SetupPlanSource(SQLSchemaPlan plan)
        {
            m_source.m_archiveIndex = 0;
            m_source.m_liveDBIndex = 0;
            // SM_NONE makes the plan target-only, so both indexes stay at zero.
            m_source.m_sourceType = SQLSourceType.SM_NONE;
        }

        /// <summary>
        /// This always reports success without reading anything, so the shared run path can proceed
        /// without a source.
        /// </summary>
        public override int GetSourceSchema(SQLSchemaManager schemaManager, ref DatabaseSource source, string label, ref SSMDatabase database)
        {
            // The name is confusing because version control plans have no source only a target
            // For this reason we pass through here and just return success
            return 1;
        }

        // The new RunPlan adds a ExecutionHistory record
        // This call performs the work for this specific type of plan and adds an ExecutionHistoryDetail record
        // The caller passes an ExecutionHistoryIndex, a source space index and a target space index
        // the caller then calls UpdateExecutionHistory
        public override int RunSubPlan(RunPlanContext runContext, SQLSchemaManager schemaManager)
        {
            int recno = 0;
            // An empty string is passed for the source path because this plan has no source.
            int retVal = schemaManager.AddExecutionHistoryDetail(runContext.m_executionHistoryIndex, runContext.m_sourceSchemaMapIndex,
                                                                  runContext.m_targetSchemaMapIndex, m_compareSyncOptions, m_compareSyncObjectTypes,
                                                                  "", runContext.FullTargetPath(), ref recno);
            if (retVal != 1)
            {
                return retVal;
            }
            // Same failure codes as the monitoring plan: -49 for an unregistered server and -1 for
            // a schema that is not loaded.
            if (runContext.m_targetDB == null)
            {
                if (runContext.m_bTargetNotRegistered)
                {
                    string reason = "Schema save failed. " + runContext.m_targetServer + " not registered";
                    schemaManager.UpdateExecutionHistoryDetail(recno, SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED;
                }
                else
                {
                    string reason = "Schema save failed. Database schema not loaded: " + runContext.m_targetServer + "." + runContext.m_targetDatabase;
                    schemaManager.UpdateExecutionHistoryDetail(recno, -1, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return -1;
                }
            }

            // The row is marked as saved with status 1. A failure from this update is returned as
            // is.
            retVal = schemaManager.UpdateExecutionHistoryDetail(recno, 1, "Schema saved", 0);                                                
            if (retVal != 1)
            {
                return retVal;
            }
            return 1;
        }
        #endregion
    }
}
