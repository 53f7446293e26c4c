using System;
using System.Collections.Generic;
using mibeDex.SchemaCompare;

namespace SchemaManager
{
    /// <summary>
    /// Exclusion filters of a plan or compare, by object-type mask.
    /// </summary>
    public class ObjectExcludeLists : Dictionary<ulong, List<SchemaFilterItem>>
    {
        /// <summary>
        /// Replaces the contents with the lists that crossed from a client.
        /// </summary>
        public void LoadUp(MovableObjectExcludeLists movable)
        {
            Clear();
            for (int i = 0; i < movable.m_objectTypes.Count; i++)
            {
                this[movable.m_objectTypes[i]] = new List<SchemaFilterItem>(movable.m_filterItems[i]);
            }
        }
    }

    /// <summary>
    /// ObjectExcludeLists in a form that is passed by value through remoting.
    /// </summary>
    [Serializable]
    public class MovableObjectExcludeLists
    {
        public List<ulong> m_objectTypes = new List<ulong>();
        public List<List<SchemaFilterItem>> m_filterItems = new List<List<SchemaFilterItem>>();

        public MovableObjectExcludeLists()
        {
        }

        public MovableObjectExcludeLists(ObjectExcludeLists excludeLists)
        {
            foreach (KeyValuePair<ulong, List<SchemaFilterItem>> pair in excludeLists)
            {
                m_objectTypes.Add(pair.Key);
                m_filterItems.Add(new List<SchemaFilterItem>(pair.Value));
            }
        }
    }
}
