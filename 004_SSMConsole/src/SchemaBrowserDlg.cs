/*
 * Shows one database schema as a tree of object types, a list of the objects of the chosen type,
 * and a syntax-highlighted script for the chosen object. The constructor builds a SchemaCompare
 * with the given schema as the left side and no right side. It then reads, pairs, compares and
 * synchronizes that schema, so the pair collections are filled before the form's Load handler
 * builds the tree from them. Selecting a tree node refills the object list from the matching pair
 * collection, storing each object's display text with the script returned by GetRightAsLeftScript.
 * Selecting a list entry copies that stored script into the editor. All handlers share the one
 * SchemaCompare instance, and none of them reads the schema again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QWhale.Syntax;
using SchemaCompare = mibeDex.SchemaCompare.SchemaCompare;
using mibeDex.ObjectSchema;
using mibeDex.mibeDexShared;
using SSMConsole.Properties;

namespace SSMConsole
{
	public partial class SchemaBrowserDlg : System.Windows.Forms.Form
	{
		#region Members
        /// <summary>
        /// Left-hand schema handed to SchemaCompare; its ToString also labels the tree's root node.
        /// </summary>
        Database m_databaseSchema;
        /// <summary>
        /// Built and synchronized in the constructor; every pair collection that the tree and the
        /// list read comes from this single instance.
        /// </summary>
        private SchemaCompare m_schemaCompare;
        /// <summary>
        /// Used here only to reach the schema manager that turns permissions into display text.
        /// </summary>
        private SSMContext m_context;

        /// <summary>
        /// Tree node that carries the object type it stands for and the pair collection holding its
        /// objects. The selection handler switches on that type to decide which collection to list.
        /// </summary>
        private class ObjectTypeNode : TreeNode
		{
			public string m_name;
			public ObjectType m_mask;
            /// <summary>
            /// Null for the root database node, so selecting the root leaves the object list empty.
            /// </summary>
            public mibeDex.SchemaCompare.EntityPairBaseCollection m_collection;
			
            public ObjectTypeNode(string name, ObjectType mask, mibeDex.SchemaCompare.EntityPairBaseCollection collection)
			{
				m_name = name;
				m_mask = mask;
                m_collection = collection;

                // A non-empty collection adds its count to the label. For example, name "Table"
                // with 12 pairs displays "Table (12)". A null or empty collection shows the bare
                // name.
                if (m_collection != null && (int)m_collection.Count > 0)
                {
                    Text = m_name + " (" + m_collection.Count + ")";
                }
                else
                {
                    Text = m_name;
                }
			}
			
			/// <summary>
			/// Returns the name without the count, so anything relying on ToString sees "Table",
			/// not "Table (12)".
			/// </summary>
			public override string ToString()
			{
				return m_name;
			}
		};
        #endregion

        #region Construction/Destruction

        /// <summary>
        /// The context is kept for permission text, and the version label text is shown in the
        /// footer exactly as passed.
        /// </summary>
        public SchemaBrowserDlg(SSMContext context, Database schemaToBrowse, string versionLabel)
		{
            m_context = context;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_databaseSchema = schemaToBrowse;
            lbVersionLabel.Text = versionLabel;
			
            // The null second argument leaves no right-hand schema, so the passed schema's objects
            // appear as LeftEntity in each pair the browser lists.
            m_schemaCompare = new SchemaCompare(m_databaseSchema, null);
            // Both masks are passed through as given and are set before ReadSchema, so the read
            // and later steps run with them in place.
            m_schemaCompare.SchemaObjects = (long)0x0FFFFFFFFFFFFFFF;
            m_schemaCompare.SchemaOptions = (long)0x9094077F73;

            // remove the ANSI_NULLS and QUOTED_IDENTIFIER options ON flags
            m_schemaCompare.SchemaOptions ^= (long)0x04000000;

			// read and sync the schema
			m_schemaCompare.ReadSchema();
			// Runs between ReadSchema and CompareSchema. The constructor keeps the order read,
			// pair, compare, set the script description, then synchronize.
			m_schemaCompare.PairObjects();
			m_schemaCompare.CompareSchema();

            // Set the XML output to use for Change Manager
            mibeDex.ObjectSchema.Extension.SchemaScriptFormats.SetAPIDescription(Resources.ProductName);

			// synchronize schema to specify script at the schema level
			m_schemaCompare.SynchronizeSchema();
		}
		#endregion

        #region Private Methods

        /// <summary>
        /// Builds the tree at Load time, after the constructor has finished synchronizing, so each
        /// node's count reflects the final collections.
        /// </summary>
        private void SchemaBrowserDlg_Load(object sender, EventArgs e)
        {
            LoadBrowserTree();
        }

        /// <summary>
        /// Adds one root node for the database and one child per object type, each bound to its
        /// pair collection; the order of the Add calls is the order shown in the tree. The root is
        /// expanded at the end so all types are visible when the form opens.
        /// </summary>
        private void LoadBrowserTree()
        {
            // The root is given no collection, so its label never shows a count and selecting it
            // clears the object list.
            ObjectTypeNode db = new ObjectTypeNode(this.m_databaseSchema.ToString(), ObjectType.ObjectType_Database, null);

            db.Nodes.Add(new ObjectTypeNode("User Defined Aggregate", ObjectType.ObjectType_UserDefinedAggregate, m_schemaCompare.AggregatePairs));
            db.Nodes.Add(new ObjectTypeNode("Asymmetric Key", ObjectType.ObjectType_AsymmetricKey, m_schemaCompare.AsymmetricKeyPairs));
            db.Nodes.Add(new ObjectTypeNode("Full Text Catalog", ObjectType.ObjectType_FullTextCatalog, m_schemaCompare.CatalogPairs));
            db.Nodes.Add(new ObjectTypeNode("Certificate", ObjectType.ObjectType_Certificate, m_schemaCompare.CertificatePairs));
            db.Nodes.Add(new ObjectTypeNode("Database Trigger", ObjectType.ObjectType_DatabaseTrigger, m_schemaCompare.DatabaseTriggerPairs));
            db.Nodes.Add(new ObjectTypeNode("User Defined Data Type", ObjectType.ObjectType_UserDefinedDataType, m_schemaCompare.DataTypePairs));
            db.Nodes.Add(new ObjectTypeNode("Defaults", ObjectType.ObjectType_DefaultDefinition, m_schemaCompare.DefaultPairs));
            db.Nodes.Add(new ObjectTypeNode("Extended Property", ObjectType.ObjectType_ExtendedProperty, m_schemaCompare.ExtendedPropertyPairs));
            db.Nodes.Add(new ObjectTypeNode("User Defined Function", ObjectType.ObjectType_UserDefinedFunction, m_schemaCompare.FunctionPairs));
            db.Nodes.Add(new ObjectTypeNode("Managed Assembly", ObjectType.ObjectType_ManagedAssembly, m_schemaCompare.ManagedAssemblyPairs));
            db.Nodes.Add(new ObjectTypeNode("Partition Function", ObjectType.ObjectType_PartitionFunction, m_schemaCompare.PartitionFunctionPairs));
            db.Nodes.Add(new ObjectTypeNode("Partition Scheme", ObjectType.ObjectType_PartitionSchema, m_schemaCompare.PartitionSchemePairs));
            db.Nodes.Add(new ObjectTypeNode("Permission", ObjectType.ObjectType_Permission, m_schemaCompare.PermissionPairs));
            db.Nodes.Add(new ObjectTypeNode("Stored Procedure", ObjectType.ObjectType_Procedure, m_schemaCompare.ProcedurePairs));
            db.Nodes.Add(new ObjectTypeNode("Role", ObjectType.ObjectType_Role, m_schemaCompare.RolePairs));
            db.Nodes.Add(new ObjectTypeNode("Rule", ObjectType.ObjectType_Rule, m_schemaCompare.RulePairs));
            db.Nodes.Add(new ObjectTypeNode("Schema", ObjectType.ObjectType_Schema, m_schemaCompare.SchemaPairs));
            db.Nodes.Add(new ObjectTypeNode("Server Trigger", ObjectType.ObjectType_ServerTrigger, m_schemaCompare.ServerTriggerPairs));
            db.Nodes.Add(new ObjectTypeNode("Service Contract", ObjectType.ObjectType_ServiceContract, m_schemaCompare.ServiceContractPairs));
            db.Nodes.Add(new ObjectTypeNode("Service Instance", ObjectType.ObjectType_ServiceInstance, m_schemaCompare.ServiceInstancePairs));
            db.Nodes.Add(new ObjectTypeNode("Service Message Type", ObjectType.ObjectType_ServiceMessageType, m_schemaCompare.ServiceMessagePairs));
            db.Nodes.Add(new ObjectTypeNode("Service Queue", ObjectType.ObjectType_ServiceQueue, m_schemaCompare.ServiceQueuePairs));
            db.Nodes.Add(new ObjectTypeNode("Service Route", ObjectType.ObjectType_ServiceRoute, m_schemaCompare.ServiceRoutePairs));
            db.Nodes.Add(new ObjectTypeNode("XML Schema", ObjectType.ObjectType_SqlXmlSchema, m_schemaCompare.SqlXmlSchemaPairs));
            db.Nodes.Add(new ObjectTypeNode("Symmetric Key", ObjectType.ObjectType_SymmetricKey, m_schemaCompare.SymmetricKeyPairs));
            db.Nodes.Add(new ObjectTypeNode("Synonym", ObjectType.ObjectType_Synonym, m_schemaCompare.SynonymPairs));
            db.Nodes.Add(new ObjectTypeNode("Table", ObjectType.ObjectType_Table, m_schemaCompare.TablePairs));
            db.Nodes.Add(new ObjectTypeNode("User Defined Type", ObjectType.ObjectType_UserDefinedType, m_schemaCompare.TypePairs));
            db.Nodes.Add(new ObjectTypeNode("User", ObjectType.ObjectType_User, m_schemaCompare.UserPairs));
            db.Nodes.Add(new ObjectTypeNode("View", ObjectType.ObjectType_View, m_schemaCompare.ViewPairs));

            this.tvObjectTypes.Nodes.Add(db);
            db.Expand();
        }

        /// <summary>
        /// Display text is the entity's Name. The script travels in the same item and is read back
        /// when the entry is selected.
        /// </summary>
        private void AddToObjectListbox(Entity lObject, string creationScript)
        {
            lbObjects.Items.Add(new TwoStrings(lObject.Name, creationScript));
        }

        /// <summary>
        /// Permissions are shown by a text description from the schema manager rather than by a
        /// Name.
        /// </summary>
        void AddPermissionToObjectListbox(Permission lObject, string creationScript)
        {
            string desc = m_context.m_schemaManager.PermissionAsString(lObject);
            lbObjects.Items.Add(new TwoStrings(desc, creationScript));
        }

        /// <summary>
        /// Every node in this tree is an ObjectTypeNode created by LoadBrowserTree, which is why
        /// the cast holds.
        /// </summary>
        private void tvObjectTypes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ObjectTypeNode node = (ObjectTypeNode)tvObjectTypes.SelectedNode;

            // Cleared first so entries from different types never mix; for the root node the list
            // simply stays empty.
            this.lbObjects.Items.Clear();

            if (null != node.m_collection)
            {
                // Each case walks the SchemaCompare collection for that type, the same collection
                // stored on the node, typed as its specific pair class. A type with no case here
                // adds nothing to the list.
                switch (node.m_mask)
                {
                    case ObjectType.ObjectType_UserDefinedAggregate:
                        foreach (mibeDex.SchemaCompare.AggregatePair pair in this.m_schemaCompare.AggregatePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_AsymmetricKey:
                        foreach (mibeDex.SchemaCompare.AsymmetricKeyPair pair in this.m_schemaCompare.AsymmetricKeyPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_FullTextCatalog:
                        foreach (mibeDex.SchemaCompare.CatalogPair pair in this.m_schemaCompare.CatalogPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Certificate:
                        foreach (mibeDex.SchemaCompare.CertificatePair pair in this.m_schemaCompare.CertificatePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_DatabaseTrigger:
                        foreach (mibeDex.SchemaCompare.DatabaseTriggerPair pair in this.m_schemaCompare.DatabaseTriggerPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_UserDefinedDataType:
                        foreach (mibeDex.SchemaCompare.DataTypePair pair in this.m_schemaCompare.DataTypePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_DefaultDefinition:
                        foreach (mibeDex.SchemaCompare.DefaultPair pair in this.m_schemaCompare.DefaultPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ExtendedProperty:
                        // Extended properties are iterated as plain EntityPair, because no more
                        // specific pair class is used for them.
                        foreach (mibeDex.SchemaCompare.EntityPair pair in this.m_schemaCompare.ExtendedPropertyPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_UserDefinedFunction:
                        foreach (mibeDex.SchemaCompare.FunctionPair pair in this.m_schemaCompare.FunctionPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ManagedAssembly:
                        foreach (mibeDex.SchemaCompare.ManagedAssemblyPair pair in this.m_schemaCompare.ManagedAssemblyPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_PartitionFunction:
                        foreach (mibeDex.SchemaCompare.PartitionFunctionPair pair in this.m_schemaCompare.PartitionFunctionPairs)
                            AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_PartitionSchema:
                        foreach (mibeDex.SchemaCompare.PartitionSchemePair pair in this.m_schemaCompare.PartitionSchemePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    // The only case routed through AddPermissionToObjectListbox. The cast requires
                    // every left entity in PermissionPairs to be a Permission.
                    case ObjectType.ObjectType_Permission:
                        foreach (mibeDex.SchemaCompare.EntityPair pair in this.m_schemaCompare.PermissionPairs)
                            this.AddPermissionToObjectListbox((Permission)pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Procedure:
                        foreach (mibeDex.SchemaCompare.ProcedurePair pair in this.m_schemaCompare.ProcedurePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Role:
                        foreach (mibeDex.SchemaCompare.RolePair pair in this.m_schemaCompare.RolePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Rule:
                        foreach (mibeDex.SchemaCompare.RulePair pair in this.m_schemaCompare.RulePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Schema:
                        foreach (mibeDex.SchemaCompare.SchemaPair pair in this.m_schemaCompare.SchemaPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServerTrigger:
                        foreach (mibeDex.SchemaCompare.ServerTriggerPair pair in this.m_schemaCompare.ServerTriggerPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServiceContract:
                        foreach (mibeDex.SchemaCompare.ServiceContractPair pair in this.m_schemaCompare.ServiceContractPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServiceInstance:
                        foreach (mibeDex.SchemaCompare.ServiceInstancePair pair in this.m_schemaCompare.ServiceInstancePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServiceMessageType:
                        foreach (mibeDex.SchemaCompare.ServiceMessagePair pair in this.m_schemaCompare.ServiceMessagePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServiceQueue:
                        foreach (mibeDex.SchemaCompare.ServiceQueuePair pair in this.m_schemaCompare.ServiceQueuePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_ServiceRoute:
                        foreach (mibeDex.SchemaCompare.ServiceRoutePair pair in this.m_schemaCompare.ServiceRoutePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_SqlXmlSchema:
                        foreach (mibeDex.SchemaCompare.SqlXmlSchemaPair pair in this.m_schemaCompare.SqlXmlSchemaPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_SymmetricKey:
                        foreach (mibeDex.SchemaCompare.SymmetricKeyPair pair in this.m_schemaCompare.SymmetricKeyPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Synonym:
                        foreach (mibeDex.SchemaCompare.SynonymPair pair in this.m_schemaCompare.SynonymPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_Table:
                        foreach (mibeDex.SchemaCompare.TablePair pair in this.m_schemaCompare.TablePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_UserDefinedType:
                        foreach (mibeDex.SchemaCompare.TypePair pair in this.m_schemaCompare.TypePairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_User:
                        foreach (mibeDex.SchemaCompare.UserPair pair in this.m_schemaCompare.UserPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                    case ObjectType.ObjectType_View:
                        foreach (mibeDex.SchemaCompare.ViewPair pair in this.m_schemaCompare.ViewPairs)
                            this.AddToObjectListbox(pair.LeftEntity, pair.GetRightAsLeftScript());
                        break;
                }
            }

            // After the clear above nothing is selected, so setting index 0 raises
            // SelectedIndexChanged, which fills the editor. With no entries the editor is blanked
            // so it never keeps a script from the previously selected type.
            if (lbObjects.Items.Count > 0)
                this.lbObjects.SelectedIndex = 0;
            else
                this.synEditCreationScript.Text = "";
        }
        #endregion

        /// <summary>
        /// The guard skips -1, which the list reports when no entry is selected, so the editor
        /// keeps its current text in that case.
        /// </summary>
        private void lbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lbObjects.SelectedIndex > -1)
            {
                TwoStrings item = (TwoStrings)lbObjects.SelectedItem;
                // The item's second string is the script stored by AddToObjectListbox or
                // AddPermissionToObjectListbox.
                synEditCreationScript.Text = item.m_str2;
            }
        }

        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel, so a caller that shows the
        /// dialog modally gets Cancel back.
        /// </summary>
        private void bnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
