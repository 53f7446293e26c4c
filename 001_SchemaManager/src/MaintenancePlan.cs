/*
 * Runs a schema maintenance plan and raises alerts when it goes wrong. A concrete subclass
 * supplies the source setup and the per-target work through the two abstract methods. RunPlan
 * records an execution history entry and saves the exclusion filters, then loads the source
 * schema. For each target it snapshots the target schema and calls RunSubPlan with a shared
 * RunPlanContext. CompareDatabaseSchemas is the comparison step that subclasses can call with the
 * loaded schemas and the plan's type, option and exclusion settings. GenerateErrorAlerts sends a
 * failure by e-mail, to the Windows event log, or both, according to the two alert flag sets.
 */
using System;
using System.Collections.Generic;
using mibeDex.SchemaCompare;
using mibeDex.ObjectSchema;
using SchemaManager;
using System.Diagnostics;
using Utility;
using System.Net.Mail;
using System.Net;
using mibeDex.mibeDexShared;
using mibeDex.ObjectSchema.Extension;

namespace SchemaManager
{
    /// <summary>
    /// Plan settings are public fields that callers read and write directly; status codes use 1 for
    /// success throughout.
    /// </summary>
    public abstract class MaintenancePlan
    {
        public int m_recNo;

        public bool m_bVisible;
        public bool m_bActive;
        public String m_shortName;
        public String m_longName;
        public String m_comments;
        public SQLPlanType m_planType;
        public DateTime m_creationTime;
        public String m_createdByUserName;
        public DateTime m_lastModifiedTime;
        public String m_lastModifiedByUserName;
        /// <summary>
        /// Bitmask of object types to compare, passed unchanged as a long to
        /// SchemaCompare.SchemaObjects.
        /// </summary>
        public UInt64 m_compareSyncObjectTypes;
        /// <summary>
        /// Keyed by a UInt64 mask of object types; each entry becomes one identifier-list filter in
        /// CompareDatabaseSchemas.
        /// </summary>
        public ObjectExcludeLists m_excludeLists;
        public UInt64 m_compareSyncOptions;
        /// <summary>
        /// For SM_SELF plans RunPlan overwrites this source's server and database with each target
        /// in turn, so afterwards it holds the last target's values.
        /// </summary>
        public DatabaseSource m_source;
        public List<DatabaseLocation> m_targetDatabases;
        public String m_preSyncScript;
        public String m_postSyncScript;
        public ScheduleDetails m_schedule;

        public SQLAlertEvents m_EmailAlertFlags;
        public string m_emailSentToAddress;
        public string m_emailSubjectText;
        public string m_emailBody;

        //Event Log SQL Server Event
        public SQLAlertEvents m_EventLogAlertFlags;
        public int m_iEventNumber;
        public int m_iEventType;
        public string m_eventDetails;

        public abstract void SetupPlanSource(SQLSchemaPlan plan);

        public abstract int RunSubPlan(RunPlanContext runContext, SQLSchemaManager schemaManager);

        /// <summary>
        /// Every string starts as "" so later Trim and Split calls on these fields cannot hit null.
        /// </summary>
        public MaintenancePlan()
        {
            m_shortName = "";
            m_longName = "";
            m_comments = "";
            m_createdByUserName = "";
            m_lastModifiedByUserName = "";

            m_preSyncScript = "";
            m_postSyncScript = "";

            m_emailSentToAddress = "";
            m_emailSubjectText = "";
            m_emailBody = "";
            m_eventDetails = "";
        }

        /// <summary>
        /// Text fields are trimmed on copy, so a null string in the plan throws
        /// NullReferenceException here; the e-mail and event text fields are copied untrimmed.
        /// </summary>
        protected MaintenancePlan(SQLSchemaPlan plan)
        {
            m_recNo = plan.m_recNo;
            m_bActive = plan.m_bActive;
            m_bVisible = plan.m_bVisible;

            m_shortName = plan.m_shortName.Trim();
            m_longName = plan.m_longName.Trim();
            m_comments = plan.m_comments.Trim();
            // The integer index is cast without a range check, so an unknown index yields an
            // undefined enum value rather than an error.
            m_planType = (SQLPlanType)plan.m_planTypeIndex;
            m_creationTime = plan.m_creationTime;
            m_createdByUserName = plan.m_createdByUserName.Trim();
            m_lastModifiedTime = plan.m_lastModifiedTime;
            m_lastModifiedByUserName = plan.m_lastModifiedByUserName.Trim();

            m_compareSyncObjectTypes = plan.m_compareSyncObjectTypes;
            m_compareSyncOptions = plan.m_compareSyncOptions;

            m_schedule = new ScheduleDetails();
            m_schedule.m_scheduleType = (ScheduleDetails.SCHEDULETYPE)plan.m_scheduleType;
            m_schedule.m_starttime = plan.m_scheduleStartTime;
            m_schedule.m_schedulecontext1 = plan.m_scheduleContext1;
            m_schedule.m_schedulecontext2 = plan.m_scheduleContext2;
            m_schedule.m_schedulecontext3 = plan.m_scheduleContext3;
            m_schedule.m_schedulecontext4 = plan.m_scheduleContext4;

            m_EmailAlertFlags = plan.m_EmailAlertFlag;
            m_emailSentToAddress = plan.m_emailSentToAddress;
            m_emailSubjectText = plan.m_emailSubjectText;
            m_emailBody = plan.m_emailBody;

            m_EventLogAlertFlags = plan.m_EventLogAlertFlags;
            m_iEventNumber = plan.m_iEventNumber;
            m_iEventType = plan.m_iEventType;
            m_eventDetails = plan.m_eventDetails;

            // The exclusion lists, source and target list are created empty and are not filled
            // from the plan in this constructor.
            m_excludeLists = new ObjectExcludeLists();

            m_source = new DatabaseSource();
            m_targetDatabases = new List<DatabaseLocation>();
        }


        public void WriteAlertToEventLog(SQLSchemaManager schemaManager, string alertString)
        {
            // The entry is written only when the ALERT_OFF bit is clear; a failed write is logged
            // and never thrown to the caller.
            if ((m_EventLogAlertFlags & SQLAlertEvents.ALERT_OFF) == 0)
            {
                try
                {
                    EventLog.WriteEntry("SQL Change Manager", alertString, EventLogEntryType.Information, 1);
                }
                catch (Exception)
                {
                    SCMLog.Log.Error("Unable to write to the event log.");
                }
            }
        }
        public void SentEmailAlert(SQLSchemaManager schemaManager, string alertString)
        {
            // The e-mail is sent only when the ALERT_OFF bit is clear. The SMTP settings are read
            // fresh from the schema manager on each call.
            if ((m_EmailAlertFlags & SQLAlertEvents.ALERT_OFF) == 0)
            {
                //send email
                AlertConfiguration alert = new AlertConfiguration();
                schemaManager.GetAlertConfiguation(ref alert);
                if (alert.m_SMTPServer.Trim().Length == 0)
                {
                    SCMLog.Log.Error("Unable to send e-mail alert since there is no configured SMTP server.");
                    return;
                }

                SmtpClient client = new SmtpClient(alert.m_SMTPServer, alert.m_SMTPPort);
                // An empty user name sends without logging on (Mono's SmtpClient has no Windows
                // default credentials); otherwise the stored name and password are sent.
                if (alert.m_userName.Trim().Length == 0)
                {
                    client.Credentials = null;
                }
                else
                {
                    // Default credentials are turned off so that the stored user name and password
                    // are used.
                    client.UseDefaultCredentials = false;
                    client.Credentials = new NetworkCredential(alert.m_userName, alert.m_password);
                }

                MailAddress fromSender = null;
                // A bad sender address ends the method before any mail is sent, because every
                // message shares this one sender.
                try
                {
                    fromSender = new MailAddress(alert.m_sendFromEmail, alert.m_sendFromName); 
                }
                catch( Exception ex)
                {
                    SCMLog.Log.Error(ex.Message);
                    return;
                }
                string[] sendToEmailArray = m_emailSentToAddress.Split(new char[] {';'});
                foreach (string sendToEmail in sendToEmailArray)
                {
                    MailAddress toRecipient;
                    try
                    {
                        toRecipient = new MailAddress(sendToEmail.Trim());
                    }
                    catch (Exception ex)
                    {
                        SCMLog.Log.Error(ex.Message);
                        continue;
                    }

                    MailMessage email = new MailMessage(fromSender, toRecipient);
                    // The subject is fixed text, and the body is the alert string passed in.
                    email.Subject = "SQL change manager Alert";
                    email.Body = alertString;

                    try
                    {
                        client.Send(email);

                    }
                    catch (Exception exp)
                    {
                        // The inner exception's message is preferred when one exists, and the full
                        // exception is logged after it. The loop then goes on to the next
                        // recipient.
                        string strErrorMsg = (exp.InnerException != null ? exp.InnerException.Message : exp.Message);
                        SCMLog.Log.Error("Send Mail failed. Details: " + strErrorMsg);
                        SCMLog.Log.Error(exp);
                    }
                }
            }
        }

        /// <summary>
        /// The e-mail gets the plan name wrapped around the error, while the event log and the
        /// history detail get the bare error. For example, plan "Nightly" with error "Timeout"
        /// e-mails "Maintenance Plan Name: Nightly", a blank line, then "Error: Timeout". Each
        /// channel is gated by its own ALERT_ON_ERROR bit, and the history row is updated even if
        /// sending fails.
        /// </summary>
        public void GenerateErrorAlerts(int recno, SQLSchemaManager schemaManager, string alertString)
        {
            string boilerPlateTemplate = "Maintenance Plan Name: {0}\n\nError: {1}";

            string alert = string.Format(boilerPlateTemplate, m_shortName, alertString);

            if((m_EmailAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) != 0)
            {
                SentEmailAlert(schemaManager, alert);
                schemaManager.UpdateExecutionHistoryDetailWithEmail(recno, m_emailSentToAddress, alertString);
            }

            if ((m_EventLogAlertFlags & SQLAlertEvents.ALERT_ON_ERROR) != 0)
            {
                WriteAlertToEventLog(schemaManager, alertString);
                schemaManager.UpdateExecutionHistoryDetailWithEvent(recno, alertString);
            }
        }
        /// <summary>
        /// A SM_SELF source reports success without loading anything; RunPlan resolves it per
        /// target through GetSelfSchema.
        /// </summary>
        public virtual int GetSourceSchema(SQLSchemaManager schemaManager, ref DatabaseSource source, string label, ref SSMDatabase database)
        {
            if (source.m_sourceType != SQLSourceType.SM_SELF)
                return schemaManager.GetSourceSchema (ref source, label, ref database);

            return 1;
        }
        /// <summary>
        /// Loads the target's own stored schema as the comparison source. If the target has no
        /// managed record yet, a snapshot is taken and the schema is loaded again. The snapshot
        /// index is not kept, because the reload finds the new snapshot through targetAsSource.
        /// </summary>
        public virtual int GetSelfSchema(SQLSchemaManager schemaManager, ref DatabaseSource targetAsSource, string label, ref SSMDatabase database)
        {
            int iRet = schemaManager.GetSourceSchema(ref targetAsSource, label, ref database);
            int snapshotIndex = 0;

            //No baseline exists, create a snapshot now to simulate the first run.


            if (iRet == SQLSchemaStatusCodes.SM_MANAGEDDATABASERECORDNOTFOUND)
            {
                iRet = schemaManager.SnapshotSchema(targetAsSource.m_fullServerName, targetAsSource.m_databaseName, label, false, ref snapshotIndex);
                if (iRet != 1)
                    return iRet;

                iRet = schemaManager.GetSourceSchema(ref targetAsSource, label, ref database);

                if (iRet != 1)
                    return iRet;
            }
            else if (iRet != 1)
            {
                return iRet;
            }

            return 1;
        }

        /// <summary>
        /// Setup failures in the history record or the filter save return at once with that code. A
        /// failure on one target marks the run failed and moves on to the next target. With no
        /// targets, nothing runs and the run is recorded as a success.
        /// </summary>
        public int RunPlan(SQLSchemaManager schemaManager, bool bIsScheduled)
        {
            bool hasError = false;
            RunPlanContext context = new RunPlanContext();

            //Add record for plan execution
            int iRet = schemaManager.AddPlanExecutionHistory(m_recNo, bIsScheduled, ref context.m_executionHistoryIndex);
            if (iRet != 1)
                return iRet;


            //Save exclusion filters
            iRet = schemaManager.SaveExclusionFilters(context.m_executionHistoryIndex, m_excludeLists);
            if (iRet != 1)
                return iRet;


            string strLabel = "Source for " + m_shortName;
            // An unregistered source server is only flagged in the context; the run still goes on.
            iRet = GetSourceSchema(schemaManager, ref m_source, strLabel, ref context.m_sourceDB);
            if (iRet == SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED)
            {
                context.m_bSourceNotRegistered = true;
            }

            context.m_sourceServer = m_source.m_fullServerName;
            context.m_sourceDatabase = m_source.m_databaseName;
            context.m_sourceSchemaMapIndex = m_source.m_archiveIndex;


     

            foreach (DatabaseLocation target in m_targetDatabases)
            {
                //Get the source and target databases
                if (m_source.m_sourceType == SQLSourceType.SM_SELF)
                {
                    m_source.m_fullServerName = target.m_fullServerName;
                    m_source.m_databaseName = target.m_databaseName;

                    // For SM_SELF each target is compared against its own baseline, so the source
                    // fields in the context are refreshed on every pass.
                    iRet = GetSelfSchema(schemaManager, ref m_source, "Automatic baseline created.", ref context.m_sourceDB);
                    if (iRet == SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED)
                    {
                        context.m_bSourceNotRegistered = true;
                    }

                    context.m_sourceServer = m_source.m_fullServerName;
                    context.m_sourceDatabase = m_source.m_databaseName;
                    context.m_sourceSchemaMapIndex = m_source.m_archiveIndex;
                }

                string targetLabel = "Saved schema for " + m_shortName;
                context.m_targetServer = target.m_fullServerName;
                context.m_targetDatabase = target.m_databaseName;

                SCMLog.Log.Info("going to attempt to get a snapshot for "+ target.m_fullServerName + "." + target.m_databaseName);
                // A fresh snapshot of the target is stored under the plan's label, and its
                // schema-map index is written into the context.
                iRet = schemaManager.SnapshotSchema(target.m_fullServerName, target.m_databaseName, targetLabel, false, ref context.m_targetSchemaMapIndex);
                if (iRet == SQLSchemaStatusCodes.SM_SERVERNOTREGISTERED)
                {
                    context.m_bTargetNotRegistered = true;
                }

                if (iRet == 1)
                {
                    // A failure to rebuild a snapshot that was stored successfully skips this
                    // target's sub plan.
                    iRet = schemaManager.BuildDatabaseSchemaFromRepository(context.m_targetSchemaMapIndex, ref context.m_targetDB);
                    if (iRet != 1)
                    {
                        SCMLog.Log.Error("BuildDatabaseSchemaFromRepository for sub plan execution failed: " + iRet);
                        hasError = true;

                        continue;
                    }
                }
                else
                {
                    //continue with empty database

                    context.m_targetDB = null;
                    // If the snapshot fails, the sub plan still runs with a null target database
                    // and index 0, so RunSubPlan must accept an empty target.
                    context.m_targetSchemaMapIndex = 0;
                }


                SCMLog.Log.Info("Running Sub Plan with source: " + context.FullSourcePath() + " Index: " + context.m_sourceSchemaMapIndex.ToString() + ". Target " + context.FullTargetPath() + " Index: " + context.m_targetSchemaMapIndex.ToString());
                iRet = RunSubPlan(context, schemaManager);
                if (iRet != 1)
                {
                    SCMLog.Log.Error("Sub Plan execution failed: " + iRet);
                    hasError = true;

                    continue;
                }

                //move to next target
            }


            //update plan execution status
            iRet = schemaManager.UpdatePlanExecutionHistory(context.m_executionHistoryIndex, hasError ? SQLPlanExecutionResult.SM_PLAN_FAILED : SQLPlanExecutionResult.SM_PLAN_SUCCESS, hasError ? "Failed" : "Success");
            
            // The returned code depends only on whether any target failed; the history update's
            // own code does not change it.
            if(hasError)
                return SQLSchemaStatusCodes.SM_SUBPLANFAILED;

            return 1;
        }

        public virtual int CompareDatabaseSchemas(SSMDatabase sourceDB, SSMDatabase targetDB, ref SchemaCompare schemaCompare)
        {
            // Case is ignored only when neither database is case-sensitive. A single
            // case-sensitive side makes the filters match case exactly.
            bool bIgnoreCase = !((sourceDB.DBOption.IsCaseSensitive == true) || (targetDB.DBOption.IsCaseSensitive == true));


            SchemaFilterCollection filters = new SchemaFilterCollection();


            foreach (KeyValuePair<UInt64, List<SchemaFilterItem>> pair in m_excludeLists)
            {
                // The UInt64 mask goes through long to become ObjectType, so the same bits select
                // every object type that this list's identifiers apply to.
                ObjectType combinedTypes = (ObjectType)(long)(pair.Key);
                SchemaFilter filter = new SchemaFilter(combinedTypes, SchemaFilterValidation.SchemaFilterValidation_IdentifierList);
                filter.IgnoreCase = bIgnoreCase;
                foreach (SchemaFilterItem item in pair.Value)
                {
                    filter.FilterItems.Add(item);
                }

                filters.Add(filter);
            }


            schemaCompare = new SchemaCompare(sourceDB, targetDB);

            schemaCompare.SchemaObjects = (long)m_compareSyncObjectTypes;
            schemaCompare.SchemaOptions = (long)m_compareSyncOptions;

            schemaCompare.SchemaFilters = filters;

            // Read, pair, compare and synchronize run in this order inside one try block. An
            // exception from any of them is logged and returns -64, with the schemaCompare already
            // assigned to the caller.
            try
            {
                schemaCompare.ReadSchema();
                schemaCompare.PairObjects();

                schemaCompare.CompareSchema();

                
                SchemaScriptFormats.SetAPIDescription("SQL change manager");
                schemaCompare.SynchronizeSchema(); 
            }
            catch (Exception exp)
            {
                SCMLog.Log.Error("Compare schema exception thrown", exp);

                return -64;
            }
            return 1;
        }
    }
}
