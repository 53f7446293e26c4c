// Stand-in for the mibeDex schema engine's compare and synchronize API (namespace
// mibeDex.SchemaCompare), which no package registry serves: only the types and members that the
// product calls.
using System;
using System.Collections.Generic;
using mibeDex.ObjectSchema;

namespace mibeDex.SchemaCompare
{
    /// <summary>How the items of a filter are applied: the objects they name are left out.</summary>
    public enum SchemaFilterValidation
    {
        SchemaFilterValidation_IdentifierList = 1
    }

    /// <summary>How a filter item's criteria is matched against an object's name.</summary>
    public enum SchemaFilterType
    {
        SchemaFilterType_SubString = 0,
        SchemaFilterType_RegularExpression = 1
    }

    [Serializable]
    public class SchemaFilterItem
    {
        private string m_criteria;
        private SchemaFilterType m_filterType;
        private bool m_filterMatch;

        public SchemaFilterItem(string criteria, SchemaFilterType filterType, bool filterMatch)
        {
            m_criteria = criteria;
            m_filterType = filterType;
            m_filterMatch = filterMatch;
        }

        public string Criteria { get { return m_criteria; } }
        public SchemaFilterType FilterType { get { return m_filterType; } }
        public bool FilterMatch { get { return m_filterMatch; } }

        public override string ToString()
        {
            return m_criteria;
        }
    }

    public class SchemaFilter
    {
        public ObjectType ObjectTypes;
        public SchemaFilterValidation Validation;
        public bool IgnoreCase;
        public List<SchemaFilterItem> FilterItems = new List<SchemaFilterItem>();

        public SchemaFilter(ObjectType objectTypes, SchemaFilterValidation validation)
        {
            ObjectTypes = objectTypes;
            Validation = validation;
        }
    }

    public class SchemaFilterCollection : List<SchemaFilter>
    {
    }

    /// <summary>Process-wide headers written at the top of generated scripts.</summary>
    public static class mibeDexSyncSetting
    {
        public const string DefaultSynchronizationScriptHeader = "-- Synchronization script";
        public const string DefaultDBCreationScriptHeader = "-- Database creation script";
        public static string SynchronizationScriptHeader = DefaultSynchronizationScriptHeader;
        public static string DBCreationScriptHeader = DefaultDBCreationScriptHeader;

        public static void SetSynchronizationScriptHeader(string header) { SynchronizationScriptHeader = header; }
        public static void SetSynchronizationScriptHeaderToDefault() { SynchronizationScriptHeader = DefaultSynchronizationScriptHeader; }
        public static void SetDBCreationScriptHeader(string header) { DBCreationScriptHeader = header; }
        public static void SetDBCreationScriptHeaderToDefault() { DBCreationScriptHeader = DefaultDBCreationScriptHeader; }
    }

    /// <summary>A generated script with the warnings met while writing it.</summary>
    public class SchemaScript
    {
        public string Script = "";
        public List<string> Warnings = new List<string>();
        public List<string> Log = new List<string>();

        public string GetScript() { return Script; }
        public List<string> GetWarnings() { return Warnings; }
        public List<string> GetLog() { return Log; }
    }

    public class EntityPairBase
    {
        public ObjectType SqlObjectType { get; set; }
        public ObjectRelation ObjectRelation { get; set; }
    }

    public class EntityPair : EntityPairBase
    {
        public Entity LeftEntity;
        public Entity RightEntity;

        public EntityPair(Entity left, Entity right)
        {
            LeftEntity = left;
            RightEntity = right;
            Entity e = left ?? right;
            if (e != null)
                SqlObjectType = e.SqlObjectType;
        }
    }

    public class EntityPairBaseCollection : List<EntityPairBase>
    {
    }
    public class AggregatePair : EntityPair
    {
        public AggregatePair(Entity left, Entity right) : base(left, right) { }
    }
    public class AsymmetricKeyPair : EntityPair
    {
        public AsymmetricKeyPair(Entity left, Entity right) : base(left, right) { }
    }
    public class CatalogPair : EntityPair
    {
        public CatalogPair(Entity left, Entity right) : base(left, right) { }
    }
    public class CertificatePair : EntityPair
    {
        public CertificatePair(Entity left, Entity right) : base(left, right) { }
    }
    public class DatabaseTriggerPair : EntityPair
    {
        public DatabaseTriggerPair(Entity left, Entity right) : base(left, right) { }
    }
    public class DataTypePair : EntityPair
    {
        public DataTypePair(Entity left, Entity right) : base(left, right) { }
    }
    public class DefaultPair : EntityPair
    {
        public DefaultPair(Entity left, Entity right) : base(left, right) { }
    }
    public class FunctionPair : EntityPair
    {
        public FunctionPair(Entity left, Entity right) : base(left, right) { }
    }
    public class ManagedAssemblyPair : EntityPair
    {
        public ManagedAssemblyPair(Entity left, Entity right) : base(left, right) { }
    }
    public class PartitionFunctionPair : EntityPair
    {
        public PartitionFunctionPair(Entity left, Entity right) : base(left, right) { }
    }
    public class PartitionSchemePair : EntityPair
    {
        public PartitionSchemePair(Entity left, Entity right) : base(left, right) { }
    }
    public class ProcedurePair : EntityPair
    {
        public ProcedurePair(Entity left, Entity right) : base(left, right) { }
    }
    public class RolePair : EntityPair
    {
        public RolePair(Entity left, Entity right) : base(left, right) { }
    }
    public class RulePair : EntityPair
    {
        public RulePair(Entity left, Entity right) : base(left, right) { }
    }
    public class SchemaPair : EntityPair
    {
        public SchemaPair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServerTriggerPair : EntityPair
    {
        public ServerTriggerPair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServiceContractPair : EntityPair
    {
        public ServiceContractPair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServiceInstancePair : EntityPair
    {
        public ServiceInstancePair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServiceMessagePair : EntityPair
    {
        public ServiceMessagePair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServiceQueuePair : EntityPair
    {
        public ServiceQueuePair(Entity left, Entity right) : base(left, right) { }
    }
    public class ServiceRoutePair : EntityPair
    {
        public ServiceRoutePair(Entity left, Entity right) : base(left, right) { }
    }
    public class SqlXmlSchemaPair : EntityPair
    {
        public SqlXmlSchemaPair(Entity left, Entity right) : base(left, right) { }
    }
    public class SymmetricKeyPair : EntityPair
    {
        public SymmetricKeyPair(Entity left, Entity right) : base(left, right) { }
    }
    public class SynonymPair : EntityPair
    {
        public SynonymPair(Entity left, Entity right) : base(left, right) { }
    }
    public class TablePair : EntityPair
    {
        public TablePair(Entity left, Entity right) : base(left, right) { }
    }
    public class TypePair : EntityPair
    {
        public TypePair(Entity left, Entity right) : base(left, right) { }
    }
    public class UserPair : EntityPair
    {
        public UserPair(Entity left, Entity right) : base(left, right) { }
    }
    public class ViewPair : EntityPair
    {
        public ViewPair(Entity left, Entity right) : base(left, right) { }
    }
    public class SchemaCompare
    {
        public Database LeftDatabase;
        public Database RightDatabase;
        public long SchemaObjects;
        public long SchemaOptions;
        public SchemaFilterCollection SchemaFilters = new SchemaFilterCollection();
        public SchemaScript LeftAsRightSchemaScript = new SchemaScript();
        public SchemaScript RightAsLeftSchemaScript = new SchemaScript();
        public EntityPairBaseCollection AggregatePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection AsymmetricKeyPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection CatalogPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection CertificatePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection DataTypePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection DatabaseTriggerPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection DefaultPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ExtendedPropertyPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection FunctionPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ManagedAssemblyPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection PartitionFunctionPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection PartitionSchemePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection PermissionPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ProcedurePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection RolePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection RulePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection SchemaPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServerTriggerPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServiceContractPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServiceInstancePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServiceMessagePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServiceQueuePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ServiceRoutePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection SqlXmlSchemaPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection SymmetricKeyPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection SynonymPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection TablePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection TypePairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection UserPairs = new EntityPairBaseCollection();
        public EntityPairBaseCollection ViewPairs = new EntityPairBaseCollection();

        public SchemaCompare(Database left, Database right)
        {
            LeftDatabase = left;
            RightDatabase = right;
        }

        public void ReadSchema()
        {
            throw new NotImplementedException();
        }

        public void PairObjects()
        {
            throw new NotImplementedException();
        }

        public void CompareSchema()
        {
            throw new NotImplementedException();
        }

        public void SynchronizeSchema()
        {
            throw new NotImplementedException();
        }
    }
}
