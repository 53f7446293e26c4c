// Stand-in for the mibeDex schema engine's object model (namespace mibeDex.ObjectSchema), which no
// package registry serves: only the types and members that the product calls. It reads a database's
// schema from SQL Server's catalog views over System.Data.SqlClient (tables with their columns,
// views, procedures, functions, users and roles) and saves and loads it as a snapshot file.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using mibeDex.mibeDexShared;

namespace mibeDex.ObjectSchema
{
    /// <summary>Kinds of schema objects as bits; the masks stored by the product combine them.</summary>
    [Flags]
    public enum ObjectType : long
    {
        Null = 0,
        ObjectType_Database = 1L << 0,
        ObjectType_Table = 1L << 2,
        ObjectType_View = 1L << 3,
        ObjectType_Procedure = 1L << 4,
        ObjectType_UserDefinedFunction = 1L << 5,
        ObjectType_User = 1L << 6,
        ObjectType_Role = 1L << 7,
        ObjectType_Schema = 1L << 8,
        ObjectType_Synonym = 1L << 9,
        ObjectType_DefaultDefinition = 1L << 10,
        ObjectType_Rule = 1L << 11,
        ObjectType_UserDefinedDataType = 1L << 12,
        ObjectType_UserDefinedType = 1L << 13,
        ObjectType_UserDefinedAggregate = 1L << 14,
        ObjectType_DatabaseTrigger = 1L << 15,
        ObjectType_FullTextCatalog = 1L << 16,
        ObjectType_ManagedAssembly = 1L << 18,
        ObjectType_PartitionFunction = 1L << 20,
        ObjectType_PartitionSchema = 1L << 22,
        ObjectType_SqlXmlSchema = 1L << 26,
        ObjectType_Certificate = 1L << 27,
        ObjectType_AsymmetricKey = 1L << 28,
        ObjectType_SymmetricKey = 1L << 29,
        ObjectType_ServiceMessageType = 1L << 32,
        ObjectType_ServiceContract = 1L << 33,
        ObjectType_ServiceQueue = 1L << 34,
        ObjectType_ServiceRoute = 1L << 35,
        ObjectType_ServiceInstance = 1L << 36,
        ObjectType_ExtendedProperty = 1L << 37,
        ObjectType_Permission = 1L << 38,
        ObjectType_ServerTrigger = 1L << 39
    }

    /// <summary>How the left (source) object of a pair relates to the right (target) one.</summary>
    public enum ObjectRelation
    {
        ObjectRelation_Unknown = 0,
        ObjectRelation_Equal = 1,
        ObjectRelation_Different = 2,
        ObjectRelation_Missing = 3,         // only on the right
        ObjectRelation_New = 4,             // only on the left
        ObjectRelation_NonComparable = 5,
        ObjectRelation_Inconsistent_Name = 6,
        ObjectRelation_Inconsistent_Side = 7,
        ObjectRelation_Inconsistent_Missing = 8,
        ObjectRelation_Inconsistent_Dependents = 9
    }

    /// <summary>A schema object: its kind, owner and name, and the T-SQL that creates it.</summary>
    public class Entity
    {
        public string Name = "";
        public string Owner = "";
        public ObjectType SqlObjectType;
        public string Definition = "";

        public virtual string FullName
        {
            get { return Owner.Length == 0 ? Name : Owner + "." + Name; }
        }

        public override string ToString()
        {
            return FullName;
        }

        public string QuotedName
        {
            get { return Owner.Length == 0 ? "[" + Name + "]" : "[" + Owner + "].[" + Name + "]"; }
        }

        /// <summary>The T-SQL that creates the object.</summary>
        public virtual string ScriptObject(long scriptFormat)
        {
            switch (SqlObjectType)
            {
                case ObjectType.ObjectType_User: return "CREATE USER [" + Name + "] WITHOUT LOGIN";
                case ObjectType.ObjectType_Role: return "CREATE ROLE [" + Name + "]";
            }
            return Definition;
        }

        /// <summary>What a compare holds against the other side's object: its script.</summary>
        internal virtual string CompareText()
        {
            return ScriptObject(0);
        }

        /// <summary>The T-SQL that drops the object.</summary>
        public virtual string ScriptDrop()
        {
            switch (SqlObjectType)
            {
                case ObjectType.ObjectType_Table: return "DROP TABLE " + QuotedName;
                case ObjectType.ObjectType_View: return "DROP VIEW " + QuotedName;
                case ObjectType.ObjectType_Procedure: return "DROP PROCEDURE " + QuotedName;
                case ObjectType.ObjectType_UserDefinedFunction: return "DROP FUNCTION " + QuotedName;
                case ObjectType.ObjectType_User: return "DROP USER [" + Name + "]";
                case ObjectType.ObjectType_Role: return "DROP ROLE [" + Name + "]";
            }
            return "";
        }

        internal virtual void Write(BinaryWriter w)
        {
            w.Write((long)SqlObjectType);
            w.Write(Owner);
            w.Write(Name);
            w.Write(Definition);
        }

        internal virtual void Read(BinaryReader r)
        {
            SqlObjectType = (ObjectType)r.ReadInt64();
            Owner = r.ReadString();
            Name = r.ReadString();
            Definition = r.ReadString();
        }
    }

    public class Column
    {
        public string Name = "";
        public string TypeName = "";
        public bool Nullable = true;
        public bool Identity;
        public string Default = "";

        public string Script()
        {
            return "[" + Name + "] " + TypeName + (Identity ? " IDENTITY(1,1)" : "") + (Nullable ? " NULL" : " NOT NULL")
                + (Default.Length > 0 ? " DEFAULT " + Default : "");
        }
    }

    public class Table : Entity
    {
        public List<Column> Columns = new List<Column>();

        public Table()
        {
            SqlObjectType = ObjectType.ObjectType_Table;
        }

        public override string ScriptObject(long scriptFormat)
        {
            return "CREATE TABLE " + QuotedName + " (\r\n    " + string.Join(",\r\n    ", Columns.Select(c => c.Script())) + ")";
        }

        /// <summary>The columns in name order: where a column stands is not compared, as ADD puts it last.</summary>
        internal override string CompareText()
        {
            return "CREATE TABLE " + QuotedName + " (\r\n    " + string.Join(",\r\n    ", Columns.Select(c => c.Script()).OrderBy(c => c, StringComparer.OrdinalIgnoreCase)) + ")";
        }

        internal override void Write(BinaryWriter w)
        {
            base.Write(w);
            w.Write(Columns.Count);
            foreach (Column c in Columns)
            {
                w.Write(c.Name);
                w.Write(c.TypeName);
                w.Write(c.Nullable);
                w.Write(c.Identity);
                w.Write(c.Default);
            }
        }

        internal override void Read(BinaryReader r)
        {
            base.Read(r);
            int n = r.ReadInt32();
            for (int i = 0; i < n; i++)
                Columns.Add(new Column { Name = r.ReadString(), TypeName = r.ReadString(), Nullable = r.ReadBoolean(), Identity = r.ReadBoolean(), Default = r.ReadString() });
        }
    }

    public enum PermissionProtectType { Unknown, Grant, Deny, Revoke, GrantWithOption }

    public enum PermissionActionType
    {
        Unknown, Alter, AlterAnyAssembly, AlterAnyAsymmetricKey, AlterAnyApplicationRole, AlterAnyCertificate,
        AlterAnyDataspace, AlterAnyDatabaseEventNotification, AlterAnyFulltextCatalog, AlterAnyMessageType,
        AlterAnyRole, AlterAnyRoute, AlterAnyRemoteServiceBinding, AlterAnyContract, AlterAnySymmetricKey,
        AlterAnySchema, AlterAnyService, AlterAnyDatabaseDdlTrigger, AlterAnyUser, Authenticate, BackupDatabase,
        BackupLog, Control, Connect, ConnectReplication, Checkpoint, CreateAggregate, CreateAsymmetricKey,
        CreateAssembly, CreateCertificate, CreateDatabase, CreateDefault, CreateDatabaseDdlEventNotification,
        CreateFunction, CreateFullTextCatalog, CreateMessageType, CreateProcedure, CreateQueue, CreateRole,
        CreateRoute, CreateRule, CreateRemoteServiceBinding, CreateContract, CreateSymmetricKey, CreateSchema,
        CreateSynonym, CreateService, CreateTable, CreateType, CreateView, CreateXmlSchemaCollection, Delete,
        Execute, Impersonate, Insert, Receive, References, Select, Send, Showplan, SubscribeQueryNotifications,
        TakeOwnership, Update, ViewDefinition, ViewDatabaseState
    }

    /// <summary>A permission: what is granted on which object to whom.</summary>
    public class Permission : Entity
    {
        public PermissionProtectType ProtectType;
        public PermissionActionType ActionType;
        public Entity GrantedObject = new Entity();
        public Entity Grantee = new Entity();

        public Permission()
        {
            SqlObjectType = ObjectType.ObjectType_Permission;
        }
    }

    public class QueryError
    {
        public string Message = "";
    }

    public class DBObject
    {
        public string Owner = "";
        public string Name;
        public ObjectType SqlObjectType;

        public DBObject()
        {
        }

        public DBObject(string owner, string name, ObjectType type)
        {
            Owner = owner ?? "";
            Name = name;
            SqlObjectType = type;
        }
    }

    public class DBObjectCollection : List<DBObject>
    {
    }

    public class DatabaseOption
    {
        public bool IsCaseSensitive;
        public string Status = "ONLINE";
        public string Updateability = "READ_WRITE";
    }

    /// <summary>Where and how to reach a SQL Server.</summary>
    public class Connection
    {
        public string Server;
        public string DatabaseName;
        public string UserName;
        public string Password;
        public bool Integrated;
        public int ConnectTimeout;
        public int CommandTimeout;
        public bool Pooled = true;
        public SQLServer SQLServer;

        public Connection(string server, string databaseName, string userName, string password, bool integrated, int connectTimeout, int commandTimeout)
        {
            Server = server;
            DatabaseName = databaseName ?? "";
            UserName = userName ?? "";
            Password = password ?? "";
            Integrated = integrated;
            ConnectTimeout = connectTimeout;
            CommandTimeout = commandTimeout;
        }

        public string ConnectionString(string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = Server;
            if (!string.IsNullOrEmpty(database)) b.InitialCatalog = database;
            if (Integrated) b.IntegratedSecurity = true;
            else
            {
                b.UserID = UserName;
                b.Password = Password;
            }
            b.Pooling = Pooled;
            b.ConnectTimeout = ConnectTimeout > 0 ? ConnectTimeout : 15;
            return b.ConnectionString;
        }

        public SqlConnection Open(string database)
        {
            SqlConnection c = new SqlConnection(ConnectionString(database));
            c.Open();
            return c;
        }
    }

    public class SQLServer
    {
        public Connection DBConnection;

        /// <summary>Connects to the server, or throws.</summary>
        public SQLServer(Connection connection)
        {
            DBConnection = connection;
            connection.SQLServer = this;
            using (connection.Open(null)) { }
        }

        /// <summary>The server a snapshot was taken on, named but not connected.</summary>
        internal SQLServer(string server)
        {
            DBConnection = new Connection(server, "", "", "", false, 15, 30);
            DBConnection.SQLServer = this;
        }

        public SQLServer(string server, string userName, string password, bool trusted)
            : this(new Connection(server, "", userName, password, trusted, 15, 30))
        {
        }

        public string Name
        {
            get { return DBConnection.Server; }
        }

        public override string ToString()
        {
            return DBConnection.Server;
        }

        public Database GetDatabase(string databaseName)
        {
            return GetDatabase(databaseName, (Connection)null);
        }

        /// <summary>The database with its options, or null when the server has none of that name.</summary>
        public Database GetDatabase(string databaseName, Connection connection)
        {
            using (SqlConnection c = DBConnection.Open(null))
            using (SqlCommand cmd = new SqlCommand("SELECT name, state_desc, is_read_only, collation_name FROM sys.databases WHERE name = @name", c))
            {
                cmd.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 128).Value = databaseName;
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return null;
                    Database d = new Database(r.GetString(0), this, connection);
                    d.DBOption.Status = r.GetString(1);
                    d.DBOption.Updateability = r.GetBoolean(2) ? "READ_ONLY" : "READ_WRITE";
                    d.DBOption.IsCaseSensitive = !r.IsDBNull(3) && r.GetString(3).IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0;
                    return d;
                }
            }
        }

        /// <summary>The user databases of the server.</summary>
        public DBObjectCollection ReadDatabases()
        {
            DBObjectCollection list = new DBObjectCollection();
            using (SqlConnection c = DBConnection.Open(null))
            using (SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name", c))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read()) list.Add(new DBObject("", r.GetString(0), ObjectType.ObjectType_Database));
            }
            return list;
        }
    }

    public class Database : Entity
    {
        private const string TableQuery =
            "SELECT s.name AS SchemaName, o.name AS TableName, c.name AS ColumnName, t.name AS TypeName, c.max_length, c.precision, c.scale, "
            + "c.is_nullable, c.is_identity, ISNULL(d.definition, '') AS DefaultDefinition "
            + "FROM sys.objects o INNER JOIN sys.schemas s ON s.schema_id = o.schema_id "
            + "INNER JOIN sys.columns c ON c.object_id = o.object_id INNER JOIN sys.types t ON t.user_type_id = c.user_type_id "
            + "LEFT JOIN sys.default_constraints d ON d.object_id = c.default_object_id "
            + "WHERE o.type = 'U' AND o.is_ms_shipped = 0 ORDER BY s.name, o.name, c.column_id";
        private const string ModuleQuery =
            "SELECT s.name AS SchemaName, o.name, o.type, m.definition FROM sys.objects o "
            + "INNER JOIN sys.schemas s ON s.schema_id = o.schema_id INNER JOIN sys.sql_modules m ON m.object_id = o.object_id "
            + "WHERE o.type IN ('V', 'P', 'FN', 'IF', 'TF') AND o.is_ms_shipped = 0 ORDER BY s.name, o.name";
        private const string PrincipalQuery =
            "SELECT name, type FROM sys.database_principals WHERE type IN ('S', 'U', 'G', 'R') AND is_fixed_role = 0 "
            + "AND name NOT IN ('dbo', 'guest', 'INFORMATION_SCHEMA', 'sys', 'public') ORDER BY name";

        public SQLServer SQLServer;
        public Connection DBConnection;
        public DatabaseOption DBOption = new DatabaseOption();
        public List<QueryError> SchemaErrors = new List<QueryError>();
        public bool IsLoadedFromSnapshot;
        public bool IsSchemaRead;
        public string SnapshotFilename;
        public List<Entity> Tables = new List<Entity>();
        public List<Entity> Views = new List<Entity>();
        public List<Entity> StoredProcedures = new List<Entity>();
        public List<Entity> Users = new List<Entity>();
        public List<Entity> Roles = new List<Entity>();
        public List<Entity> UserDefinedDataTypes = new List<Entity>();
        public List<Entity> UserDefinedFunctions = new List<Entity>();
        public List<Entity> FullTextCatalogs = new List<Entity>();
        public List<Entity> Defaults = new List<Entity>();

        public Database()
        {
            SqlObjectType = ObjectType.ObjectType_Database;
        }

        public Database(string databaseName, SQLServer sqlServer) : this()
        {
            Name = databaseName;
            SQLServer = sqlServer;
            DBConnection = sqlServer == null ? null : sqlServer.DBConnection;
        }

        public Database(string databaseName, SQLServer sqlServer, string userName, string password, bool trustedConnection)
            : this(databaseName, sqlServer, new Connection(sqlServer.DBConnection.Server, databaseName, userName, password, trustedConnection,
                sqlServer.DBConnection.ConnectTimeout, sqlServer.DBConnection.CommandTimeout))
        {
        }

        public Database(string databaseName, SQLServer sqlServer, Connection connection) : this(databaseName, sqlServer)
        {
            if (connection != null)
                DBConnection = connection;
        }

        /// <summary>The lists of objects in a fixed order, with the kind each holds.</summary>
        internal IEnumerable<KeyValuePair<ObjectType, List<Entity>>> Collections()
        {
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_Table, Tables);
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_View, Views);
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_Procedure, StoredProcedures);
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_UserDefinedFunction, UserDefinedFunctions);
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_User, Users);
            yield return new KeyValuePair<ObjectType, List<Entity>>(ObjectType.ObjectType_Role, Roles);
        }

        private static string TypeText(string type, int maxLength, int precision, int scale)
        {
            switch (type)
            {
                case "char": case "varchar": case "binary": case "varbinary":
                    return type + "(" + (maxLength == -1 ? "max" : maxLength.ToString(CultureInfo.InvariantCulture)) + ")";
                case "nchar": case "nvarchar":
                    return type + "(" + (maxLength == -1 ? "max" : (maxLength / 2).ToString(CultureInfo.InvariantCulture)) + ")";
                case "decimal": case "numeric":
                    return type + "(" + precision + "," + scale + ")";
            }
            return type;
        }

        /// <summary>Reads the schema from the live database's catalog views.</summary>
        public void ReadSchemaInformation()
        {
            foreach (KeyValuePair<ObjectType, List<Entity>> c in Collections()) c.Value.Clear();
            SchemaErrors.Clear();
            using (SqlConnection c = DBConnection.Open(Name))
            {
                using (SqlCommand cmd = new SqlCommand(TableQuery, c))
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    Table table = null;
                    while (r.Read())
                    {
                        if (table == null || table.Owner != r.GetString(0) || table.Name != r.GetString(1))
                        {
                            table = new Table { Owner = r.GetString(0), Name = r.GetString(1) };
                            Tables.Add(table);
                        }
                        table.Columns.Add(new Column
                        {
                            Name = r.GetString(2),
                            TypeName = TypeText(r.GetString(3), Convert.ToInt32(r[4]), Convert.ToInt32(r[5]), Convert.ToInt32(r[6])),
                            Nullable = Convert.ToBoolean(r[7]),
                            Identity = Convert.ToBoolean(r[8]),
                            Default = r.GetString(9)
                        });
                    }
                }
                foreach (Entity t in Tables) t.Definition = t.ScriptObject(0);

                using (SqlCommand cmd = new SqlCommand(ModuleQuery, c))
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string type = r.GetString(2).Trim();
                        Entity m = new Entity { Owner = r.GetString(0), Name = r.GetString(1), Definition = r.IsDBNull(3) ? "" : r.GetString(3) };
                        if (type == "V") { m.SqlObjectType = ObjectType.ObjectType_View; Views.Add(m); }
                        else if (type == "P") { m.SqlObjectType = ObjectType.ObjectType_Procedure; StoredProcedures.Add(m); }
                        else { m.SqlObjectType = ObjectType.ObjectType_UserDefinedFunction; UserDefinedFunctions.Add(m); }
                    }
                }

                using (SqlCommand cmd = new SqlCommand(PrincipalQuery, c))
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        bool role = r.GetString(1).Trim() == "R";
                        Entity p = new Entity { Name = r.GetString(0), SqlObjectType = role ? ObjectType.ObjectType_Role : ObjectType.ObjectType_User };
                        (role ? Roles : Users).Add(p);
                    }
                }
            }
            foreach (KeyValuePair<ObjectType, List<Entity>> list in Collections())
                list.Value.Sort((a, b) => string.Compare(a.FullName, b.FullName, StringComparison.OrdinalIgnoreCase));
            IsSchemaRead = true;
        }

        /// <summary>
        /// Writes a snapshot: the header (class ID, date, version, options, database ID) as
        /// SnapshotHelper reads it, then the schema. The same schema gives the same bytes after the
        /// header.
        /// </summary>
        public void SaveDatabaseToFile(string fileName)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName), Encoding.UTF8))
            {
                w.Write(mibeDexGlobalConstants.mibeDexFrameworkClassID);
                w.Write(DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
                w.Write(mibeDexGlobalConstants.mibeDexVersion);
                w.Write((byte)(DBOption.IsCaseSensitive ? 1 : 0));
                w.Write(DatabaseId().ToString("B").ToUpperInvariant());

                w.Write(Name);
                w.Write(DBConnection != null ? DBConnection.Server : "");
                w.Write(DBOption.IsCaseSensitive);
                w.Write(DBOption.Status);
                w.Write(DBOption.Updateability);
                foreach (KeyValuePair<ObjectType, List<Entity>> c in Collections())
                {
                    w.Write(c.Value.Count);
                    foreach (Entity e in c.Value) e.Write(w);
                }
            }
            SnapshotFilename = fileName;
        }

        private Guid DatabaseId()
        {
            string server = DBConnection != null ? DBConnection.Server : "";
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(server.ToUpperInvariant() + "." + Name.ToUpperInvariant()));
            return new Guid(hash);
        }

        /// <summary>Loads a snapshot that SaveDatabaseToFile wrote; throws on any other file.</summary>
        public void LoadDatabaseFromFile(string fileName)
        {
            using (mibeDexBinaryReader r = new mibeDexBinaryReader(File.OpenRead(fileName)))
            {
                if (string.Compare(r.ReadString(), mibeDexGlobalConstants.mibeDexFrameworkClassID, true) != 0)
                    throw new InvalidDataException(fileName + " is not a schema snapshot.");
                r.ReadString();
                r.ReadString();
                r.ReadByte();
                r.ReadString();

                Name = r.ReadString();
                string server = r.ReadString();
                if (server.Length > 0)
                {
                    SQLServer = new SQLServer(server);
                    DBConnection = new Connection(server, Name, "", "", false, 15, 30) { SQLServer = SQLServer };
                }
                DBOption.IsCaseSensitive = r.ReadBoolean();
                DBOption.Status = r.ReadString();
                DBOption.Updateability = r.ReadString();
                foreach (KeyValuePair<ObjectType, List<Entity>> c in Collections())
                {
                    c.Value.Clear();
                    int n = r.ReadInt32();
                    for (int i = 0; i < n; i++)
                    {
                        Entity e = c.Key == ObjectType.ObjectType_Table ? new Table() : new Entity();
                        e.Read(r);
                        c.Value.Add(e);
                    }
                }
            }
            IsLoadedFromSnapshot = true;
            IsSchemaRead = true;
            SnapshotFilename = fileName;
        }
    }

    /// <summary>The schema engine as an application; it holds no state of its own.</summary>
    public class mibeDexApplication
    {
    }

    /// <summary>Version of the schema engine.</summary>
    public class asmInfo
    {
        public string asmVersion = mibeDexGlobalConstants.mibeDexVersion;
    }
}
