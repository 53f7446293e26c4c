/*
 * Lets the user pick the two sides of a schema comparison, where each side is either a live
 * database on a registered server or an archived schema chosen by server, database and label row.
 * The constructor links each server combo to its database combo, and for archived sides to its
 * label combo, then restores the values saved from the last use. Load then overwrites those values
 * from m_compareSettings, so the caller must assign it before showing the dialog. On OK the
 * controls are turned into DatabaseSource objects and the recno of each chosen label row is
 * stored, then the settings are saved.
 */
using System;
using System.Windows.Forms;
using SchemaManager;


namespace SSMConsole.Compare_Dialogs
{
	/// <summary>
	/// UI to select the compare source and target
	/// </summary>
	public partial class PickDatabasesDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with every SSMSupport call here, for saving settings, checking the repository
		/// connection and browsing saved schemas.
		/// </summary>
		SSMContext m_context;
		private System.Windows.Forms.Button bnCancel;
		private System.Windows.Forms.Button bnOK;
		/// <summary>
		/// Public hand-off with the caller. Load reads its m_source and m_target, and a successful
		/// OK replaces them and sets the schema map indexes.
		/// </summary>
		public CompareParameters m_compareSettings;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel pnDB1Archive;
		private System.Windows.Forms.Button bnDB1ShowSchema;
		private System.Windows.Forms.Label label16;
		private SavedSchemaServersComboBox comboDB1ArchivedServer;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox comboDB1ArchivedDatabase;
		private System.Windows.Forms.Panel pnDB1Live;
		private RegistredServersComboBox comboDB1RunningServer;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboDB1RunningDatabase;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbDB1ArchivedSchema;
		private System.Windows.Forms.RadioButton rbDB1RunningServer;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel pnDB2Archive;
		private System.Windows.Forms.Button bnDB2ShowSchema;
		private System.Windows.Forms.Label label6;
		private SavedSchemaServersComboBox comboDB2ArchivedServer;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboDB2ArchivedDatabase;
		private System.Windows.Forms.RadioButton rbDB2ArchivedSchema;
		private System.Windows.Forms.Panel pnDB2Live;
		private RegistredServersComboBox comboDB2RunningServer;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboDB2RunningDatabase;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton rbDB2RunningServer;
		private Infragistics.Win.UltraWinGrid.UltraCombo uComboDB1Label;
		private Infragistics.Win.UltraWinGrid.UltraCombo uComboDB2Label;

		/// <summary>
		/// InitializeComponent must run first, because SetUpControl and LoadSettings use the
		/// controls it creates. The archived radio buttons are enabled or disabled before
		/// LoadSettings runs, and SaveSettings later checks that state.
		/// </summary>
		public PickDatabasesDlg( SSMContext context )
		{
			InitializeComponent();

			m_context = context;
			comboDB1RunningServer.SetUpControl(m_context,comboDB1RunningDatabase);
			comboDB1ArchivedServer.SetUpControl(m_context, comboDB1ArchivedDatabase, uComboDB1Label );
            rbDB1ArchivedSchema.Enabled = comboDB1ArchivedServer.m_bHasSchemas; //Schemas may be deleted 
		    
			comboDB2RunningServer.SetUpControl(m_context,comboDB2RunningDatabase);
            comboDB2ArchivedServer.SetUpControl(m_context, comboDB2ArchivedDatabase, uComboDB2Label );
            rbDB2ArchivedSchema.Enabled = comboDB2ArchivedServer.m_bHasSchemas; //Schemas may be deleted 

			LoadSettings();			
		}

		/// <summary>
		/// Each control is restored under this form's Name. For each side the radio button comes
		/// first, then the server, then the database and label controls that the server combo was
		/// linked to.
		/// </summary>
		private void LoadSettings()
		{
			SSMSupport.LoadSetting(m_context,Name,ref rbDB1RunningServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB1RunningServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB1RunningDatabase);

			SSMSupport.LoadSetting(m_context,Name,ref rbDB1ArchivedSchema);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB1ArchivedServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB1ArchivedDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref uComboDB1Label);
            // Runs only after server, database and label have all been restored for this side.
            comboDB1ArchivedServer.HandleBadValues();

			SSMSupport.LoadSetting(m_context,Name,ref rbDB2RunningServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB2RunningServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB2RunningDatabase);

			SSMSupport.LoadSetting(m_context,Name,ref rbDB2ArchivedSchema);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB2ArchivedServer);
			SSMSupport.LoadSetting(m_context,Name,ref comboDB2ArchivedDatabase);
            SSMSupport.LoadSetting(m_context, Name, ref uComboDB2Label);
            comboDB2ArchivedServer.HandleBadValues();
		}

		/// <summary>
		/// Does nothing while a reconnect dialog is already open. If the repository connection
		/// cannot be restored, it asks the application to exit.
		/// </summary>
		private void SaveSettings()
		{
			if( m_context.m_bInReconnectDialog )
				return;//Error while connecting to repository
			if( !m_context.TestAndReconnect() )
			{
				// SaveSettings then returns normally, and bnOK_Click still sets OK and closes the
				// dialog.
				Application.Exit();
				return;//Error while connecting to repository
			}
			else
				m_context.GetRepositoryPath(); //make sure we are connected to the main DB, not some other

			SSMSupport.SaveSetting(m_context,Name,rbDB1RunningServer);
			SSMSupport.SaveSetting(m_context,Name,comboDB1RunningServer);
			SSMSupport.SaveSetting(m_context,Name,comboDB1RunningDatabase);

			// When no saved schemas exist, the archived controls are not written, so the values
			// stored for them earlier are not overwritten with empty ones.
			if( rbDB1ArchivedSchema.Enabled )
			{
				SSMSupport.SaveSetting(m_context,Name,rbDB1ArchivedSchema);
				SSMSupport.SaveSetting(m_context,Name,comboDB1ArchivedServer);
				SSMSupport.SaveSetting(m_context,Name,comboDB1ArchivedDatabase);
                SSMSupport.SaveSetting(m_context, Name, uComboDB1Label);
			}

			SSMSupport.SaveSetting(m_context,Name,rbDB2RunningServer);
			SSMSupport.SaveSetting(m_context,Name,comboDB2RunningServer);
			SSMSupport.SaveSetting(m_context,Name,comboDB2RunningDatabase);

			if( rbDB2ArchivedSchema.Enabled )
			{
				SSMSupport.SaveSetting(m_context,Name,rbDB2ArchivedSchema);
				SSMSupport.SaveSetting(m_context,Name,comboDB2ArchivedServer);
				SSMSupport.SaveSetting(m_context,Name,comboDB2ArchivedDatabase);
                SSMSupport.SaveSetting(m_context, Name, uComboDB2Label);
            }
		}

		/// <summary>
		/// Runs after the constructor's LoadSettings, so the values passed in through
		/// m_compareSettings win over the restored ones. The server and database names are read
		/// through a cast to DatabaseLocation.
		/// </summary>
		private void PickDatabasesDlg_Load(object sender, System.EventArgs e)
		{
			if( m_compareSettings.m_source.m_sourceType == SQLSourceType.SM_LIVE_DB )
			{
				rbDB1RunningServer.Checked = true;
				comboDB1RunningServer.Text = ((DatabaseLocation)m_compareSettings.m_source).m_fullServerName;
				comboDB1RunningDatabase.Text = ((DatabaseLocation)m_compareSettings.m_source).m_databaseName;
			}
			else
			{
				rbDB1ArchivedSchema.Checked = true;
				comboDB1ArchivedServer.Text = ((DatabaseLocation)m_compareSettings.m_source).m_fullServerName;
				comboDB1ArchivedDatabase.Text = ((DatabaseLocation)m_compareSettings.m_source).m_databaseName;
                uComboDB1Label.Text = m_compareSettings.m_source.m_savedSchemaLabel;
			}

			if( m_compareSettings.m_target.m_sourceType == SQLSourceType.SM_LIVE_DB )
			{
				rbDB2RunningServer.Checked = true;
				comboDB2RunningServer.Text = ((DatabaseLocation)m_compareSettings.m_target).m_fullServerName;
				comboDB2RunningDatabase.Text = ((DatabaseLocation)m_compareSettings.m_target).m_databaseName;
			}
			else
			{
				rbDB2ArchivedSchema.Checked = true;
				comboDB2ArchivedServer.Text = ((DatabaseLocation)m_compareSettings.m_target).m_fullServerName;
				comboDB2ArchivedDatabase.Text = ((DatabaseLocation)m_compareSettings.m_target).m_databaseName;
                uComboDB2Label.Text = m_compareSettings.m_target.m_savedSchemaLabel;
			}

			// Called directly because setting Checked to a value it already has raises no
			// CheckedChanged event. Without this call, both panels would keep their default
			// enabled state.
			HandleGrayItems();
		}
	
		/// <summary>
		/// For a live source the database name is taken only when a list item is selected. Text
		/// typed in without a matching selection gives an empty name and m_bIsUpdateable = false.
		/// All text is trimmed, so a server entry of "  SRV1 " becomes "SRV1".
		/// </summary>
		private DatabaseSource FigureOutSource()
		{
			DatabaseSource source = new DatabaseSource();
			if( rbDB1RunningServer.Checked )
			{
				source.m_sourceType = SQLSourceType.SM_LIVE_DB;
				source.m_fullServerName = comboDB1RunningServer.Text.Trim();
				DBWithUpdateAbility ta = (DBWithUpdateAbility)comboDB1RunningDatabase.SelectedItem;
				if( ta != null )
				{
					source.m_bIsUpdateable = ta.IsUpdateable();
					source.m_databaseName = comboDB1RunningDatabase.Text.Trim();
				}
				else
				{
					source.m_bIsUpdateable = false;
					source.m_databaseName = "";
				}
			}
			else
			{
				source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
				source.m_fullServerName = comboDB1ArchivedServer.Text.Trim();
				source.m_databaseName = comboDB1ArchivedDatabase.Text.Trim();
                source.m_savedSchemaLabel = uComboDB1Label.Text.Trim();
			}

			return source;
		}

		/// <summary>
		/// Mirrors FigureOutSource for the second group box. It reads only the DB2 controls.
		/// </summary>
		private DatabaseSource FigureOutTarget()
		{
			DatabaseSource source = new DatabaseSource();
			if( rbDB2RunningServer.Checked )
			{
				source.m_sourceType = SQLSourceType.SM_LIVE_DB;
				source.m_fullServerName = comboDB2RunningServer.Text.Trim();
				DBWithUpdateAbility ta = (DBWithUpdateAbility)comboDB2RunningDatabase.SelectedItem;
				if( ta != null )
				{
					source.m_bIsUpdateable = ta.IsUpdateable();
					source.m_databaseName = comboDB2RunningDatabase.Text.Trim();
				}
				else
				{
					source.m_bIsUpdateable = false;
					source.m_databaseName = "";
				}
			}
			else
			{
				source.m_sourceType = SQLSourceType.SM_ARCHIVED_SCHEMA;
				source.m_fullServerName = comboDB2ArchivedServer.Text.Trim();
				source.m_databaseName = comboDB2ArchivedDatabase.Text.Trim();
                source.m_savedSchemaLabel = uComboDB2Label.Text.Trim();
			}
			return source;
		}


		/// <summary>
		/// bnOK has DialogResult OK set in the designer, so setting DialogResult to None below is
		/// what cancels the automatic close.
		/// </summary>
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			// Without a label row for an archived side, the dialog says so and stays open.
			if( (!rbDB1RunningServer.Checked && uComboDB1Label.ActiveRow == null) ||
				(!rbDB2RunningServer.Checked && uComboDB2Label.ActiveRow == null) )
			{
				MessageBox.Show(this, "Select a snapshot label for each saved schema.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				DialogResult = DialogResult.None;
				return;
			}

			m_compareSettings.m_source = FigureOutSource();
			// The check above ensures ActiveRow is not null here. recno is the combo's hidden
			// ValueMember column, and the cast requires its value to be a boxed int.
			if( m_compareSettings.m_source.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA )
                m_compareSettings.m_sourceSchemaMapIndex = (int)uComboDB1Label.ActiveRow.Cells["recno"].Value;

			m_compareSettings.m_target = FigureOutTarget();
            if (m_compareSettings.m_target.m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA)
                m_compareSettings.m_targetSchemaMapIndex = (int)uComboDB2Label.ActiveRow.Cells["recno"].Value;
	
			// The values saved here are the ones LoadSettings restores the next time the dialog is
			// built.
			SaveSettings();
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Each group box holds exactly two radio buttons, so an unchecked live button means the
		/// archived one is checked. Exactly one panel per side is enabled.
		/// </summary>
		private void HandleGrayItems()
		{
			bool b_live = rbDB1RunningServer.Checked;
			pnDB1Live.Enabled = b_live;
			pnDB1Archive.Enabled = !b_live;

			b_live = rbDB2RunningServer.Checked;
			pnDB2Live.Enabled = b_live;
			pnDB2Archive.Enabled = !b_live;
		}

		/// <summary>
		/// Only the live buttons subscribe to CheckedChanged. Checking an archived button unchecks
		/// its live partner, which still raises this event.
		/// </summary>
		private void rbDB1RunningServer_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();		
		}

		private void rbDB2RunningServer_CheckedChanged(object sender, System.EventArgs e)
		{
			HandleGrayItems();
		}

		/// <summary>
		/// Does nothing when no label row is active. Otherwise it opens the archived schema
		/// identified by that row's recno.
		/// </summary>
		private void bnDB1ShowSchema_Click(object sender, System.EventArgs e)
		{
			if( uComboDB1Label.ActiveRow == null )
				return;
			int n_recno = (int)uComboDB1Label.ActiveRow.Cells["recno"].Value;
            SSMSupport.BrowseSavedSchema(m_context, n_recno);
		}

		private void bnDB2ShowSchema_Click(object sender, System.EventArgs e)
		{
			if( uComboDB2Label.ActiveRow == null )
				return;
			int n_recno = (int)uComboDB2Label.ActiveRow.Cells["recno"].Value;
            SSMSupport.BrowseSavedSchema(m_context, n_recno);		
		}

	}
}
