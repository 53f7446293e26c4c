/*
 * Defines integer status values as constants in three classes: general operation status codes,
 * event source classes and ad hoc execution results. In the status codes, failures are negative
 * and success or non-error outcomes are positive. Methods such as SynchronizationPlan.RunSubPlan
 * return and store these ints rather than throwing. The three sets reuse the same small numbers,
 * so an int's meaning depends on which set it came from.
 */
using System.Resources;

namespace SchemaManager
{
	#region Status Codes
	#region SQLSchemaStatusCodes

	public class SQLSchemaStatusCodes
	{
		/// <summary>
		/// Failure codes run from -1 down to -66 with no gaps or repeats; a new failure takes the
		/// next unused value, -67, since codes are written into execution history details and
		/// existing numbers may already be stored.
		/// </summary>
		public const	int	  SM_DATABASENOTFOUND					= -1;
		public const	int	  SM_SERVERNOTFOUND						= -2;
		public const	int	  SM_LOGINFAILED						= -3;
		public const	int	  SM_LOGINFAILEDPASSWORDEXPIRED			= -4;
		public const	int	  SM_SERVERNAMENOTSET					= -5;
		public const	int	  SM_TEMPORARYFILEHASBEENDELETE			= -6;
		public const	int	  SM_REPOSITORYHASNOTBEENALLOCATED		= -7;
		public const	int	  SM_UNKNOWNCONNECTERROR				= -8;
		public const	int	  SM_SAVEDSCHEMANOTFOUND				= -9;
		public const	int	  SM_RAWSCHEMASEARCHCRITERIAINVALID		= -10;
        public const    int   SM_PLANTABLEISEMPTY                   = -11;
        public const    int   SM_MANAGEDDATABASERECORDNOTFOUND      = -12;
        public const    int   SM_NULLCONNECTIONPASSEDIN             = -13;
        public const    int   SM_RECORDLOCKED                       = -14;
        public const    int   SM_SPFAILEDADDINGSCHEMA               = -15;
        public const    int   SM_SCRIPTSEARCHCRITERIAINVALID        = -16;
        public const    int   SM_SCRIPTEXECUTIONSEARCHCRITERIAINVALID = -17;
        public const    int   SM_ADHOCSCRIPTEXECUTIONERROR          = -18;
        public const    int   SM_PLANSEARCHCRITERIAINVALID          = -19;
        public const    int   SM_ATTEMPTEDTORESOLVESOURCESCHEMAONANONETYPE    = -20;
        public const    int   SM_UNABLETOBUILDSCHEMAFROMREPOSITORY  =-21;
        public const    int   SM_FAILURETOGETALLPLANDETAILSFORVIEW  =-22;
        public const    int   SM_FAILURETOGETTYPEDPLANDETAILSFORVIEW = -23;
        public const    int   SM_UNABLETORENAMEPLAN                 = -24;
        public const    int   SM_SYNCHRONIZATIONFAILED              = -25;
        public const    int   SM_SCRIPTEXECUTEFAILED                = -26;
        public const    int   SM_PRESYNCSCRIPTEXECUTEFAILED         = -27;
        public const    int   SM_SYNCSCRIPTEXECUTEFAILED            = -28;
        public const    int   SM_POSTSYNCSCRIPTEXECUTEFAILED        = -29;
        public const    int   SM_UNABLETOGETPLANHISTORYDETAILS      = -30;
        public const    int   SM_UNABLETOENUMMANAGEDDATABASES       = -31;
        public const    int   SM_UNABLETOENUMSERVEREXECUTIONHISTORY = -32;
        public const    int   SM_UNABLETOENUMDATABASEEXECUTIONHISTORY = -33;
        public const    int   SM_UNABLETOENUMPLANLASTEXECUTIONBYDB  = -34;
        public const    int   SM_UNABLETOGETDATABASELOCATIONFROMSCHEMAMAPINDEX   = -35;
        public const    int   SM_UNABLETOENUMEXECUTIONHISTORYFORAMANAGEDDBANDPLAN = -36;
        public const    int   SM_UNABLETOGETEXECUTIONHISTORY        = -37;
        public const    int   SM_UNABLETOGETSCRIPTEXECUTIONHISTORYLOG   = -38;
        public const    int   SM_UNABLETOENUMCOMPARISONDETAILS      = -39;
        public const    int   SM_FAILURETOENUMACTIVEPLANS           = -40;
        public const    int   SM_FAILURETOGETHOMEPAGESUMMARY        = -41;
        public const    int   SM_FAILURETOGETDBCOMPLIANCECOUNTS     = -42;
        public const    int   SM_FAILURETOCREATEDATABASEFORROLLOUT  = -43;
        public const    int   SM_FAILURETODROPDATABASEFORFAILEDROLLOUT   = -44;
        public const    int   SM_FAILURETOFINDLABELTOUPDATE         = -45;
        public const    int   SM_FAILURETOFGENERATEREPORT           = -46;
        public const    int   SM_FAILURETTOREADDATABASESCHEMA       = -47;
        public const    int   SM_FAILEDSECURITYCHECK                 = -48;
        public const int SM_SERVERNOTREGISTERED = -49;
        public const int SM_LICENSEHASEXPIRED = -50;
        public const int SM_UNABLETOCREATEREPOSITORY = -51;
        public const int SM_UNABLETOGETREPOSITORYVERSION = -52;
        public const int SM_UNABLETOSNAPSHOTSCHEMA = -53;
        public const int SM_FAILURETOGETDBSOUTOFCOMPLIANCE = -54;
        public const int SM_SUBPLANFAILED = -55;
        public const int SM_FAILURETOGETDATABASEVIEW = -56;
        public const int SM_FAILURETOGETSERVERVIEW = -57;
        public const int SM_FAILURETOGETALERTCONFIGURATION = -58;
        public const int SM_FAILURETOSETALERTCONFIGURATION = -59;
        public const int SM_UNABLETOGETALERTACTIVITY = -60;
        public const int SM_FAILURETOGETPLANVIEW = -61;
        public const int SM_FAILURETOREGISTERSERVERVIOLATESLICENSE = -62;
        public const int SM_FAILURETOGETPLANSCHEDULEDETAILS = -63;
        public const int SM_FAILURETOGENERATESYNCSCRIPT = -64;
        public const int SM_FAILURETOLOADDATABASEFROMFILE = -65;
        /// <summary>
        /// Returned by SynchronizationPlan.RunSubPlan when the source snapshot is older than
        /// version 3.0 and the target is 3.0 or newer.
        /// </summary>
        public const int SM_INCOMPATIBLENSNAPSHOTVERSIONS = -66;
        
		/// <summary>
		/// Success is 1 rather than 0, so callers must compare against SM_SUCCESS instead of
		/// testing for zero; no code in this class is 0.
		/// </summary>
		public const	int	  SM_SUCCESS							= 1;
		/// <summary>
		/// Positive but not SM_SUCCESS: a check written as != SM_SUCCESS, as RunSubPlan uses,
		/// treats these two as failures and returns them, while a check for &lt; 0 lets them pass.
		/// </summary>
		public const	int	  SM_RECORDALREADYEXISTS				= 2;
        public const int      SM_PLANCREATIONCANCELLED              = 3;
	}

	#endregion

	#region SQLEventSourceClass

	/// <summary>
	/// Its values 1 to 3 coincide with SM_SUCCESS, SM_RECORDALREADYEXISTS and
	/// SM_PLANCREATIONCANCELLED, so an event source class must not be passed where a status code is
	/// expected.
	/// </summary>
	public class SQLEventSourceClass
	{
		public const	int	  SM_EVENTCLASS_UI						= 1;
		public const	int	  SM_EVENTCLASS_SERVICEADHOC			= 2;
		public const	int	  SM_EVENTCLASS_SERVICE					= 3;
	}

	#endregion

	#region SQLAdHocExecutionResult

	/// <summary>
	/// A separate result set: its success value equals SM_SUCCESS, but its -1 for a login failure
	/// equals SM_DATABASENOTFOUND, so only the success case reads the same when compared with
	/// SQLSchemaStatusCodes.
	/// </summary>
	public class SQLAdHocExecutionResult
	{
		public const	int	  SM_ADHOCEXECUTIONRESULTSUCCESS				= 1;
		public const	int	  SM_ADHOCEXECUTIONRESULTLOGINFAILURE		= -1;
	}

	#endregion
	#endregion
}
