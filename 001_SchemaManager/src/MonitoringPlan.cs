/*
 * Compares a source database schema with a target schema, records the outcome in the execution
 * history and raises alerts when they differ. RunSubPlan drives the whole run: it adds a history
 * detail record, checks that both databases are loaded, compares them, counts every non-equal
 * pair, saves the results and writes the count back to the detail record. Only when the count is
 * above zero does it build a text report of added, changed and deleted objects and pass it to the
 * email and event log alerts. SetupPlanSource is separate and maps a plan's two source indices to
 * one source type. The difference count lives in a field that RunSubPlan resets at the start of
 * each run and CountDifferences only increments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using mibeDex.ObjectSchema;
using mibeDex.SchemaCompare;
using Utility;

namespace SchemaManager
{
    /// <summary>
    /// A maintenance plan whose sub-plan is a schema comparison; it relies on base-class state such
    /// as m_source, m_shortName, the alert flag fields and the compare options passed to the
    /// history record.
    /// </summary>
    public class MonitoringPlan : MaintenancePlan
    {
        /// <summary>
        /// Running tally of non-equal pairs for the current run. CountDifferences only adds to it,
        /// so it is correct only because RunSubPlan sets it to zero before counting; calling
        /// CountDifferences twice in one run would double the figure.
        /// </summary>
        private int m_noOfDifferences;

        #region Constructors
        public MonitoringPlan()
            : base()
        {
        }
        public MonitoringPlan(SQLSchemaPlan plan)
            : base(plan)
        {
        }
        #endregion

        #region Methods
        // Set the source properties
        public override void SetupPlanSource(SQLSchemaPlan plan)
        {
            // Both indices are cleared first so that only the index matching the chosen source
            // type can be nonzero; for an archived source the live database index stays 0.
            m_source.m_archiveIndex = 0;
            m_source.m_liveDBIndex = 0;
            // Zero in both indices means no separate source was chosen, so the plan's source is
            // SM_SELF. Examples: schema map 0 and managed database 0 give SM_SELF; schema map 5
            // and managed database 0 give an archived schema with index 5.
            if (plan.m_sourceSchemaMapIndex == 0 && plan.m_sourceManagedDatabaseIndex == 0)
            {
                m_source.m_sourceType = SQLSourceType.SM_SELF;
            }
            else if (plan.m_sourceManagedDatabaseIndex == 0)
            {
                m_source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
                m_source.m_archiveIndex = plan.m_sourceSchemaMapIndex;
            }
            else
            {
                // A nonzero managed database index wins over any schema map index: schema map 5
                // with managed database 3 gives a live database with index 3, and the 5 is
                // ignored.
                m_source.m_sourceType = SQLSourceType.SM_LIVE_DB;
                m_source.m_liveDBIndex = plan.m_sourceManagedDatabaseIndex;
            }
        }

        // Each type of pair has its own collection, so we tally up the
        // differences of each type of pair separately
        private void CountDifferences(SchemaCompare compareResults)
        {
            // Walks the same per-type collections, in the same order, as
            // GenerateDifferencesReport; a collection added to one list and not the other makes
            // the reported count disagree with the report text.
            foreach (AggregatePair pair in compareResults.AggregatePairs)
            {
                // Any relation other than Equal is counted, not only the New, Different and
                // Missing relations the report lists. For example, two changed tables and one new
                // view make the count 3.
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (AsymmetricKeyPair pair in compareResults.AsymmetricKeyPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (CatalogPair pair in compareResults.CatalogPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (CertificatePair pair in compareResults.CertificatePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (DatabaseTriggerPair pair in compareResults.DatabaseTriggerPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (DataTypePair pair in compareResults.DataTypePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (DefaultPair pair in compareResults.DefaultPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            // Extended property pairs are read through EntityPair rather than a specific pair
            // type, and permission pairs further down are handled the same way.
            foreach (EntityPair pair in compareResults.ExtendedPropertyPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (FunctionPair pair in compareResults.FunctionPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ManagedAssemblyPair pair in compareResults.ManagedAssemblyPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (PartitionFunctionPair pair in compareResults.PartitionFunctionPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (PartitionSchemePair pair in compareResults.PartitionSchemePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (EntityPair pair in compareResults.PermissionPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ProcedurePair pair in compareResults.ProcedurePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (RolePair pair in compareResults.RolePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (RulePair pair in compareResults.RulePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (SchemaPair pair in compareResults.SchemaPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServerTriggerPair pair in compareResults.ServerTriggerPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServiceContractPair pair in compareResults.ServiceContractPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServiceInstancePair pair in compareResults.ServiceInstancePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServiceMessagePair pair in compareResults.ServiceMessagePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServiceQueuePair pair in compareResults.ServiceQueuePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ServiceRoutePair pair in compareResults.ServiceRoutePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (SqlXmlSchemaPair pair in compareResults.SqlXmlSchemaPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (SymmetricKeyPair pair in compareResults.SymmetricKeyPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (SynonymPair pair in compareResults.SynonymPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (TablePair pair in compareResults.TablePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (TypePair pair in compareResults.TypePairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (UserPair pair in compareResults.UserPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
            foreach (ViewPair pair in compareResults.ViewPairs)
            {
                if (pair.ObjectRelation != ObjectRelation.ObjectRelation_Equal)
                {
                    m_noOfDifferences++;
                }
            }
        }

        // Each type of pair has its own collection; gather them all and
        // return a report of the added, changed and deleted objects
        private string GenerateDifferencesReport(SchemaCompare compareResults)
        {
            // differencesString collects the finished sections, while entityString is a scratch
            // buffer holding the lines of one section at a time.
            StringBuilder differencesString = new StringBuilder();
            StringBuilder entityString = new StringBuilder();
            // Every typed pair is copied into one flat list of EntityPair so that each of the
            // three section passes below needs only one loop.
            List<EntityPair> entityPairs = new List<EntityPair>();

            // Add all the different pairs to the generic collection
            foreach (AggregatePair pair in compareResults.AggregatePairs)
            {
                // Copies the left entity, right entity and relation into a new EntityPair; the
                // typed pair itself is not stored.
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (AsymmetricKeyPair pair in compareResults.AsymmetricKeyPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (CatalogPair pair in compareResults.CatalogPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (CertificatePair pair in compareResults.CertificatePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (DatabaseTriggerPair pair in compareResults.DatabaseTriggerPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (DataTypePair pair in compareResults.DataTypePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (DefaultPair pair in compareResults.DefaultPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (EntityPair pair in compareResults.ExtendedPropertyPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (FunctionPair pair in compareResults.FunctionPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ManagedAssemblyPair pair in compareResults.ManagedAssemblyPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (PartitionFunctionPair pair in compareResults.PartitionFunctionPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (PartitionSchemePair pair in compareResults.PartitionSchemePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (EntityPair pair in compareResults.PermissionPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ProcedurePair pair in compareResults.ProcedurePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (RolePair pair in compareResults.RolePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (RulePair pair in compareResults.RulePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (SchemaPair pair in compareResults.SchemaPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServerTriggerPair pair in compareResults.ServerTriggerPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServiceContractPair pair in compareResults.ServiceContractPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServiceInstancePair pair in compareResults.ServiceInstancePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServiceMessagePair pair in compareResults.ServiceMessagePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServiceQueuePair pair in compareResults.ServiceQueuePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ServiceRoutePair pair in compareResults.ServiceRoutePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (SqlXmlSchemaPair pair in compareResults.SqlXmlSchemaPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (SymmetricKeyPair pair in compareResults.SymmetricKeyPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (SynonymPair pair in compareResults.SynonymPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (TablePair pair in compareResults.TablePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (TypePair pair in compareResults.TypePairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (UserPair pair in compareResults.UserPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }
            foreach (ViewPair pair in compareResults.ViewPairs)
            {
                entityPairs.Add(CreateEntityPair(pair.LeftEntity, pair.RightEntity, pair.ObjectRelation));
            }

            // Now process the list finding Added, Changed, and Deleted objects
            foreach (EntityPair pair in entityPairs)
            {
                // Only ObjectRelation_New, ObjectRelation_Different and ObjectRelation_Missing are reported. Pairs
                // with any other non-Equal relation still count as differences but get no report
                // line.
                if (pair.ObjectRelation == ObjectRelation.ObjectRelation_New)
                {
                    // Sections come out in the fixed order Added, Changed, Deleted, and each is a
                    // full pass over the list. Within a section, lines follow the collection order
                    // above, so for instance all table lines come before all view lines.
                    entityString.Append(GetEntityPairDescription(pair));
                }
            }
            // A heading is written only when its section has text. A section whose pairs all have
            // both entities null produces empty descriptions and therefore no heading.
            if (entityString.Length > 0)
            {
                differencesString.Append("\n\nObjects Added\n");
                differencesString.Append("-----------------------------------------------------------\n");
                differencesString.Append(entityString.ToString());
                // Clearing the buffer makes the next section start empty. Without it, the Changed
                // section would repeat the Added lines.
                entityString.Length = 0;
            }

            // Second pass: gathers objects whose relation is Different.
            foreach (EntityPair pair in entityPairs)
            {
                if (pair.ObjectRelation == ObjectRelation.ObjectRelation_Different)
                {
                    entityString.Append(GetEntityPairDescription(pair));
                }
            }
            if (entityString.Length > 0)
            {
                differencesString.Append("\n\nObjects Changed\n");
                differencesString.Append("-----------------------------------------------------------\n");
                differencesString.Append(entityString.ToString());
                entityString.Length = 0;
            }                

            // Third pass: gathers objects whose relation is Missing. The buffer is not cleared
            // after this section because nothing uses it afterwards.
            foreach (EntityPair pair in entityPairs)
            {
                if (pair.ObjectRelation == ObjectRelation.ObjectRelation_Missing)
                {
                    entityString.Append(GetEntityPairDescription(pair));
                }
            }
            if (entityString.Length > 0)
            {
                differencesString.Append("\n\nObjects Deleted\n");
                differencesString.Append("-----------------------------------------------------------\n");
                differencesString.Append(entityString.ToString());
            }
            // Example: one New table T and one Missing view V give the Added heading, a dashed
            // rule and a line with the table's type and name T, then the Deleted heading, a rule
            // and a line with the view's type and name V. If every non-equal pair has some other
            // relation, the result is an empty string.
            return differencesString.ToString();
        }

        /// <summary>
        /// Casts both sides to Entity. A null side stays null, and a non-null object that is not an
        /// Entity throws InvalidCastException.
        /// </summary>
        private EntityPair CreateEntityPair(object leftEntity, object rightEntity, ObjectRelation pairRelation)
        {
            EntityPair entityPair = new EntityPair((Entity)leftEntity, (Entity)rightEntity);
            entityPair.ObjectRelation = pairRelation;
            return entityPair;
        }

        private string GetEntityPairDescription(EntityPair pair)
        {
            // The left entity is preferred. The right one is used only when the left is null, so a
            // pair that exists on one side still yields a line.
            if (pair.LeftEntity != null)
            {
                return string.Format("{0}: {1}\n", pair.LeftEntity.SqlObjectType, pair.LeftEntity.Name);
            }
            else if (pair.RightEntity != null)
            {
                return string.Format("{0}: {1}\n", pair.RightEntity.SqlObjectType, pair.RightEntity.Name);
            }
            // With both sides null, the code logs an error and returns an empty string, so the
            // pair adds nothing to the report and the run is not interrupted.
            SCMLog.Log.Error("MonitoringPlan.GetEntityPairDescription: Both entities are null.");
            return "";
        }
        /// <summary>
        /// Builds one message from the plan's short name, the full source and target paths, and the
        /// report. The email alert and the event log alert are decided separately, so both, either
        /// or neither may fire.
        /// </summary>
        private void GenerateDifferenceAlerts(int recno, SQLSchemaManager schemaManager, string alertString, RunPlanContext runContext)
        {
            // The report is appended right after the colon, and each section already begins with
            // blank lines.
            string messageFormat = "Maintenance Plan Name: {0}\n\nSource: {1}\nTarget: {2}\n\nDifference Alert(s):{3}";
            string message = string.Format(messageFormat, m_shortName, runContext.FullSourcePath(), runContext.FullTargetPath(), alertString);

            // Tests only the ALERT_ON_DIFFERENCE bit of the email flags. After sending, the detail
            // record recno is updated with m_emailSentToAddress and the report.
            if ((m_EmailAlertFlags & SQLAlertEvents.ALERT_ON_DIFFERENCE) != 0)
            {
                SentEmailAlert(schemaManager, message);
                schemaManager.UpdateExecutionHistoryDetailWithEmail(recno, m_emailSentToAddress, alertString);
            }
            // The event log check uses its own flag field. It writes only the report, without the
            // plan name and paths, then records the report against the same detail record.
            if ((m_EventLogAlertFlags & SQLAlertEvents.ALERT_ON_DIFFERENCE) != 0)
            {
                WriteAlertToEventLog(schemaManager, alertString);
                schemaManager.UpdateExecutionHistoryDetailWithEvent(recno, alertString);
            }
        }

        // The new RunPlan adds a ExecutionHistory record
        // This call performs the work for this specific type of plan and adds an ExecutionHistoryDetail record
        // The caller passes an ExecutionHistoryIndex, a source space index and a target space index
        // the caller then calls UpdateExecutionHistory
        public override int RunSubPlan(RunPlanContext runContext, SQLSchemaManager schemaManager)
        {
            // Resets the tally from any earlier run of this same plan object.
            m_noOfDifferences = 0;
            // recno is filled by AddExecutionHistoryDetail through ref, and every later update and
            // alert in this method refers to that record.
            int recno = 0;
            // The source path is recorded up front, so the detail record shows what was compared
            // even if the run then fails.
            int retVal = schemaManager.AddExecutionHistoryDetail(runContext.m_executionHistoryIndex, runContext.m_sourceSchemaMapIndex,
                                                                  runContext.m_targetSchemaMapIndex, m_compareSyncOptions, m_compareSyncObjectTypes,
                                                                  runContext.FullSourcePath(), runContext.FullTargetPath(), ref recno);
            // 1 is the success code throughout. On failure the method returns at once without
            // alerts, since there is no detail record to update.
            if (retVal != 1)
            {
                return retVal;
            }
            // The source is checked before the target. When both are missing, only the source
            // failure is recorded and alerted.
            if (runContext.m_sourceDB == null)
            {
                // An unregistered server gets its own status code; any other reason for a missing
                // schema is recorded as -1.
                if (runContext.m_bSourceNotRegistered)
                {
                    string reason = "Schema compare failed. " + runContext.m_sourceServer + " not registered";
                    // Each failure path follows the same order: update the detail record with
                    // status and reason, send error alerts, then return the same status code.
                    schemaManager.UpdateExecutionHistoryDetail(recno, SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED;
                }
                else
                {
                    string reason = "Schema compare failed. Database schema not loaded: " + runContext.m_sourceServer + "." + runContext.m_sourceDatabase;
                    schemaManager.UpdateExecutionHistoryDetail(recno, -1, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return -1;
                }
            }

            // Same checks and recording for the target side, using the target server and database
            // names.
            if (runContext.m_targetDB == null)
            {
                if (runContext.m_bTargetNotRegistered)
                {
                    string reason = "Schema compare failed. " + runContext.m_targetServer + " not registered";
                    schemaManager.UpdateExecutionHistoryDetail(recno, SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED;
                }
                else
                {
                    string reason = "Schema compare failed. Database schema not loaded: " + runContext.m_targetServer + "." + runContext.m_targetDatabase;
                    schemaManager.UpdateExecutionHistoryDetail(recno, -1, reason, 0);
                    GenerateErrorAlerts(recno, schemaManager, reason);
                    return -1;
                }
            }

            // Now compare the two databases
            SchemaCompare compareResults = null;
            // compareResults is filled through ref and is read only after a success code, so a
            // failed compare never reaches counting or saving.
            retVal = CompareDatabaseSchemas(runContext.m_sourceDB, runContext.m_targetDB, ref compareResults);
            if (retVal != 1)
            {
                string reason = "Schema compare failed.";
                schemaManager.UpdateExecutionHistoryDetail(recno, retVal, reason, 0);
                GenerateErrorAlerts(recno, schemaManager, reason);
                return retVal;
            }

            // Now count the number of differences
            CountDifferences(compareResults);

            // Save the comparison detail here
            retVal = schemaManager.SaveComparisonResults(recno, compareResults);
            // If saving fails, the count has already been computed but is never written; the
            // detail record instead gets the save failure code.
            if (retVal != 1)
            {
                string reason = "Storing comparison results failed.";
                schemaManager.UpdateExecutionHistoryDetail(recno, retVal, reason, 0);
                GenerateErrorAlerts(recno, schemaManager, reason);
                return retVal;
            }
            
            // Stores the count both as message text and as an unsigned 64-bit value. The count
            // cannot be negative, so the conversion cannot fail. For example, 3 differences give
            // the text 3 differences found and the value 3.
            retVal = schemaManager.UpdateExecutionHistoryDetail(recno, 1, m_noOfDifferences.ToString() + " differences found",
                                                     0, Convert.ToUInt64(m_noOfDifferences));

            // With zero differences, no report is built and no difference alerts are sent.
            if (m_noOfDifferences > 0)
            {
                string differencesString = GenerateDifferencesReport(compareResults);
                GenerateDifferenceAlerts(recno, schemaManager, differencesString, runContext);
            }

            // The result of the history update is checked only after the alerts, so alerts are
            // still sent even when writing the count failed, and that failure code is returned.
            if (retVal != 1)
            {
                return retVal;
            }

            return 1;
        }
        #endregion
    }
}
