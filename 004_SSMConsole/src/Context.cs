using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;


using mibeDex;
using mibeDex.ObjectSchema;
using mibeDex.SchemaCompare;

using SchemaManager;

using Infragistics.Win.UltraWinGrid;

namespace SSMConsole
{
    //*************************************************************
    /// <summary>
    /// SCM UI context object - passed to all dialogs etc
    /// </summary>
    public class SSMContext
    {
        //*************************************************************
        /// <summary>
        /// Connection to underlying mibeDex schema compare engine
        /// </summary>
        public mibeDexApplication m_SQLApp;
        //*************************************************************
        /// <summary>
        /// A representation of the working repository, at it's simplest
        /// a database schema or an expanded dependency tree.
        /// </summary>
        public SchemaManager.SQLSchemaManager m_schemaManager;                
        //*************************************************************
        /// <summary>
        /// The object for accessing the schema manager service
        /// </summary>
        public ExposedServiceRoutines m_SSMService;
        //*************************************************************
        /// <summary>
        /// The path (local to the service) to the xml file
        /// that the service is currently using for configuratino
        /// </summary>
        public string m_servicePath;
        //*************************************************************
        /// <summary>
        /// True if the context is in the reconnect dialog
        /// an we don't want to get stuck in a reconnect loop querying
        /// the availability of the service
        /// </summary>
        public bool m_bInReconnectDialog;
        //*************************************************************
        /// <summary>
        /// The physical path to the repository
        /// </summary>
        private string m_repositoryPath;
        //*************************************************************
        /// <summary>
        /// A constructor for a new context
        /// </summary>
        public SSMContext()
        {
            // The strings start empty, not null, because GetRepositoryPath and TestAndReconnect
            // call Trim on them with no null check.
            m_SQLApp = null;
            m_schemaManager = null;
            m_SSMService = null;
            m_servicePath = "";
            m_bInReconnectDialog = false;
            m_repositoryPath = "";
        }
        //*************************************************************
        /// <summary>
        /// Retrieves the point in the file system designated as the repository location
        /// </summary>
        public string GetRepositoryPath()
        {
            // Get the file path to the repository
            if (m_repositoryPath.Trim().Length == 0)
            {
                // The path is fetched lazily and cached. A blank or whitespace-only cache triggers
                // a service call, so m_SSMService must already be connected. The argument 12 is
                // passed unchanged, both here and in TestAndReconnect.
                m_repositoryPath = m_SSMService.GetRepositoryPath(12);
            }
            return m_repositoryPath;
        }
        //*************************************************************
        /// <summary>
        /// tests to see whether the service is available and connects to
        /// the repository. If not, the user is given a dialog showing details
        /// and likelihood of reconnect.
        /// </summary>
        public bool TestAndReconnect()
        {
            // Re-entry guard: while the reconnect dialog is up, a nested call answers false at
            // once instead of opening a second dialog or looping on the service check.
            if (m_bInReconnectDialog)
            {
                return false;
            }

            // The flag is cleared before every return below (repository unreachable, dialog
            // cancelled, success), so a later call can test and reconnect again.
            m_bInReconnectDialog = true;
            // With no service path there is nothing to reconnect to. Application.Exit only asks
            // the message loop to stop, so execution carries on into the loop below.
            if (m_servicePath.Trim().Length == 0)
            {
                SCMLog.Log.Error("Attempting to test and reconnect to a service on a blank machine name.");
                Application.Exit() ;
            }

            // The loop runs until a service call succeeds or the user cancels the reconnect
            // dialog. A null service skips the test and goes straight to the dialog.
            bool bShowReconnect = true;
            string reportString = "";
            while (bShowReconnect)
            {
                if (m_SSMService != null)
                {
                    try
                    {
                        string errorText = "";
                        // The service answered but cannot reach the repository. That is treated as
                        // final: the proxy is dropped and the user is not offered a reconnect.
                        bool connected = m_SSMService.TestServiceConnectionIsValid(ref errorText);
                        if (!connected)
                        {
                            System.Windows.Forms.MessageBox.Show("The SQL change manager service is unable to connect to the repository.\n Please correct the problem and try again.",
                                                          "Service error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SCMLog.Log.Error("The service can NOT connect to the repository.");
                            m_SSMService = null;
                            m_bInReconnectDialog = false;
                            return false;
                        }
                        // Refreshing the cached repository path is part of the health check. The
                        // loop is left only after this call also succeeds, so a throw here counts
                        // as a failed connection.
                        string path = m_SSMService.GetRepositoryPath(12);
                        bShowReconnect = false;
                        m_repositoryPath = path;
                    }
                    catch (Exception testEx)
                    {
                        SCMLog.Log.Error("Connection test call failed trying to connect to: " + m_servicePath + " Details: " + testEx.Message);
                        // The message and stack trace are passed on to the reconnect dialog so the
                        // user can see why the call failed.
                        reportString = testEx.Message + testEx.StackTrace;
                    }
                }

                if (bShowReconnect)
                {
                    ReconnectDlg dlgReconnect = new ReconnectDlg(this, reportString);
                    if (dlgReconnect.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        m_bInReconnectDialog = false;
                        return false;
                    }
                    // A failed connect can return null. In that case the next pass skips the test
                    // and shows the dialog again with the new report text.
                    m_SSMService = SSMSupport.ConnectToService(m_servicePath, ref reportString);
                }
            }
            m_bInReconnectDialog = false;
            return true;
        }
    }

    //*************************************************************
    /// <summary>
    /// A list of databases to hint at in the UI when opening a specific
    /// object involved in synchronization.
    /// </summary>
    public class WizardPreselects
    {
        public WizardPreselects(string serverName, string databaseName)
        {
            m_serverName = serverName;
            m_databaseName = databaseName;
        }
        public string m_serverName;
        public string m_databaseName;
    }

    //*************************************************************
    /// <summary>
    /// A wrapper for all the information needed to perform a compare
    /// and synchronization
    /// </summary>
    public class CompareParameters
    {
        private SSMContext m_context;

        //*************************************************************
        /// <summary>
        /// Default constructor
        /// </summary>        
        public CompareParameters(SSMContext context)
        {
            m_context = context;
            m_bSyncLeftToRight = true;
            // Default masks. Only the m_compareOptions bits listed in MibeDexOptionsCheckedListBox
            // and the m_objectsToCompare bits in the object mask list show up as checks. The view
            // object filter copies the compare mask, so by default it shows the same object types.
            m_compareOptions = 620958809971UL;
            m_objectsToCompare = 4502496833044476UL;
            m_source = new DatabaseSource();
            m_target = new DatabaseSource();
            m_excludeLists = new ObjectExcludeLists();
            m_viewObjectFilters = m_objectsToCompare;
            // 15 sets the low four relation-filter bits (1|2|4|8).
            m_viewRelationFilters = 15UL;
            m_bSyncLeftToRight = true;
            m_bIsRepair = false;
        }
        //*************************************************************
        /// <summary>
        /// This method takes a snap shot of the current database and
        /// then loads it and expands it to a full catalog
        /// </summary>
        public int SnapshotAndLoadSource()
        {
            // Live sources are snapshotted through the service first. Archived sources skip this
            // and use their stored archive index as the map index.
            if (m_source.m_sourceType == SchemaManager.SQLSourceType.SM_LIVE_DB)
            {
                string serverName = "";
                string instanceName = "";
                SSMSupport.SplitSQLName(m_source.m_fullServerName, ref serverName, ref instanceName);
                
                // If the service cannot be reached, the application is asked to exit. The method
                // returns 0, which callers must treat as "not loaded": SnapshotAndLoadSchemas only
                // goes on when the status is 1.
                if (! m_context.TestAndReconnect())
                {
                    System.Windows.Forms.Application.Exit();
                    return 0;
                }

                bool bCreated = false;
                m_sourceSchemaMapIndex = m_context.m_SSMService.GetDatabaseSchema(serverName, instanceName, m_source.m_databaseName, false, ref bCreated);
                // A map index of 0 means the snapshot failed. -53 is the error status returned to
                // the caller in that case.
                if (m_sourceSchemaMapIndex == 0)
                {
                    SCMLog.Log.Error("Unable to snapshot source schema");
                    return SchemaManager.SQLSchemaStatusCodes.SM_UNABLETOSNAPSHOTSCHEMA;
                }
                SCMLog.Log.Info("Loaded Live source for " + SSMSupport.FormatServerDatabase(m_source.m_fullServerName, m_source.m_databaseName) + ". MapIndex: " + m_sourceSchemaMapIndex);
            }
            // The archive index is taken only while the map index is still 0. An index left over
            // from an earlier load is kept, so a reused CompareParameters will not pick up a
            // changed archive index on its own.
            if (m_source.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA && m_sourceSchemaMapIndex == 0)
            { 
                m_sourceSchemaMapIndex = m_source.m_archiveIndex;
            }


            // Unlike the target path, this builds even when the map index is 0 (for example, an
            // archive index of 0). The log line that follows reads m_sourceDatabase.FullName, so
            // the build must fill that reference.
            int status = m_context.m_schemaManager.BuildDatabaseSchemaFromRepository(m_sourceSchemaMapIndex, ref m_sourceDatabase);
            SCMLog.Log.Info("Building source db from MapIndex:" + m_sourceSchemaMapIndex);
            SCMLog.Log.Info("Database built: " + m_sourceDatabase.FullName);
            return status;
        }

        //*************************************************************
        /// <summary>
        /// This method takes a snap shot of the target database and
        /// then loads it and expands it to a full catalog
        /// </summary>
        private int SnapshotAndLoadTarget(bool bCreateIfNotFound, ref bool bWasCreated)
        {
            if (m_target.m_sourceType == SchemaManager.SQLSourceType.SM_LIVE_DB)
            {
                string serverName = "";
                string instanceName = "";
                SSMSupport.SplitSQLName(m_target.m_fullServerName, ref serverName, ref instanceName);
                
                if (! m_context.TestAndReconnect())
                {
                    System.Windows.Forms.Application.Exit();
                    return 0;
                }

                // The create flag lets the service create the target database when it is missing.
                // bWasCreated reports whether it did.
                m_targetSchemaMapIndex = m_context.m_SSMService.GetDatabaseSchema(serverName, instanceName, m_target.m_databaseName, bCreateIfNotFound, ref bWasCreated);
                if (m_targetSchemaMapIndex == 0)
                {
                    SCMLog.Log.Error("Unable to snapshot target schema");
                    return SchemaManager.SQLSchemaStatusCodes.SM_UNABLETOSNAPSHOTSCHEMA;
                }

                SCMLog.Log.Info("Loaded Live target for " + SSMSupport.FormatServerDatabase(m_target.m_fullServerName, m_target.m_databaseName) + ". MapIndex: " + m_targetSchemaMapIndex);
            }
            // Same rule as the source: the stored archive index is used only if no map index is
            // held yet.
            if (m_target.m_sourceType == SchemaManager.SQLSourceType.SM_ARCHIVED_SCHEMA && m_targetSchemaMapIndex == 0)
            {
                m_targetSchemaMapIndex = m_target.m_archiveIndex;
            }

            int status;
            // A map index of zero or below is returned as the status, not built. That means 0 when
            // nothing was loaded, or a negative archive index passed through as an error code.
            if (m_targetSchemaMapIndex > 0)
            {
                status = m_context.m_schemaManager.BuildDatabaseSchemaFromRepository(m_targetSchemaMapIndex, ref m_targetDatabase);
            }
            else
            {
                return m_targetSchemaMapIndex;
            }
            SCMLog.Log.Info("Building target db from MapIndex:" + m_targetSchemaMapIndex);
            SCMLog.Log.Info("Database built: " + m_targetDatabase.FullName);
            return status;
        }

        /// <summary>
        /// Plain target load: never asks the service to create a missing database.
        /// </summary>
        public int SnapshotAndLoadTarget()
        {
            bool bWasCreated = false;
            return SnapshotAndLoadTarget(false, ref bWasCreated);
        }

        public int SnapshotAndLoadTargetWithCreate(ref bool bWasCreated)
        {
            return SnapshotAndLoadTarget(true, ref bWasCreated);
        }

        /// <summary>
        /// This method takes snapshots of the source and target database and
        /// then loads and expands them to a full catalog
        /// </summary>
        public int SnapshotAndLoadSchemas()
        {
            // The target is loaded only when the source returns status 1. Any other source status,
            // including the 0 from a failed reconnect, is returned as is and the target is left
            // untouched.
            int status = SnapshotAndLoadSource();

            if (status == 1)
            {
                status = SnapshotAndLoadTarget();
            }
            return status;
        }

        /// <summary>
        /// This is the description of the content on the left side ( the source parameters )
        /// </summary>
        public SchemaManager.DatabaseSource m_source;
        //*************************************************************
        /// <summary>
        /// The index of the source schema in the mibedex schema mapping
        /// </summary>
        public int m_sourceSchemaMapIndex;
        //*************************************************************
        /// <summary>
        /// The target for our sync process
        /// </summary>
        public SchemaManager.DatabaseSource m_target;
        //*************************************************************
        /// <summary>
        /// The index of the target schema in the mibedex schema mapping
        /// </summary>
        public int m_targetSchemaMapIndex;
        //*************************************************************
        /// <summary>
        /// the source database (input of the left side)
        /// </summary>
        public SchemaManager.SSMDatabase m_sourceDatabase;
        //*************************************************************
        /// <summary>
        /// The target database (input of the right side)
        /// </summary>
        public SchemaManager.SSMDatabase m_targetDatabase;
        //*************************************************************
        /// <summary>
        /// A bit mask that represents the objects to be included in
        /// the comparison.
        /// </summary>
        public UInt64 m_objectsToCompare;
        //*************************************************************
        /// <summary>
        /// A set of objects that should NOT be part of comparison
        /// </summary>
        public SchemaManager.ObjectExcludeLists m_excludeLists;
        //*************************************************************
        /// <summary>
        /// A bit mask of comparison options
        /// </summary>
        public UInt64 m_compareOptions;
        //*************************************************************
        /// <summary>
        /// The filters used for displaying individual objects
        /// </summary>
        public UInt64 m_viewObjectFilters;
        //*************************************************************
        /// <summary>
        /// The filters used for displaying related objects
        /// </summary>
        public UInt64 m_viewRelationFilters;
        //*************************************************************
        /// <summary>
        /// True - synchronize the target to the source
        /// False - synchronize the source to the target
        /// </summary>
        public bool m_bSyncLeftToRight;
        //*************************************************************
        public bool m_bIsRepair;
    }

    //*************************************************************
    /// <summary>
    /// A helper class for a mask and the display name for that mask
    /// This can be used for check boxes and drop downs of a field
    /// of masks since we need a way to get the named constant
    /// </summary>
    public class BitMaskWithName
    {
        //*************************************************************
        /// <summary>
        /// constructor
        /// </summary>
        public BitMaskWithName(string name, UInt64 mask)
        {
            m_name = name;
            m_bitmask = mask;
        }

        //*************************************************************
        /// <summary>
        /// Tests to see if the mask for this object is present in
        /// a value
        /// </summary>
        public bool TestMask(UInt64 value)
        {
            // True if any bit of this item's mask is set in value, not only when all bits are set.
            // For example, mask 3 against value 2 gives true.
            return ((value & m_bitmask) != 0);
        }

        //*************************************************************
        /// <summary>
        /// The bit masking the object
        /// </summary>
        public UInt64 m_bitmask;

        //*************************************************************
        /// <summary>
        /// The named string for that bit
        /// </summary>
        public string m_name;
        public override string ToString()
        {
            return m_name;
        }        
    }

    //*************************************************************
    /// <summary>
    /// Creates a checkboxed listbox that represents a list of
    /// bitmappings.  This eliminates the extra levels of translation
    /// necessary for the SCM UI that presents a bit field as a 
    /// set of checkable items (like compare flags)
    /// </summary>
    public class BitmappedCheckedListBox : System.Windows.Forms.CheckedListBox
    {
        //*************************************************************
        /// <summary>
        /// constructor
        /// </summary>
        public BitmappedCheckedListBox()
        {
            m_bitList = new List<BitMaskWithName>();
            m_controlCreated = false;
            m_bReadOnly = false;
            m_bOverCheckRide = false;
        }

        //*************************************************************
        /// <summary>
        /// Called when the control is created
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            m_controlCreated = true;
            SetChecks();
        }

        //*************************************************************
        /// <summary>
        /// Bits are checked or unchecked
        /// </summary>
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            // Read-only is enforced only after the control is created. Before that, checks can
            // still be set while the list is being filled. The derived classes also clear
            // m_bReadOnly around their base OnCreateControl calls so SetChecks can apply the
            // initial mask.
            if (m_bReadOnly && m_controlCreated)
            {
                ice.NewValue = ice.CurrentValue;
            }
            base.OnItemCheck(ice);
        }

        //*************************************************************
        /// <summary>
        /// Sets the items based on the previously selected mask
        /// </summary>
        private void SetChecks()
        {
            // m_bOverCheckRide marks check changes made by code. Derived handlers read it to skip
            // their follow-on logic while the stored mask is being applied.
            m_bOverCheckRide = true;
            for(int i = 0; i < m_bitList.Count; i++)
            {
                BitMaskWithName maskObj = m_bitList[i];
                // The item index and the m_bitList index must line up one for one.
                // SetItemCheckState throws if m_bitList has more entries than Items.
                if (maskObj.TestMask(m_selectedItems))
                {
                    this.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                }
                else
                {
                    this.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                }
            }
            m_bOverCheckRide = false;
        }

        //*************************************************************
        /// <summary>
        /// bit mask assigned to this check box
        /// </summary>
        public UInt64 m_checkedMask
        {
            get
            {
                // The getter rebuilds m_selectedItems from the current checks, so a mask assigned
                // through the setter is replaced by whatever the items show. Bits with no matching
                // item are lost on the next read.
                m_selectedItems = 0;
                for(int i = 0; i < m_bitList.Count; i++)
                {
                    BitMaskWithName maskObj = m_bitList[i];
                    // The item count is checked against m_bitList so a list box filled with fewer
                    // items than masks does not throw.
                    if (this.Items != null && i < this.Items.Count && GetItemChecked(i))
                    {
                        m_selectedItems |= maskObj.m_bitmask;
                    }
                }
                return m_selectedItems;
            }
            set
            {
                m_selectedItems = value;
                SetChecks();
            }
        }

        // ********************************************************
        /// <summary>
        /// The possible values for the objects to be compared dropdown
        /// </summary>
        protected List<BitMaskWithName> m_bitList;

        // ********************************************************
        /// <summary>
        /// A readonly option for the bit mapped list
        /// </summary>
        public bool m_bReadOnly;

        // ********************************************************
        /// <summary>
        /// Permits over checking during the bit setting
        /// </summary>
        protected bool m_bOverCheckRide;

        // ********************************************************
        /// <summary>
        /// Flag to stop updating during creation
        /// </summary>
        private bool m_controlCreated;

        //*************************************************************
        // The bitmask value that is assigned
        private UInt64 m_selectedItems;

        //*************************************************************
        /// <summary>
        /// Adds a string and an assigned mask to the items in the
        /// checked list
        /// </summary>
        public void AddMaskedItem(string name, UInt64 bitmask)
        {
            // The mask and the display text are added together to keep the two lists at the same
            // index.
            m_bitList.Add(new BitMaskWithName(name, bitmask));
            this.Items.Add(name);
        }
    }

    //*************************************************************
    /// <summary>
    /// This is a derived checked list box that is used to populate
    /// the comparison options.  It must implement read-only and check
    /// else behavior.
    /// </summary>
    public class MibeDexOptionsCheckedListBox : BitmappedCheckedListBox
    {
        //*************************************************************
        /// <summary>
        /// By default, the control is initialized with all possible options
        /// for the mibeDexDBComparisonOperatorType
        /// </summary>
        public MibeDexOptionsCheckedListBox()
        {
            {
                // The same list is rebuilt in OnCreateControl. Both copies must stay identical, or
                // the item indexes will stop matching the masks.
                this.Items.Clear();
                m_bitList.Clear();
                // Mask values follow the engine's option bits. There are gaps (for example 4, 8
                // and 128 are not offered), and masks above 0x80000000 need the 64-bit field.
                AddMaskedItem("Ignore spaces, tabs, and line breaks when evaluating object statements.", 1);
                AddMaskedItem("Ignore character case when evaluating object statements.", 2);
                AddMaskedItem("Compare FILLFACTOR property of primary keys, unique constraints and indexes.", 16);
                AddMaskedItem("Compare PAD_INDEX property of indexes..", 32);
                AddMaskedItem("Compare STATISTICS_NORECOMPUTE property of indexes.", 64);
                AddMaskedItem("Generate commands to bind rules to columns.", 256);
                AddMaskedItem("Generate commands to bind rules to user-defined data types.", 512);
                AddMaskedItem("Bind rule to columns or user-defined data types with futureonly option.", 1024);
                AddMaskedItem("Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.", 2048);
                AddMaskedItem("Generate commands to bind defaults to columns.", 4096);
                AddMaskedItem("Generate commands to bind defaults to user-defined data types.", 8192);
                AddMaskedItem("Bind defaults to columns and user-defined data types with futureonly option.", 0x4000);
                AddMaskedItem("Ignore SQL Server comments on views.", 0x100000);
                AddMaskedItem("Ignore SQL Server comments on stored procedures.", 0x200000);
                AddMaskedItem("Ignore SQL Server comments on user-defined functions.", 0x400000);
                AddMaskedItem("Ignore SQL Server comments on triggers.", 0x800000);
                AddMaskedItem("Wrap the synchronization script with a SQL Server transaction.", 0x4000000);
                AddMaskedItem("Compare and synchronize objects with invalid dependencies.", 0x40000000);
                AddMaskedItem("Compare and synchronize encrypted objects.", 0x80000000);
                AddMaskedItem("Ignore ANSI_NULL settings when evaluating views, stored procedures, functions and triggers.", 0x100000000);
                AddMaskedItem("Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, functions and triggers.", 0x200000000);
                AddMaskedItem("Compare both name and the default constraint text.", 0x400000000);
                AddMaskedItem("Compare and synchronize column ordinal which is the order a column appears in a table.", 0x800000000);
                // Read-only is lifted only for the base create call so the initial checks can be
                // applied, then put back.
                bool bReadOnly = m_bReadOnly;
                m_bReadOnly = false;
                base.OnCreateControl();
                m_bReadOnly = bReadOnly;
            }
        }
        //*************************************************************
        protected override void OnCreateControl()
        {
            {
                // Clearing first stops the list from doubling, because the constructor has already
                // added the same items.
                this.Items.Clear();
                m_bitList.Clear();
                AddMaskedItem("Ignore spaces, tabs, and line breaks when evaluating object statements.", 1);
                AddMaskedItem("Ignore character case when evaluating object statements.", 2);
                AddMaskedItem("Compare FILLFACTOR property of primary keys, unique constraints and indexes.", 16);
                AddMaskedItem("Compare PAD_INDEX property of indexes..", 32);
                AddMaskedItem("Compare STATISTICS_NORECOMPUTE property of indexes.", 64);
                AddMaskedItem("Generate commands to bind rules to columns.", 256);
                AddMaskedItem("Generate commands to bind rules to user-defined data types.", 512);
                AddMaskedItem("Bind rule to columns or user-defined data types with futureonly option.", 1024);
                AddMaskedItem("Compare the FILEGROUP where object are located; otherwise FILEGROUP is not part of the comparison.", 2048);
                AddMaskedItem("Generate commands to bind defaults to columns.", 4096);
                AddMaskedItem("Generate commands to bind defaults to user-defined data types.", 8192);
                AddMaskedItem("Bind defaults to columns and user-defined data types with futureonly option.", 0x4000);
                AddMaskedItem("Ignore SQL Server comments on views.", 0x100000);
                AddMaskedItem("Ignore SQL Server comments on stored procedures.", 0x200000);
                AddMaskedItem("Ignore SQL Server comments on user-defined functions.", 0x400000);
                AddMaskedItem("Ignore SQL Server comments on triggers.", 0x800000);
                AddMaskedItem("Wrap the synchronization script with a SQL Server transaction.", 0x4000000);
                AddMaskedItem("Compare and synchronize objects with invalid dependencies.", 0x40000000);
                AddMaskedItem("Compare and synchronize encrypted objects.", 0x80000000);
                AddMaskedItem("Ignore ANSI_NULL settings when evaluating views, stored procedures, functions and triggers.", 0x100000000);
                AddMaskedItem("Ignore QUOTED_IDENTIFIER settings when evaluating views, stored procedures, functions and triggers.", 0x200000000);
                AddMaskedItem("Compare both name and the default constraint text.", 0x400000000);
                AddMaskedItem("Compare and synchronize column ordinal which is the order a column appears in a table.", 0x800000000);
                bool bReadOnly = m_bReadOnly;
                m_bReadOnly = false;
                base.OnCreateControl();
                m_bReadOnly = bReadOnly;
            }
        }
    }

    //*************************************************************
    /// <summary>
    /// A derived checked list box that holds all the possible comparison
    /// elements.  The object comparison flags are different than option
    /// flags in that they are lists of SchemaFilterItems that get passed
    /// as inclusions and exceptions to each object type comparison call,
    /// rather than a single bit indicating action.
    /// </summary>
    public class MibeDexObjectsCheckedListBox : BitmappedCheckedListBox
    {
        //*************************************************************
        /// <summary>
        /// Contructor
        /// </summary>
        public MibeDexObjectsCheckedListBox()
        {
            // Each object mask starts with its own empty exclusion list. AddStringClicked,
            // RemoveSelectedClicked and PopulateListBox index this dictionary by the selected
            // item's mask, so every mask in m_bitList needs an entry.
            m_bitList = SSMSupport.GenerateObjectMaskList();
            m_excludeList = new ObjectExcludeLists();

            foreach (BitMaskWithName bit in m_bitList)
            {
                this.Items.Add(bit.m_name);
                List<SchemaFilterItem> items = new List<SchemaFilterItem>();
                m_excludeList.Add(bit.m_bitmask, items);

            }
        }

        //*************************************************************
        /// <summary>
        /// Create the list box
        /// </summary>
        protected override void OnCreateControl()
        {
            // Populate the items
            this.Items.Clear();
            foreach(BitMaskWithName bit in m_bitList)
            {
                this.Items.Add(bit.m_name);
            }
            bool bReadOnly = m_bReadOnly;
            m_bReadOnly = false;
            base.OnCreateControl();
            m_bReadOnly = bReadOnly;
        }

        //*************************************************************
        /// <summary>
        /// Gets the lists of exclusions for comparison
        /// </summary>
        public ObjectExcludeLists GetObjectExcludes()
        {
            return m_excludeList;
        }

        //*************************************************************
        /// <summary>
        /// Sets the lists of exclusions for comparison
        /// </summary>
        public void SetObjectExcludes(ObjectExcludeLists newExclude)
        {
            // Only the keys in newExclude are replaced, and the lists are stored by reference, not
            // copied. Later edits in this control change the caller's lists too.
            foreach(KeyValuePair<UInt64, List<SchemaFilterItem>> pair in newExclude)
            {
                m_excludeList[pair.Key] = pair.Value;
            }
        }

        //*************************************************************
        /// <summary>
        /// Adds an exclusion to the currently selected object type
        /// </summary>
        public void AddStringClicked(string defaultStr)
        {
            // Needs a selected object type: SelectedIndex -1 makes these m_bitList lookups throw.
            // defaultStr is not passed to the dialog.
            string selectedName = GetSelectedName();

            ExcludeFilterDlg filterDlg = new ExcludeFilterDlg();
            if (filterDlg.ShowDialog() == DialogResult.OK)
            {
                int existingIndex = FindExcludeFilter(filterDlg.m_filter);
                // If the filter is not already listed, it is added to the stored list for the
                // selected type and the display is rebuilt. If it is already listed, the existing
                // entry is selected instead, so there are no duplicates.
                if (existingIndex == -1)
                {
                    m_excludeList[m_bitList[this.SelectedIndex].m_bitmask].Add(filterDlg.m_filter);
                    PopulateListBox();
                    existingIndex = FindExcludeFilter(filterDlg.m_filter);
                }
                else
                {
                    m_excludeListbox.ClearSelected();
                }
                m_excludeListbox.SelectedIndex = existingIndex;
            }
        }
        //*************************************************************
        /// <summary>
        /// Adds an exclusion to the currently selected object type
        /// without a default string
        /// </summary>
        public void AddStringClicked()
        {
            AddStringClicked("");
        }

        //*************************************************************
        /// <summary>
        /// Edits the currently selected exclusion filter
        /// </summary>
        public void EditStringClicked()
        {
            if (m_excludeListbox.SelectedItems.Count == 0)
            {
                return;
            }
            string selectedName = GetSelectedName();
            SchemaFilterItem listItem = (SchemaFilterItem) m_excludeListbox.SelectedItem;
            
            ExcludeFilterDlg filterDlg = new ExcludeFilterDlg();

            filterDlg.m_filter = listItem;
            if (filterDlg.ShowDialog() == DialogResult.OK)
            {
                int existingIndex = FindExcludeFilter(filterDlg.m_filter);                
                // An edit that matches an entry already shown, including leaving the filter
                // unchanged, beeps and changes nothing.
                if (existingIndex != -1)
                {
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                // The display row and the stored list entry are found separately. The display row
                // is matched by value, the stored entry by IndexOf on the original object, so both
                // must still hold that object.
                existingIndex = FindExcludeFilter(listItem);
                m_excludeListbox.Items[existingIndex] = filterDlg.m_filter;
                m_excludeListbox.ClearSelected();
                m_excludeListbox.SelectedIndex = existingIndex;

                // Repopulate the internal list
                List<SchemaFilterItem> typeExcludes = m_excludeList[m_bitList[this.SelectedIndex].m_bitmask];
                existingIndex = typeExcludes.IndexOf(listItem);
                typeExcludes[existingIndex] = filterDlg.m_filter;
            }
        }

        //*************************************************************
        /// <summary>
        /// Finds the index of the filter provided.
        /// </summary>
        public int FindExcludeFilter(SchemaFilterItem filter)
        {
            // Filters are equal when Criteria, FilterType and FilterMatch all match. Only the
            // linked list box is searched, so it must be filled for the selected type.
            for (int i = 0; i < m_excludeListbox.Items.Count; i++)
            {
                SchemaFilterItem testItem = (SchemaFilterItem)m_excludeListbox.Items[i];
                if (testItem.Criteria == filter.Criteria && testItem.FilterType == filter.FilterType && testItem.FilterMatch == filter.FilterMatch)
                {
                    return i;
                }
            }
            return -1;
        }


        //*************************************************************
        /// <summary>
        /// removes the selected exclusion filter
        /// </summary>
        public void RemoveSelectedClicked()
        {
            if (m_excludeListbox != null)
            {
                // Selected rows are removed one at a time until none are left. Then the stored
                // list for the type is rebuilt from the rows that remain, which keeps the two in
                // the same order.
                while (m_excludeListbox.SelectedItems.Count > 0)
                {
                    m_excludeListbox.Items.Remove(m_excludeListbox.SelectedItem);
                }
                m_excludeList[m_bitList[this.SelectedIndex].m_bitmask].Clear();
                foreach (SchemaFilterItem item in m_excludeListbox.Items)
                {
                    m_excludeList[m_bitList[this.SelectedIndex].m_bitmask].Add(item);
                }
            }
        }
        
        //*************************************************************
        /// <summary>
        /// Identify a linked listbox component 
        /// </summary>
        public void SetUpControl(ListBox lbBox)
        {
            m_excludeListbox = lbBox;
        }

        //*************************************************************
        /// <summary>
        /// Gets the selected (display) name for the current object mask to 
        /// operate upon
        /// </summary>
        public string GetSelectedName()
        {
            return m_bitList[this.SelectedIndex].m_name;
        }

        //*************************************************************
        /// <summary>
        /// Populates the list box that displays filter items for 
        /// exclusion
        /// </summary>
        protected void PopulateListBox()
        {
            if (m_excludeListbox != null)
            {
                m_excludeListbox.Items.Clear();
                foreach (SchemaFilterItem item in m_excludeList[m_bitList[this.SelectedIndex].m_bitmask])
                {
                    m_excludeListbox.Items.Add(item);
                }
            }
        }

        //*************************************************************
        /// <summary>
        /// Used to determine if the current item in the list supports the 
        /// more implicit exclusion rules for this type of object, and therefore
        /// the compare engine will not allow the result to delete objects/
        /// </summary>
        public bool SelectedIndexSupportsExcludes()
        {
            // Returns true only for the object masks listed below. Any other mask, or no
            // selection, returns false.
            if (this.SelectedIndex < 0)
            {
                return false;
            }

            Int64 selected = (Int64)m_bitList[this.SelectedIndex].m_bitmask;
            if (selected == 4)
            {
                return true;
            }
            if (selected == 8)
            {
                return true;
            }
            if (selected == 16)
            {
                return true;
            }
            if (selected == 64)
            {
                return true;
            }
            if (selected == 256)
            {
                return true;
            }
            if (selected == 128)
            {
                return true;
            }
            if (selected == 512)
            {
                return true;
            }
            if (selected == 4096)
            {
                return true;
            }
            if (selected == 32)
            {
                return true;
            }
            return false;
        }

        //*************************************************************
        /// <summary>
        /// Handles population of the list box that displays filters for
        /// individual objects.
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            PopulateListBox();
            base.OnSelectedIndexChanged(e);
        }

        //*************************************************************
        /// <summary>
        /// Fires when an item is checked, need to have logic so that
        /// if a user checks adds by dependency, we also add the 
        /// return dependency option
        /// </summary>
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            // The base call applies read-only before the dependency rules below run.
            base.OnItemCheck(ice);

            // See if we internally adjusted, if so, DON'T want to re-adjust!
            if (m_bOverCheckRide)
            {
                return;
            }

            // If we are add a "pull along" thing, then we need to check
            // the DEPENDENT as well
            Int64 selected = (Int64)m_bitList[ice.Index].m_bitmask;
            if (ice.NewValue == CheckState.Checked)
            {
                // Checking any of these masks also checks mask 4, since each depends on it.
                // Setting m_checkedMask raises ItemCheck again for the changed items, but
                // m_bOverCheckRide stops that from recursing.
                if (selected == 262144 ||
                    selected == 8192 ||
                    selected == 16384 ||
                    selected == 32768 ||
                    selected == 1024 )
                {
                    // The mask is read from the current checks, and this item's new state is not
                    // applied yet, so the setter can undo it. This method does not put the item
                    // back afterwards.
                    this.m_checkedMask |= 4UL;
                }
            }
            else
            {
                // Unchecking mask 4 clears every mask that depends on it. For example,
                // 262144|8192|16384|32768|1024 = 0x4E400, so the mask kept is all bits except
                // 0x4E400.
                if (selected == 4)
                {
                    // Compute the reference mask and remove those items
                    UInt64 refMask = 0; 
                    refMask |= 262144UL;
                    refMask |= 8192UL;
                    refMask |= 16384UL;
                    refMask |= 32768UL;
                    refMask |= 1024UL;

                    UInt64 invertMask = UInt64.MaxValue ^ refMask;
                    this.m_checkedMask &= invertMask;
                }
            }
        }

        // ********************************************************
        /// <summary>
        /// Internal store of exclusion lists by object type
        /// </summary>
        private ObjectExcludeLists m_excludeList;

        // ********************************************************
        /// <summary>
        /// The list box that displays filter items for a selected
        /// object type
        /// </summary>
        private ListBox m_excludeListbox;

    }
}
