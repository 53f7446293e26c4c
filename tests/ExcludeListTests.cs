/*
 * Sends exclude lists through the binary formatter and back. An ObjectExcludeLists keyed by ulong
 * numbers is wrapped in MovableObjectExcludeLists, serialized and read back, then loaded into a
 * new ObjectExcludeLists. The test expects the keys, the criteria, the filter type and an empty
 * list to come through unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using mibeDex.SchemaCompare;
using Xunit;

namespace SchemaManager.Tests
{
    public class ExcludeListTests
    {
        [Fact]
        public void ExcludeLists_CrossRemotingAndLoadBackEqual()
        {
            ObjectExcludeLists lists = new ObjectExcludeLists();
            lists.Add(4, new List<SchemaFilterItem> { new SchemaFilterItem("tmp_", SchemaFilterType.SchemaFilterType_SubString, false) });
            lists.Add(16, new List<SchemaFilterItem>());

            // Remoting passes the movable form by value, as the binary formatter does here.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, new MovableObjectExcludeLists(lists));
            stream.Position = 0;
            MovableObjectExcludeLists moved = (MovableObjectExcludeLists)formatter.Deserialize(stream);

            ObjectExcludeLists loaded = new ObjectExcludeLists();
            // LoadUp is expected to drop this key 8, because the keys afterwards must be exactly 4
            // and 16.
            loaded.Add(8, new List<SchemaFilterItem>());
            loaded.LoadUp(moved);

            Assert.Equal(new ulong[] { 4, 16 }, loaded.Keys);
            Assert.Equal("tmp_", loaded[4][0].Criteria);
            Assert.Equal(SchemaFilterType.SchemaFilterType_SubString, loaded[4][0].FilterType);
            Assert.Empty(loaded[16]);
        }
    }
}
