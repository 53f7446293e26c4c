namespace SchemaManager
{
    /// <summary>
    /// Maintenance plan types affects what the user can select in a maintenance plan
    /// </summary>
    public enum SQLPlanType
    {
        SM_ADHOC = 0,
        SM_MONITORING = 1,
        SM_VERSION_CONTROL = 2,
        SM_SYNCHRONIZATION = 3
    };

    /// <summary>
    /// Scrips can be run before or after a sync
    /// </summary>
    public enum SQLScriptType
    {
        SM_SCRIPT_PRESYNC = 1,
        SM_SCRIPT_POSTSYNC = 2,
        SM_SCRIPT_SYNC = 3
    };

    /// <summary>
    /// A person can be sent an alert when no difference are found; ALERT_NONE is a channel that is
    /// on with no condition chosen yet
    /// </summary>
    public enum SQLAlertEvents
    {
        /// <summary>
        /// ALERT_NONE (0) differs from ALERT_OFF (1). The two conditions, 2 and 4, occupy distinct
        /// bits.
        /// </summary>
        ALERT_NONE = 0,
        ALERT_OFF = 1,
        ALERT_ON_ERROR = 2,
        ALERT_ON_DIFFERENCE = 4
    };

    /// <summary>
    /// Used on results grids
    /// </summary>
    public enum SSMLogEntryType
    {
        Error = 1,
        Information = 2,
        Audit = 3
    }

    /// <summary>
    /// Useful for telling the difference between a plan executed successfully with differences
    /// or not
    /// </summary>
    public enum SQLPlanExecutionResult
    {
        SM_PLAN_SUCCESS = 1 ,       // SQLMessageCodes.SM_PLAN_EXECUTED
        /// <summary>
        /// This member has the implicit value 2.
        /// </summary>
        SM_PLAN_FAILED               // SQLMessageCodes.SM_PLAN_NOT_EXECUTED
    };

    /// <summary>
    /// Useful to be able to indicate a new schema that does not exist, etc.
    /// </summary>
    public enum SQLSourceType
    {
        /// <summary>
        /// Numbering starts at 1, so default(SQLSourceType), which is 0, matches no named member.
        /// </summary>
        SM_LIVE_DB = 1,
          SM_ARCHIVED_SCHEMA = 2,
        SM_SELF = 3,            // avoid costly lookups
        SM_NONE = 4
    };
}
