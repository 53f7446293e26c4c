// Stand-in for the mibeDex schema engine's object model (namespace mibeDex.ObjectSchema), which no
// package registry serves: only the types and members that the product calls.
using System;
using System.Collections.Generic;

namespace mibeDex.ObjectSchema
{
    /// <summary>Kinds of schema objects as bits; the masks stored by the product combine them.</summary>
    [Flags]
    public enum ObjectType : long
    {
        Null = 0,
        OBJTYPE_SQLSERVER = 1L << 0,
        ObjectType_Database = 1L << 1,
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
        ObjectRelation_Missing = 3,
        ObjectRelation_New = 4,
        ObjectRelation_NonComparable = 5,
        ObjectRelation_Inconsistent_Name = 6,
        ObjectRelation_Inconsistent_Side = 7,
        ObjectRelation_Inconsistent_Missing = 8,
        ObjectRelation_Inconsistent_Dependents = 9
    }

    [Serializable]
    public class Entity
    {
        public string Name = "";
        public string Owner = "";
        public ObjectType SqlObjectType;

        public virtual string FullName
        {
            get { return Owner.Length == 0 ? Name : Owner + "." + Name; }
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

    [Serializable]
    public class Permission : Entity
    {
        public PermissionProtectType ProtectType;
        public PermissionActionType ActionType;
        public Entity GrantedObject = new Entity();
        public Entity Grantee = new Entity();
    }

    public class QueryError
    {
        public string Message = "";
    }

    public class DBObject
    {
        public string Name;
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

        public Connection(string server, string databaseName, string userName, string password, bool integrated, int connectTimeout, int commandTimeout)
        {
            Server = server;
            DatabaseName = databaseName;
            UserName = userName;
            Password = password;
            Integrated = integrated;
            ConnectTimeout = connectTimeout;
            CommandTimeout = commandTimeout;
        }
    }

    public class SQLServer
    {
        public Connection DBConnection;

        public SQLServer(Connection connection)
        {
            DBConnection = connection;
        }

        public SQLServer(string server, string userName, string password, bool trusted)
            : this(new Connection(server, "", userName, password, trusted, 15, 30))
        {
            throw new NotImplementedException();
        }

        public Database GetDatabase(string databaseName)
        {
            throw new NotImplementedException();
        }

        public Database GetDatabase(string databaseName, Connection connection)
        {
            throw new NotImplementedException();
        }

        public DBObjectCollection ReadDatabases()
        {
            throw new NotImplementedException();
        }
    }

    public class Database : Entity
    {
        public SQLServer SQLServer;
        public Connection DBConnection;
        public DatabaseOption DBOption = new DatabaseOption();
        public List<QueryError> SchemaErrors = new List<QueryError>();
        public bool IsLoadedFromSnapshot;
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
            : this(databaseName, sqlServer, new Connection(sqlServer.DBConnection.Server, databaseName, userName, password, trustedConnection, 15, 30))
        {
        }

        public Database(string databaseName, SQLServer sqlServer, Connection connection) : this(databaseName, sqlServer)
        {
            if (connection != null)
                DBConnection = connection;
        }

        public void ReadSchemaInformation()
        {
            throw new NotImplementedException();
        }

        public void SaveDatabaseToFile(string fileName)
        {
            throw new NotImplementedException();
        }

        public void LoadDatabaseFromFile(string fileName)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>Version of the schema engine.</summary>
    public class asmInfo
    {
        public string asmVersion = mibeDex.mibeDexShared.mibeDexGlobalConstants.mibeDexVersion;
    }
}
