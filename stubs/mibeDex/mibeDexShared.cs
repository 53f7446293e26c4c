// Stand-in for the mibeDex schema engine's shared helpers (namespace mibeDex.mibeDexShared), which no
// package registry serves: only the members that the product calls.
using System.IO;

namespace mibeDex.mibeDexShared
{
    public static class mibeDexGlobalConstants
    {
        public static string mibeDexSchemaDescription_Default = "mibeDex schema engine";
        public static string mibeDexSchemaDescription = mibeDexSchemaDescription_Default;
        public static string mibeDexFrameworkClassID = "{6B1E2C0A-3D5F-4E8B-9A71-2F4C8D0E5B13}";
        public static string mibeDexVersion = "3.0";
    }

    /// <summary>Reads snapshot files; the header strings are length-prefixed as BinaryWriter writes them.</summary>
    public class mibeDexBinaryReader : BinaryReader
    {
        public mibeDexBinaryReader(Stream input) : base(input)
        {
        }
    }
}
