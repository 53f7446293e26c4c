// Stand-in for the mibeDex schema engine's compare and synchronize API (namespace
// mibeDex.SchemaCompare), which no package registry serves: only the types and members that the
// product calls. It pairs the objects of two schemas by kind and name, compares their scripts and
// writes the T-SQL that makes one side like the other.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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

        /// <param name="filterMatch">true: the criteria must match the whole name</param>
        public SchemaFilterItem(string criteria, SchemaFilterType filterType, bool filterMatch)
        {
            m_criteria = criteria;
            m_filterType = filterType;
            m_filterMatch = filterMatch;
        }

        public string Criteria { get { return m_criteria; } }
        public SchemaFilterType FilterType { get { return m_filterType; } }
        public bool FilterMatch { get { return m_filterMatch; } }

        public bool Matches(string name, bool ignoreCase)
        {
            if (m_filterType == SchemaFilterType.SchemaFilterType_RegularExpression)
            {
                string pattern = m_filterMatch ? "^(?:" + m_criteria + ")$" : m_criteria;
                return Regex.IsMatch(name, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            }
            StringComparison cmp = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return m_filterMatch ? string.Equals(name, m_criteria, cmp) : name.IndexOf(m_criteria, cmp) >= 0;
        }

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

        /// <summary>Whether the filter leaves this object out: its kind is covered and an item matches its name.</summary>
        public bool Excludes(Entity e)
        {
            return (ObjectTypes & e.SqlObjectType) != 0 && FilterItems.Any(i => i.Matches(e.Name, IgnoreCase) || i.Matches(e.FullName, IgnoreCase));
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

    /// <summary>A generated script, in batches separated by GO lines, with the warnings met while writing it.</summary>
    public class SchemaScript
    {
        public string Script = "";
        public List<string> Warnings = new List<string>();
        public List<string> Log = new List<string>();

        public string GetScript() { return Script; }
        public string GetWarnings() { return string.Join("\r\n", Warnings); }
        public string GetLog() { return string.Join("\r\n", Log); }
    }

    public class EntityPairBase
    {
        public ObjectType SqlObjectType { get; set; }
        public ObjectRelation ObjectRelation { get; set; }

        internal virtual string Script(bool rightAsLeft, List<string> warnings) { return ""; }

        /// <summary>The T-SQL that makes the right object like the left one.</summary>
        public string GetRightAsLeftScript() { return Script(true, new List<string>()); }

        /// <summary>The T-SQL that makes the left object like the right one.</summary>
        public string GetLeftAsRightScript() { return Script(false, new List<string>()); }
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

        internal void Compare(bool ignoreWhiteSpace)
        {
            if (RightEntity == null) ObjectRelation = ObjectRelation.ObjectRelation_New;
            else if (LeftEntity == null) ObjectRelation = ObjectRelation.ObjectRelation_Missing;
            else ObjectRelation = Normalize(LeftEntity.CompareText(), ignoreWhiteSpace) == Normalize(RightEntity.CompareText(), ignoreWhiteSpace)
                ? ObjectRelation.ObjectRelation_Equal : ObjectRelation.ObjectRelation_Different;
        }

        private static string Normalize(string script, bool ignoreWhiteSpace)
        {
            script = script.Replace("\r\n", "\n").Trim();
            return ignoreWhiteSpace ? Regex.Replace(script, @"\s+", " ") : script;
        }

        /// <summary>
        /// Creates what only the source has, drops what only the target has, and changes what
        /// differs: columns are added, altered or dropped, other objects dropped and created anew.
        /// </summary>
        internal override string Script(bool rightAsLeft, List<string> warnings)
        {
            Entity source = rightAsLeft ? LeftEntity : RightEntity;
            Entity target = rightAsLeft ? RightEntity : LeftEntity;
            if (source == null && target == null) return "";
            if (source == null)
            {
                if (target.SqlObjectType == ObjectType.ObjectType_Table)
                    warnings.Add("Dropping table " + target.FullName + " loses its data.");
                return target.ScriptDrop();
            }
            if (target == null) return source.ScriptObject(0);
            if (ObjectRelation == ObjectRelation.ObjectRelation_Equal) return "";
            if (source is Table && target is Table) return AlterTable((Table)source, (Table)target, warnings);
            return target.ScriptDrop() + "\r\nGO\r\n" + source.ScriptObject(0);
        }

        private static string AlterTable(Table source, Table target, List<string> warnings)
        {
            List<string> batches = new List<string>();
            foreach (Column c in target.Columns)
            {
                Column s = source.Columns.FirstOrDefault(x => string.Equals(x.Name, c.Name, StringComparison.OrdinalIgnoreCase));
                if (s == null || s.Script() != c.Script())
                {
                    if (c.Identity || (s != null && s.Identity))
                    {
                        warnings.Add("Table " + target.FullName + " is created anew because its identity column changes; its data is lost.");
                        return target.ScriptDrop() + "\r\nGO\r\n" + source.ScriptObject(0);
                    }
                    bool retype = s != null && (s.TypeName != c.TypeName || s.Nullable != c.Nullable);
                    // a column cannot be altered or dropped while a default is bound to it
                    bool dropDefault = c.Default.Length > 0 && (s == null || retype || s.Default != c.Default);
                    if (dropDefault) batches.Add(DropDefault(target, c));
                    if (s == null)
                    {
                        warnings.Add("Dropping column " + c.Name + " of " + target.FullName + " loses its data.");
                        batches.Add("ALTER TABLE " + target.QuotedName + " DROP COLUMN [" + c.Name + "]");
                        continue;
                    }
                    if (retype)
                        batches.Add("ALTER TABLE " + target.QuotedName + " ALTER COLUMN [" + s.Name + "] " + s.TypeName + (s.Nullable ? " NULL" : " NOT NULL"));
                    if (s.Default.Length > 0 && (dropDefault || c.Default.Length == 0))
                        batches.Add("ALTER TABLE " + target.QuotedName + " ADD DEFAULT " + s.Default + " FOR [" + s.Name + "]");
                }
            }
            foreach (Column s in source.Columns)
            {
                if (!target.Columns.Any(x => string.Equals(x.Name, s.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    if (!s.Nullable && s.Default.Length == 0)
                        warnings.Add("Column " + s.Name + " of " + source.FullName + " allows no NULL and has no default: adding it fails if the table has rows.");
                    batches.Add("ALTER TABLE " + target.QuotedName + " ADD " + s.Script());
                }
            }
            return string.Join("\r\nGO\r\n", batches);
        }

        /// <summary>Drops the default bound to a column by the name the server gave it.</summary>
        private static string DropDefault(Table table, Column column)
        {
            Func<string, string> text = n => "N'" + n.Replace("'", "''") + "'";
            return "DECLARE @default nvarchar(128)\r\nSELECT @default = d.name FROM sys.default_constraints d INNER JOIN sys.objects o ON o.object_id = d.parent_object_id "
                + "INNER JOIN sys.schemas s ON s.schema_id = o.schema_id INNER JOIN sys.columns c ON c.object_id = d.parent_object_id AND c.column_id = d.parent_column_id "
                + "WHERE s.name = " + text(table.Owner) + " AND o.name = " + text(table.Name) + " AND c.name = " + text(column.Name)
                + "\r\nIF @default IS NOT NULL EXEC (" + text("ALTER TABLE " + table.QuotedName + " DROP CONSTRAINT [") + " + @default + N']')";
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
        /// <summary>Option: module texts that differ only in white space count as equal.</summary>
        public const long OptionIgnoreWhiteSpace = 0x0000000000000001;

        public Database LeftDatabase;
        public Database RightDatabase;
        public long SchemaObjects = -1;
        public long SchemaOptions;
        public SchemaFilterCollection SchemaFilters = new SchemaFilterCollection();
        public SchemaScript LeftAsRightSchemaScript = new SchemaScript();
        public SchemaScript RightAsLeftSchemaScript = new SchemaScript();
        private readonly HashSet<string> m_flagged = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private bool m_flagValue = true;
        private bool m_flagSet;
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

        /// <summary>Reads each live side that has not been read; a snapshot is already read.</summary>
        public void ReadSchema()
        {
            foreach (Database d in new[] { LeftDatabase, RightDatabase })
                if (d != null && !d.IsSchemaRead) d.ReadSchemaInformation();
        }

        private EntityPairBaseCollection PairsOf(ObjectType kind)
        {
            switch (kind)
            {
                case ObjectType.ObjectType_Table: return TablePairs;
                case ObjectType.ObjectType_View: return ViewPairs;
                case ObjectType.ObjectType_Procedure: return ProcedurePairs;
                case ObjectType.ObjectType_UserDefinedFunction: return FunctionPairs;
                case ObjectType.ObjectType_User: return UserPairs;
                default: return RolePairs;
            }
        }

        private static EntityPair MakePair(ObjectType kind, Entity left, Entity right)
        {
            switch (kind)
            {
                case ObjectType.ObjectType_Table: return new TablePair(left, right);
                case ObjectType.ObjectType_View: return new ViewPair(left, right);
                case ObjectType.ObjectType_Procedure: return new ProcedurePair(left, right);
                case ObjectType.ObjectType_UserDefinedFunction: return new FunctionPair(left, right);
                case ObjectType.ObjectType_User: return new UserPair(left, right);
                default: return new RolePair(left, right);
            }
        }

        private bool Excluded(Entity e)
        {
            return SchemaFilters != null && SchemaFilters.Any(f => f.Excludes(e));
        }

        /// <summary>Pairs the objects of both sides by kind and full name, leaving out kinds not asked for and filtered objects.</summary>
        public void PairObjects()
        {
            Database right = RightDatabase ?? new Database();
            foreach (KeyValuePair<ObjectType, List<Entity>> kind in LeftDatabase.Collections())
            {
                EntityPairBaseCollection pairs = PairsOf(kind.Key);
                pairs.Clear();
                if ((SchemaObjects & (long)kind.Key) == 0) continue;
                List<Entity> rightList = right.Collections().First(c => c.Key == kind.Key).Value;
                Dictionary<string, Entity> rights = rightList.ToDictionary(e => e.FullName, StringComparer.OrdinalIgnoreCase);
                foreach (Entity l in kind.Value)
                {
                    Entity r;
                    rights.TryGetValue(l.FullName, out r);
                    rights.Remove(l.FullName);
                    if (!Excluded(l) && (r == null || !Excluded(r))) pairs.Add(MakePair(kind.Key, l, r));
                }
                foreach (Entity r in rightList)
                    if (rights.ContainsKey(r.FullName) && !Excluded(r)) pairs.Add(MakePair(kind.Key, null, r));
            }
        }

        private IEnumerable<EntityPair> AllPairs()
        {
            foreach (ObjectType kind in new[] { ObjectType.ObjectType_Table, ObjectType.ObjectType_View, ObjectType.ObjectType_Procedure,
                ObjectType.ObjectType_UserDefinedFunction, ObjectType.ObjectType_User, ObjectType.ObjectType_Role })
                foreach (EntityPair p in PairsOf(kind)) yield return p;
        }

        public void CompareSchema()
        {
            foreach (EntityPair p in AllPairs()) p.Compare((SchemaOptions & OptionIgnoreWhiteSpace) != 0);
        }

        /// <summary>Limits the scripts that SynchronizeSchema writes to the objects given (flag true) or to all others (flag false).</summary>
        public void FlagObjects(DBObjectCollection objects, bool flag)
        {
            m_flagged.Clear();
            foreach (DBObject o in objects) m_flagged.Add(o.SqlObjectType + "|" + (string.IsNullOrEmpty(o.Owner) ? o.Name : o.Owner + "." + o.Name));
            m_flagValue = flag;
            m_flagSet = true;
        }

        private bool Flagged(EntityPair p)
        {
            Entity e = p.LeftEntity ?? p.RightEntity;
            return !m_flagSet || m_flagged.Contains(e.SqlObjectType + "|" + e.FullName) == m_flagValue;
        }

        /// <summary>Writes both scripts: the right made like the left, and the left made like the right.</summary>
        public void SynchronizeSchema()
        {
            RightAsLeftSchemaScript = BuildScript(true);
            LeftAsRightSchemaScript = BuildScript(false);
        }

        private SchemaScript BuildScript(bool rightAsLeft)
        {
            SchemaScript s = new SchemaScript();
            List<string> batches = new List<string>();
            List<EntityPair> changed = AllPairs().Where(p => p.ObjectRelation != ObjectRelation.ObjectRelation_Equal && Flagged(p)).ToList();
            Func<EntityPair, Entity> source = p => rightAsLeft ? p.LeftEntity : p.RightEntity;
            Func<EntityPair, Entity> target = p => rightAsLeft ? p.RightEntity : p.LeftEntity;
            // modules first go, as they may depend on tables; tables change; then modules come back
            foreach (EntityPair p in changed.Where(p => !(p is TablePair) && target(p) != null))
            {
                batches.Add(target(p).ScriptDrop());
                s.Log.Add("Drop " + target(p).FullName);
            }
            foreach (EntityPair p in changed.Where(p => p is TablePair))
            {
                string script = p.Script(rightAsLeft, s.Warnings);
                if (script.Length > 0) batches.Add(script);
                s.Log.Add((source(p) == null ? "Drop " : target(p) == null ? "Create " : "Alter ") + (source(p) ?? target(p)).FullName);
            }
            foreach (EntityPair p in changed.Where(p => !(p is TablePair) && source(p) != null))
            {
                batches.Add(source(p).ScriptObject(0));
                s.Log.Add("Create " + source(p).FullName);
            }
            if (batches.Count > 0)
            {
                string header = mibeDexSyncSetting.SynchronizationScriptHeader + "\r\n-- " + mibeDex.mibeDexShared.mibeDexGlobalConstants.mibeDexSchemaDescription
                    + "\r\n-- " + (rightAsLeft ? DescribeSide(LeftDatabase) + " -> " + DescribeSide(RightDatabase) : DescribeSide(RightDatabase) + " -> " + DescribeSide(LeftDatabase));
                s.Script = header + "\r\n" + string.Join("\r\nGO\r\n", batches) + "\r\nGO\r\n";
            }
            return s;
        }

        private static string DescribeSide(Database d)
        {
            if (d == null) return "(none)";
            return (d.DBConnection != null ? d.DBConnection.Server + "." : "") + d.Name + (d.IsLoadedFromSnapshot ? " (snapshot)" : "");
        }
    }
}
