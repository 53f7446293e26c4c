/*
 * Declares the plain record types the schema manager passes around: servers, managed databases,
 * scripts, captured schemas, schema maps, plans, plan membership, exclusion filters, comparison
 * details, execution history, log entries and alert settings. Each holds public fields with no
 * validation, and SQLServerInfo is the only one with a method. A zero in an index field can mean
 * "none": SynchronizationPlan.SetupPlanSource picks an archived schema when
 * m_sourceManagedDatabaseIndex is 0.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Data.SqlClient;
using mibeDex.mibeDexShared;
using mibeDex.ObjectSchema;

namespace SchemaManager
{
	#region SQLServerInfo

	[Serializable]
	public class SQLServerInfo
	{
		public	int		m_recNo;
		public	string	m_serverName;
		public	string	m_instanceName;
        public int m_loginType;
        public string m_loginUserName;
		public	string	m_password;
		public	bool	m_isLicensed;

		/// <summary>
		/// Both m_serverName and m_instanceName must be non-null, since each is trimmed; a blank or
		/// whitespace-only instance yields the server name alone. Example: server " SRV1 " with
		/// instance "SALES" gives "SRV1\SALES", and with instance "  " gives "SRV1".
		/// </summary>
		public string GetFullName()
		{
			if (m_instanceName.Trim().Length == 0)
			{
				return m_serverName.Trim();
			}
			else
			{
				return m_serverName.Trim() + "\\" + m_instanceName.Trim();
			}
		}
	}

	#endregion

	#region ManagedDatabase

	public class	ManagedDatabase
	{
		public	int		m_recNo;
		public	int		m_SQLServerInfoIndex;
		public	string	m_databaseName;
        public bool m_isAdhoc;
	}

	#endregion

	#region SQLScript

	public class SQLScript
	{
		public	int		m_recNo;
		public	byte[]	m_hash;
		public	int		m_scriptType;
		public	string	m_script;
	}

	#endregion

	#region ScriptExectionRecord

	/// <summary>
	/// Ties one source and target schema map pair to the pre-sync, sync and post-sync scripts run
	/// for it.
	/// </summary>
	public class ScriptExectionRecord
	{
		public	int		m_recNo;
		public	int		m_sourceSchemaMapIndex;
		public	int		m_targetSchemaMapIndex;
		public	int		m_preSyncScriptIndex;
		public	int		m_syncScriptIndex;
		public	int		m_postSyncScriptIndex;
	}

	#endregion

	#region RawSchema

	public class RawSchema
	{
		public	int		m_recNo;
		public	byte[]	m_hash;
		public	byte[]	m_schemaBuffer;
		public	string	m_mibeDexVersion;
		public	int		m_noOfTables;
		public	int		m_noOfViews;
		public	int		m_noOfSPs;
		public	int		m_noOfUsers;
		public	int		m_noOfRoles;
		public	int		m_noOfUserTypes;
		public	int		m_noOfUserFunctions;
		public	int		m_noOfCatalogs;
		public	int		m_noOfDefautls;
	}

	#endregion

	#region SchemaMap

	public class	SchemaMap
	{
		public	int		m_recNo;
		public	int		m_managedDatabaseIndex;			
		public	int		m_rawSchemaIndex;
		public	DateTime m_captureTime;
		public	string	m_label;
	}

	#endregion

	#region PlanType

	public class PlanType
	{
		public	int		m_recNo;
		public	string	m_planName;
	}

	#endregion

	#region SQLSchemaPlan
	public class SQLSchemaPlan 
	{
		public	int		m_recNo;
		public	string	m_shortName;
		public	int		m_versionNo;
		public	bool	m_bVisible;
		public	bool	m_bActive;
		public	string	m_longName;
		public	int		m_planTypeIndex;
		public	System.DateTime	m_creationTime;
		public	string	m_createdByUserName;
		public	System.DateTime	m_lastModifiedTime;
		public	string	m_lastModifiedByUserName;
		/// <summary>
		/// Bit flags; SynchronizationPlan.RunSubPlan ORs 0x04000000 into the plan's
		/// m_compareSyncOptions when a pre- or post-sync script is present.
		/// </summary>
		public	ulong		m_compareSyncObjectTypes;
		public	ulong		m_compareSyncOptions;
		/// <summary>
		/// 0 means the plan's source is the archived schema given by m_sourceSchemaMapIndex; any
		/// other value selects that live managed database, as SetupPlanSource shows.
		/// </summary>
		public	int		m_sourceManagedDatabaseIndex;
		public	int		m_sourceSchemaMapIndex;
		public	string	m_comments;
		/// <summary>
		/// Has no initializer, so it is null until a caller assigns a list.
		/// </summary>
		public	List<string> m_targetDatabases;
		public	int		m_preSyncScriptIndex;
		public	int		m_postSyncScriptIndex;
		public	int		m_scheduleType;
		public	System.DateTime	m_scheduleStartTime;
		public	int		m_scheduleContext1;
		public	int		m_scheduleContext2;
		public	int		m_scheduleContext3;
		public	int		m_scheduleContext4;
		public	int		m_retryIntervalMins;
        public  SQLAlertEvents m_EmailAlertFlag;
        public  String  m_emailSentToAddress;
        public  String  m_emailSubjectText;
        public  String  m_emailBody;
        public  SQLAlertEvents m_EventLogAlertFlags;
        public  int m_iEventNumber;
        public  int m_iEventType;
        public  String m_eventDetails;
	}

	#endregion

	#region PlanMembership
	public class PlanMembership
	{	
		public	int	m_recNo;	
		public	int m_planIndex;
		public	int m_managedDatabaseIndex;
	}
	#endregion

	#region ObjectExclusionFilter

	[Serializable]
	public class ObjectExclusionFilter
	{
		public	int		m_recNo;
		public int m_masterIndex;
		public	ulong	m_objectType;				// object type
		public	int		m_filterType;			// reg ex or sub string
		public	string	m_excludeFilter;

	}

	#endregion

	#region ComparisonResults

	public class ComparisonDetail
	{
		public	int		m_recNo;
		public	int		m_executionHistoryDetail;
		public	ulong	m_objectType;
		public	string	m_objectName;
		public	int		m_comparionResult;
		public	bool	m_bIsSync;
		
	}

	#endregion

	#region PlanExecutionHistory

	public class PlanExecutionHistory
	{
		public	int			m_recNo;
		public	int			m_planIndex;
		public	DateTime	m_executionTime;
		public	int			m_executionResult;
		public	string		m_executionSummary;
		public	int			m_sourceSchemaIndex;
		public	int			m_targetSchemaIndex;
	}
	#endregion

	#region SSMLogEntry
	public class SSMLogEntry
	{
		public int m_recNo;
		public DateTime m_writeTime;
		public int m_referringObjectIndex;
		public SSMLogEntryType m_entryType;
		public string m_entryText;		
	}
	#endregion

	#region AlertConfiguration

	public class AlertConfiguration
	{
		public int		m_recNo;
		public string	m_SMTPServer;
		public int		m_SMTPPort;
		public string	m_userName;
		public string	m_password;
		public string	m_sendFromEmail;
		public string	m_sendFromName;
	}

	#endregion
}
